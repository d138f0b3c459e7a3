namespace ZenriVel.CommonControls;

/// <summary>A ToolStrip that, with ClickThrough, acts on the click that activates its window.</summary>
public class ToolStripEx : ToolStrip
{
    private const int WM_MOUSEACTIVATE = 0x21;
    private const int MA_ACTIVATE = 1;
    private const int MA_ACTIVATEANDEAT = 2;

    public bool ClickThrough { get; set; }

    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);
        if (ClickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
            m.Result = (IntPtr)MA_ACTIVATE;
    }
}
