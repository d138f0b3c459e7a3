namespace ZenriVel.Sequencer;

using System;
using ZenriVel.Preview;

/// <summary>
/// Edits a prop's definition: its name (unique in the preview), preview bulb size, opacity and
/// whether it is hidden. The prop's shape, string type and channels are edited in the preview design.
/// </summary>
public partial class FormPropDialog : CommonControls.FormFixedDialog
{
    private readonly PreviewClass? preview;
    private readonly PropClass prop;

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
        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>Writes the dialog's values into the prop.</summary>
    public void Form2Object(PropClass target)
    {
        target.Name = textBoxName.Text.Trim();
        target.PreviewBulbSize = (int)numericUpDownBulbSize.Value;
        target.Opacity = (byte)Math.Round((double)numericUpDownOpacity.Value * 255 / 100);
        target.Hidden = checkBoxHidden.Checked;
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
