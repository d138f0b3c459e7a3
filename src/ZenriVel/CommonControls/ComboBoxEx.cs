using System.ComponentModel;

namespace ZenriVel.CommonControls;

/// <summary>
/// A tool strip combo box that raises SelectedIndexChanging before a new selection is accepted;
/// a handler that cancels it puts the last accepted selection back.
/// </summary>
public class ComboBoxEx : ToolStripComboBox
{
    private bool reverting;

    public event CancelEventHandler? SelectedIndexChanging;

    public int LastAcceptedSelectedIndex { get; private set; } = -1;

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
        if (reverting)
            return;

        var args = new CancelEventArgs();
        SelectedIndexChanging?.Invoke(this, args);
        if (args.Cancel)
        {
            reverting = true;
            SelectedIndex = LastAcceptedSelectedIndex < Items.Count ? LastAcceptedSelectedIndex : -1;
            reverting = false;
            return;
        }

        LastAcceptedSelectedIndex = SelectedIndex;
        base.OnSelectedIndexChanged(e);
    }
}
