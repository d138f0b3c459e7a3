/*
 * Turns whole collections of previews into XML and back. Write streams every preview through
 * WritePreview and WriteProp into a temporary file, then swaps it in for the target. Read loads
 * the document and builds each preview with ReadPreview, which reads all props before resolving
 * the groups' members by Id. All numbers go through the invariant culture. The Int, Float, Bool
 * and Enum readers turn a missing or malformed attribute into 0, false or the enum's default
 * instead of failing, and ImportVisualizer uses Int and Float as well.
 */
using System.Globalization;
using System.Xml;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.LightBulbs;

namespace ZenriVel.Preview;

// Reads and writes previews as XML: <previews> holding <preview> elements, each with its props
// (settings, channel rows, nodes, aliases, shape) and groups (members by Id).
internal static class PreviewXml
{
    /// <summary>
    /// Invariant culture keeps "1.5" readable whatever the machine's decimal separator is.
    /// </summary>
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Write(string fileName, IEnumerable<PreviewClass> previews)
    {
        var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
        // GetDirectoryName gives null or empty for a root path, where there is no folder to
        // create.
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }

        // The old file is touched only after the new content has been written in full to this
        // temporary file.
        string temp = fileName + ".tmp";
        // The writer must be disposed before File.Move so the temporary file is flushed and
        // closed.
        using (var w = XmlWriter.Create(temp, new XmlWriterSettings { Indent = true }))
        {
            w.WriteStartElement("previews");
            foreach (var p in previews)
            {
                WritePreview(w, p);
            }

            w.WriteEndElement();
        }

        // File.Move with two arguments throws when the destination exists, so the old file is
        // deleted first.
        if (File.Exists(fileName))
        {
            File.Delete(fileName);
        }

        File.Move(temp, fileName);
    }

    public static List<PreviewClass> Read(string fileName)
    {
        var doc = new XmlDocument();
        // A malformed file throws XmlException from Load; only preview elements directly under a
        // previews root are read.
        doc.Load(fileName);
        return doc.SelectNodes("/previews/preview")!.Cast<XmlElement>().Select(ReadPreview).ToList();
    }

    /// <summary>
    /// Members are written by Id only, so ReadPreview can rebuild the links between props and
    /// groups.
    /// </summary>
    public static void WritePreview(XmlWriter w, PreviewClass p)
    {
        w.WriteStartElement("preview");
        w.WriteAttributeString("id", p.Id);
        w.WriteAttributeString("name", p.Name);
        w.WriteAttributeString("revision", p.Revision.ToString(Inv));
        foreach (var prop in p.Props)
        {
            WriteProp(w, prop);
        }

        foreach (var g in p.Groups)
        {
            w.WriteStartElement("group");
            w.WriteAttributeString("id", g.Id);
            w.WriteAttributeString("name", g.Name);
            w.WriteAttributeString("effectBulbSize", g.EffectBulbSize.ToString(Inv));
            foreach (var m in g.MemberList)
            {
                w.WriteStartElement("member");
                w.WriteAttributeString("id", m.PropOrGroup.Id);
                w.WriteAttributeString("orientation", m.Orientation.ToString(Inv));
                w.WriteAttributeString("top", m.Top.ToString(Inv));
                w.WriteAttributeString("left", m.Left.ToString(Inv));
                w.WriteEndElement();
            }

            w.WriteEndElement();
        }

        w.WriteEndElement();
    }

    /// <summary>
    /// stringType and deviceType are stored as numbers, while traditionalType, bulbShape and
    /// gridFormat are stored as enum names that Enum&lt;T&gt; parses back.
    /// </summary>
    private static void WriteProp(XmlWriter w, PropClass p)
    {
        w.WriteStartElement("prop");
        Attr(w, "id", p.Id);
        Attr(w, "name", p.Name);
        Attr(w, "stringType", (int)p.StringType);
        Attr(w, "traditionalType", p.TraditionalType);
        Attr(w, "deviceType", (int)p.DeviceType);
        Attr(w, "individualChannels", p.IndividualChannels);
        Attr(w, "separateIds", p.SeparateIds);
        Attr(w, "maxChannels", p.MaxChannels);
        Attr(w, "bulbShape", p.BulbShape);
        Attr(w, "previewBulbSize", p.PreviewBulbSize);
        Attr(w, "effectBulbSize", p.EffectBulbSize);
        Attr(w, "opacity", p.Opacity);
        Attr(w, "hidden", p.Hidden);
        Attr(w, "colorOrder", p.ColorOrder);
        Attr(w, "traditionalColors", p.TraditionalColors);
        // SKColor prints as hex text, which SKColor.TryParse in ReadProp reads back.
        Attr(w, "customBulbColor", p.CustomBulbColor.ToString());
        Attr(w, "gridFormat", p.ChannelInfo.ChannelGridFormat);
        // With no curve there is no attribute, and ReadProp then leaves the curve null, meaning
        // linear.
        if (p.DimmingCurve != null)
        {
            Attr(w, "dimmingCurve", Convert.ToBase64String(p.DimmingCurve));
        }

        foreach (var row in p.ChannelInfo.ChannelList)
        {
            w.WriteStartElement("channels");
            Attr(w, "network", row.LorNetwork);
            Attr(w, "startUnit", row.StartUnitUniv);
            Attr(w, "startCircuit", row.StartCircuit);
            Attr(w, "endUnit", row.EndUnitUniv);
            Attr(w, "endCircuit", row.EndCircuit);
            Attr(w, "color", row.ColorName);
            w.WriteEndElement();
        }

        foreach (var n in p.NodeList)
        {
            w.WriteStartElement("node");
            Attr(w, "pixel", n.PixelNumber);
            Attr(w, "x", n.BufferX);
            Attr(w, "y", n.BufferY);
            foreach (var b in n.BufferPoints)
            {
                w.WriteStartElement("cell");
                Attr(w, "x", b.X);
                Attr(w, "y", b.Y);
                w.WriteEndElement();
            }

            foreach (var s in n.ScreenCoords)
            {
                w.WriteStartElement("bulb");
                Attr(w, "x", s.ScreenX);
                Attr(w, "y", s.ScreenY);
                Attr(w, "brightness", s.PreviewBrightness);
                Attr(w, "random", s.RandomIndex);
                w.WriteEndElement();
            }

            w.WriteEndElement();
        }

        foreach (var a in p.ChannelAliases)
        {
            w.WriteStartElement("alias");
            Attr(w, "col", a.Key.col);
            Attr(w, "row", a.Key.row);
            Attr(w, "name", a.Value);
            w.WriteEndElement();
        }

        // Only freeform and picture shapes get an element; any other ShapeObject is saved without
        // shape data.
        switch (p.ShapeObject)
        {
            case ShapeFreeform free:
                w.WriteStartElement("freeform");
                foreach (var pt in free.FreeformPoints)
                {
                    w.WriteStartElement("point");
                    Attr(w, "x", pt.X);
                    Attr(w, "y", pt.Y);
                    w.WriteEndElement();
                }

                w.WriteEndElement();
                break;
            case ShapePicture pic:
                w.WriteStartElement("picture");
                Attr(w, "file", pic.FileName);
                // All four corners are written, but ReadProp rebuilds the picture from corners 0
                // and 2 only.
                for (int i = 0; i < 4; i++)
                {
                    Attr(w, "x" + i, pic.ScaledCorners[i].X);
                    Attr(w, "y" + i, pic.ScaledCorners[i].Y);
                }

                w.WriteEndElement();
                break;
        }

        w.WriteEndElement();
    }

    public static PreviewClass ReadPreview(XmlElement e)
    {
        // An empty or missing id makes the PreviewClass constructor assign a new Guid.
        var p = new PreviewClass(e.GetAttribute("id")) { Name = e.GetAttribute("name"), Revision = Int(e, "revision") };
        foreach (XmlElement pe in e.SelectNodes("prop")!)
        {
            p.Props.Add(ReadProp(pe));
        }

        // Props and groups share one Id map, so a member can be either; a repeated Id keeps the
        // entry added last.
        var byId = new Dictionary<string, PropOrGroupBase>();
        foreach (var prop in p.Props)
        {
            byId[prop.Id] = prop;
        }

        var groups = e.SelectNodes("group")!.Cast<XmlElement>()
            .Select(ge => (ge, g: new PropGroup { Id = ge.GetAttribute("id"), Name = ge.GetAttribute("name"), EffectBulbSize = Float(ge, "effectBulbSize") }))
            .ToList();
        // Every group is registered before any members are resolved, so a member may name a group
        // that comes later in the file.
        foreach (var (_, g) in groups)
        {
            byId[g.Id] = g;
            p.Groups.Add(g);
        }

        foreach (var (ge, g) in groups)
        {
            foreach (XmlElement me in ge.SelectNodes("member")!)
            {
                // A member whose Id matches nothing is dropped silently.
                if (byId.TryGetValue(me.GetAttribute("id"), out var member))
                {
                    g.MemberList.Add(new PropGroupMember(member, Int(me, "orientation"), Int(me, "top"), Int(me, "left")));
                }
            }
        }

        return p;
    }

    private static PropClass ReadProp(XmlElement e)
    {
        // A missing or unparsable customBulbColor falls back to white.
        var p = new PropClass
        {
            Id = e.GetAttribute("id"),
            Name = e.GetAttribute("name"),
            StringType = (PropStringType)Int(e, "stringType"),
            TraditionalType = Enum<PropTraditionalType>(e, "traditionalType"),
            DeviceType = (LORDeviceType)Int(e, "deviceType"),
            IndividualChannels = Bool(e, "individualChannels"),
            SeparateIds = Bool(e, "separateIds"),
            MaxChannels = Int(e, "maxChannels"),
            BulbShape = Enum<PropBulbShapes>(e, "bulbShape"),
            PreviewBulbSize = Int(e, "previewBulbSize"),
            EffectBulbSize = Float(e, "effectBulbSize"),
            Opacity = (byte)Int(e, "opacity"),
            Hidden = Bool(e, "hidden"),
            ColorOrder = e.GetAttribute("colorOrder"),
            CustomBulbColor = SKColor.TryParse(e.GetAttribute("customBulbColor"), out var c) ? c : SKColors.White,
        };
        // The setter rebuilds the colour list, and "Custom" entries take the custom colour already
        // read in the initializer.
        p.TraditionalColors = e.GetAttribute("traditionalColors");
        p.ChannelInfo.ChannelGridFormat = Enum<ChannelGridFormats>(e, "gridFormat");
        if (e.HasAttribute("dimmingCurve"))
        {
            // Text that is not valid base64 throws FormatException, which ends the whole Read.
            p.DimmingCurve = Convert.FromBase64String(e.GetAttribute("dimmingCurve"));
        }

        foreach (XmlElement r in e.SelectNodes("channels")!)
        {
            // Rows are read as stored; UpdateChannelGrid at the end recomputes their ends.
            p.ChannelInfo.ChannelList.Add(new ChannelGridItem
            {
                LorNetwork = Int(r, "network"),
                StartUnitUniv = Int(r, "startUnit"),
                StartCircuit = Int(r, "startCircuit"),
                EndUnitUniv = Int(r, "endUnit"),
                EndCircuit = Int(r, "endCircuit"),
                ColorName = r.GetAttribute("color"),
            });
        }

        foreach (XmlElement ne in e.SelectNodes("node")!)
        {
            var node = new PropNodeClass(Int(ne, "pixel"), Int(ne, "x"), Int(ne, "y"));
            // Cleared first, so the node holds exactly the cells saved in the file.
            node.BufferPoints.Clear();
            foreach (XmlElement b in ne.SelectNodes("cell")!)
            {
                node.BufferPoints.Add(new SKPointI(Int(b, "x"), Int(b, "y")));
            }

            foreach (XmlElement s in ne.SelectNodes("bulb")!)
            {
                node.ScreenCoords.Add(new PropNodeClass.ScreenPoint(Float(s, "x"), Float(s, "y"))
                {
                    PreviewBrightness = Float(s, "brightness"),
                    RandomIndex = Int(s, "random"),
                });
            }

            p.NodeList.Add(node);
        }

        foreach (XmlElement a in e.SelectNodes("alias")!)
        {
            // An empty alias name is not stored, because SetChannelAlias treats it as a removal.
            p.SetChannelAlias(Int(a, "col"), Int(a, "row"), a.GetAttribute("name"));
        }

        // When both elements are present, the freeform shape wins.
        if (e.SelectSingleNode("freeform") is XmlElement fe)
        {
            var free = new ShapeFreeform();
            foreach (XmlElement pt in fe.SelectNodes("point")!)
            {
                free.AddLinePoint(new SKPoint(Float(pt, "x"), Float(pt, "y")));
            }

            p.ShapeObject = free;
        }
        else if (e.SelectSingleNode("picture") is XmlElement pe)
        {
            var pic = new ShapePicture { FileName = pe.GetAttribute("file") };
            // Corners 0 and 2 serve as the left, bottom, right and top bounds, in the same order
            // Update passes them.
            pic.SetBounds(Float(pe, "x0"), Float(pe, "y0"), Float(pe, "x2"), Float(pe, "y2"));
            p.ShapeObject = pic;
        }

        // Fits the grid to one row per node, recomputes row ends, and sets each node's channels.
        // Without IndividualChannels, the start of every row after the first is taken from the row
        // before it, so stored starts can change.
        p.UpdateChannelGrid(false, null);
        return p;
    }

    /// <summary>
    /// Convert.ToString with the invariant culture writes a null value as an empty string.
    /// </summary>
    private static void Attr(XmlWriter w, string name, object value) =>
        w.WriteAttributeString(name, Convert.ToString(value, Inv));

    /// <summary>
    /// GetAttribute returns "" for a missing attribute, so both a missing attribute and text like
    /// "abc" give 0.
    /// </summary>
    internal static int Int(XmlElement e, string name) =>
        int.TryParse(e.GetAttribute(name), NumberStyles.Integer, Inv, out int v) ? v : 0;

    internal static float Float(XmlElement e, string name) =>
        float.TryParse(e.GetAttribute(name), NumberStyles.Float, Inv, out float v) ? v : 0;

    /// <summary>
    /// Reads "True" or "false" in any letter case; anything else, including a missing attribute,
    /// gives false.
    /// </summary>
    private static bool Bool(XmlElement e, string name) =>
        bool.TryParse(e.GetAttribute(name), out bool v) && v;

    /// <summary>
    /// Matches enum names case-sensitively and also accepts numbers; anything else gives
    /// default(T), the zero value.
    /// </summary>
    private static T Enum<T>(XmlElement e, string name) where T : struct =>
        System.Enum.TryParse(e.GetAttribute(name), out T v) ? v : default;
}
