namespace ZenriVel.Sequencer;

/// <summary>Lists props whose motion effects the lights cannot show.</summary>
public partial class FormMotionEffectsUnplayable : CommonControls.FormFixedDialog
{
    public FormMotionEffectsUnplayable()
    {
        InitializeComponent();
    }

    public void LoadProps(object[] props)
    {
        listBoxProps.Items.Clear();
        listBoxProps.Items.AddRange(props);
    }
}
