/*
 * Base dialog of the four audio wizards, built by Create from an AudioWizards value. The
 * constructor lays out the instructions, the subclass's Options panel, a status line and the play,
 * stop, speed, create and close buttons. Play asks the host tab to play at the chosen speed. The
 * host then reports back through UpdatePlaybackTime and PlaybackStopped, which go through
 * OnUiThread before touching controls. Create Timing Grid takes the subclass's GetMarks, keeps
 * those within the sequence length and adds them to a grid the host makes.
 */
namespace ZenriVel.Sequencer;

// Base of the audio wizards: plays the sequence's media through the tab (which reports the play
// position through IAudioWizard) and turns the wizard's timings into a new freeform timing grid.
internal abstract class FormAudioWizard : Form, IAudioWizard
{
    /// <summary>
    /// The speeds offered in comboSpeed, in the same order, so the selected index picks the entry
    /// here.
    /// </summary>
    private static readonly double[] Speeds = { 1.0, 0.75, 0.5 };

    private readonly string gridBaseName;
    private readonly Label labelStatus = new() { AutoSize = true, Margin = new Padding(3, 8, 3, 8) };
    private readonly Button buttonPlay = new() { Text = "Play", AutoSize = true };
    private readonly Button buttonStop = new() { Text = "Stop", AutoSize = true, Enabled = false };
    private readonly ComboBox comboSpeed = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70 };
    private readonly Button buttonCreate = new() { Text = "Create Timing Grid", AutoSize = true };
    private readonly Button buttonClose = new() { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };

    protected FormAudioWizard(SequenceTab_Control host, string title, string gridBaseName, string instructions)
    {
        Host = host;
        this.gridBaseName = gridBaseName;
        Text = title;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        CancelButton = buttonClose;

        // The 0.## format shows these as 1x, 0.75x and 0.5x.
        comboSpeed.Items.AddRange(Speeds.Select(s => (object)$"{s:0.##}x").ToArray());
        comboSpeed.SelectedIndex = 0;
        buttonPlay.Click += (_, _) => StartPlayback();
        buttonStop.Click += (_, _) => StopPlayback();
        buttonCreate.Click += (_, _) => CreateTimingGrid();
        buttonClose.Click += (_, _) => Close();

        var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, WrapContents = false };
        buttons.Controls.AddRange(new Control[] { buttonPlay, buttonStop, new Label { Text = "Speed:", AutoSize = true, Margin = new Padding(8, 8, 0, 0) }, comboSpeed, buttonCreate, buttonClose });
        var layout = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 1, Padding = new Padding(8) };
        layout.Controls.Add(new Label { Text = instructions, AutoSize = true, MaximumSize = new Size(480, 0) });
        // Options is set by its property initializer before this constructor body runs, so it can
        // be added here and filled by the subclass afterwards.
        layout.Controls.Add(Options);
        layout.Controls.Add(labelStatus);
        layout.Controls.Add(buttons);
        Controls.Add(layout);
    }

    protected SequenceTab_Control Host { get; }

    // The wizard's own settings go here.
    protected FlowLayoutPanel Options { get; } = new() { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };

    protected bool Playing { get; private set; }

    // The last play position reported, in centiseconds.
    protected int PlaybackCSec { get; private set; }

    protected string MediaFilename => Host.Sequence?.MediaFilename ?? string.Empty;

    protected virtual bool MutePlayback => false;

    public static FormAudioWizard Create(AudioWizards wizard, SequenceTab_Control host) => wizard switch
    {
        AudioWizards.BEAT_WIZARD => new FormAudioWizardBeats(host),
        AudioWizards.MIDI_WIZARD => new FormAudioWizardMidi(host),
        AudioWizards.TAPPER_WIZARD => new FormAudioWizardTapper(host),
        AudioWizards.VU_WIZARD => new FormAudioWizardVu(host),
        _ => throw new ArgumentOutOfRangeException(nameof(wizard), wizard, "Not an audio wizard"),
    };

    // The timings (centiseconds) the new grid gets.
    protected abstract IList<int> GetMarks();

    /// <summary>
    /// The host calls this when playback ends, which re-enables Play and the speed choice.
    /// </summary>
    public void PlaybackStopped() => OnUiThread(() =>
    {
        Playing = false;
        UpdateButtons();
    });

    public void UpdatePlaybackTime(int csec)
    {
        // The position is stored before the hop to the window's thread, so a tap reads it even if
        // the queued update has not run yet.
        PlaybackCSec = csec;
        OnUiThread(() => OnPlaybackTime(csec));
    }

    protected virtual void OnPlaybackTime(int csec)
    {
    }

    protected void SetStatus(string text) => OnUiThread(() => labelStatus.Text = text);

    protected void StartPlayback()
    {
        // Math.Max turns a SelectedIndex of -1 (no selection) into the first speed.
        Host.PlaybackFromAudioWizard(0, 0, Speeds[Math.Max(0, comboSpeed.SelectedIndex)], MutePlayback);
        Playing = true;
        UpdateButtons();
    }

    protected void StopPlayback()
    {
        // The host is asked to stop only when this wizard started playback, so closing an idle
        // wizard leaves the host alone.
        if (Playing)
        {
            Host.StopLocalPlayback();
        }
        Playing = false;
        UpdateButtons();
    }

    private void UpdateButtons()
    {
        buttonPlay.Enabled = !Playing;
        buttonStop.Enabled = Playing;
        comboSpeed.Enabled = !Playing;
    }

    private void CreateTimingGrid()
    {
        var total = Host.Sequence?.TotalCentiseconds ?? 0;
        // Drops marks below 0 or past the sequence end, then removes duplicates and sorts. For
        // example, with 3000 cs in total, the marks 3100, 50, 50 and -5 become [50].
        var marks = GetMarks().Where(m => m >= 0 && m <= total).Distinct().OrderBy(m => m).ToList();
        if (marks.Count == 0)
        {
            MessageBox.Show(this, "There are no timings to create.", Text);
            return;
        }

        var grid = Host.AddTimingGridForAudioWizard(gridBaseName);
        // If the host gives no grid, nothing is added and the status stays as it was.
        if (grid == null)
        {
            return;
        }

        foreach (var m in marks)
        {
            grid.AddTimingMark(m);
        }
        // Marks the sequence as changed so the new grid counts as unsaved.
        Host.Sequence!.UnsavedChanges = true;
        Host.Refresh();
        SetStatus($"Timing grid \"{grid.Name}\" created with {marks.Count} timings.");
    }

    // Runs the action on the window's thread (directly while the window has no handle yet).
    protected void OnUiThread(Action action)
    {
        // Callbacks that arrive after the window is disposed, from playback or from analysis, are
        // dropped.
        if (IsDisposed)
        {
            return;
        }
        if (InvokeRequired)
        {
            BeginInvoke(action);
        }
        else
        {
            action();
        }
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Stops any playback this wizard started before the window goes away.
        StopPlayback();
        base.OnFormClosing(e);
    }
}
