/*
 * Parses the whole legacy file once, in the constructor, into plain lists: channels with their
 * events, timing grids and animation cells. Channels are keyed by savedIndex while reading. Column
 * elements are buffered and matched to channels only after the file ends, so a column may come
 * before or after its channel. TotalCentiseconds is the largest channel centiseconds attribute,
 * raised to the end of any channel's final event.
 */
using System.Globalization;
using System.Xml;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Sequence;

// Reads a legacy .lms (musical) or .las (animation) sequence: root attributes (musicFilename), <channel> elements
// (name, color as S4 BGR int, deviceType, network, unit, circuit, savedIndex) with <effect> children, fixed and freeform <timingGrid>s,
// and of an animation its grid: <animation rows> with <row index> holding <column index channel>, channel being a savedIndex.
public sealed class LegacySequenceUpgrader : IDisposable
{
    public LegacySequenceUpgrader(string legacyPath, ILORActivation activation)
    {
        LegacyPath = legacyPath;
        Activation = activation;
        // The extension test ignores case, so ".LAS" also marks an animation.
        IsAnimation = Path.GetExtension(legacyPath).Equals(".las", StringComparison.OrdinalIgnoreCase);
        // Reading happens here, so every list is filled once construction returns and a missing or
        // malformed file throws from the constructor.
        Read();
    }

    public string LegacyPath { get; }

    public ILORActivation Activation { get; }

    public bool IsAnimation { get; }

    public string MediaFilename { get; private set; } = string.Empty;

    public int TotalCentiseconds { get; private set; }

    public List<Legacy.LegacyChannel> Channels { get; } = new();

    public List<TimingGridBase> TimingGrids { get; } = new();

    public int AnimationRows { get; private set; }

    public List<Legacy.LegacyAnimationCell> AnimationCells { get; } = new();

    private void Read()
    {
        var bySavedIndex = new Dictionary<int, Legacy.LegacyChannel>();
        var cells = new List<(int row, int column, int channel)>();
        // The index of the most recent row element, given to each column that follows it.
        int row = 0;
        using var reader = XmlReader.Create(LegacyPath);
        while (reader.Read())
        {
            if (!reader.IsStartElement()) continue;
            switch (reader.Name)
            {
                case "sequence":
                    MediaFilename = reader.GetAttribute("musicFilename") ?? string.Empty;
                    break;
                // Channel elements without a name are skipped entirely.
                case "channel" when reader.GetAttribute("name") != null:
                    var ch = new Legacy.LegacyChannel(
                        reader.GetAttribute("name")!,
                        int.TryParse(reader.GetAttribute("color"), out int s4) ? ColorUtils.FromS4Color(s4) : SKColors.White,
                        reader.GetAttribute("deviceType"),
                        Int(reader, "network"),
                        Int(reader, "unit"),
                        Int(reader, "circuit"));
                    TotalCentiseconds = Math.Max(TotalCentiseconds, Int(reader, "centiseconds"));
                    // With no savedIndex the key is the channel's position, e.g. the third channel
                    // gets 2. A later channel with the same key replaces the earlier one in the
                    // map.
                    bySavedIndex[reader.GetAttribute("savedIndex") == null ? Channels.Count : Int(reader, "savedIndex")] = ch;
                    // The subtree limits event reading to this channel's children. Disposing it
                    // leaves the outer reader at the channel's end, so the loop continues after
                    // it.
                    using (var sub = reader.ReadSubtree())
                    {
                        ch.Events.ReadEvents(sub, "type");
                    }

                    Channels.Add(ch);
                    break;
                case "animation":
                    AnimationRows = Int(reader, "rows");
                    break;
                case "row":
                    row = Int(reader, "index");
                    break;
                case "column" when reader.GetAttribute("channel") != null:
                    cells.Add((row, Int(reader, "index"), Int(reader, "channel")));
                    break;
                case "timingGrid" when reader.GetAttribute("type") == "freeform":
                    var grid = new TimingGridFree();
                    using (var sub = reader.ReadSubtree())
                    {
                        grid.ReadXml(sub);
                    }

                    TimingGrids.Add(grid);
                    break;
                case "timingGrid" when reader.GetAttribute("type") == "fixed":
                    var fixedGrid = new TimingGridFixed();
                    // The fixed grid reads straight from the main reader at this element, with no
                    // subtree.
                    fixedGrid.ReadXml(reader);
                    TimingGrids.Add(fixedGrid);
                    break;
            }
        }

        // Columns whose channel number matches no channel are dropped.
        foreach (var (r, c, index) in cells)
        {
            if (bySavedIndex.TryGetValue(index, out var ch))
            {
                AnimationCells.Add(new Legacy.LegacyAnimationCell(r, c, ch));
            }
        }

        foreach (var ch in Channels)
        {
            if (ch.Events.EventCount > 0)
            {
                // Only the event at the highest index is checked for the end time.
                ch.Events.GetEvent(ch.Events.EventCount - 1, out int _, out int end, out int _, out int _, out ChannelEffectEnum _);
                TotalCentiseconds = Math.Max(TotalCentiseconds, end);
            }
        }
    }

    /// <summary>
    /// A missing or non-integer attribute reads as 0, e.g. network="" gives 0.
    /// </summary>
    private static int Int(XmlReader r, string name) =>
        int.TryParse(r.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;

    public void Dispose()
    {
    }
}
