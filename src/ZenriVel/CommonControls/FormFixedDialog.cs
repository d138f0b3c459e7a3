namespace ZenriVel.CommonControls;

/// <summary>Base of the program's fixed-size dialogs: no resizing, minimising or taskbar button.</summary>
public class FormFixedDialog : Form
{
    public FormFixedDialog()
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
    }
}
