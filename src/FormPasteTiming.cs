namespace ZenriVel.Sequencer;

using System;
using ZenriVel.DotNetShared;

/// <summary>Where to paste the copied timing marks and how many times to repeat them.</summary>
public partial class FormPasteTiming : CommonControls.FormFixedDialog
{
    public FormPasteTiming()
    {
        InitializeComponent();
        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>Time of the first pasted copy, in centiseconds.</summary>
    public int StartCSec
    {
        get => LORTime.TryParse(textBoxStart.Text, out int cs) ? cs : 0;
        set => textBoxStart.Text = LORTime.FormatCSec(Math.Max(0, value));
    }

    public int PasteCount => (int)numericUpDownCount.Value;

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        if (!LORTime.TryParse(textBoxStart.Text, out int cs) || cs < 0)
        {
            MessageBox.Show(this, "Enter the paste time, such as 1:05.20.", Text);
            return;
        }

        DialogResult = DialogResult.OK;
    }
}
