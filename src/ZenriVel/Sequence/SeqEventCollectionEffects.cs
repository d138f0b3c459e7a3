/*
 * Stores the motion-effect events of one prop item as EffectMixParms values on the base
 * collection, which holds the event list, undo and insertion. Every edit here records undo only
 * when something will change, then goes through OnEventsChanged, which drops the cached
 * IntensityData and marks the owning SequenceItemProp for recalculation before the base
 * notification runs. Add turns the paste layer flags into a new foreground/background pair, and a
 * pair with both layers empty deletes the span instead of adding. SuperStarPreview writes the
 * owning prop's buffer size, sized subregion and node cells as XML.
 */
using System.Globalization;
using System.Xml;
using SkiaSharp;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// A motion-effect row: EffectMixParms events on (a subregion of) a prop's buffer. Intensities are 0..MaxIntensity.
public class SeqEventCollectionEffects : SeqEventCollectionBase<EffectMixParms>, ISeqEventCollectionEffects
{
    public SeqEventCollectionEffects(SequenceItemProp? owner, string? id = null)
    {
        SeqItem = owner;
        // When id is null the Id the base class gives the row is kept.
        if (id != null) Id = id;
    }

    public override string SeqGridRowType => "Motion Effect";

    public string? Name { get; set; }

    public string? DefaultId { get; set; }

    public SubregionDef Subregion { get; set; } = new();

    public SequenceItemProp? SeqItem { get; set; }

    public SequenceItemProp? SeqItemProp => SeqItem;

    public PropOrGroupBase? PropOrGroup => SeqItem?.PropOrGroup;

    /// <summary>
    /// The subregion scaled to the prop's buffer width and height; null when the owner has no prop,
    /// which also leaves the subregion out of SuperStarPreview.
    /// </summary>
    public SKRectI? SizedSubregion => PropOrGroup is { } p ? Subregion.Sized(p.BufferWi, p.BufferHt) : null;

    /// <summary>
    /// Cleared to null on every event change, so whatever fills it must rebuild it afterwards.
    /// </summary>
    public object? IntensityData { get; set; }

    /// <summary>
    /// The effect of the last event in the list; an empty row gets a mix of two empty effects.
    /// </summary>
    protected override EffectMixParms DefaultEffect =>
        events.Count > 0 ? events[events.Count - 1].Effect : new EffectMixParms(MotionEffects.EffectFactory.EffectNone, MotionEffects.EffectFactory.EffectNone);

    protected override string EffectToString(EffectMixParms effect) => effect.ToString();

    /// <summary>
    /// A string that does not parse takes DefaultEffect, so on a non-empty row it copies the last
    /// event's effect.
    /// </summary>
    protected override EffectMixParms EffectFromString(string text) =>
        EffectMixParms.TryParse(text, true, out var e) ? e : DefaultEffect;

    protected override string EffectTypeName(EffectMixParms effect) => effect.UserDescription;

    protected override void OnEventsChanged()
    {
        // Dropped before the recalculation request so nothing reads stale data during it.
        IntensityData = null;
        SeqItem?.MarkForRecalc();
        base.OnEventsChanged();
    }

    public void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, EffectMixParms effect) =>
        Add(startCSec, endCSec, startIntensity, endIntensity, effect, true, true, true, true);

    // srcForeground/srcBackground choose the layers taken from the effect (first/second); dst flags say where they go.
    public void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, EffectMixParms effect,
        bool srcForeground, bool srcBackground, bool dstForeground, bool dstBackground)
    {
        if (!srcForeground && !srcBackground) return;
        var none = MotionEffects.EffectFactory.EffectNone;
        var first = srcForeground ? effect.FirstEffect : none;
        var second = srcBackground ? effect.SecondEffect : none;
        // Moves the kept layer into the background when the foreground is not a destination.
        // Example: both source layers A and B with only the background as destination gives (none,
        // A), so B is dropped; with A empty it gives (none, B).
        if (!dstForeground) (first, second) = (none, first.IsNone ? second : first);
        // With both destination flags false this line does not run, so the pair from the line
        // above is kept.
        if (!dstBackground && dstForeground) second = none;
        // Reuses the passed object when the layers did not change; otherwise copies the mix type,
        // parameters and brightness mode around the new layers.
        var placed = first == effect.FirstEffect && second == effect.SecondEffect
            ? effect
            : new EffectMixParms(effect.MixType, effect.MixParm1, effect.MixParm2, effect.BrightnessMode, effect.MixParm3, first, second);
        // A pair with no effect on either layer clears the span rather than adding an empty event.
        if (placed.FirstEffect.IsNone && placed.SecondEffect.IsNone)
        {
            Delete(startCSec, endCSec);
            return;
        }

        AddEvent(startCSec, endCSec, startIntensity, endIntensity, placed);
    }

    public bool GetEventBoundary(int startCSec, int endCSec, out EffectMixParms? effect, out int eventStartCSec, out int eventEndCSec)
    {
        // A negative index means no event was found in the span; the out values are then null and
        // 0.
        int i = FindEventIndex(startCSec, endCSec);
        if (i < 0)
        {
            effect = null;
            eventStartCSec = eventEndCSec = 0;
            return false;
        }

        var e = EventAt(i);
        effect = e.Effect;
        eventStartCSec = e.StartCSec;
        eventEndCSec = e.EndCSec;
        return true;
    }

    public int Modify(int startCSec, int endCSec, EffectMixParms effect)
    {
        // Reversed spans are swapped; only overlapping events change, and undo and the change
        // notification happen only when at least one did.
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        var hit = events.Where(e => e.Overlaps(startCSec, endCSec)).ToList();
        if (hit.Count == 0) return 0;
        RecordUndo();
        foreach (var e in hit) e.Effect = effect;
        OnEventsChanged();
        return hit.Count;
    }

    /// <summary>
    /// The ref values passed in are overwritten, since they are handed on as out arguments.
    /// </summary>
    public void GetEvent(int index, ref int startCSec, ref int endCSec, ref int startIntensity, ref int endIntensity, ref EffectMixParms effect) =>
        GetEvent(index, out startCSec, out endCSec, out startIntensity, out endIntensity, out effect);

    public bool HasSuperStarEffect(int startCSec, int endCSec) =>
        events.Any(e => e.Overlaps(startCSec, endCSec) && e.Effect.IsSuperStarEffect);

    // Describes the row's prop to SuperStar: <preview> with the buffer size, the subregion and every node's cell.
    public void SuperStarPreview(XmlWriter writer)
    {
        var ci = CultureInfo.InvariantCulture;
        var prop = PropOrGroup;
        writer.WriteStartElement("preview");
        writer.WriteAttributeString("name", prop?.Name ?? string.Empty);
        writer.WriteAttributeString("id", prop?.Id ?? string.Empty);
        writer.WriteAttributeString("width", (prop?.BufferWi ?? 0).ToString(ci));
        writer.WriteAttributeString("height", (prop?.BufferHt ?? 0).ToString(ci));
        if (SizedSubregion is { } rc)
        {
            writer.WriteStartElement("subregion");
            writer.WriteAttributeString("left", rc.Left.ToString(ci));
            writer.WriteAttributeString("top", rc.Top.ToString(ci));
            writer.WriteAttributeString("right", rc.Right.ToString(ci));
            writer.WriteAttributeString("bottom", rc.Bottom.ToString(ci));
            writer.WriteEndElement();
        }

        if (prop != null)
        {
            foreach (var node in prop.NodeListGeneric)
            {
                writer.WriteStartElement("node");
                writer.WriteAttributeString("x", node.BufferX.ToString(ci));
                writer.WriteAttributeString("y", node.BufferY.ToString(ci));
                writer.WriteEndElement();
            }
        }

        writer.WriteEndElement();
    }

    public override string ToString() => Name ?? (SeqItem != null ? $"{SeqItem.ItemName} motion row" : Id);
}
