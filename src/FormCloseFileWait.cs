namespace ZenriVel.Sequencer;

using System.Windows.Forms;

/// <summary>Small borderless notice shown while a sequence tab is closing.</summary>
public partial class FormCloseFileWait : Form
{
    public FormCloseFileWait()
    {
        InitializeComponent();
    }

    /// <summary>Shows the notice centred over the owner without taking the owner's place in the z-order.</summary>
    internal void ShowCenter(Form owner)
    {
        StartPosition = FormStartPosition.Manual;
        Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
        Show(owner);
        Refresh();
    }
}
