using SkiaSharp;
using ZenriVel.DotNetShared;

namespace ZenriVel.Sequence;

// A row the grid paints as a channel: intensity or RGB events with a channel effect.
public interface IChannel
{
    bool IsRgbChannel { get; }

    int EventCount { get; }

    SKColor ChannelColor { get; }

    int FindEventIndexInside(int startCSec, int endCSec);

    void GetEvent(int index, out int startCSec, out int endCSec, out int startIntensity, out int endIntensity, out ChannelEffectEnum effect);
}
