namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.Linq;
using ZenriVel.DotNetShared;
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
            return;
        }

        Convert(radioButtonNew.Checked ? null : (PreviewClass)listBoxPreviews.SelectedItem, textBoxPreviewName.Text.Trim());
        Success = true;
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Puts the legacy channels onto the preview (a new one with one bulb prop per channel, at the
    /// channel's controller address, or the existing one), then copies each channel's events to
    /// the sequence row with the same controller address, with the timing grids, media and length.
    /// </summary>
    private void Convert(PreviewClass? existing, string newPreviewName)
    {
        var preview = existing ?? BuildPreview(newPreviewName);
        sequence.IsAnimation = upgrader.IsAnimation;
        sequence.Preview = preview;
        sequence.SetTotalCentiseconds(upgrader.TotalCentiseconds);
        var media = upgrader.MediaFilename;
        if (!upgrader.IsAnimation && media.Length > 0)
        {
            sequence.ChangeMusicFile(System.IO.Path.IsPathRooted(media) ? media : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(upgrader.LegacyPath) ?? string.Empty, media));
        }

        var rows = sequence.StandardLorChannels.Where(r => r.PropNode != null && r.ColorIndex >= 0 && r.ColorIndex < r.PropNode.ChannelCount).ToList();
        var unmatched = new List<string>();
        foreach (var channel in upgrader.Channels)
        {
            var row = rows.FirstOrDefault(r => r.PropNode!.Channels[r.ColorIndex] is var c
                && c.NetworkNumber == channel.Network && c.UnitNumber == channel.Unit && c.Circuit == channel.Circuit);
            if (row == null)
            {
                if (channel.Events.EventCount > 0)
                {
                    unmatched.Add(channel.Name);
                }

                continue;
            }

            for (int i = 0; i < channel.Events.EventCount; i++)
            {
                channel.Events.GetEvent(i, out int start, out int end, out int startIntensity, out int endIntensity, out ChannelEffectEnum effect);
                row.AddLoaded(start, end, startIntensity, endIntensity, effect);
            }
        }

        foreach (var grid in upgrader.TimingGrids)
        {
            sequence.AddTimingGrid(grid);
        }

        if (unmatched.Count > 0)
        {
            MessageBox.Show(this, "No prop channel of the preview has the controller address of these channels, so their events were not converted:\n\n"
                + string.Join("\n", unmatched), Text);
        }
    }

    /// <summary>A new preview with a one-bulb prop per legacy channel, 16 to a row, saved with the other previews.</summary>
    private PreviewClass BuildPreview(string name)
    {
        var preview = new PreviewClass(null) { Name = name };
        for (int i = 0; i < upgrader.Channels.Count; i++)
        {
            var channel = upgrader.Channels[i];
            var prop = channel.CreateProp(preview);
            prop.AddBulb(i % 16, -(i / 16));
            preview.Props.Add(prop);
        }

        PreviewCollections.Previews.Add(preview);
        PreviewCollections.Save();
        return preview;
    }
}
