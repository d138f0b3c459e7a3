namespace ZenriVel.Sequencer;

/// <summary>Options of a custom chase: its direction, clearing the area first, and same-type rows only.</summary>
public partial class FormChaseCustom : CommonControls.FormFixedDialog
{
    public FormChaseCustom()
    {
        InitializeComponent();
    }

    /// <summary>True chases from prop to prop; false chases effect by effect.</summary>
    public bool ChaseByProp
    {
        get => radioButtonByProp.Checked;
        set
        {
            radioButtonByProp.Checked = value;
            radioButtonByEffect.Checked = !value;
        }
    }

    public bool ClearChaseArea
    {
        get => checkBoxClearArea.Checked;
        set => checkBoxClearArea.Checked = value;
    }

    public bool ChaseSameRowType
    {
        get => checkBoxSameRowType.Checked;
        set => checkBoxSameRowType.Checked = value;
    }
}
