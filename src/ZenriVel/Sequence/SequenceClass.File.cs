/*
 * Reads and writes the sequence document with XmlDocument on load and XmlWriter on save. LoadFile
 * must read the settings and the preview before ReadItems, because items look up their props by id
 * in that preview; grids, items, beat channels, loops and views follow, and
 * RebuildItemsFromPreview runs last before IsLoaded is set. Save writes everything to a .tmp file
 * and only then replaces the target, keeping a .bak copy during the swap. Missing or unreadable
 * attributes fall back to defaults through the Str, Int and Bool helpers rather than failing, and
 * only an unknown root element, an unknown timing grid type or an unreadable motion effect is
 * reported in the result.
 */
using System.Globalization;
using System.Xml;
using SkiaSharp;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// The .loredit file: one <sequence> element holding the settings, the embedded <preview>, the timing grids,
// the items with their channel and motion rows, the beat channels, the loop levels and the grid views.
// A .lorprot file is the same document with protected="true".
public partial class SequenceClass
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public void LoadFile(IProgress<int>? progress, LORResult result)
    {
        // Stays false if the root check fails, so a rejected file never reads as loaded; errors
        // from XmlDocument.Load on a missing or malformed file propagate.
        IsLoaded = false;
        var doc = new XmlDocument();
        doc.Load(Filepath);
        var root = doc.DocumentElement;
        if (root == null || root.Name != "sequence")
        {
            result.AddError("Not a sequence file: " + Filepath);
            return;
        }

        progress?.Report(10);
        ReadSettings(root);
        var pe = root.SelectSingleNode("preview") as XmlElement;
        // The saved copy of the preview; when the preview library holds the same preview at the same revision, that
        // object is used instead, so the sequence follows the library without a preview mapping.
        var embedded = pe == null ? null : PreviewXml.ReadPreview(pe);
        var library = embedded == null ? null : PreviewCollections.Previews.FindById(embedded.Id);
        // The library copy wins only when its id and Revision both match; otherwise the embedded
        // copy is used, and with no saved preview the field becomes null.
        preview = library != null && library.Revision == embedded!.Revision ? library : embedded;
        progress?.Report(30);
        // Must come after the preview is set: ReadItems resolves each item's propId against
        // preview.Props and preview.Groups.
        ReadTimingGrids(root, result);
        ReadItems(root, result);
        progress?.Report(60);
        foreach (XmlElement ce in root.SelectNodes("beatChannels/channel")!)
        {
            using var reader = new XmlNodeReader(ce);
            BeatChannels.Add(BeatChannels.ReadChannel(reader));
        }

        TreeRootBeats = root.SelectSingleNode("beatTree/node") is XmlElement bt ? ReadTreeState(bt) : null;
        // With no saved beat tree, a default one is built: an expanded "beats" root with each beat
        // channel as a collapsed child, in channel order.
        if (TreeRootBeats == null && BeatChannels.ChannelCount > 0)
        {
            TreeRootBeats = new TreeState("beats", GridItemCategory.Root, true);
            foreach (var ch in BeatChannels.Channels) TreeRootBeats.AddChild(new TreeState(ch.Id, GridItemCategory.Channel, false));
        }
        foreach (XmlElement le in root.SelectNodes("loops/loopLevel")!)
        {
            // Each level is created with its saved index, and its events go through AddLoaded with
            // the effect text parsed by LoopEffect.Parse.
            var level = LoopChannels.Add(Int(le, "index"));
            ReadEvents(le, (s, e, i0, i1, fx) => level.AddLoaded(s, e, i0, i1, LoopEffect.Parse(fx)));
        }

        foreach (XmlElement ve in root.SelectNodes("gridViews/gridView")!)
        {
            // Views are found or created by name, and a view without a saved node gets a null
            // tree.
            var view = GridViews.GetOrCreateView(ve.GetAttribute("name"));
            view.TreeRootMain = ve.SelectSingleNode("node") is XmlElement vn ? ReadTreeState(vn) : null;
        }

        progress?.Report(90);
        // Runs after all rows are read so the items can be matched with the preview as a whole.
        RebuildItemsFromPreview();
        IsLoaded = true;
        progress?.Report(100);
    }

    // Finishes a sequence that was built in memory (new or converted) so it can be edited.
    public void FinishLoad()
    {
        // Unlike LoadFile, this also refreshes the all-items grid view, since nothing was read
        // from a file.
        RebuildItemsFromPreview();
        UpdateAllItemsGridView();
        IsLoaded = true;
    }

    public void Save(string path, bool asProtected, LORResult result)
    {
        var dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        // The whole document goes to this file first, so a failure while writing leaves the
        // existing file untouched.
        string temp = path + ".tmp";
        // The using block closes and flushes the writer before the file is moved.
        using (var w = XmlWriter.Create(temp, new XmlWriterSettings { Indent = true }))
        {
            w.WriteStartElement("sequence");
            WriteSettings(w, asProtected);
            if (preview != null) PreviewXml.WritePreview(w, preview);
            w.WriteStartElement("timingGrids");
            foreach (var g in timingGrids) g.WriteXml(w);
            w.WriteEndElement();
            WriteItems(w);
            w.WriteStartElement("beatChannels");
            foreach (var ch in BeatChannels.Channels) BeatChannels.WriteChannel(w, ch);
            w.WriteEndElement();
            if (TreeRootBeats != null)
            {
                w.WriteStartElement("beatTree");
                WriteTreeState(w, TreeRootBeats);
                w.WriteEndElement();
            }

            w.WriteStartElement("loops");
            foreach (var level in LoopChannels.Levels)
            {
                w.WriteStartElement("loopLevel");
                w.WriteAttributeString("index", level.Index.ToString(Inv));
                WriteEvents(w, level.Events, e => e.ToString());
                w.WriteEndElement();
            }

            w.WriteEndElement();
            w.WriteStartElement("gridViews");
            // System views are rebuilt by the program and are not saved.
            foreach (var view in GridViews.Views.Where(v => !v.IsSystemView))
            {
                w.WriteStartElement("gridView");
                w.WriteAttributeString("name", view.Name);
                if (view.TreeRootMain != null) WriteTreeState(w, view.TreeRootMain);
                w.WriteEndElement();
            }

            w.WriteEndElement();
            w.WriteEndElement();
        }

        if (File.Exists(path))
        {
            // The old file is kept as .bak while it is replaced; if the move fails, that copy is
            // all that remains of it.
            File.Copy(path, path + ".bak", true);
            File.Delete(path);
        }

        File.Move(temp, path);
        // The backup is removed only after the move succeeded.
        if (File.Exists(path + ".bak")) File.Delete(path + ".bak");
    }

    #region settings

    private void WriteSettings(XmlWriter w, bool asProtected)
    {
        // Writes each value with the invariant culture, so numbers and booleans read back with Int
        // and Bool on any locale; null becomes an empty attribute.
        void A(string name, object? value) => w.WriteAttributeString(name, Convert.ToString(value, Inv) ?? string.Empty);
        A("version", 1);
        A("id", Id);
        A("protected", asProtected);
        A("protectedText", ProtectedText);
        A("author", Author);
        A("createdAt", CreatedAt);
        A("modifiedBy", ModifiedBy);
        A("musicArtist", MusicArtist);
        A("musicTitle", MusicTitle);
        A("musicAlbum", MusicAlbum);
        A("media", MediaRelPath);
        A("animation", IsAnimation);
        A("totalCentiseconds", totalCentiseconds);
        A("analysisLevel", AnalysisLevel);
        A("audioOffset", Audio.OffsetCSec);
        A("commandKey", CommandKey);
        // -1 stands for an unassigned height and is turned back into WaveformHeightUnassigned on
        // load.
        A("waveformHeight", WaveformHeightUnassigned ? -1 : WaveformHeight);
        A("nameAreaWidth", NameAreaWidth);
        A("zoomHeight", SavedZoomHeight);
        A("zoomWidth", SavedZoomWidth);
        A("timingGridIndex", SavedTimingGridIdx);
        A("startColor", SavedStartColor);
        A("endColor", SavedEndColor);
        A("gridView", InitGridView);
        A("dragEventsWithTimings", DragEventsWithTimings);
        A("beatRows", BeatChannels.MaxDisplayedRows);
        A("chaseType", ChaseType);
        A("chaseClearFirst", ChaseClearFirst);
        A("chaseSameRowType", ChaseSameRowType);
    }

    private void ReadSettings(XmlElement e)
    {
        Id = Str(e, "id", Id);
        // A file without a readable protected attribute counts as protected when its extension
        // matches ProtectedExtension.
        IsProtected = Bool(e, "protected", Path.GetExtension(Filepath).Equals(ProtectedExtension, StringComparison.OrdinalIgnoreCase));
        ProtectedText = e.GetAttribute("protectedText");
        Author = Str(e, "author", Author);
        CreatedAt = Str(e, "createdAt", CreatedAt);
        ModifiedBy = Str(e, "modifiedBy", ModifiedBy);
        MusicArtist = e.GetAttribute("musicArtist");
        MusicTitle = e.GetAttribute("musicTitle");
        MusicAlbum = e.GetAttribute("musicAlbum");
        MediaRelPath = e.GetAttribute("media");
        IsAnimation = Bool(e, "animation", false);
        totalCentiseconds = Int(e, "totalCentiseconds");
        AnalysisLevel = Enum.TryParse(e.GetAttribute("analysisLevel"), out AudioAnalysisLevel level) ? level : AudioAnalysisLevel.Basic;
        Audio.OffsetCSec = Int(e, "audioOffset");
        // An empty or missing command key is stored as null, not as an empty string.
        CommandKey = e.HasAttribute("commandKey") && e.GetAttribute("commandKey").Length > 0 ? e.GetAttribute("commandKey") : null;
        // -1 is the default, so a missing attribute reads as unassigned and leaves WaveformHeight
        // as it was.
        int wh = Int(e, "waveformHeight", -1);
        WaveformHeightUnassigned = wh < 0;
        if (wh >= 0) WaveformHeight = wh;
        NameAreaWidth = Int(e, "nameAreaWidth");
        SavedZoomHeight = Int(e, "zoomHeight");
        // The zoom width is a double; a missing or bad value becomes -1.
        SavedZoomWidth = double.TryParse(e.GetAttribute("zoomWidth"), NumberStyles.Float, Inv, out var zw) ? zw : -1;
        SavedTimingGridIdx = Int(e, "timingGridIndex");
        SavedStartColor = SKColor.TryParse(e.GetAttribute("startColor"), out var c0) ? c0 : SKColors.White;
        SavedEndColor = SKColor.TryParse(e.GetAttribute("endColor"), out var c1) ? c1 : SKColors.White;
        // An empty or missing view name falls back to the all-items view.
        InitGridView = e.GetAttribute("gridView") is { Length: > 0 } gv ? gv : GridView.AllItemsName;
        DragEventsWithTimings = Bool(e, "dragEventsWithTimings", true);
        BeatChannels.MaxDisplayedRows = Int(e, "beatRows", 4);
        ChaseType = Enum.TryParse(e.GetAttribute("chaseType"), out ChaseType ct) ? ct : ChaseType.Automatic;
        ChaseClearFirst = Bool(e, "chaseClearFirst", false);
        ChaseSameRowType = Bool(e, "chaseSameRowType", true);
    }

    #endregion

    #region grids and items

    private void ReadTimingGrids(XmlElement root, LORResult result)
    {
        foreach (XmlElement ge in root.SelectNodes("timingGrids/*")!)
        {
            using var reader = new XmlNodeReader(ge);
            // The element name picks the grid class; each grid reads itself from its own node
            // reader, and unknown kinds are skipped with a warning, so later grids keep their
            // order.
            switch (ge.Name)
            {
                case "TimingGridFree":
                    var free = new TimingGridFree();
                    free.ReadXml(reader);
                    timingGrids.Add(free);
                    break;
                case "TimingGridFixed":
                    var fixedGrid = new TimingGridFixed();
                    fixedGrid.ReadXml(reader);
                    timingGrids.Add(fixedGrid);
                    break;
                default:
                    result.AddWarning("Unknown timing grid type skipped: " + ge.Name);
                    break;
            }
        }
    }

    private void WriteItems(XmlWriter w)
    {
        w.WriteStartElement("items");
        foreach (var item in PreviewItems)
        {
            w.WriteStartElement("item");
            w.WriteAttributeString("id", item.Id);
            w.WriteAttributeString("name", item.ItemName);
            w.WriteAttributeString("propId", item.PropOrGroup?.Id ?? string.Empty);
            w.WriteAttributeString("source", item.Source.ToString());
            w.WriteAttributeString("overlay", item.OverlayMotionRows.ToString(Inv));
            w.WriteAttributeString("pixelChannels", item.EnablePixelChannels.ToString(Inv));
            w.WriteAttributeString("groupMembers", item.DisplayGroupMembers.ToString(Inv));
            if (item.Subsequence != null)
            {
                w.WriteAttributeString("subsequence", item.Subsequence.Path);
                // Props of a subsequence are saved as a comma-separated id list and matched back
                // against the preview's props on load.
                w.WriteAttributeString("subsequenceProps", string.Join(",", item.SubsequenceProps.Select(p => p.Id)));
            }

            foreach (var ch in item.Channels)
            {
                w.WriteStartElement("channel");
                w.WriteAttributeString("id", ch.Id);
                w.WriteAttributeString("name", ch.GridDisplayName);
                w.WriteAttributeString("color", ch.ChannelColor.ToString());
                w.WriteAttributeString("rgb", ch.IsRgbChannel.ToString(Inv));
                w.WriteAttributeString("col", ch.ColNumber.ToString(Inv));
                w.WriteAttributeString("row", ch.RowNumber.ToString(Inv));
                w.WriteAttributeString("colorIndex", ch.ColorIndex.ToString(Inv));
                // Aggregate rows store their member rows' ids, comma-separated; their presence is
                // what marks a row as an aggregate on load.
                if (ch.AggregateChannels != null) w.WriteAttributeString("aggregate", string.Join(",", ch.AggregateChannels.Select(c => c.Id)));
                WriteEvents(w, ch.Events, e => e.ToString());
                w.WriteEndElement();
            }

            foreach (var mr in item.MotionRows)
            {
                w.WriteStartElement("motionRow");
                w.WriteAttributeString("id", mr.Id);
                w.WriteAttributeString("name", mr.Name ?? string.Empty);
                w.WriteAttributeString("defaultId", mr.DefaultId ?? string.Empty);
                w.WriteAttributeString("subregion", mr.Subregion.ToString());
                WriteEvents(w, mr.Events, e => e.ToString());
                w.WriteEndElement();
            }

            w.WriteEndElement();
        }

        w.WriteEndElement();
    }

    private void ReadItems(XmlElement root, LORResult result)
    {
        // Props come before groups, and the first match by id is used for each item.
        var props = preview == null ? new List<PropOrGroupBase>() : preview.Props.Cast<PropOrGroupBase>().Concat(preview.Groups).ToList();
        var aggregates = new List<(SeqEventCollectionChannel, string[])>();
        foreach (XmlElement ie in root.SelectNodes("items/item")!)
        {
            var prop = props.FirstOrDefault(p => p.Id == ie.GetAttribute("propId"));
            var item = new SequenceItemProp(this, prop, ie.GetAttribute("id"))
            {
                // Files written before items had their own source value say Motion for a preview item.
                Source = Enum.TryParse(ie.GetAttribute("source"), out CollectionSource src) && src != CollectionSource.Motion ? src : CollectionSource.Preview,
                OverlayMotionRows = Bool(ie, "overlay", false),
                EnablePixelChannels = Bool(ie, "pixelChannels", false),
                DisplayGroupMembers = Bool(ie, "groupMembers", false),
            };
            item.Rename(ie.GetAttribute("name"));
            if (ie.HasAttribute("subsequence"))
            {
                item.Subsequence = new SubsequenceInfo(ie.GetAttribute("subsequence"));
                var ids = ie.GetAttribute("subsequenceProps").Split(',');
                item.SubsequenceProps.AddRange(props.OfType<PropClass>().Where(p => ids.Contains(p.Id)));
            }

            // An item whose prop is not in the preview cannot stay a preview item and is moved to
            // the prop archive source.
            if (prop == null && item.Source == CollectionSource.Preview) item.Source = CollectionSource.PropArchive;
            // Slot counter into the item's calculated intensities: RGB rows take three slots,
            // plain rows one and aggregates none. Example: plain, RGB, aggregate, plain get
            // IntensityIndex 0, 1, -1 and 4.
            int index = 0;
            foreach (XmlElement ce in ie.SelectNodes("channel")!)
            {
                var ch = new SeqEventCollectionChannel(ce.GetAttribute("name"), SKColor.TryParse(ce.GetAttribute("color"), out var cc) ? cc : SKColors.White, Bool(ce, "rgb", false))
                {
                    Id = ce.GetAttribute("id"),
                    SeqItem = item,
                    PropOrGroup = prop,
                    ColNumber = Int(ce, "col"),
                    RowNumber = Int(ce, "row"),
                    ColorIndex = Int(ce, "colorIndex"),
                    IntensityIndex = index,
                };
                if (ce.HasAttribute("aggregate"))
                {
                    ch.IsRgbAggregate = true;
                    ch.IntensityIndex = -1;
                    aggregates.Add((ch, ce.GetAttribute("aggregate").Split(',')));
                }
                else
                {
                    index += ch.IsRgbChannel ? 3 : 1;
                }

                // The effect is parsed by its enum name, case-sensitively, and falls back to On.
                ReadEvents(ce, (s, e, i0, i1, fx) => ch.AddLoaded(s, e, i0, i1, Enum.TryParse(fx, out ChannelEffectEnum ce2) ? ce2 : ChannelEffectEnum.On));
                ch.Sequence = this;
                item.Channels.Add(ch);
            }

            foreach (XmlElement me in ie.SelectNodes("motionRow")!)
            {
                var mr = new SeqEventCollectionEffects(item, me.GetAttribute("id"))
                {
                    Name = me.GetAttribute("name").Length > 0 ? me.GetAttribute("name") : null,
                    DefaultId = me.GetAttribute("defaultId").Length > 0 ? me.GetAttribute("defaultId") : null,
                    Subregion = SubregionDef.Parse(me.GetAttribute("subregion")),
                };
                ReadEvents(me, (s, e, i0, i1, fx) =>
                {
                    // A motion effect that cannot be parsed is dropped and reported once per
                    // event, with the item's name.
                    if (EffectMixParms.TryParse(fx, true, out var parms)) mr.AddLoaded(s, e, i0, i1, parms);
                    else result.AddWarning($"An effect of '{item.ItemName}' could not be read and was skipped.");
                });
                mr.Sequence = this;
                item.MotionRows.Add(mr);
            }

            PreviewItems.Add(item);
        }

        // Aggregates name their red, green and blue rows by id; those rows may belong to items read later.
        var rows = PreviewItems.SelectMany(i => i.Channels).Where(c => !c.IsRgbAggregate).GroupBy(c => c.Id).ToDictionary(g => g.Key, g => g.First());
        foreach (var (aggregate, ids) in aggregates)
        {
            var members = ids.Select(id => rows.TryGetValue(id, out var c) ? c : null).ToArray();
            // An aggregate is kept only when exactly three ids all resolve; otherwise it is
            // removed from its item.
            if (members.Length == 3 && members.All(c => c != null)) aggregate.AggregateChannels = members!;
            else aggregate.SeqItem!.Channels.Remove(aggregate);
        }
    }

    /// <summary>
    /// Events are stored in this file as &lt;event&gt; elements with start, end, start and end
    /// intensity and effect text, not in the format of the channel's own ReadEvents and
    /// WriteEvents.
    /// </summary>
    private static void WriteEvents<T>(XmlWriter w, IEnumerable<SeqEvent<T>> events, Func<T, string> effectText)
    {
        foreach (var e in events)
        {
            w.WriteStartElement("event");
            w.WriteAttributeString("start", e.StartCSec.ToString(Inv));
            w.WriteAttributeString("end", e.EndCSec.ToString(Inv));
            w.WriteAttributeString("startIntensity", e.StartIntensity.ToString(Inv));
            w.WriteAttributeString("endIntensity", e.EndIntensity.ToString(Inv));
            w.WriteAttributeString("effect", effectText(e.Effect));
            w.WriteEndElement();
        }
    }

    private static void ReadEvents(XmlElement parent, Action<int, int, int, int, string> add)
    {
        foreach (XmlElement ee in parent.SelectNodes("event")!)
        {
            // Missing numbers arrive as 0 and the effect as an empty string; any checks are left
            // to the add callback.
            add(Int(ee, "start"), Int(ee, "end"), Int(ee, "startIntensity"), Int(ee, "endIntensity"), ee.GetAttribute("effect"));
        }
    }

    private static void WriteTreeState(XmlWriter w, TreeState state)
    {
        // Writes the tree depth-first, each child nested inside its parent's node element.
        w.WriteStartElement("node");
        w.WriteAttributeString("id", state.Id);
        w.WriteAttributeString("category", state.Category.ToString());
        w.WriteAttributeString("expanded", state.Expanded.ToString(Inv));
        foreach (var c in state.Children) WriteTreeState(w, c);
        w.WriteEndElement();
    }

    private static TreeState ReadTreeState(XmlElement e)
    {
        // An unknown category reads as Group, and a missing expanded flag as collapsed.
        var state = new TreeState(e.GetAttribute("id"), Enum.TryParse(e.GetAttribute("category"), out GridItemCategory cat) ? cat : GridItemCategory.Group, Bool(e, "expanded", false));
        foreach (XmlElement c in e.SelectNodes("node")!) state.AddChild(ReadTreeState(c));
        return state;
    }

    #endregion

    /// <summary>
    /// Only a missing attribute takes the fallback; an empty one is returned as empty.
    /// </summary>
    private static string Str(XmlElement e, string name, string fallback) => e.HasAttribute(name) ? e.GetAttribute(name) : fallback;

    /// <summary>
    /// Missing and unparseable values both take the fallback.
    /// </summary>
    private static int Int(XmlElement e, string name, int fallback = 0) =>
        int.TryParse(e.GetAttribute(name), NumberStyles.Integer, Inv, out int v) ? v : fallback;

    private static bool Bool(XmlElement e, string name, bool fallback) =>
        bool.TryParse(e.GetAttribute(name), out bool v) ? v : fallback;
}
