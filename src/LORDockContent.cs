namespace ZenriVel.Sequencer;

using WeifenLuo.WinFormsUI.Docking;

/// <summary>Base of the sequencer's dock windows and sequence tabs.</summary>
public class LORDockContent : DockContent
{
    public LORDockContent()
    {
        Font = SystemFonts.MessageBoxFont;
    }
}
