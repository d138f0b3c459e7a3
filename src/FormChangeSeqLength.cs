/*
 * Asks for a sequence length, passing the prompt and the raw text straight through to their
 * controls. OK stores the parsed length in TimeValue and closes the dialog only when LORTime
 * parses the text to a value above zero.
 */
namespace ZenriVel.Sequencer;

using System;
using ZenriVel.DotNetShared;

/// <summary>Asks for a sequence length written as a time (m:ss.cc).</summary>
public partial class FormChangeSeqLength : CommonControls.FormFixedDialog
{
    public FormChangeSeqLength()
    {
        InitializeComponent();
        buttonOK.Click += ButtonOK_Click;
    }

    public string Label
    {
        get => labelPrompt.Text;
        set => labelPrompt.Text = value;
    }

    public string StringValue
    {
        get => textBoxTime.Text;
        set => textBoxTime.Text = value;
    }

    /// <summary>The entered length in centiseconds; valid after OK.</summary>
    public int TimeValue { get; private set; }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // Zero and negative values are rejected along with unparsable text, and TimeValue then
        // keeps its old value while the dialog stays open.
        if (LORTime.TryParse(textBoxTime.Text, out int cs) && cs > 0)
        {
            TimeValue = cs;
            DialogResult = DialogResult.OK;
        }
        else
        {
            MessageBox.Show(this, "Enter a length greater than zero, such as 3:25.50.", Text);
        }
    }
}
