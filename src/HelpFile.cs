namespace ZenriVel.Sequencer;

using System.IO;
using System.Windows.Forms;

/// <summary>Opens topics of the sequencer's compiled help file.</summary>
public static class HelpFile
{
    public enum Topics
    {
        main,
        keyboard,
        preview_management,
        shell_commands,
        map_preview_to_sequence,
        motion_effect_row_definition,
        concept_archived_prop,
    }

    /// <summary>Full path of the help file beside the program.</summary>
    public static string HelpFilePath => Path.Combine(Application.StartupPath, "Sequencer.chm");

    public static void ShowHelpTopic(Topics topic)
    {
        HtmlHelp.HtmlHelpViewer.ShowTopic(HelpFilePath, topic + ".htm");
    }
}
