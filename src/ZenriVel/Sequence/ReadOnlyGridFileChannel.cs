using SkiaSharp;

namespace ZenriVel.Sequence;

// A channel row read from another sequence file for display only (a subsequence's channels); edits are refused.
public class ReadOnlyGridFileChannel : SeqEventCollectionChannel
{
    public ReadOnlyGridFileChannel(string name, SKColor color, bool isRgb, IEnumerable<SeqEvent<ZenriVel.DotNetShared.ChannelEffectEnum>> events)
        : base(name, color, isRgb)
    {
        foreach (var e in events) AddLoaded(e.StartCSec, e.EndCSec, e.StartIntensity, e.EndIntensity, e.Effect);
    }

    protected override void OnEventsChanged() => throw new InvalidOperationException($"'{GridDisplayName}' belongs to another sequence file and cannot be edited here.");
}
