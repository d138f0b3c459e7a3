using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.LightBulbs;

namespace ZenriVel.Preview;

// A prop: a set of light nodes with a string type, colours, a shape in the preview and the
// channels that drive each node. Channels are assigned from the channel grid, one row per node.
public class PropClass : PropOrGroupBase
{
    // One colour of a traditional string.
    public class StringColorEntry(string name, SKColor stringColor)
    {
        public string Name { get; } = name;
        public SKColor StringColor { get; } = stringColor;
    }

    // Names of the kinds of light offered for a new prop, in the order of the stored default index.
    public static readonly string[] LightTypes =
    [
        "Traditional", "RGB", "RGBW", "Strobe", "Hue Rotate", "Single Color", "Dimmer", "Servo (2 channels)", "Servo (3 channels)", "Tree",
    ];

    private readonly Dictionary<(int col, int row), string> channelAliases = new();
    private string traditionalColors = "White";
    private SKColor customBulbColor = SKColors.White;

    public List<PropNodeClass> NodeList { get; private set; } = new();
    public int NodeCount => NodeList.Count;
    public PropStringType StringType { get; set; } = PropStringType.Traditional;
    public PropTraditionalType TraditionalType { get; set; } = PropTraditionalType.Single;
    public LORDeviceType DeviceType { get; set; } = LORDeviceType.LOR;
    public PropChannelInfo ChannelInfo { get; private set; } = new();
    public bool IndividualChannels { get; set; }
    public bool SeparateIds { get; set; }
    public int MaxChannels { get; set; } = 16;
    public PropBulbShapes BulbShape { get; set; } = PropBulbShapes.Round;
    public int PreviewBulbSize { get; set; } = 3;
    public byte Opacity { get; set; } = 255;
    public bool Hidden { get; set; }
    public PropShape? ShapeObject { get; set; }

    // Order of the colour channels within a node, e.g. "RGB", "GRB" or "RGBW".
    public string ColorOrder { get; set; } = "RGB";
    public int OffsetR => ColorOrder.IndexOf('R');
    public int OffsetG => ColorOrder.IndexOf('G');
    public int OffsetB => ColorOrder.IndexOf('B');
    public int OffsetW => ColorOrder.IndexOf('W');

    // Output level for each input level 0-255; null means linear.
    public byte[]? DimmingCurve { get; set; }

    public List<StringColorEntry> TraditionalColorList { get; private set; } = [new("White", SKColors.White)];

    // Comma-separated colour names of a traditional string; "Custom" uses CustomBulbColor.
    public string TraditionalColors
    {
        get => traditionalColors;
        set
        {
            traditionalColors = value ?? string.Empty;
            RebuildColorList();
        }
    }

    public SKColor CustomBulbColor
    {
        get => customBulbColor;
        set
        {
            customBulbColor = value;
            RebuildColorList();
        }
    }

    public bool ProcessChannelPerColor => StringType == PropStringType.Traditional && TraditionalType == PropTraditionalType.Grouped;

    public bool IsRgbPixels => StringType is PropStringType.Rgb or PropStringType.RgbWhite or PropStringType.Strobe or PropStringType.HueRotate && NodeCount > 1;

    // A bundle is a traditional prop made of several strings driven as one motion buffer.
    public bool IsBundle => StringType == PropStringType.Traditional && NodeCount > 1;

    public int ChannelsPerNode => StringType switch
    {
        PropStringType.Rgb or PropStringType.Strobe => 3,
        PropStringType.RgbWhite or PropStringType.HueRotate => 4,
        PropStringType.Servo2 => 2,
        PropStringType.Servo3 => 3,
        PropStringType.Traditional when ProcessChannelPerColor => Math.Max(1, TraditionalColorList.Count),
        _ => 1,
    };

    public ChannelStruct FirstChannel
    {
        get
        {
            var node = NodeList.FirstOrDefault(n => n.ChannelCount > 0);
            if (node != null)
            {
                return node.Channels[0];
            }

            var row = ChannelInfo.ChannelList.FirstOrDefault();
            return row == null ? new ChannelStruct(DeviceType, 0, 0, 0) : new ChannelStruct(DeviceType, row.LorNetwork, row.StartUnitUniv, row.StartCircuit);
        }
    }

    private int bufferNodeCount = -1;
    private int bufferWi, bufferHt;

    // Cached: recomputed when the node count changes or after Update.
    public override int BufferWi { get { EnsureBufferSize(); return bufferWi; } }
    public override int BufferHt { get { EnsureBufferSize(); return bufferHt; } }

    public override IEnumerable<PropClass> PropList { get { yield return this; } }
    public override IEnumerable<IPropOrGroupNode> NodeListGeneric => NodeList;
    public override bool CanHaveMotionRows => NodeCount > 0;
    protected override string TypeName => "Prop";

    public static PropClass CreatePropBulb(string name, LORDeviceType deviceType, int network, int unit, int circuit, int channelCount, string? color = null)
    {
        var prop = new PropClass { Name = name, DeviceType = deviceType };
        prop.StringType = channelCount switch
        {
            >= 4 => PropStringType.RgbWhite,
            3 => PropStringType.Rgb,
            _ => PropStringType.Traditional,
        };
        prop.ColorOrder = channelCount >= 4 ? "RGBW" : "RGB";
        if (color != null)
        {
            prop.TraditionalColors = color;
        }

        prop.ChannelInfo.ChannelList.Add(new ChannelGridItem { LorNetwork = network, StartUnitUniv = unit, StartCircuit = circuit, EndUnitUniv = unit, EndCircuit = circuit, ColorName = color ?? string.Empty });
        return prop;
    }

    // A prop that is not drawn in the preview, with one node at the origin.
    public static PropClass CreatePropHidden(string name, LORDeviceType deviceType, int network, int unit, int circuit, int channelCount, string colorName)
    {
        var prop = CreatePropBulb(name, deviceType, network, unit, circuit, channelCount, colorName);
        prop.Hidden = true;
        prop.AddBulb(0, 0);
        return prop;
    }

    // A size x size RGB pixel matrix, pixel 1 at the top left, one screen unit between pixels.
    public static PropClass CreateSquareMatrix(string name, int size)
    {
        var prop = new PropClass { Name = name, StringType = PropStringType.Rgb, DeviceType = LORDeviceType.None };
        for (int row = 0; row < size; row++)
        {
            for (int col = 0; col < size; col++)
            {
                var node = new PropNodeClass(prop.NodeList.Count + 1, col, row);
                node.ScreenCoords.Add(new PropNodeClass.ScreenPoint(col, size - 1 - row) { RandomIndex = prop.NodeList.Count });
                prop.NodeList.Add(node);
            }
        }

        return prop;
    }

    // Adds a one-bulb node at the given screen position, next in the buffer row.
    public void AddBulb(float x, float y)
    {
        var node = new PropNodeClass(NodeList.Count + 1, NodeList.Count, 0);
        node.ScreenCoords.Add(new PropNodeClass.ScreenPoint(x, y) { RandomIndex = NodeList.Count });
        NodeList.Add(node);
        UpdateChannelGrid(false, null);
    }

    public byte ApplyDimmingCurve(byte value) => DimmingCurve == null || DimmingCurve.Length < 256 ? value : DimmingCurve[value];

    // Levels sent for an effect go through the curve as well; Off is always 0.
    public byte ApplyDimmingCurve(ChannelEffectEnum effect, byte value) => effect == ChannelEffectEnum.Off ? (byte)0 : ApplyDimmingCurve(value);

    internal IEnumerable<KeyValuePair<(int col, int row), string>> ChannelAliases => channelAliases;

    public bool TryGetChannelAlias(int col, int row, out string alias) => channelAliases.TryGetValue((col, row), out alias!);

    // An empty name removes the alias.
    public void SetChannelAlias(int col, int row, string? alias)
    {
        if (string.IsNullOrEmpty(alias))
        {
            channelAliases.Remove((col, row));
        }
        else
        {
            channelAliases[(col, row)] = alias!;
        }
    }

    // Re-applies the shape and the channel grid after the prop's settings changed.
    public void Update()
    {
        bufferNodeCount = -1;
        ShapeObject?.LayoutNodes(this);
        if (ShapeObject is ShapePicture picture && NodeCount > 0)
        {
            picture.SetBounds(BoundaryLeft, BoundaryBottom, BoundaryRight, BoundaryTop);
        }

        UpdateChannelGrid(false, null);
    }

    // Makes the grid hold one row per node (string), recomputes each row's end from its start, and
    // assigns the nodes' channels from it. With consecutive channels (not IndividualChannels) each
    // row starts right after the previous one, or on the next unit/universe with SeparateIds; with
    // individual channels only new rows are numbered that way, the others keep what was entered
    // (forced, their colours are reset). An empty grid starts at originalStartChannel, or unit 1
    // circuit 1.
    public void UpdateChannelGrid(bool forceRecalcExistingRows, ChannelGridItem? originalStartChannel)
    {
        var rows = ChannelInfo.ChannelList;
        int rowsNeeded = Math.Max(1, NodeCount);
        int perRow = ChannelsPerNode;

        if (rows.Count == 0)
        {
            rows.Add(originalStartChannel?.Clone() ?? new ChannelGridItem());
        }

        while (rows.Count > rowsNeeded)
        {
            rows.RemoveAt(rows.Count - 1);
        }

        int firstNewRow = rows.Count;
        while (rows.Count < rowsNeeded)
        {
            rows.Add(rows[rows.Count - 1].Clone());
        }

        for (int i = 0; i < rows.Count; i++)
        {
            var row = rows[i];
            if (i > 0 && (!IndividualChannels || i >= firstNewRow))
            {
                var prev = rows[i - 1];
                row.LorNetwork = prev.LorNetwork;
                (row.StartUnitUniv, row.StartCircuit) = SeparateIds ? (prev.EndUnitUniv + 1, 1) : Advance(prev.EndUnitUniv, prev.EndCircuit, 1);
            }

            (row.EndUnitUniv, row.EndCircuit) = Advance(row.StartUnitUniv, row.StartCircuit, perRow - 1);
            if (StringType == PropStringType.Traditional && (forceRecalcExistingRows || string.IsNullOrEmpty(row.ColorName)))
            {
                row.ColorName = TraditionalColors;
            }
        }

        // Row by row: Mono's grid rebuilds every row on a list reset, leaving its current cell behind.
        for (int i = 0; i < rows.Count; i++)
        {
            rows.ResetItem(i);
        }

        AssignNodeChannels();
    }

    public PropClass Clone()
    {
        var copy = (PropClass)MemberwiseClone();
        copy.NodeList = NodeList.Select(n => n.Clone()).ToList();
        copy.ChannelInfo = new PropChannelInfo { ChannelGridFormat = ChannelInfo.ChannelGridFormat };
        foreach (var row in ChannelInfo.ChannelList)
        {
            copy.ChannelInfo.ChannelList.Add(row.Clone());
        }

        copy.TraditionalColorList = new List<StringColorEntry>(TraditionalColorList);
        copy.ShapeObject = ShapeObject?.Clone();
        copy.DimmingCurve = (byte[]?)DimmingCurve?.Clone();
        return copy;
    }

    private void EnsureBufferSize()
    {
        if (bufferNodeCount != NodeList.Count)
        {
            bufferWi = NodeList.SelectMany(n => n.BufferPoints).Select(p => p.X + 1).DefaultIfEmpty(0).Max();
            bufferHt = NodeList.SelectMany(n => n.BufferPoints).Select(p => p.Y + 1).DefaultIfEmpty(0).Max();
            bufferNodeCount = NodeList.Count;
        }
    }

    private (int unit, int circuit) Advance(int unit, int circuit, int count)
    {
        int perUnit = Math.Max(1, MaxChannels);
        int index = (unit * perUnit) + (circuit - 1) + count;
        return (index / perUnit, (index % perUnit) + 1);
    }

    private void AssignNodeChannels()
    {
        var rows = ChannelInfo.ChannelList;
        int perNode = ChannelsPerNode;
        for (int n = 0; n < NodeList.Count; n++)
        {
            var row = rows[Math.Min(n, rows.Count - 1)];
            var node = NodeList[n];
            node.Channels.Clear();
            for (int c = 0; c < perNode; c++)
            {
                var (unit, circuit) = Advance(row.StartUnitUniv, row.StartCircuit, c);
                node.Channels.Add(new ChannelStruct(DeviceType, row.LorNetwork, unit, circuit));
            }
        }
    }

    private void RebuildColorList()
    {
        TraditionalColorList = traditionalColors
            .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(s => s.Trim())
            .Where(s => s.Length > 0)
            .Select(s => new StringColorEntry(s, ColorFromName(s)))
            .ToList();
    }

    private SKColor ColorFromName(string name)
    {
        if (name.Equals("Custom", StringComparison.OrdinalIgnoreCase))
        {
            return customBulbColor;
        }

        var c = System.Drawing.Color.FromName(name);
        return c.IsKnownColor ? new SKColor(c.R, c.G, c.B, c.A) : customBulbColor;
    }
}
