/*
 * Holds one level of loop events for an animation sequence, using the base collection for storage,
 * undo and insertion, with LoopEffect as the event payload. Index is zero-based and shown one
 * higher in the grid, so Index 0 reads "Loop Level 1".
 */
namespace ZenriVel.Sequence;

// One loop level of an animation sequence; level 0 is the innermost.
public class SeqEventCollectionLoops : SeqEventCollectionBase<LoopEffect>
{
    public SeqEventCollectionLoops(int index)
    {
        Index = index;
    }

    public int Index { get; set; }

    public override string SeqGridRowType => "Loop";

    public string GridDisplayName => $"Loop Level {Index + 1}";

    /// <summary>
    /// An event whose effect text cannot be read, or a new event without one, uses a LoopEffect
    /// built from 1.
    /// </summary>
    protected override LoopEffect DefaultEffect => new(1);

    protected override string EffectToString(LoopEffect effect) => effect.ToString();

    protected override LoopEffect EffectFromString(string text) => LoopEffect.Parse(text);

    protected override string EffectTypeName(LoopEffect effect) => effect.GridLabel;

    public void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, LoopEffect effect,
        bool srcForeground, bool srcBackground, bool dstForeground, bool dstBackground)
    {
        // Only the source flags matter: when either is set the event is added with the given times
        // and intensities.
        if (!srcForeground && !srcBackground) return;
        AddEvent(startCSec, endCSec, startIntensity, endIntensity, effect);
    }

    public override string ToString() => GridDisplayName;
}
