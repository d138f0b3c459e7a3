namespace ZenriVel.CommonControls;

/// <summary>A track bar with a minimum and a maximum caption under it, hosted in a tool strip.</summary>
public class ToolStripTrackbar : ToolStripControlHost
{
    private readonly Label labelMin = new() { AutoSize = true, Dock = DockStyle.Left };
    private readonly Label labelMax = new() { AutoSize = true, Dock = DockStyle.Right };

    public ToolStripTrackbar()
        : base(new Panel())
    {
        var panel = (Panel)Control;
        TrackBar = new TrackBar { Dock = DockStyle.Top, AutoSize = false, Height = 28 };
        var captions = new Panel { Dock = DockStyle.Fill };
        captions.Controls.Add(labelMin);
        captions.Controls.Add(labelMax);
        panel.Controls.Add(captions);
        panel.Controls.Add(TrackBar);
        // The panel has no preferred size of its own, so the item keeps the size it is given.
        AutoSize = false;
        Size = new Size(150, 45);
    }

    public TrackBar TrackBar { get; }

    public override Size GetPreferredSize(Size constrainingSize) => AutoSize ? base.GetPreferredSize(constrainingSize) : Size;

    /// <summary>The hosted panel's largest size; (0, 0) means no limit.</summary>
    public Size MaximumSize
    {
        get => Control.MaximumSize;
        set => Control.MaximumSize = value;
    }

    public int Value
    {
        get => TrackBar.Value;
        set => TrackBar.Value = Math.Max(TrackBar.Minimum, Math.Min(TrackBar.Maximum, value));
    }

    public int Minimum
    {
        get => TrackBar.Minimum;
        set => TrackBar.Minimum = value;
    }

    public int Maximum
    {
        get => TrackBar.Maximum;
        set => TrackBar.Maximum = value;
    }

    public int TickFrequency
    {
        get => TrackBar.TickFrequency;
        set => TrackBar.TickFrequency = value;
    }

    public TickStyle TickStyle
    {
        get => TrackBar.TickStyle;
        set => TrackBar.TickStyle = value;
    }

    public string LabelMin
    {
        get => labelMin.Text;
        set => labelMin.Text = value;
    }

    public string LabelMax
    {
        get => labelMax.Text;
        set => labelMax.Text = value;
    }
}
