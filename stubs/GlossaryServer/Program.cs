// Stand-in for the glossary back end: term bases and dictionaries in memory, apart for each access token.
using System.Collections.Concurrent;
using DeepL.Models.Glossary;
using Newtonsoft.Json;

var users = new ConcurrentDictionary<string, Dictionary<Guid, Termbase>>();
var entries = new ConcurrentDictionary<int, IDictionary<string, string>>();
var nextId = 0;
var app = WebApplication.Create(args);

Dictionary<Guid, Termbase> Of(HttpRequest request) => users.GetOrAdd(request.Headers.Authorization.ToString(), _ => []);
IResult Json(object? value) => Results.Text(JsonConvert.SerializeObject(value), "application/json");
IResult Find(HttpRequest request, Guid id, Func<Termbase, object?> found) => Of(request).TryGetValue(id, out var termbase) ? Json(found(termbase)) : Results.NotFound();
async Task<T> Read<T>(HttpRequest request) => JsonConvert.DeserializeObject<T>(await new StreamReader(request.Body).ReadToEndAsync())!;
TermDictionaryInfo? Pair(Termbase termbase, string source, string target)
    => termbase.TermDictionaryInfos.Find(i => i.SourceLanguage.Name == source && i.TargetLanguage.Name == target);
TermDictionary? In(Termbase termbase, TermDictionaryInfo? i) => i is null ? null : new(termbase, i.Id, i.SourceLanguage, i.TargetLanguage, entries[i.Id]);

app.MapGet("/termbases", (HttpRequest r) => Json(Of(r).Values));
app.MapGet("/termbases/{id}", (HttpRequest r, Guid id) => Find(r, id, t => t));
app.MapPost("/termbases", async (HttpRequest r) => {
    var termbase = new Termbase(Guid.NewGuid(), await Read<string>(r), TermbaseRight.Admin);
    return Json(Of(r)[termbase.Id] = termbase);
});
app.MapPut("/termbases/{id}/name", async (HttpRequest r, Guid id) => {
    var name = await Read<string>(r);
    return Find(r, id, t => {
        var renamed = new Termbase(id, name, t.Right);
        renamed.TermDictionaryInfos.AddRange(t.TermDictionaryInfos);
        return Of(r)[id] = renamed;
    });
});
app.MapDelete("/termbases/{id}", (HttpRequest r, Guid id) => Find(r, id, t => {
    Of(r).Remove(id);
    t.TermDictionaryInfos.ForEach(i => entries.TryRemove(i.Id, out _));
    return null;
}));
app.MapGet("/termbases/{id}/dictionaries", (HttpRequest r, Guid id) => Find(r, id, t => t.TermDictionaryInfos.Select(i => In(t, i))));
app.MapGet("/termbases/{id}/dictionaries/{source}/{target}", (HttpRequest r, Guid id, string source, string target)
    => Find(r, id, t => In(t, Pair(t, source, target))));
app.MapPut("/termbases/{id}/dictionaries", async (HttpRequest r, Guid id) => {
    var upload = await Read<TermDictionary>(r);
    return Find(r, id, t => {
        var info = Pair(t, upload.SourceLanguage.Name, upload.TargetLanguage.Name);
        if (info is null) {
            t.TermDictionaryInfos.Add(info = new(++nextId, upload.SourceLanguage, upload.TargetLanguage));
        }
        entries[info.Id] = upload.Entries;
        return In(t, info);
    });
});
app.MapPost("/termbases/{id}/token", (HttpRequest r, Guid id)
    => Find(r, id, _ => new TermbaseAccessToken(Guid.NewGuid().ToString("N"), 3600, DateTimeOffset.UtcNow.AddSeconds(3600))));
app.Run();
