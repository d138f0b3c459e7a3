namespace ZenriVel.Sequencer;

using System.Windows.Forms;

/// <summary>Base of the sequencer's main window and its larger dialogs.</summary>
public class FormBaseSequencer : Form
{
    /// <summary>Called after InitializeComponent: gives the form the sequencer's message-box font.</summary>
    protected void InitContent()
    {
        Font = SystemFonts.MessageBoxFont;
    }
}
