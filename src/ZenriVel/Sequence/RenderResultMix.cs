using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

/// <summary>One rendered frame of an effect mix: a colour buffer per MixChannel for a prop or group.</summary>
public class RenderResultMix
{
    readonly IReadOnlyDictionary<MixChannel, RgbArrayClass> _channels;

    public RenderResultMix(PropOrGroupBase propOrGroup, int sequenceTick, IReadOnlyDictionary<MixChannel, RgbArrayClass> channels)
    {
        PropOrGroup = propOrGroup;
        SequenceTick = sequenceTick;
        _channels = channels;
    }

    public PropOrGroupBase PropOrGroup { get; }

    public int SequenceTick { get; }

    /// <summary>The colour of buffer cell (x, y) in a channel; transparent when the channel was not rendered.</summary>
    public PreMultColor GetMixedColor(MixChannel channel, int x, int y) =>
        _channels.TryGetValue(channel, out var buffer) ? buffer.GetColor(x, y) : PreMultColor.Transparent;
}
