using System.Collections.Generic;
using System.Globalization;

namespace DeepL.Models.Glossary;

/// <summary>Stores a term dictionary.</summary>
public sealed class TermDictionary(Termbase termbase, int id, CultureInfo sourceLanguage, CultureInfo targetLanguage, IDictionary<string, string> entries) {
    /// <summary>The term base that this term dictionary is associated with.</summary>
    public Termbase Termbase { get; } = termbase;

    /// <summary>The term dictionary ID.</summary>
    public int Id { get; } = id;

    /// <summary>The source language of this term dictionary.</summary>
    public CultureInfo SourceLanguage { get; } = sourceLanguage;

    /// <summary>The target language of this term dictionary.</summary>
    public CultureInfo TargetLanguage { get; } = targetLanguage;

    /// <summary>The actual terms contained in this dictionary.</summary>
    public IDictionary<string, string> Entries { get; } = entries;

    /// <summary>Creates a new empty term dictionary.</summary>
    public static TermDictionary Empty(Termbase termbase, CultureInfo sourceLanguage, CultureInfo targetLanguage)
        => new(termbase, 0, sourceLanguage, targetLanguage, new Dictionary<string, string>());
}

/// <summary>Stores information about a term dictionary.</summary>
public sealed class TermDictionaryInfo(int id, CultureInfo sourceLanguage, CultureInfo targetLanguage) {
    /// <summary>The term dictionary ID.</summary>
    public int Id { get; } = id;

    /// <summary>The source language of this term dictionary.</summary>
    public CultureInfo SourceLanguage { get; } = sourceLanguage;

    /// <summary>The target language of this term dictionary.</summary>
    public CultureInfo TargetLanguage { get; } = targetLanguage;
}
