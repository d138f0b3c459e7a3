/*
 * Beat Wizard. The constructor reads the media on a worker task and turns it into onset strength.
 * Back on the window's thread it stores that, sets the tempo box to the estimated tempo and counts
 * the marks. Until then GetMarks gives no timings. Any change to the mode, the sensitivity or the
 * tempo recounts.
 */
using ZenriVel.MediaPlayer;

namespace ZenriVel.Sequencer;

// Finds the beats of the media: each detected onset, or a steady tempo laid over the strongest onsets.
internal sealed class FormAudioWizardBeats : FormAudioWizard
{
    private readonly RadioButton radioOnsets = new() { Text = "Each detected beat", AutoSize = true, Checked = true };
    private readonly RadioButton radioSteady = new() { Text = "Steady tempo (beats per minute):", AutoSize = true };
    private readonly NumericUpDown numericBpm = new() { Minimum = 30, Maximum = 300, DecimalPlaces = 1, Value = 120, Increment = 0.5m };
    /// <summary>
    /// Sensitivity is in tenths: the value is divided by 10 to give PickOnsets its 0..3 range, so
    /// 15 means 1.5.
    /// </summary>
    private readonly TrackBar trackBarSensitivity = new() { Minimum = 0, Maximum = 30, Value = 15, TickFrequency = 5, Width = 300 };
    private float[]? onset;

    public FormAudioWizardBeats(SequenceTab_Control host)
        : base(host, "Beat Wizard", "Beats",
            "The beats are found in the media. Choose each detected beat (with a sensitivity) or a steady tempo, play to check, then create the timing grid.")
    {
        var steadyRow = new FlowLayoutPanel { AutoSize = true };
        steadyRow.Controls.Add(radioSteady);
        steadyRow.Controls.Add(numericBpm);
        Options.Controls.AddRange(new Control[] { radioOnsets, new Label { Text = "Sensitivity:", AutoSize = true }, trackBarSensitivity, steadyRow });
        // radioSteady needs no handler, because checking it unchecks radioOnsets, which raises
        // that button's CheckedChanged.
        EventHandler recount = (_, _) => Recount();
        radioOnsets.CheckedChanged += recount;
        trackBarSensitivity.ValueChanged += recount;
        numericBpm.ValueChanged += recount;
        SetStatus("Reading the media...");
        // The file name is taken before Task.Run, so the worker uses only this string.
        var file = MediaFilename;
        Task.Run(() =>
        {
            var media = MediaFile.OpenMediaFile(file);
            return AudioWizardAnalysis.OnsetStrength(media.ReadMonoSamples(), media.SampleRate);
        }).ContinueWith(t => OnUiThread(() =>
        {
            if (t.IsFaulted)
            {
                SetStatus("The media could not be read: " + t.Exception!.GetBaseException().Message);
                return;
            }
            onset = t.Result;
            // The estimate is rounded to one decimal and clamped to the box's 30..300 range,
            // because setting Value outside that range throws.
            numericBpm.Value = Math.Max(numericBpm.Minimum, Math.Min(numericBpm.Maximum, (decimal)Math.Round(AudioWizardAnalysis.EstimateTempo(onset), 1)));
            Recount();
        }));
    }

    protected override IList<int> GetMarks()
    {
        if (onset == null)
        {
            return new List<int>();
        }
        // Onset mode keeps peaks at least 10 cs apart. Steady mode lays beats at the box's tempo;
        // for example, 120 bpm gives one every 50 cs.
        return radioOnsets.Checked
            ? AudioWizardAnalysis.PickOnsets(onset, trackBarSensitivity.Value / 10.0, 10)
            : AudioWizardAnalysis.SteadyBeats(onset, (double)numericBpm.Value);
    }

    private void Recount()
    {
        trackBarSensitivity.Enabled = radioOnsets.Checked;
        numericBpm.Enabled = radioSteady.Checked;
        if (onset != null)
        {
            SetStatus($"{GetMarks().Count} beats");
        }
    }
}
