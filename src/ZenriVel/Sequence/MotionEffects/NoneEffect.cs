using SkiaSharp;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>The "no effect" entry: no parameters, no colours, draws nothing.</summary>
public sealed class NoneEffect : EffectBase
{
    public override void Render(RgbArrayClass buffer, SKRectI area, RenderParms parms, int tick, int durationTicks, IAudioEffectData audio)
    {
    }
}
