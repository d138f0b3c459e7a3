namespace ZenriVel.Sequencer;

using System;
using ZenriVel.Preview;

/// <summary>
/// Edits a prop's definition: its name (unique in the preview), preview bulb size, opacity, whether
/// it is hidden, and its channels in the channel grid (on a copy of the prop until OK). The prop's
/// shape and string type are edited in the preview design.
/// </summary>
public partial class FormPropDialog : CommonControls.FormFixedDialog
{
    private readonly PreviewClass? preview;
    private readonly PropClass prop;
    private readonly PropClass channels;

    public FormPropDialog(PreviewClass? preview, PropClass prop)
    {
        InitializeComponent();
        this.preview = preview;
        this.prop = prop;
        textBoxName.Text = prop.Name;
        labelType.Text = prop.TypeNameSize;
        numericUpDownBulbSize.Value = Math.Max(numericUpDownBulbSize.Minimum, Math.Min(numericUpDownBulbSize.Maximum, prop.PreviewBulbSize));
        numericUpDownOpacity.Value = (int)Math.Round(prop.Opacity * 100 / 255.0);
        checkBoxHidden.Checked = prop.Hidden;
        channels = prop.Clone();
        channelAssignment.SourceProp = channels;
        channelAssignment.LoadStart();
        channelAssignment.DeviceType = channels.DeviceType;
        channelAssignment.ChannelLimit = Math.Max(1, Math.Min(512, channels.MaxChannels));
        channelAssignment.IndividualStartChannels = channels.IndividualChannels;
        channelAssignment.SeparateIds = channels.SeparateIds;
        channelAssignment.SeparateIdsEnabled = channels.IsRgbPixels;
        channelAssignment.LoadChannelGrid();
        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>Writes the dialog's values into the prop.</summary>
    public void Form2Object(PropClass target)
    {
        target.Name = textBoxName.Text.Trim();
        target.PreviewBulbSize = (int)numericUpDownBulbSize.Value;
        target.Opacity = (byte)Math.Round((double)numericUpDownOpacity.Value * 255 / 100);
        target.Hidden = checkBoxHidden.Checked;
        target.DeviceType = channels.DeviceType;
        target.MaxChannels = channels.MaxChannels;
        target.IndividualChannels = channels.IndividualChannels;
        target.SeparateIds = channels.SeparateIds;
        target.ChannelInfo.ChannelList.Clear();
        foreach (var row in channels.ChannelInfo.ChannelList)
        {
            target.ChannelInfo.ChannelList.Add(row.Clone());
        }
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        var name = textBoxName.Text.Trim();
        var other = preview?.Props.FindByName(name);
        string error = name.Length == 0 ? "Enter a name for the prop."
            : other != null && !ReferenceEquals(other, prop) ? "Another prop in this preview already has this name."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        DialogResult = DialogResult.OK;
    }
}
