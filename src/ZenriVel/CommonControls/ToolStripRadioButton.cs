namespace ZenriVel.CommonControls;

/// <summary>A tool strip button that behaves as a radio button within its RadioButtonGroupId.</summary>
public class ToolStripRadioButton : ToolStripButton, IToolStripRadioButton
{
    public int RadioButtonGroupId { get; set; }

    protected override void OnCheckedChanged(EventArgs e)
    {
        if (Checked)
            ToolStripRadioGroup.UncheckOthers(this, RadioButtonGroupId);
        base.OnCheckedChanged(e);
    }

    protected override void OnClick(EventArgs e)
    {
        // A checked radio button stays checked when clicked again.
        if (CheckOnClick && Checked)
        {
            CheckOnClick = false;
            base.OnClick(e);
            CheckOnClick = true;
        }
        else
        {
            base.OnClick(e);
        }
    }
}
