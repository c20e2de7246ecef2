using System;

namespace DeepL.Models.Glossary;

/// <summary>Stores a term base access token.</summary>
public sealed class TermbaseAccessToken(string token, int lifetimeSeconds, DateTimeOffset expirationTime) {
    /// <summary>The term base access token.</summary>
    public string Token { get; } = token;

    /// <summary>The number of seconds that this access token will be valid.</summary>
    public int LifetimeSeconds { get; } = lifetimeSeconds;

    /// <summary>
    /// The time that this access token will no longer be valid.
    /// </summary>
    public DateTimeOffset ExpirationTime { get; } = expirationTime;
}
