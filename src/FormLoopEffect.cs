namespace ZenriVel.Sequencer;

using System;
using ZenriVel.DotNetShared;

/// <summary>Loop count and speed of a loop effect, showing how long the looped section plays.</summary>
public partial class FormLoopEffect : CommonControls.FormFixedDialog
{
    private int baseDurationCSec;

    public FormLoopEffect()
    {
        InitializeComponent();
        numericUpDownLoopCount.ValueChanged += (_, _) => UpdateDuration();
        numericUpDownSpeed.ValueChanged += (_, _) => UpdateDuration();
    }

    public int LoopBackCount
    {
        get => (int)numericUpDownLoopCount.Value;
        set => numericUpDownLoopCount.Value = Math.Max(numericUpDownLoopCount.Minimum, Math.Min(numericUpDownLoopCount.Maximum, value));
    }

    /// <summary>Playback speed of the looped section in percent (100 = normal).</summary>
    public int SpeedModifier
    {
        get => (int)numericUpDownSpeed.Value;
        set => numericUpDownSpeed.Value = Math.Max(numericUpDownSpeed.Minimum, Math.Min(numericUpDownSpeed.Maximum, value));
    }

    /// <summary>Length of the section being looped, in centiseconds.</summary>
    public int BaseDurationCSec
    {
        set
        {
            baseDurationCSec = value;
            UpdateDuration();
        }
    }

    private void UpdateDuration()
    {
        // The section plays once and then LoopBackCount more times, at the given speed.
        var total = baseDurationCSec * (LoopBackCount + 1) * 100 / Math.Max(1, SpeedModifier);
        labelDuration.Text = "Section: " + LORTime.FormatCSec(baseDurationCSec) + "\nWith loops: " + LORTime.FormatCSec(total);
    }
}
