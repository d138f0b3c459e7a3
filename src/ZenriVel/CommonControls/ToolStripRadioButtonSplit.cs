/*
 * Keeps its own checked flag for the button part of a split button. Setting it true unchecks the
 * rest of its group and raises CheckedChanged. While checked, a fill is painted under the button
 * part and a border over it.
 */
namespace ZenriVel.CommonControls;

/// <summary>A split button whose button part behaves as a radio button within its RadioButtonGroupId.</summary>
public class ToolStripRadioButtonSplit : ToolStripSplitButton, IToolStripRadioButton
{
    private bool isChecked;

    public event EventHandler? CheckedChanged;

    public int RadioButtonGroupId { get; set; }

    public bool Checked
    {
        get => isChecked;
        set
        {
            // Repeated sets of the same value return early, so they neither rerun UncheckOthers
            // nor raise CheckedChanged again.
            if (isChecked == value)
                return;
            isChecked = value;
            if (value)
                ToolStripRadioGroup.UncheckOthers(this, RadioButtonGroupId);
            Invalidate();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    protected override void OnButtonClick(EventArgs e)
    {
        // The button part is checked before the base click runs, so ButtonClick handlers already
        // see it checked.
        Checked = true;
        base.OnButtonClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Filled before the base paint so the item's image and text draw on top; the border is
        // drawn after so it stays visible.
        if (isChecked)
        {
            var r = ButtonBounds;
            using var brush = new SolidBrush(SystemColors.GradientActiveCaption);
            e.Graphics.FillRectangle(brush, r);
        }
        base.OnPaint(e);
        if (isChecked)
        {
            var r = ButtonBounds;
            e.Graphics.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }
}
