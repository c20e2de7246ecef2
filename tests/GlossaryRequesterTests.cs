/*
 * Runs GlossaryRequester against the in-memory server hosted by WebApplicationFactory, whose
 * client already carries the server's base address for the relative paths. xUnit builds a new
 * class instance for each test, so each test gets its own random token and sees only its own
 * termbases.
 */
using DeepL.Models.Glossary;
using DeepL.Models.Oidc.Api;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Tests;

/// <summary>
/// The fixture is shared, so one server and its state serve all three tests.
/// </summary>
public sealed class GlossaryRequesterTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>> {
    private readonly GlossaryRequester glossary = new(factory.CreateClient());
    private readonly UserProduct user = new(Guid.NewGuid().ToString());

    [Fact]
    public async Task Termbases() {
        var termbase = await glossary.CreateTermbaseAsync(user, "A");
        Assert.Equal(TermbaseRight.Admin, (await glossary.GetTermbaseAsync(user, termbase.Id)).Right);
        termbase = await glossary.ChangeTermbaseNameAsync(user, termbase, "B");
        Assert.Equal("B", Assert.Single(await glossary.GetTermbasesAsync(user)).Name);
        // A different token sees none of this user's termbases.
        Assert.Empty(await glossary.GetTermbasesAsync(new("other")));
        await glossary.DeleteTermbaseAsync(user, termbase);
        // After the delete, the fetch gets an error status, which EnsureSuccessStatusCode raises.
        await Assert.ThrowsAsync<HttpRequestException>(() => glossary.GetTermbaseAsync(user, termbase.Id));
    }

    [Fact]
    public async Task Dictionaries() {
        var termbase = await glossary.CreateTermbaseAsync(user, "A");
        // No en to de dictionary exists yet, so this is the local empty one, whose Id is expected
        // to stay 0.
        var dictionary = await glossary.GetTermDictionaryAsync(user, termbase, new("en"), new("de"));
        dictionary.Entries["cat"] = "Katze";
        var id = (await glossary.UpdateTermDictionaryAsync(user, dictionary)).Id;
        dictionary.Entries.Clear();
        dictionary.Entries["dog"] = "Hund";
        // Uploading the same pair again must keep its id and replace the entries rather than merge
        // them; the next check finds only Hund.
        Assert.Equal(id, (await glossary.UpdateTermDictionaryAsync(user, dictionary)).Id);
        Assert.Equal("Hund", Assert.Single(Assert.Single(await glossary.GetTermDictionariesAsync(user, termbase)).Entries).Value);
        // The local dictionary keeps Id 0 because the update's result is never copied back into
        // it, while the fetched pair and the termbase's only info share the server's id.
        Assert.Equal((0, id, id), (dictionary.Id, (await glossary.GetTermDictionaryAsync(user, termbase, new("en"), new("de"))).Id,
            Assert.Single((await glossary.GetTermbaseAsync(user, termbase.Id)).TermDictionaryInfos).Id));
        Assert.NotEqual(0, id);
    }

    [Fact]
    public async Task AccessToken() {
        var token = await glossary.GetTermbaseAccessTokenAsync(user, await glossary.CreateTermbaseAsync(user, "A"));
        Assert.True(token.Token.Length > 0 && token.ExpirationTime > DateTimeOffset.UtcNow);
    }
}
