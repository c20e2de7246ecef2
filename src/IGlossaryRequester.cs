using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Glossary;

/// <summary>Requester to manage DeepL glossaries.</summary>
#pragma warning disable CA1716 // Identifiers should not match keywords
public interface IGlossaryRequester {
#pragma warning restore CA1716 // Identifiers should not match keywords
    /// <summary>Requests all term bases.</summary>
    Task<IEnumerable<Termbase>> GetTermbasesAsync(UserProduct userProduct, CancellationToken cancellationToken = default);

    /// <summary>Requests a term base.</summary>
    Task<Termbase> GetTermbaseAsync(UserProduct userProduct, Guid id, CancellationToken cancellationToken = default);

    /// <summary>Lists the term dictionaries associated with a term base.</summary>
    Task<IEnumerable<TermDictionary>> GetTermDictionariesAsync(UserProduct userProduct, Termbase termbase, CancellationToken cancellationToken = default);

    /// <summary>Requests a term dictionary.</summary>
    Task<TermDictionary> GetTermDictionaryAsync(UserProduct userProduct, Termbase termbase, CultureInfo sourceLanguage, CultureInfo targetLanguage, CancellationToken cancellationToken = default);

    /// <summary>Uploads and replaces a term dictionary.</summary>
    Task<TermDictionary> UpdateTermDictionaryAsync(UserProduct userProduct, TermDictionary termDictionary, CancellationToken cancellationToken = default);

    /// <summary>Creates a new term base.</summary>
    Task<Termbase> CreateTermbaseAsync(UserProduct userProduct, string name, CancellationToken cancellationToken = default);

    /// <summary>Changes the name of a term base.</summary>
    Task<Termbase> ChangeTermbaseNameAsync(UserProduct userProduct, Termbase termbase, string newName, CancellationToken cancellationToken = default);

    /// <summary>Deletes a term base.</summary>
    Task DeleteTermbaseAsync(UserProduct userProduct, Termbase termbase, CancellationToken cancellationToken = default);

    /// <summary>Requests a term base access token.</summary>
    Task<TermbaseAccessToken> GetTermbaseAccessTokenAsync(UserProduct userProduct, Termbase termbase, CancellationToken cancellationToken = default);
}
