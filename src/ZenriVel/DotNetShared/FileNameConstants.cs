using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.DotNetShared;

public static class FileNameConstants
{
    public const string SequenceExt = ".loredit";
    public const string ProtectedSequenceExt = ".lorprot";
    public const string SequenceFilter = "LOR S5 Sequence (*.loredit)|*.loredit";
    public const string ProtectedSequenceFilter = "LOR S5 Protected Sequence (*.lorprot)|*.lorprot";

    /// <summary>
    /// The extension and save-dialog filter for a sequence: a protected sequence stays protected
    /// (.lorprot); any other is saved as .loredit, at every licence level.
    /// </summary>
    public static void GetDefaultExtAndFilter(ILORActivation lorActivation, bool isProtected, out string defaultExt, out string filter)
    {
        if (isProtected)
        {
            defaultExt = ProtectedSequenceExt;
            filter = ProtectedSequenceFilter;
        }
        else
        {
            defaultExt = SequenceExt;
            filter = SequenceFilter;
        }
    }
}
