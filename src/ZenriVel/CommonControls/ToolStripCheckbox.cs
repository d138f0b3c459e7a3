namespace ZenriVel.CommonControls;

/// <summary>A check box hosted in a tool strip.</summary>
public class ToolStripCheckbox : ToolStripControlHost
{
    public ToolStripCheckbox()
        : base(new CheckBox { AutoSize = true })
    {
    }

    public CheckBox CheckBoxControl => (CheckBox)Control;

    public bool Checked
    {
        get => CheckBoxControl.Checked;
        set => CheckBoxControl.Checked = value;
    }
}
