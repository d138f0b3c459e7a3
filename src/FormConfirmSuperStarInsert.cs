namespace ZenriVel.Sequencer;

/// <summary>Confirmation before a SuperStar insert, with a "don't show again" choice.</summary>
public partial class FormConfirmSuperStarInsert : CommonControls.FormFixedDialog
{
    public FormConfirmSuperStarInsert()
    {
        InitializeComponent();
    }

    public string Message
    {
        get => labelMessage.Text;
        set => labelMessage.Text = value;
    }

    public bool DontShowMessageAgain => checkBoxDontShow.Checked;
}
