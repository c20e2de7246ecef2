namespace DeepL.Models.Glossary;

/// <summary>A description of the rights of a user to manage a term base.</summary>
public enum TermbaseRight {
    /// <summary>User may manage the term base itself, including deleting it.</summary>
    Admin,

    /// <summary>User may manage the entries of the term base.</summary>
    Editor,

    /// <summary>User with no special rights on this term base.</summary>
    User,

    /// <summary>Unknown right of the user.</summary>
    Unknown,
}
