/*
 * VU Wizard. The constructor reads the media's per-centisecond dB levels on a worker task and
 * stores them on the window's thread. GetMarks then passes the threshold slider (-60..0 dB) and
 * the minimum gap to LevelCrossings. Moving either control recounts.
 */
using ZenriVel.MediaPlayer;

namespace ZenriVel.Sequencer;

// Makes a timing wherever the loudness of the media rises through a threshold.
internal sealed class FormAudioWizardVu : FormAudioWizard
{
    private readonly TrackBar trackBarThreshold = new() { Minimum = -60, Maximum = 0, Value = -20, TickFrequency = 5, Width = 300 };
    private readonly NumericUpDown numericGap = new() { Minimum = 1, Maximum = 500, Value = 10 };
    private readonly Label labelThreshold = new() { AutoSize = true };
    private float[]? levels;

    public FormAudioWizardVu(SequenceTab_Control host)
        : base(host, "VU Wizard", "VU",
            "A timing is made each time the loudness rises above the threshold. Play to hear the media while you choose it.")
    {
        var gapRow = new FlowLayoutPanel { AutoSize = true };
        gapRow.Controls.Add(new Label { Text = "Minimum gap (centiseconds):", AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
        gapRow.Controls.Add(numericGap);
        Options.Controls.AddRange(new Control[] { labelThreshold, trackBarThreshold, gapRow });
        trackBarThreshold.ValueChanged += (_, _) => Recount();
        numericGap.ValueChanged += (_, _) => Recount();
        SetStatus("Reading the media...");
        var file = MediaFilename;
        Task.Run(() =>
        {
            var media = MediaFile.OpenMediaFile(file);
            return AudioWizardAnalysis.FrameLevelsDb(media.ReadMonoSamples(), media.SampleRate);
        }).ContinueWith(t => OnUiThread(() =>
        {
            if (t.IsFaulted)
            {
                // A failed read leaves levels null, so GetMarks stays empty and no grid can be
                // created.
                SetStatus("The media could not be read: " + t.Exception!.GetBaseException().Message);
                return;
            }
            levels = t.Result;
            Recount();
        }));
        // Fills the threshold label at once; the count waits until the levels have been read.
        Recount();
    }

    protected override IList<int> GetMarks() =>
        levels == null ? new List<int>() : AudioWizardAnalysis.LevelCrossings(levels, trackBarThreshold.Value, (int)numericGap.Value);

    private void Recount()
    {
        labelThreshold.Text = $"Threshold: {trackBarThreshold.Value} dB";
        if (levels != null)
        {
            SetStatus($"{GetMarks().Count} timings");
        }
    }
}
