/*
 * Edits a beat channel's name and colour, each kept in its control: the trimmed text box text and
 * the colour button's background. That button opens a full colour picker seeded with the current
 * colour, and OK closes the dialog only once the name passes validation.
 */
namespace ZenriVel.Sequencer;

using System;

/// <summary>Name and colour of a beat channel; when allowed, comma-separated names add several channels.</summary>
public partial class FormBeatChannel : CommonControls.FormFixedDialog
{
    public FormBeatChannel()
    {
        InitializeComponent();
        buttonColor.BackColor = Color.White;
        buttonColor.Click += ButtonColor_Click;
        buttonOK.Click += ButtonOK_Click;
    }

    public string ChannelName
    {
        get => textBoxName.Text.Trim();
        set => textBoxName.Text = value;
    }

    public Color ChannelColor
    {
        get => buttonColor.BackColor;
        set => buttonColor.BackColor = value;
    }

    public bool AllowMultipleNames
    {
        get => labelMultiple.Visible;
        set => labelMultiple.Visible = value;
    }

    private void ButtonColor_Click(object? sender, EventArgs e)
    {
        using var dlg = new ColorDialog { Color = ChannelColor, FullOpen = true };
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            ChannelColor = dlg.Color;
        }
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // An empty name always fails, and a comma fails only while the multiple-names hint is
        // hidden.
        string error = ChannelName.Length == 0 ? "Enter a channel name."
            : !AllowMultipleNames && ChannelName.Contains(",") ? "A channel name cannot contain a comma."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        // OK has no DialogResult of its own, so only this line closes the dialog with OK, and an
        // error above leaves it open.
        DialogResult = DialogResult.OK;
    }
}
