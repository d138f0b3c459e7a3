namespace ZenriVel.Sequencer;

/// <summary>Hover tip over the sequence grid: the row, the grid cell's time and the effect under the mouse.</summary>
public partial class FormSequenceGridTip : Form
{
    public FormSequenceGridTip()
    {
        InitializeComponent();
    }

    /// <summary>Shown without taking the focus from the grid.</summary>
    protected override bool ShowWithoutActivation => true;

    /// <summary>Mono focuses a form as it shows it, activation or not: the focus goes back to the control that had it.</summary>
    protected override void SetVisibleCore(bool value)
    {
        Control? focused = Owner;
        while (focused is ContainerControl { ActiveControl: { } active })
            focused = active;
        base.SetVisibleCore(value);
        if (value && focused is { Focused: false })
            focused.Focus();
    }

    /// <summary>Caption of the row line, e.g. "Prop:".</summary>
    public string RowType
    {
        get => label1.Text;
        set => label1.Text = value;
    }

    public string RowName
    {
        get => labelRowName.Text;
        set => labelRowName.Text = value;
    }

    public string GridTime
    {
        get => labelGridTime.Text;
        set => labelGridTime.Text = value;
    }

    public string EffectTime
    {
        get => labelEffectTime.Text;
        set => labelEffectTime.Text = value;
    }

    public string EffectType
    {
        get => labelEffectType.Text;
        set => labelEffectType.Text = value;
    }

    public string EffectIntensity
    {
        get => labelEffectIntensity.Text;
        set => labelEffectIntensity.Text = value;
    }
}
