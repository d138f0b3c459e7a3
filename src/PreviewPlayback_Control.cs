namespace ZenriVel.Sequencer;

using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using OpenTK.Graphics.OpenGL;
using ZenriVel.DotNetShared;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Playback dock window: plays the current motion effect on its prop in an OpenGL view, with the
/// effect's name, a status line and the playback volume (0-100) used for new media windows.
/// </summary>
public partial class PreviewPlayback_Control : LORDockContent
{
    /// <summary>Length an effect is played for when it has no time range of its own (1 s).</summary>
    private static readonly int DefaultEffectTicks = EffectConstants.Centisecond2Tick(100);

    private readonly ILogger logger = Global.LogFactory.CreateLogger<PreviewPlayback_Control>();
    private RenderEffectMix? renderer;
    private RenderResultMix? frame;
    private int tick;

    public PreviewPlayback_Control()
    {
        InitializeComponent();
        timerEffect.Interval = EffectConstants.TimerMilliseconds;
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
    internal bool PlayingEffect => timerEffect.Enabled;

    /// <summary>Plays the effect on the prop over and over, from its start tick for its length (1 s when it has none).</summary>
    internal void PlayEffect(EffectMixParms effect, PropOrGroupBase propOrGroup, int startTick, int durationTicks)
    {
        StopEffect();
        renderer = new RenderEffectMix();
        renderer.SetPropOrGroup(propOrGroup, null!);
        renderer.SetGridEffect(effect, startTick, durationTicks > 0 ? durationTicks : DefaultEffectTicks, true);
        tick = startTick;
        timerEffect.Start();
    }

    internal void StopEffect()
    {
        timerEffect.Stop();
        renderer?.Dispose();
        renderer = null;
        frame = null;
        glControlPreview.Invalidate();
    }

    internal void InvalidatePreview() => glControlPreview.Invalidate();

    private void TimerEffect_Tick(object? sender, EventArgs e)
    {
        if (renderer == null)
        {
            return;
        }

        try
        {
            frame = renderer.DoTick(tick++, null!, CancellationToken.None);
        }
        catch (Exception ex)
        {
            logger.LogWarning("Effect preview stopped: {0}", ex.Message);
            StopEffect();
        }

        glControlPreview.Invalidate();
    }

    private void GlControlPreview_Paint(object? sender, PaintEventArgs e)
    {
        if (!glControlPreview.HasValidContext)
        {
            return;
        }

        OpenGLUtils.SetupViewport(glControlPreview);
        GL.ClearColor(0f, 0f, 0f, 1f);
        GL.Clear(ClearBufferMask.ColorBufferBit);
        if (frame != null)
        {
            try
            {
                SharedOutput.Instance.PaintMix(frame, MixChannel.ActiveColor, false, glControlPreview.ClientSize);
            }
            catch (Exception ex)
            {
                logger.LogWarning("Effect preview paint failed: {0}", ex.Message);
                frame = null;
            }
        }

        glControlPreview.SwapBuffers();
    }

    private void TrackBarVolume_ValueChanged(object? sender, EventArgs e) => VolumeChanged?.Invoke(this, EventArgs.Empty);
}
