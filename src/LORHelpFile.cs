/*
 * Opens the help file's index or search page through one shared instance, using the help file path
 * beside the program.
 */
namespace ZenriVel.Sequencer;

/// <summary>The help file's index and search pages.</summary>
public sealed class LORHelpFile
{
    public static LORHelpFile Instance { get; } = new();

    private LORHelpFile()
    {
    }

    public void ShowHelpIndex() => HtmlHelp.HtmlHelpViewer.ShowIndex(HelpFile.HelpFilePath);

    public void ShowHelpSearch() => HtmlHelp.HtmlHelpViewer.ShowSearch(HelpFile.HelpFilePath);
}
