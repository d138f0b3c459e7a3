/*
 * Dialog that collects a name and three different channels for an RGB aggregate. The constructor
 * loads the same channel list into the red, green and blue combo boxes. The properties read and
 * write the name box and the three selections. Clicking OK runs the checks and closes the dialog
 * with OK only when they pass.
 */
namespace ZenriVel.Sequencer;

using System;
using ZenriVel.Sequence;

/// <summary>Name and the red, green and blue channel rows of an RGB aggregate.</summary>
public partial class FormRGBAggregate : CommonControls.FormFixedDialog
{
    public FormRGBAggregate(IEnumerable<SeqEventCollectionChannel> channels)
    {
        InitializeComponent();
        // One array feeds all three boxes, so the same channel objects appear in each list and can
        // be compared across boxes.
        var list = channels.Cast<object>().ToArray();
        comboBoxRed.Items.AddRange(list);
        comboBoxGreen.Items.AddRange(list);
        comboBoxBlue.Items.AddRange(list);
        buttonOK.Click += ButtonOK_Click;
    }

    public string AggregateName
    {
        // Trimmed on read, so a name of only spaces counts as empty, and "  Tree  " comes back as
        // "Tree".
        get => textBoxName.Text.Trim();
        set => textBoxName.Text = value;
    }

    public SeqEventCollectionChannel? Red
    {
        get => comboBoxRed.SelectedItem as SeqEventCollectionChannel;
        set => comboBoxRed.SelectedItem = value;
    }

    public SeqEventCollectionChannel? Green
    {
        get => comboBoxGreen.SelectedItem as SeqEventCollectionChannel;
        set => comboBoxGreen.SelectedItem = value;
    }

    public SeqEventCollectionChannel? Blue
    {
        get => comboBoxBlue.SelectedItem as SeqEventCollectionChannel;
        set => comboBoxBlue.SelectedItem = value;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // The first failing rule wins, in this order: empty name, then any unpicked channel, then
        // any two picks that are equal under ==. An empty string means every check passed.
        string error = AggregateName.Length == 0 ? "Enter a name."
            : Red == null || Green == null || Blue == null ? "Pick the red, green and blue channels."
            : Red == Green || Red == Blue || Green == Blue ? "Pick three different channels."
            : string.Empty;
        if (error.Length > 0)
        {
            // DialogResult is left unset here, so the dialog stays open for the user to correct
            // the entry.
            MessageBox.Show(this, error, Text);
            return;
        }

        DialogResult = DialogResult.OK;
    }
}
