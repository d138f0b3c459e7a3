using SkiaSharp;
using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Renders a motion effect mix (EffectMixParms) on a prop or group, tick by tick, off screen
/// (thumbnails of the effect samples).
/// </summary>
public sealed class RenderEffectMix : IDisposable
{
    EffectBase _firstEffect;
    RenderParms _firstParms;
    EffectBase _secondEffect;
    RenderParms _secondParms;

    public PropOrGroupBase PropOrGroup { get; private set; }
    public SubregionDef Subregion { get; private set; }
    public EffectMixParms Effect { get; private set; }
    public int StartTick { get; private set; }
    public int DurationTicks { get; private set; }

    /// <summary>Whether ticks past the end start the effect again.</summary>
    public bool Loop { get; private set; }

    /// <summary>Whether a thumbnail should show the brightest frame instead of the last.</summary>
    public bool TakeBrightestFrame => _firstEffect?.TakeBrightestFrame ?? false;

    /// <summary>The tick a thumbnail should be taken from.</summary>
    public int RecommendedThumbnailFrame => _firstEffect?.RecommendedThumbnailFrame ?? int.MaxValue;

    public void SetPropOrGroup(PropOrGroupBase propOrGroup, SubregionDef subregion)
    {
        PropOrGroup = propOrGroup;
        Subregion = subregion ?? SubregionDef.Default;
    }

    /// <summary>The effect to render, placed at <paramref name="startTick"/> for <paramref name="durationTicks"/> ticks.</summary>
    public void SetGridEffect(EffectMixParms effect, int startTick, int durationTicks, bool loop)
    {
        ReleaseResources();
        Effect = effect;
        StartTick = startTick;
        DurationTicks = Math.Max(1, durationTicks);
        Loop = loop;
        _firstEffect = effect.FirstEffect.CreateEffect();
        _firstParms = new RenderParms();
        _firstParms.String2Palette(effect.FirstEffect.Palette);
        _secondEffect = effect.SecondEffect.CreateEffect();
        _secondParms = new RenderParms();
        _secondParms.String2Palette(effect.SecondEffect.Palette);
    }

    /// <summary>
    /// The frame at sequence tick <paramref name="tick"/>; outside the effect (and not looping)
    /// every cell is transparent.
    /// </summary>
    public RenderResultMix DoTick(int tick, AudioData audioData, CancellationToken cancellationToken)
    {
        if (PropOrGroup == null || Effect == null)
            throw new InvalidOperationException("SetPropOrGroup and SetGridEffect must be called before DoTick.");
        cancellationToken.ThrowIfCancellationRequested();

        var width = PropOrGroup.BufferWi;
        var height = PropOrGroup.BufferHt;
        var buffer = new RgbArrayClass(width, height);
        var relative = tick - StartTick;
        if (Loop && relative >= DurationTicks)
            relative %= DurationTicks;
        if (relative >= 0 && relative < DurationTicks)
        {
            var area = Subregion.Sized(width, height);
            _firstEffect.Render(buffer, area, _firstParms, relative, DurationTicks, audioData as IAudioEffectData);
            Mirror(buffer, area, Effect.FirstEffect.MirrorHorizontal, Effect.FirstEffect.MirrorVertical);
            if (Effect.HasSecondEffect)
            {
                var second = new RgbArrayClass(width, height);
                _secondEffect.Render(second, area, _secondParms, relative, DurationTicks, audioData as IAudioEffectData);
                Mirror(second, area, Effect.SecondEffect.MirrorHorizontal, Effect.SecondEffect.MirrorVertical);
                Mix(buffer, second, area, Effect.MixType, Effect.BrightnessMode);
            }
        }

        return new RenderResultMix(PropOrGroup, tick, new Dictionary<MixChannel, RgbArrayClass> { [MixChannel.ActiveColor] = buffer });
    }

    /// <summary>
    /// Combines the second effect's frame into the first's. Intensity: the second shows over the first as strongly as
    /// it is bright (its brightest channel over 255). Original brightness: each mixed cell is then brought back to the
    /// brightness of the brighter of the two effects there, so mixing does not dim them.
    /// </summary>
    static void Mix(RgbArrayClass first, RgbArrayClass second, SKRectI area, MixType mixType, MixBrightnessMode brightnessMode)
    {
        for (var y = area.Top; y < area.Bottom; y++)
        for (var x = area.Left; x < area.Right; x++)
        {
            PreMultColor a = first.GetColor(x, y), b = second.GetColor(x, y);
            double k = mixType == MixType.Intensity ? b.MaxChannel / 255.0 : 0.0;
            double Blend(byte p, byte q) => p + (q - p) * k;
            double r = Blend(a.R, b.R), g = Blend(a.G, b.G), bl = Blend(a.B, b.B), al = Blend(a.A, b.A);
            var peak = Math.Max(r, Math.Max(g, bl));
            if (brightnessMode == MixBrightnessMode.Original && peak > 0)
            {
                var scale = Math.Max(a.MaxChannel, b.MaxChannel) / peak;
                (r, g, bl, al) = (r * scale, g * scale, bl * scale, Math.Min(255, al * scale));
            }

            byte B(double v) => (byte)Math.Round(Math.Min(al, v));
            first.UpdateColor(x, y, new PreMultColor(B(r), B(g), B(bl), (byte)Math.Round(al)), false);
        }
    }

    /// <summary>Copies the left half of the area onto the right half reversed (and the top half onto the bottom).</summary>
    static void Mirror(RgbArrayClass buffer, SKRectI area, bool horizontal, bool vertical)
    {
        if (horizontal)
            for (var y = area.Top; y < area.Bottom; y++)
            for (var i = 0; i < area.Width / 2; i++)
                buffer.UpdateColor(area.Right - 1 - i, y, buffer.GetColor(area.Left + i, y), false);
        if (vertical)
            for (var x = area.Left; x < area.Right; x++)
            for (var i = 0; i < area.Height / 2; i++)
                buffer.UpdateColor(x, area.Bottom - 1 - i, buffer.GetColor(x, area.Top + i), false);
    }

    /// <summary>Drops the effect objects and what they loaded (pictures).</summary>
    public void ReleaseResources()
    {
        foreach (var effect in new[] { _firstEffect, _secondEffect }.Where(e => e != null))
            foreach (var p in effect.GetUIParms().OfType<ParmPictureFile>())
                p.ReleaseResources();
        _firstEffect = _secondEffect = null;
    }

    public void Dispose() => ReleaseResources();
}
