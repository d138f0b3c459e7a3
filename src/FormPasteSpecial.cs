namespace ZenriVel.Sequencer;

using System;
using System.Linq;
using ZenriVel.Sequence;

/// <summary>Options of a special paste: mode, which effect layers go where, repeats, spacing and flips.</summary>
public partial class FormPasteSpecial : CommonControls.FormFixedDialog
{
    private const string NoRepeatThru = "(the copies-down count)";

    public FormPasteSpecial()
    {
        InitializeComponent();
        foreach (PasteMode mode in Enum.GetValues(typeof(PasteMode)).Cast<PasteMode>().Distinct())
        {
            comboBoxOperation.Items.Add(mode);
        }

        comboBoxOperation.SelectedIndex = 0;
        // A new Mono spinner takes its text's next change for its own until the text has once changed: a spacing typed at
        // the starting 0 was shown but not read. Stepping the value up and back makes that change.
        numericUpDownSpacing.Value = 1;
        numericUpDownSpacing.Value = 0;
        comboBoxRepeatThru.SelectedIndexChanged += (_, _) => numericUpDownRepeatV.Enabled = comboBoxRepeatThru.SelectedIndex <= 0;
    }

    public PasteMode Operation
    {
        get => comboBoxOperation.SelectedItem is PasteMode m ? m : PasteMode.PasteByCell;
        set => comboBoxOperation.SelectedItem = value;
    }

    /// <summary>Sets the layer choices and lists the rows (the selection's parents) a repeat may run down to.</summary>
    public void InitForm(bool srcForeground, bool srcBackground, bool destForeground, bool destBackground, object[] headers)
    {
        checkBoxSrcForeground.Checked = srcForeground;
        checkBoxSrcBackground.Checked = srcBackground;
        checkBoxDestForeground.Checked = destForeground;
        checkBoxDestBackground.Checked = destBackground;
        comboBoxRepeatThru.Items.Clear();
        comboBoxRepeatThru.Items.Add(NoRepeatThru);
        comboBoxRepeatThru.Items.AddRange(headers);
        comboBoxRepeatThru.SelectedIndex = 0;
    }

    public bool SrcForeground => checkBoxSrcForeground.Checked;

    public bool SrcBackground => checkBoxSrcBackground.Checked;

    public bool DestForeground => checkBoxDestForeground.Checked;

    public bool DestBackground => checkBoxDestBackground.Checked;

    /// <summary>The row the paste repeats down to, or null to use RepeatVertical.</summary>
    public object? RepeatVerticalThru => comboBoxRepeatThru.SelectedIndex > 0 ? comboBoxRepeatThru.SelectedItem : null;

    public int RepeatVertical => (int)numericUpDownRepeatV.Value;

    public int RepeatHorizontal => (int)numericUpDownRepeatH.Value;

    public int HorizontalSpacing => (int)numericUpDownSpacing.Value;

    public bool FlipHorizontal => checkBoxFlipH.Checked;

    public bool FlipVertical => checkBoxFlipV.Checked;
}
