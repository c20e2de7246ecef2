namespace DeepL.Models.Oidc.Api;

/// <summary>Stores the product of the signed-in user.</summary>
public sealed class UserProduct(string accessToken) {
    /// <summary>The token with which the signed-in user's product is requested.</summary>
    public string AccessToken { get; } = accessToken;
}
