using System;
using System.Collections.Generic;

namespace DeepL.Models.Glossary;

/// <summary>Stores information about a term base.</summary>
public sealed class Termbase(Guid id, string name, TermbaseRight right) {
    /// <summary>The term base ID.</summary>
    public Guid Id { get; } = id;

    /// <summary>The term base name.</summary>
    public string Name { get; } = name;

    /// <summary>The right of the user to manage this term base.</summary>
    public TermbaseRight Right { get; } = right;

    /// <summary>Lists the term dictionaries that are associated with this term base.</summary>
    public List<TermDictionaryInfo> TermDictionaryInfos { get; } = [];
}
