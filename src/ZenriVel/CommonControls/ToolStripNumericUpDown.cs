namespace ZenriVel.CommonControls;

/// <summary>A NumericUpDown hosted in a tool strip.</summary>
public class ToolStripNumericUpDown : ToolStripControlHost
{
    public ToolStripNumericUpDown()
        : base(new NumericUpDown())
    {
    }

    // Mono measures an up-down control by its inner parts (a few pixels tall): the host takes the control's own size.
    public override Size GetPreferredSize(Size constrainingSize) => Control.Size;

    public NumericUpDown NumericUpDownControl => (NumericUpDown)Control;

    public decimal Value
    {
        get => NumericUpDownControl.Value;
        set => NumericUpDownControl.Value = value;
    }

    public decimal Minimum
    {
        get => NumericUpDownControl.Minimum;
        set => NumericUpDownControl.Minimum = value;
    }

    public decimal Maximum
    {
        get => NumericUpDownControl.Maximum;
        set => NumericUpDownControl.Maximum = value;
    }

    public event EventHandler ValueChanged
    {
        add => NumericUpDownControl.ValueChanged += value;
        remove => NumericUpDownControl.ValueChanged -= value;
    }
}
