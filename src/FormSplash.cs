namespace ZenriVel.Sequencer;

using System.Windows.Forms;

/// <summary>Splash window shown while the sequencer starts; the application base closes it once the main window is up.</summary>
public partial class FormSplash : Form
{
    public FormSplash()
    {
        InitializeComponent();
        labelTitle.Text = Application.ProductName;
        labelVersion.Text = "Version " + Application.ProductVersion;
    }

    /// <summary>Start-up step shown under the title.</summary>
    internal string Status
    {
        get => labelStatus.Text;
        set
        {
            labelStatus.Text = value;
            labelStatus.Refresh();
        }
    }
}
