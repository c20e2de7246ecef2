/*
 * Calls the glossary back end over HTTP for one user at a time. Each public method picks a verb
 * and a path under "termbases" and passes them, with an optional body, to SendAsync. SendAsync
 * adds the user's bearer token, sends the request, fails on an error status and turns the JSON
 * reply into the requested type. The paths are relative, so the HttpClient needs a BaseAddress. A
 * language pair with no dictionary comes back from TermDictionary.Empty instead of as null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using Newtonsoft.Json;

namespace DeepL.Models.Glossary;

/// <summary>Requests the glossary back end at the client's base address over HTTP.</summary>
public sealed class GlossaryRequester(HttpClient httpClient) : IGlossaryRequester {
    /// <inheritdoc/>
    public Task<IEnumerable<Termbase>> GetTermbasesAsync(UserProduct userProduct, CancellationToken cancellationToken = default)
        => SendAsync<IEnumerable<Termbase>>(userProduct, HttpMethod.Get, "", cancellationToken);

    /// <inheritdoc/>
    public Task<Termbase> GetTermbaseAsync(UserProduct userProduct, Guid id, CancellationToken cancellationToken = default)
        => SendAsync<Termbase>(userProduct, HttpMethod.Get, $"/{id}", cancellationToken);

    /// <inheritdoc/>
    public Task<IEnumerable<TermDictionary>> GetTermDictionariesAsync(UserProduct userProduct, Termbase termbase, CancellationToken cancellationToken = default)
        => SendAsync<IEnumerable<TermDictionary>>(userProduct, HttpMethod.Get, $"/{termbase.Id}/dictionaries", cancellationToken);

    /// <inheritdoc/>
    public async Task<TermDictionary> GetTermDictionaryAsync(UserProduct userProduct, Termbase termbase, CultureInfo sourceLanguage, CultureInfo targetLanguage, CancellationToken cancellationToken = default)
        => await SendAsync<TermDictionary?>(userProduct, HttpMethod.Get, $"/{termbase.Id}/dictionaries/{sourceLanguage.Name}/{targetLanguage.Name}", cancellationToken)
            ?? TermDictionary.Empty(termbase, sourceLanguage, targetLanguage);

    /// <inheritdoc/>
    public Task<TermDictionary> UpdateTermDictionaryAsync(UserProduct userProduct, TermDictionary termDictionary, CancellationToken cancellationToken = default)
        => SendAsync<TermDictionary>(userProduct, HttpMethod.Put, $"/{termDictionary.Termbase.Id}/dictionaries", cancellationToken, termDictionary);

    /// <inheritdoc/>
    public Task<Termbase> CreateTermbaseAsync(UserProduct userProduct, string name, CancellationToken cancellationToken = default)
        => SendAsync<Termbase>(userProduct, HttpMethod.Post, "", cancellationToken, name);

    /// <inheritdoc/>
    public Task<Termbase> ChangeTermbaseNameAsync(UserProduct userProduct, Termbase termbase, string newName, CancellationToken cancellationToken = default)
        => SendAsync<Termbase>(userProduct, HttpMethod.Put, $"/{termbase.Id}/name", cancellationToken, newName);

    /// <inheritdoc/>
    public Task DeleteTermbaseAsync(UserProduct userProduct, Termbase termbase, CancellationToken cancellationToken = default)
        => SendAsync<object?>(userProduct, HttpMethod.Delete, $"/{termbase.Id}", cancellationToken);

    /// <inheritdoc/>
    public Task<TermbaseAccessToken> GetTermbaseAccessTokenAsync(UserProduct userProduct, Termbase termbase, CancellationToken cancellationToken = default)
        => SendAsync<TermbaseAccessToken>(userProduct, HttpMethod.Post, $"/{termbase.Id}/token", cancellationToken);

    private async Task<T> SendAsync<T>(UserProduct userProduct, HttpMethod method, string path, CancellationToken cancellationToken, object? body = null) {
        // An empty path targets the collection itself; an en to de lookup on termbase id g gives
        // "termbases/g/dictionaries/en/de", built from each CultureInfo.Name.
        using var request = new HttpRequestMessage(method, "termbases" + path);
        // The token is set on each request rather than on the shared HttpClient, so one client can
        // serve several users.
        request.Headers.Add("Authorization", $"Bearer {userProduct.AccessToken}");
        if (body is not null) {
            // A string body is serialized as a JSON string literal, so the name A goes out as "A"
            // with quotes; the null encoding leaves StringContent on UTF-8.
            request.Content = new StringContent(JsonConvert.SerializeObject(body), null, "application/json");
        }
        using var response = await httpClient.SendAsync(request, cancellationToken);
        // Any non-success status throws HttpRequestException before the body is read, so an error
        // body is never deserialized as a result.
        response.EnsureSuccessStatusCode();
        // The ! only quiets the compiler: a reply of JSON null still gives null, which
        // GetTermDictionaryAsync expects by asking for TermDictionary? and DeleteTermbaseAsync
        // discards by asking for object?.
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync(cancellationToken))!;
    }
}
