using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.Glossary;

[ExcludeFromCodeCoverage]
[SuppressMessage("Minor Bug", "S3963:\"static\" fields should be initialized inline", Justification = "<Pending>")]
[SuppressMessage("Nullable Warning", "S1144:Unused private types or members should be removed", Justification = "Required to be public by unit test cases")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2245:Using pseudorandom number generators (PRNGs) is security-sensitive", Justification = "<Pending>")]
internal class AssemblyInfo {}
