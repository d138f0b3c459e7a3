/*
 * Tapper Wizard. Each tap, from the Tap button or from T or space via KeyPreview, adds the last
 * reported play position to taps. GetMarks hands these back unchanged, and the base class sorts
 * them and removes duplicates when it makes the grid.
 */
namespace ZenriVel.Sequencer;

// Records a timing each time the user taps (T, the space bar or the Tap button) while the music plays.
internal sealed class FormAudioWizardTapper : FormAudioWizard
{
    private readonly List<int> taps = new();
    private readonly Button buttonTap = new() { Text = "Tap", Width = 120, Height = 40, Enabled = false };
    private readonly Button buttonClear = new() { Text = "Clear Taps", AutoSize = true };

    public FormAudioWizardTapper(SequenceTab_Control host)
        : base(host, "Tapper Wizard", "Tapped",
            "Press Play, then tap T (or the space bar, or the Tap button) on every beat. Create Timing Grid makes a timing grid of the taps.")
    {
        KeyPreview = true;
        buttonTap.Click += (_, _) => Tap();
        buttonClear.Click += (_, _) =>
        {
            taps.Clear();
            ShowCount();
        };
        Options.Controls.Add(buttonTap);
        Options.Controls.Add(buttonClear);
        ShowCount();
    }

    protected override IList<int> GetMarks() => taps;

    /// <summary>
    /// The Tap button is enabled when playback reports a position while Playing is set.
    /// </summary>
    protected override void OnPlaybackTime(int csec) => buttonTap.Enabled = Playing;

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode is Keys.T or Keys.Space)
        {
            Tap();
            // Suppressing the key stops space from also clicking whichever button has focus.
            e.Handled = e.SuppressKeyPress = true;
        }
        base.OnKeyDown(e);
    }

    private void Tap()
    {
        if (!Playing)
        {
            return;
        }
        // PlaybackCSec is the latest report, so a tap lands on the last reported position, not the
        // exact moment of the key press.
        taps.Add(PlaybackCSec);
        ShowCount();
    }

    private void ShowCount() => SetStatus($"{taps.Count} taps");
}
