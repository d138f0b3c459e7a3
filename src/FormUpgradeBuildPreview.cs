namespace ZenriVel.Sequencer;

using System;
using System.Linq;
using ZenriVel.Preview;
using ZenriVel.Sequence;

/// <summary>
/// Converts a legacy sequence into the new sequence: its channels go onto a new preview built from
/// them, or onto an existing preview. Success tells the caller the sequence was filled.
/// </summary>
public partial class FormUpgradeBuildPreview : CommonControls.FormFixedDialog
{
    private readonly LegacySequenceUpgrader upgrader;
    private readonly SequenceClass sequence;

    public FormUpgradeBuildPreview(LegacySequenceUpgrader upgrader, SequenceClass sequence)
    {
        InitializeComponent();
        this.upgrader = upgrader;
        this.sequence = sequence;
        textBoxPreviewName.Text = System.IO.Path.GetFileNameWithoutExtension(sequence.Filepath ?? string.Empty);
        listBoxPreviews.Items.AddRange(PreviewCollections.Previews.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase).Cast<object>().ToArray());
        listBoxPreviews.DisplayMember = nameof(PreviewClass.Name);
        radioButtonExisting.Enabled = listBoxPreviews.Items.Count > 0;
        radioButtonNew.CheckedChanged += (_, _) => EnableControls();
        EnableControls();
        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>True once the sequence has been converted.</summary>
    public bool Success { get; private set; }

    private void EnableControls()
    {
        textBoxPreviewName.Enabled = radioButtonNew.Checked;
        listBoxPreviews.Enabled = radioButtonExisting.Checked;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        string error = radioButtonNew.Checked && textBoxPreviewName.Text.Trim().Length == 0 ? "Enter a name for the new preview."
            : radioButtonNew.Checked && PreviewCollections.Previews.Any(p => string.Equals(p.Name, textBoxPreviewName.Text.Trim(), StringComparison.CurrentCultureIgnoreCase)) ? "A preview with this name already exists."
            : radioButtonExisting.Checked && listBoxPreviews.SelectedItem == null ? "Choose a preview."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            DialogResult = DialogResult.None;
            return;
        }

        Convert(radioButtonNew.Checked ? null : (PreviewClass)listBoxPreviews.SelectedItem, textBoxPreviewName.Text.Trim());
        Success = true;
    }

    private void Convert(PreviewClass? existing, string newPreviewName) =>
        throw new NotImplementedException("Legacy conversion: with the LegacySequenceUpgrader, build a preview named newPreviewName from the legacy channels (or map them onto the existing preview), add it to PreviewCollections, then copy the channel events, timings and media into the new sequence.");
}
