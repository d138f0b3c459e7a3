namespace ZenriVel.Sequencer;

using System;

/// <summary>Name of a new freeform timing grid and where its first timing marks come from.</summary>
public partial class FormNewFreeformGrid : CommonControls.FormFixedDialog
{
    public FormNewFreeformGrid()
    {
        InitializeComponent();
        radioButtonAll.CheckedChanged += (_, _) => EnableControls();
        radioButtonIntervals.CheckedChanged += (_, _) => EnableControls();
        buttonOK.Click += ButtonOK_Click;
        EnableControls();
    }

    public string GridName
    {
        get => textBoxName.Text.Trim();
        set => textBoxName.Text = value;
    }

    /// <summary>Marks go where the rows shown in the grid have events.</summary>
    public bool CreateEventsDisplayed => radioButtonDisplayed.Checked;

    /// <summary>True when marks go at the events of every row of the chosen kinds.</summary>
    public bool CreateEventsAll(out bool audio, out bool prop, out bool motion)
    {
        audio = checkBoxAudio.Checked;
        prop = checkBoxProps.Checked;
        motion = checkBoxMotion.Checked;
        return radioButtonAll.Checked;
    }

    /// <summary>True when marks go at a fixed spacing, given in centiseconds.</summary>
    public bool CreateAtIntervals(out int spacing)
    {
        spacing = (int)Math.Round(numericUpDownSpacing.Value * 100);
        return radioButtonIntervals.Checked;
    }

    private void EnableControls()
    {
        checkBoxAudio.Enabled = checkBoxProps.Enabled = checkBoxMotion.Enabled = radioButtonAll.Checked;
        numericUpDownSpacing.Enabled = radioButtonIntervals.Checked;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        if (GridName.Length == 0)
        {
            MessageBox.Show(this, "Enter a name for the timing grid.", Text);
        }
        else if (radioButtonIntervals.Checked && numericUpDownSpacing.Value < 0.01M)
        {
            MessageBox.Show(this, "The interval must be at least 0.01 seconds.", Text);
        }
        else
        {
            DialogResult = DialogResult.OK;
        }
    }
}
