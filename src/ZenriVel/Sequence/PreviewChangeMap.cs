using System.Xml;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// Pairs the props and groups a sequence was built with (its own copy of the preview) with those of
// a new or updated preview. Items with the same Id pair up at once; the rest are paired by name,
// by channels or by hand. SequenceClass.SetPreviewMap applies the result.
public class PreviewChangeMap
{
    public abstract class MapEntryBase : IPreviewChangeMapEntry
    {
        public abstract PropOrGroupBase Item { get; }
        public string Name => Item.Name;
        public PreviewChangeMatchMethod MatchMethod { get; internal set; }
        public PreviewChangeDisposition Disposition { get; set; }
        public bool IsMatched { get; internal set; }

        // For a new item: the old item paired with it.
        internal MapEntrySequence? MatchedBy { get; set; }
        public virtual string FirstChannel => Item is PropClass p && p.NodeCount > 0 ? p.FirstChannel.ToString() : string.Empty;
        public virtual int MemberCount => Item is PropGroup g ? g.MemberList.Count : ((PropClass)Item).NodeCount;
        public virtual string StringDescription => Item is PropClass p ? $"{StringTypeName(p.StringType)} ({p.NodeCount} x {p.ChannelsPerNode} ch)" : "Group";
        public virtual PreviewChangeEntryType EntryType => Item is PropGroup ? PreviewChangeEntryType.Group : PreviewChangeEntryType.Prop;
        public override string ToString() => Name;
    }

    // An old prop or group of the sequence, and the new one it maps to.
    public sealed class MapEntrySequence(PropOrGroupBase item) : MapEntryBase
    {
        public override PropOrGroupBase Item { get; } = item;
        public MapEntryBase? Match { get; internal set; }
        public PropOrGroupBase? MatchedItem => Match?.Item;
    }

    public sealed class MapEntryPreviewProp : MapEntryBase
    {
        public MapEntryPreviewProp(PropClass prop)
        {
            Prop = prop;
            Channels = prop.NodeList.Select((n, i) => new MapEntryPreviewChannel(prop, i)).ToList();
        }

        public PropClass Prop { get; }
        public override PropOrGroupBase Item => Prop;
        public List<MapEntryPreviewChannel> Channels { get; }
    }

    public sealed class MapEntryPreviewGroup(PropGroup group) : MapEntryBase
    {
        public PropGroup Group { get; } = group;
        public override PropOrGroupBase Item => Group;
    }

    // One node (channel set) of a new prop, listed under the prop.
    public sealed class MapEntryPreviewChannel(PropClass prop, int nodeIndex) : MapEntryBase
    {
        public override PropOrGroupBase Item { get; } = prop;
        public int NodeIndex { get; } = nodeIndex;
        public override string FirstChannel => prop.NodeList[NodeIndex].ChannelCount > 0 ? prop.NodeList[NodeIndex].Channels[0].ToString() : string.Empty;
        public override int MemberCount => prop.NodeList[NodeIndex].ChannelCount;
        public override string StringDescription => $"{prop.NodeList[NodeIndex].ChannelCount} ch";
        public override PreviewChangeEntryType EntryType => PreviewChangeEntryType.Channel;
        public override string ToString() => $"{prop.Name} #{NodeIndex + 1}";
    }

    // Display names of the string types (several enum names share a value, so ToString is not used).
    private static string StringTypeName(PropStringType type) => type switch
    {
        PropStringType.Traditional => "Traditional",
        PropStringType.Rgb => "RGB",
        PropStringType.RgbWhite => "RGBW",
        PropStringType.Strobe => "Strobe",
        PropStringType.HueRotate => "Hue Rotate",
        PropStringType.SingleColor => "Single Color",
        PropStringType.Dimmer => "Dimmer",
        PropStringType.Servo2 => "Servo (2 ch)",
        PropStringType.Servo3 => "Servo (3 ch)",
        PropStringType.Tree => "Tree",
        _ => type.ToString(),
    };

    private readonly List<MapEntrySequence> sequenceProps = new();
    private readonly List<MapEntrySequence> sequenceGroups = new();

    public PreviewChangeMap(SequenceClass sequence, PreviewClass preview, bool matchByName)
    {
        Sequence = sequence;
        Preview = preview;
        Reset();
        if (matchByName)
        {
            MatchByName();
        }
    }

    public SequenceClass Sequence { get; }
    public PreviewClass Preview { get; private set; }
    public bool UsesSequencePreview { get; private set; }
    public List<MapEntryPreviewProp> PreviewProps { get; } = new();
    public List<MapEntryPreviewGroup> PreviewGroups { get; } = new();
    public IEnumerable<MapEntrySequence> SequenceProps => sequenceProps;
    public IEnumerable<MapEntrySequence> SequenceGroups => sequenceGroups;
    public int PreviewPropsMatched => PreviewProps.Count(e => e.IsMatched);
    public int PreviewGroupsMatched => PreviewGroups.Count(e => e.IsMatched);
    public int SequencePropsMatched => sequenceProps.Count(e => e.IsMatched);
    public int SequenceGroupsMatched => sequenceGroups.Count(e => e.IsMatched);

    public bool EverythingMatches =>
        sequenceProps.All(e => e.IsMatched) && sequenceGroups.All(e => e.IsMatched)
        && PreviewProps.All(e => e.IsMatched) && PreviewGroups.All(e => e.IsMatched);

    // Starts over: every entry unmatched, then items with the same Id paired.
    public void Reset()
    {
        PreviewProps.Clear();
        PreviewGroups.Clear();
        sequenceProps.Clear();
        sequenceGroups.Clear();
        PreviewProps.AddRange(Preview.Props.Select(p => new MapEntryPreviewProp(p)));
        PreviewGroups.AddRange(Preview.Groups.Select(g => new MapEntryPreviewGroup(g)));
        if (Sequence.Preview != null)
        {
            sequenceProps.AddRange(Sequence.Preview.Props.Select(p => new MapEntrySequence(p)));
            sequenceGroups.AddRange(Sequence.Preview.Groups.Select(g => new MapEntrySequence(g)));
        }

        foreach (var e in sequenceProps)
        {
            var target = PreviewProps.FirstOrDefault(p => p.Prop.Id == e.Item.Id);
            if (target != null)
            {
                UpdateProp(e, target, PreviewChangeMatchMethod.Id);
            }
        }

        foreach (var e in sequenceGroups)
        {
            var target = PreviewGroups.FirstOrDefault(p => p.Group.Id == e.Item.Id);
            if (target != null)
            {
                UpdateGroup(e, target, PreviewChangeMatchMethod.Id);
            }
        }

        UpdateMatchFlags();
    }

    // The sequence keeps its own copy of the preview, added to the installed previews under a new
    // Id (and a unique name), so every item matches itself. A new Id is a change of the sequence.
    public void UseSequencePreview()
    {
        var own = Sequence.Preview ?? throw new InvalidOperationException("The sequence has no preview");
        if (PreviewCollections.Previews.FindById(own.Id) != null)
        {
            own.AssignNewId();
            Sequence.UnsavedChanges = true;
        }

        own.Name = PreviewCollections.Previews.CreateUniqueName(own.Name);
        PreviewCollections.Previews.Add(own);
        Preview = own;
        UsesSequencePreview = true;
        Reset();
    }

    // Pairs an unmatched old prop with the first unmatched new prop on the same channels (device,
    // first channel and channel count); returns whether one was found.
    public bool MatchByPhysicalSettings(MapEntrySequence? entry)
    {
        if (entry == null || entry.IsMatched || entry.Item is not PropClass old || old.NodeCount == 0)
        {
            return false;
        }

        var oldChannels = old.NodeList.SelectMany(n => n.Channels).ToList();
        var target = PreviewProps.FirstOrDefault(p => !p.IsMatched
            && p.Prop.NodeList.SelectMany(n => n.Channels).SequenceEqual(oldChannels));
        if (target == null)
        {
            return false;
        }

        UpdateProp(entry, target, PreviewChangeMatchMethod.PhysicalSettings);
        return true;
    }

    // Pairs unmatched props, and unmatched groups, whose names are equal ignoring case; returns
    // how many pairs were made.
    public int MatchByName()
    {
        int count = 0;
        foreach (var e in sequenceProps.Where(e => !e.IsMatched))
        {
            var target = PreviewProps.FirstOrDefault(p => !p.IsMatched && string.Equals(p.Name, e.Name, StringComparison.CurrentCultureIgnoreCase));
            if (target != null)
            {
                UpdateProp(e, target, PreviewChangeMatchMethod.Name);
                count++;
            }
        }

        foreach (var e in sequenceGroups.Where(e => !e.IsMatched))
        {
            var target = PreviewGroups.FirstOrDefault(p => !p.IsMatched && string.Equals(p.Name, e.Name, StringComparison.CurrentCultureIgnoreCase));
            if (target != null)
            {
                UpdateGroup(e, target, PreviewChangeMatchMethod.Name);
                count++;
            }
        }

        return count;
    }

    // Sets IsMatched (and a new item's method) from the current pairs.
    public void UpdateMatchFlags()
    {
        foreach (var e in sequenceProps.Concat(sequenceGroups))
        {
            e.IsMatched = e.Match != null;
        }

        foreach (var e in PreviewProps.Cast<MapEntryBase>().Concat(PreviewGroups))
        {
            e.IsMatched = e.MatchedBy != null;
            e.MatchMethod = e.MatchedBy?.MatchMethod ?? PreviewChangeMatchMethod.None;
        }
    }

    public static void UpdateProp(MapEntrySequence sequenceEntry, MapEntryPreviewProp previewEntry, PreviewChangeMatchMethod method) =>
        Link(sequenceEntry, previewEntry, method);

    public static void UpdateGroup(MapEntrySequence sequenceEntry, MapEntryPreviewGroup previewEntry, PreviewChangeMatchMethod method) =>
        Link(sequenceEntry, previewEntry, method);

    // Writes the pairs and dispositions by Id.
    public void Save(string fileName)
    {
        var settings = new XmlWriterSettings { Indent = true };
        using var writer = XmlWriter.Create(fileName, settings);
        writer.WriteStartElement("previewMap");
        writer.WriteAttributeString("previewId", Preview.Id);
        foreach (var e in sequenceProps.Concat(sequenceGroups))
        {
            writer.WriteStartElement("item");
            writer.WriteAttributeString("id", e.Item.Id);
            writer.WriteAttributeString("type", e.EntryType.ToString());
            if (e.Match != null)
            {
                writer.WriteAttributeString("match", e.Match.Item.Id);
                writer.WriteAttributeString("method", e.MatchMethod.ToString());
            }

            writer.WriteAttributeString("disposition", e.Disposition.ToString());
            writer.WriteEndElement();
        }

        writer.WriteEndElement();
    }

    // Re-applies saved pairs whose old and new items both exist here; others are skipped.
    public void Load(string fileName)
    {
        var doc = new XmlDocument();
        doc.Load(fileName);
        foreach (XmlElement node in doc.SelectNodes("/previewMap/item")!)
        {
            var entry = sequenceProps.Concat(sequenceGroups).FirstOrDefault(e => e.Item.Id == node.GetAttribute("id"));
            if (entry == null)
            {
                continue;
            }

            if (Enum.TryParse(node.GetAttribute("disposition"), out PreviewChangeDisposition disposition))
            {
                entry.Disposition = disposition;
            }

            string matchId = node.GetAttribute("match");
            Enum.TryParse(node.GetAttribute("method"), out PreviewChangeMatchMethod method);
            if (entry.Item is PropClass && PreviewProps.FirstOrDefault(p => p.Prop.Id == matchId) is { } prop)
            {
                UpdateProp(entry, prop, method);
            }
            else if (entry.Item is PropGroup && PreviewGroups.FirstOrDefault(g => g.Group.Id == matchId) is { } group)
            {
                UpdateGroup(entry, group, method);
            }
        }

        UpdateMatchFlags();
    }

    // Pairs the two, first undoing any other pair either of them was in.
    private static void Link(MapEntrySequence sequenceEntry, MapEntryBase previewEntry, PreviewChangeMatchMethod method)
    {
        if (sequenceEntry.Match is { } oldTarget && oldTarget != previewEntry)
        {
            oldTarget.MatchedBy = null;
            oldTarget.IsMatched = false;
            oldTarget.MatchMethod = PreviewChangeMatchMethod.None;
        }

        if (previewEntry.MatchedBy is { } oldSource && oldSource != sequenceEntry)
        {
            oldSource.Match = null;
            oldSource.IsMatched = false;
            oldSource.MatchMethod = PreviewChangeMatchMethod.None;
        }

        previewEntry.MatchedBy = sequenceEntry;
        sequenceEntry.Match = previewEntry;
        sequenceEntry.MatchMethod = method;
        sequenceEntry.IsMatched = true;
        previewEntry.MatchMethod = method;
        previewEntry.IsMatched = true;
    }
}
