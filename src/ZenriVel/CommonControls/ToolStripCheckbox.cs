namespace ZenriVel.CommonControls;

/// <summary>A check box hosted in a tool strip.</summary>
public class ToolStripCheckbox : ToolStripControlHost
{
    public ToolStripCheckbox()
        : base(new CheckBox { AutoSize = true })
    {
        // Mono's control host does not hand on the hosted control's clicks as .NET's does.
        CheckBoxControl.Click += (_, e) => OnClick(e);
    }

    public CheckBox CheckBoxControl => (CheckBox)Control;

    public bool Checked
    {
        get => CheckBoxControl.Checked;
        set => CheckBoxControl.Checked = value;
    }
}
