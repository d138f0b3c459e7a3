namespace ZenriVel.Sequencer;

using System;

/// <summary>
/// Playback dock window: the live preview area, the current motion effect's name, a status line
/// and the playback volume (0-100) used for new media windows.
/// </summary>
public partial class PreviewPlayback_Control : LORDockContent
{
    public PreviewPlayback_Control()
    {
        InitializeComponent();
    }

    public event EventHandler? VolumeChanged;

    public int Volume
    {
        get => trackBarVolume.Value;
        set => trackBarVolume.Value = Math.Max(trackBarVolume.Minimum, Math.Min(trackBarVolume.Maximum, value));
    }

    /// <summary>Name of the motion effect selected for preview playback.</summary>
    internal string EffectText
    {
        get => labelEffect.Text;
        set => labelEffect.Text = value;
    }

    /// <summary>Playback state line, e.g. "Playback Stopped".</summary>
    internal string StatusText
    {
        get => toolStripStatusLabel.Text;
        set => toolStripStatusLabel.Text = value;
    }

    /// <summary>Name of the current tab's preview, or null when no sequence is active.</summary>
    internal string? PreviewName
    {
        set => toolStripLabelPreview.Text = value ?? "No Preview";
    }

    /// <summary>True while the current motion effect is being played in the preview area.</summary>
    internal bool PlayingEffect { get; private set; }

    internal void StopEffect()
    {
        PlayingEffect = false;
        panelPreview.Invalidate();
    }

    internal void InvalidatePreview() => panelPreview.Invalidate();

    private void TrackBarVolume_ValueChanged(object? sender, EventArgs e) => VolumeChanged?.Invoke(this, EventArgs.Empty);
}
