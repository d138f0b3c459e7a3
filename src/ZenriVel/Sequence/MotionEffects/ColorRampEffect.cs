using SkiaSharp;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Fills the area with the first checked palette pair, moving from its start colour to its end
/// colour over the effect; the motion form of a plain channel "On" effect.
/// </summary>
public sealed class ColorRampEffect : EffectBase
{
    public override int MaxColorsUsed => 1;

    public override void Render(RgbArrayClass buffer, SKRectI area, RenderParms parms, int tick, int durationTicks, IAudioEffectData audio)
    {
        var pair = parms.ActiveColors.FirstOrDefault();
        if (pair == null)
            return;
        var f = durationTicks > 1 ? Math.Min(1.0, Math.Max(0.0, tick / (double)(durationTicks - 1))) : 0.0;
        byte Lerp(byte a, byte b) => (byte)Math.Round(a + (b - a) * f);
        var s = pair.StartColor;
        var e = pair.EndColor;
        var color = PreMultColor.FromColor(new SKColor(Lerp(s.Red, e.Red), Lerp(s.Green, e.Green), Lerp(s.Blue, e.Blue), Lerp(s.Alpha, e.Alpha)));
        for (var y = area.Top; y < area.Bottom; y++)
        for (var x = area.Left; x < area.Right; x++)
            buffer.UpdateColor(x, y, color, false);
    }
}
