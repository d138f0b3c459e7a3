namespace ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>
/// The program's folders, resolved by ILORPath.GetDirectory.
/// </summary>
public enum PathIds
{
    /// <summary>The program's own per-user data folder.</summary>
    LOR,
    /// <summary>The top of the user's documents folder for the program.</summary>
    LOR_SEQ_DOCUMENTS,
    Sequences,
    Previews,
    Shows,
    SuperStarFolder,
    UserSettings,
    ValueBasedTimingsDirectory,
    Workingfiles,

    Sequence = Sequences,
    SuperstarFolder = SuperStarFolder,
}
