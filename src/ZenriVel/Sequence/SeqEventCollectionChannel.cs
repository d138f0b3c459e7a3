using System.Globalization;
using System.Xml;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// A channel row: a prop channel, a beat channel or an RGB aggregate. Plain rows keep intensities 0..MaxIntensity
// (DMX events 0..255); RGB rows keep packed ARGB colours (negative ints, alpha set).
public class SeqEventCollectionChannel : SeqEventCollectionBase<ChannelEffectEnum>, IChannel
{
    private string name;
    private bool isRgb;

    public SeqEventCollectionChannel(string name, SKColor channelColor, bool isRgbChannel = false)
    {
        this.name = name;
        ChannelColor = channelColor;
        isRgb = isRgbChannel;
    }

    public override string SeqGridRowType => IsRgbChannel ? "RGB Channel" : "Channel";

    public override bool IsRgbChannel => isRgb;

    public void SetRgbChannel(bool value) => isRgb = value;

    // Aggregate row that drives the R, G and B channels of one node.
    public bool IsRgbAggregate { get; set; }

    // The red, green and blue channel rows an RGB aggregate is made of (null for other rows).
    public SeqEventCollectionChannel[]? AggregateChannels { get; set; }

    public SKColor ChannelColor { get; set; }

    public string GridDisplayName => name;

    public void SetChannelName(string newName)
    {
        name = newName ?? string.Empty;
        if (Sequence != null) Sequence.UnsavedChanges = true;
    }

    // Owner with the calculated intensities; IntensityIndex is this row's channel index in it (-1: none).
    public SequenceItemChannels? SeqItem { get; set; }

    public int IntensityIndex { get; set; } = -1;

    public PropOrGroupBase? PropOrGroup { get; set; }

    public PropNodeClass? PropNode { get; set; }

    // Which of PropNode.Channels this row drives.
    public int ColorIndex { get; set; }

    // Position of the node in the prop's channel grid (for aliases and sorting).
    public int ColNumber { get; set; }

    public int RowNumber { get; set; }

    // Index of the next event to send while playing to the lights.
    public int PlaybackIndex { get; set; }

    // "unit.circuit" style text of the controller channel, empty when the row has none.
    public string PhysicalChannelString
    {
        get
        {
            if (PropNode == null || ColorIndex < 0 || ColorIndex >= PropNode.ChannelCount) return string.Empty;
            return PropNode.Channels[ColorIndex].ToString() ?? string.Empty;
        }
    }

    // Renames the row from the prop's channel alias after the alias changed.
    public void UpdatePropChannel()
    {
        if (PropOrGroup is PropClass prop && prop.TryGetChannelAlias(ColNumber, RowNumber, out var alias) && !string.IsNullOrEmpty(alias))
        {
            name = alias;
        }
    }

    protected override ChannelEffectEnum DefaultEffect => ChannelEffectEnum.On;

    protected override string EffectToString(ChannelEffectEnum effect) => effect.ToString();

    protected override ChannelEffectEnum EffectFromString(string text) =>
        Enum.TryParse(text.Trim(), true, out ChannelEffectEnum e) ? e : ChannelEffectEnum.On;

    protected override int MaxStoredIntensity => SequenceClass.MaxIntensity;

    protected override string EffectTypeName(ChannelEffectEnum effect) => effect.ToString();

    protected override void OnEventsChanged()
    {
        if (SeqItem != null) SeqItem.NeedsRecalc = true;
        foreach (var ch in AggregateChannels ?? Array.Empty<SeqEventCollectionChannel>())
        {
            if (ch.SeqItem != null) ch.SeqItem.NeedsRecalc = true;
        }

        base.OnEventsChanged();
    }

    public void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, ChannelEffectEnum effect) =>
        Add(startCSec, endCSec, startIntensity, endIntensity, effect, true, true, true, true);

    // The four flags are the paste layer choices (source/destination foreground and background); a channel row has
    // one layer, so nothing is added when neither source layer is taken, and without the destination foreground
    // only the empty stretches are filled.
    public void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, ChannelEffectEnum effect,
        bool srcForeground, bool srcBackground, bool dstForeground, bool dstBackground)
    {
        if (!srcForeground && !srcBackground) return;
        AddEvent(startCSec, endCSec, startIntensity, endIntensity, effect, !dstForeground);
    }

    public int Modify(int startCSec, int endCSec, ChannelEffectEnum effect) => ModifyEvents(startCSec, endCSec, e => e.Effect = effect);

    public int Modify(int startCSec, int endCSec, ChannelEffectEnum effect, int startIntensity, int endIntensity) =>
        ModifyEvents(startCSec, endCSec, e =>
        {
            e.Effect = effect;
            e.StartIntensity = startIntensity;
            e.EndIntensity = endIntensity;
        });

    public int ModifyRGB(int startCSec, int endCSec, ChannelEffectEnum effect, int startColor, int endColor) =>
        IsRgbChannel ? Modify(startCSec, endCSec, effect, startColor, endColor) : 0;

    private int ModifyEvents(int startCSec, int endCSec, Action<SeqEvent<ChannelEffectEnum>> change)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        var hit = events.Where(e => e.Overlaps(startCSec, endCSec)).ToList();
        if (hit.Count == 0) return 0;
        RecordUndo();
        foreach (var e in hit) change(e);
        OnEventsChanged();
        return hit.Count;
    }

    // Colours the RGB events in the span with a gradient from startColor to endColor; with
    // preserveBrightness each event keeps the brightness it had.
    public void ApplyColor(int startCSec, int endCSec, SKColor startColor, SKColor endColor, bool preserveBrightness)
    {
        if (!IsRgbChannel) return;
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (!events.Any(e => e.Overlaps(startCSec, endCSec))) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        int c0 = (int)(uint)startColor.WithAlpha(255);
        int c1 = (int)(uint)endColor.WithAlpha(255);
        foreach (var e in events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec))
        {
            int n0 = Interpolate(c0, c1, Ratio(startCSec, e.StartCSec, endCSec));
            int n1 = Interpolate(c0, c1, Ratio(startCSec, e.EndCSec, endCSec));
            e.StartIntensity = preserveBrightness ? Rebright(n0, e.StartIntensity) : n0;
            e.EndIntensity = preserveBrightness ? Rebright(n1, e.EndIntensity) : n1;
        }

        OnEventsChanged();
    }

    private static int Rebright(int newColor, int oldColor)
    {
        var o = (SKColor)(uint)oldColor;
        var n = (SKColor)(uint)newColor;
        int oldMax = Math.Max(o.Red, Math.Max(o.Green, o.Blue));
        int newMax = Math.Max(n.Red, Math.Max(n.Green, n.Blue));
        if (newMax == 0) return newColor;
        byte S(byte v) => (byte)Math.Min(255, v * oldMax / newMax);
        return (int)(uint)new SKColor(S(n.Red), S(n.Green), S(n.Blue), 255);
    }

    // Turns the span off where it has events, and fully on where it has none.
    public void Toggle(int startCSec, int endCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (endCSec == startCSec) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        var inside = events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec).ToList();
        events.RemoveAll(inside.Contains);
        int full = IsRgbChannel ? (int)(uint)SKColors.White : SequenceClass.MaxIntensity;
        int t = startCSec;
        foreach (var e in inside)
        {
            if (e.StartCSec > t) Insert(new SeqEvent<ChannelEffectEnum>(t, e.StartCSec, full, full, ChannelEffectEnum.On));
            t = e.EndCSec;
        }

        if (t < endCSec) Insert(new SeqEvent<ChannelEffectEnum>(t, endCSec, full, full, ChannelEffectEnum.On));
        OnEventsChanged();
    }

    // Intensity 0..MaxIntensity (or packed colour) of the row at cSec; 0 outside events.
    public int IntensityAtTime(int cSec)
    {
        int i = FindEventIndex(cSec);
        return i < 0 ? 0 : IntensityAt(EventAt(i), cSec);
    }

    #region XML

    // Reads <effect .../> children: startCentisecond, endCentisecond, intensity or startIntensity/endIntensity,
    // and the effect kind in typeAttributeName ("intensity", "shimmer", "twinkle", "DMX intensity").
    public void ReadEvents(XmlReader reader, string typeAttributeName)
    {
        var read = new List<SeqEvent<ChannelEffectEnum>>();
        while (reader.Read())
        {
            if (reader.NodeType != XmlNodeType.Element || reader.Name != "effect") continue;
            int s = ReadInt(reader, "startCentisecond");
            int t = ReadInt(reader, "endCentisecond");
            int i0, i1;
            if (reader.GetAttribute("intensity") != null)
            {
                i0 = i1 = ReadInt(reader, "intensity");
            }
            else
            {
                i0 = ReadInt(reader, "startIntensity");
                i1 = ReadInt(reader, "endIntensity");
            }

            if (t > s) read.Add(new SeqEvent<ChannelEffectEnum>(s, t, i0, i1, ParseEffectType(reader.GetAttribute(typeAttributeName))));
        }

        if (read.Count == 0) return;
        RecordUndo();
        foreach (var e in read) Insert(e);
        OnEventsChanged();
    }

    public void WriteEvents(XmlWriter writer)
    {
        foreach (var e in events)
        {
            writer.WriteStartElement("effect");
            writer.WriteAttributeString("type", EffectTypeAttribute(e.Effect));
            writer.WriteAttributeString("startCentisecond", e.StartCSec.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("endCentisecond", e.EndCSec.ToString(CultureInfo.InvariantCulture));
            if (e.StartIntensity == e.EndIntensity)
            {
                writer.WriteAttributeString("intensity", e.StartIntensity.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteAttributeString("startIntensity", e.StartIntensity.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("endIntensity", e.EndIntensity.ToString(CultureInfo.InvariantCulture));
            }

            writer.WriteEndElement();
        }
    }

    public static ChannelEffectEnum ParseEffectType(string? type) => (type ?? "intensity").Trim().ToLowerInvariant() switch
    {
        "shimmer" => ChannelEffectEnum.Shimmer,
        "twinkle" => ChannelEffectEnum.Twinkle,
        "dmx intensity" or "dmx" => ChannelEffectEnum.DMX,
        var other => Enum.TryParse(other, true, out ChannelEffectEnum e) ? e : ChannelEffectEnum.On,
    };

    public static string EffectTypeAttribute(ChannelEffectEnum effect) => effect switch
    {
        ChannelEffectEnum.On => "intensity",
        ChannelEffectEnum.Shimmer => "shimmer",
        ChannelEffectEnum.Twinkle => "twinkle",
        ChannelEffectEnum.DMX => "DMX intensity",
        _ => effect.ToString(),
    };

    private static int ReadInt(XmlReader reader, string attribute) =>
        int.TryParse(reader.GetAttribute(attribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;

    #endregion

    public override string ToString() => GridDisplayName;
}
