using SkiaSharp;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

// The in-memory sequence document: media and length, the preview and its items (props, groups, archived props,
// subsequences), beat channels, loop levels, timing grids, grid views, undo/redo and the calculated intensities.
public partial class SequenceClass : IShellCommandInfo
{
    // Channel intensities run 0..MaxIntensity (percent).
    public const int MaxIntensity = 100;

    public const string FileExtension = ".loredit";
    public const string ProtectedExtension = ".lorprot";

    private string? filepath;
    private bool unsavedChanges;
    private IntensityDataStateEnum intensityDataState = IntensityDataStateEnum.Uncalculated;
    private int totalCentiseconds;
    private PreviewClass? preview;

    public SequenceClass(string? path, bool splitRGB, ILORActivation activation)
    {
        filepath = path;
        SplitRGB = splitRGB;
        Activation = activation;
        Id = Guid.NewGuid().ToString();
        CreatedAt = DateTime.Now.ToString("g");
        UndoRedo = new SequenceUndoRedo();
        UndoRedo.Changed += (_, _) => UnsavedChanges = true;
        BeatChannels = new BeatChannelCollection(this);
        LoopChannels = new LoopChannelCollection(this);
    }

    public event EventHandler? UnsavedStatusChanged;
    public event EventHandler? FilenameChanged;
    public event EventHandler? IntensityDataStateChanged;
    public event EventHandler? AudioChanged;
    public event EventHandler? AudioLabelInvalidated;
    public event EventHandler? PropListUpdated;
    public event EventHandler<TimingGridsChangedEventArgs>? TimingGridsChanged;

    public ILORActivation Activation { get; }

    public SequenceUndoRedo UndoRedo { get; }

    public string Id { get; set; }

    public bool IsLoaded { get; private set; }

    public bool SplitRGB { get; }

    #region file

    public string Filepath
    {
        get => filepath ?? string.Empty;
        set
        {
            if (filepath == value) return;
            filepath = value;
            FilenameChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public string FileFolder => string.IsNullOrEmpty(filepath) ? string.Empty : Path.GetDirectoryName(filepath) ?? string.Empty;

    // The copy kept while saving; it replaces a file that failed to load.
    public string BackupFilename => string.IsNullOrEmpty(filepath) ? string.Empty : filepath + ".bak";

    // The next save must ask for a name.
    public bool SaveAsNew { get; set; }

    public bool UnsavedChanges
    {
        get => unsavedChanges;
        set
        {
            if (unsavedChanges == value) return;
            unsavedChanges = value;
            UnsavedStatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    // A protected (.lorprot) sequence can be played but not edited.
    public bool IsProtected { get; set; }

    // The text shown when a protected sequence is opened.
    public string? ProtectedText { get; set; }

    // Shell command run with the sequence (IShellCommandInfo key).
    public string? CommandKey { get; set; }

    public string Author { get; set; } = Environment.UserName;

    public string CreatedAt { get; set; }

    public string ModifiedBy { get; set; } = Environment.UserName;

    public string MusicArtist { get; set; } = string.Empty;

    public string MusicTitle { get; set; } = string.Empty;

    public string MusicAlbum { get; set; } = string.Empty;

    public AudioAnalysisLevel AnalysisLevel
    {
        get => Audio.AnalysisLevel;
        set => Audio.AnalysisLevel = value;
    }

    #endregion

    #region length

    public int TotalCentiseconds => totalCentiseconds;

    public int TotalTicks => EffectConstants.Centisecond2Tick(totalCentiseconds + EffectConstants.TimerCSec - 1);

    // Changes the length; true when it changed. Intensities are recalculated for the new length.
    public bool SetTotalCentiseconds(int value)
    {
        value = Math.Max(0, value);
        if (value == totalCentiseconds) return false;
        totalCentiseconds = value;
        foreach (var item in AllChannelItems) item.ClearIntensityData();
        IntensityDataState = IntensityDataStateEnum.Uncalculated;
        return true;
    }

    #endregion

    #region media

    public bool IsAnimation { get; set; }

    // Media path relative to the sequence folder (or absolute when on another drive).
    public string MediaRelPath { get; set; } = string.Empty;

    public string MediaFilename
    {
        get
        {
            if (string.IsNullOrEmpty(MediaRelPath)) return string.Empty;
            if (Path.IsPathRooted(MediaRelPath) || string.IsNullOrEmpty(FileFolder)) return MediaRelPath;
            return Path.GetFullPath(Path.Combine(FileFolder, MediaRelPath));
        }
    }

    public bool MediaFileExists => !string.IsNullOrEmpty(MediaFilename) && File.Exists(MediaFilename);

    public bool IsMidiMedia => MediaFilename.EndsWith(".mid", StringComparison.OrdinalIgnoreCase) || MediaFilename.EndsWith(".midi", StringComparison.OrdinalIgnoreCase);

    private static readonly string[] VideoExtensions = { ".avi", ".mp4", ".wmv", ".mov", ".mpg", ".mpeg", ".mkv", ".m4v" };

    public bool IsVideoMedia => VideoExtensions.Contains(Path.GetExtension(MediaFilename).ToLowerInvariant());

    public AudioData Audio { get; } = new();

    public void ChangeMusicFile(string newPath)
    {
        MediaRelPath = MakeRelative(newPath);
        // An empty media name makes the sequence an animation.
        if (MediaRelPath.Length == 0) IsAnimation = true;
        Audio.Clear();
        UnsavedChanges = true;
        AudioChanged?.Invoke(this, EventArgs.Empty);
    }

    public void ClearMedia()
    {
        Audio.Clear();
        AudioChanged?.Invoke(this, EventArgs.Empty);
    }

    // Decodes the media's audio; returns the file that was loaded.
    public string LoadMediaFile(IProgress<int>? progress, CancellationToken token)
    {
        string file = MediaFilename;
        if (IsMidiMedia || IsVideoMedia || !File.Exists(file))
        {
            Audio.Clear();
        }
        else
        {
            Audio.Load(file, token);
        }

        progress?.Report(100);
        AudioChanged?.Invoke(this, EventArgs.Empty);
        return file;
    }

    public void OnAudioLabelInvalidated() => AudioLabelInvalidated?.Invoke(this, EventArgs.Empty);

    // Sets every channel's lights-output position to the first event not yet finished at cSec.
    public void ResetPlayback(int cSec)
    {
        foreach (var ch in StandardLorChannels)
        {
            int i = 0;
            while (i < ch.EventCount)
            {
                ch.GetEvent(i, out int _, out int end, out int _, out int _, out ChannelEffectEnum _);
                if (end > cSec) break;
                i++;
            }

            ch.PlaybackIndex = i;
        }
    }

    private string MakeRelative(string path)
    {
        if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(FileFolder) || !Path.IsPathRooted(path)) return path ?? string.Empty;
        var folder = FileFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        if (path.StartsWith(folder, StringComparison.OrdinalIgnoreCase)) return path.Substring(folder.Length);
        var from = new Uri(folder);
        var to = new Uri(path);
        if (from.Scheme != to.Scheme || !string.Equals(Path.GetPathRoot(folder), Path.GetPathRoot(path), StringComparison.OrdinalIgnoreCase)) return path;
        return Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString()).Replace('/', Path.DirectorySeparatorChar);
    }

    #endregion

    #region editor state kept with the sequence

    public int WaveformHeight { get; set; } = 60;

    // No waveform height was saved; the editor picks one.
    public bool WaveformHeightUnassigned { get; set; } = true;

    public int NameAreaWidth { get; set; }

    public int SavedZoomHeight { get; set; }

    public double SavedZoomWidth { get; set; } = -1;

    public int SavedTimingGridIdx { get; set; }

    public SKColor SavedStartColor { get; set; } = SKColors.White;

    public SKColor SavedEndColor { get; set; } = SKColors.White;

    public string? InitGridView { get; set; } = GridView.AllItemsName;

    public TreeState? TreeRootBeats { get; set; }

    // Moving a timing mark also moves event edges that sit on it.
    public bool DragEventsWithTimings { get; set; } = true;

    // The meta tree's row limit is the one the Beat Channel Row Count dialog sets.
    public int MaxMetaChannelRows => BeatChannels.MaxDisplayedRows;

    // Effects closer than this (cs) are merged when imported.
    public int MergeEffectsDelta { get; set; }

    #endregion

    #region chase settings

    public ChaseType ChaseType { get; set; } = ChaseType.Automatic;

    public bool ChaseClearFirst { get; set; }

    public bool ChaseSameRowType { get; set; } = true;

    #endregion

    #region intensities

    public IntensityDataStateEnum IntensityDataState
    {
        get => intensityDataState;
        set
        {
            if (intensityDataState == value) return;
            intensityDataState = value;
            IntensityDataStateChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private IEnumerable<SequenceItemChannels> AllChannelItems => PreviewItems.Cast<SequenceItemChannels>().Concat(new[] { BeatChannels });

    public List<SequenceItemChannels> ItemsNeedingRecalc() => AllChannelItems.Where(i => i.NeedsRecalc).ToList();

    #endregion

    #region preview and items

    public PreviewClass? Preview
    {
        get => preview;
        set
        {
            preview = value;
            RebuildItemsFromPreview();
        }
    }

    public bool HasPreview => preview != null;

    // Props and groups of the preview, archived props and subsequences.
    public List<SequenceItemProp> PreviewItems { get; } = new();

    public IReadOnlyList<SequenceItemProp> Subsequences => PreviewItems.Where(i => i.Source == CollectionSource.Subsequence).ToList();

    public IEnumerable<SequenceItemProp> ArchivedProps => PreviewItems.Where(i => i.Source == CollectionSource.PropArchive);

    public BeatChannelCollection BeatChannels { get; }

    public LoopChannelCollection LoopChannels { get; }

    public bool HasLoops => LoopChannels.GetEventCollections().Any(l => l.EventCount > 0);

    // The channel rows that go to controllers: props' channels (not archived, not beat).
    public IEnumerable<SeqEventCollectionChannel> StandardLorChannels =>
        PreviewItems.Where(i => i.Source == CollectionSource.Preview && i.PropOrGroup is PropClass).SelectMany(i => i.Channels);

    public int MotionEffectCount => PreviewItems.Sum(i => i.MotionEffectCount);

    // Groups whose layout is empty (Arrangement none) but which have motion rows with effects.
    public PropGroup[] GroupsWithArrNoneAndMotionRows => PreviewItems
        .Where(i => i.PropOrGroup is PropGroup g && (g.BufferWi == 0 || g.BufferHt == 0) && i.MotionEffectCount > 0)
        .Select(i => (PropGroup)i.PropOrGroup!).ToArray();

    public void GetStats(out int motionEffectCount, out int pixelPropCount, out int channelEffectCount)
    {
        motionEffectCount = MotionEffectCount;
        pixelPropCount = PreviewItems.Count(i => i.IsRgbPixels);
        channelEffectCount = PreviewItems.Sum(i => i.ChannelEffectCount) + BeatChannels.Channels.Sum(c => c.EventCount);
    }

    // Files the motion effects use (pictures, movies, SuperStar movies): every parameter that names an existing kind of path.
    public IEnumerable<string> GetMotionEffectFileReferences() => PreviewItems
        .SelectMany(i => i.MotionRows).SelectMany(r => r.Events)
        .SelectMany(e => new[] { e.Effect.FirstEffect, e.Effect.SecondEffect })
        .SelectMany(p => p.GetEffectParameters())
        .Select(Uri.UnescapeDataString)
        .Where(LooksLikeFile)
        .Distinct(StringComparer.OrdinalIgnoreCase);

    private static readonly string[] MediaFileExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".avi", ".mp4", ".wmv", ".mov", ".sup" };

    private static bool LooksLikeFile(string text) =>
        text.IndexOfAny(Path.GetInvalidPathChars()) < 0 && MediaFileExtensions.Contains(Path.GetExtension(text).ToLowerInvariant());

    public SequenceItemProp? FindItem(PropOrGroupBase propOrGroup) => PreviewItems.FirstOrDefault(i => i.PropOrGroup == propOrGroup);

    // Makes one item per preview prop and group (keeping existing items and their rows), and archives items whose prop left the preview.
    private void RebuildItemsFromPreview()
    {
        if (preview == null) return;
        var all = preview.Props.Cast<PropOrGroupBase>().Concat(preview.Groups).ToList();
        foreach (var item in PreviewItems.Where(i => i.Source == CollectionSource.Preview && i.PropOrGroup != null && !all.Contains(i.PropOrGroup)).ToList())
        {
            // A prop the design view took back as a copy keeps its Id.
            var same = all.FirstOrDefault(pg => pg.Id == item.PropOrGroup!.Id);
            if (same != null) item.SetPropOrGroup(same);
            else item.Source = CollectionSource.PropArchive;
        }

        foreach (var pg in all)
        {
            var item = FindItem(pg);
            if (item == null)
            {
                item = new SequenceItemProp(this, pg);
                PreviewItems.Add(item);
            }

            item.Source = CollectionSource.Preview;
        }

        AssignChannelNodes();
        PropListUpdated?.Invoke(this, EventArgs.Empty);
    }

    // One row per controller channel; RGB nodes get one RGB row unless SplitRGB asks for separate R, G, B rows.
    private void BuildChannelRows(SequenceItemProp item, PropClass prop)
    {
        var aggregates = item.Channels.Where(c => c.IsRgbAggregate).ToList();
        var old = item.Channels.Where(c => !c.IsRgbAggregate).ToDictionary(c => (c.ColNumber, c.RowNumber, c.ColorIndex, c.IsRgbChannel));
        item.Channels.Clear();
        var nodes = NodesOf(prop);
        int index = 0;
        for (int n = 0; n < nodes.Count; n++)
        {
            var node = nodes[n];
            bool rgb = node.ChannelCount >= 3 && prop.StringType is not PropStringType.Traditional;
            if (rgb && !SplitRGB)
            {
                item.Channels.Add(GetRow(old, item, prop, node, n, nodes.Count, index, 0, true));
            }
            else
            {
                for (int k = 0; k < node.ChannelCount; k++)
                {
                    item.Channels.Add(GetRow(old, item, prop, node, n, nodes.Count, index + k, k, false));
                }
            }

            index += node.ChannelCount;
        }

        item.Channels.AddRange(aggregates);
    }

    // The prop's nodes; a prop with no drawn nodes gets one detached node per channel-grid row, so its channels
    // can still be sequenced and sent to the controllers.
    private static IReadOnlyList<PropNodeClass> NodesOf(PropClass prop)
    {
        if (prop.NodeList.Count > 0) return prop.NodeList;
        var nodes = new List<PropNodeClass>();
        int perUnit = Math.Max(1, prop.MaxChannels);
        int perNode = Math.Max(1, prop.ChannelsPerNode);
        foreach (var row in prop.ChannelInfo.ChannelList)
        {
            var node = new PropNodeClass(nodes.Count + 1, nodes.Count, 0);
            for (int c = 0; c < perNode; c++)
            {
                int i = (row.StartUnitUniv * perUnit) + (row.StartCircuit - 1) + c;
                node.Channels.Add(new ChannelStruct(prop.DeviceType, row.LorNetwork, i / perUnit, (i % perUnit) + 1));
            }

            nodes.Add(node);
        }

        return nodes;
    }

    private SeqEventCollectionChannel GetRow(Dictionary<(int, int, int, bool), SeqEventCollectionChannel> old, SequenceItemProp item, PropClass prop, PropNodeClass node, int nodeIndex, int nodeCount, int intensityIndex, int colorIndex, bool rgb)
    {
        if (!old.TryGetValue((node.BufferX, node.BufferY, colorIndex, rgb), out var row))
        {
            string name = prop.TryGetChannelAlias(node.BufferX, node.BufferY, out var alias) && !string.IsNullOrEmpty(alias)
                ? alias
                : nodeCount == 1 && node.ChannelCount == 1 ? prop.Name : $"{prop.Name} {nodeIndex + 1}" + (rgb || node.ChannelCount == 1 ? string.Empty : $".{colorIndex + 1}");
            row = new SeqEventCollectionChannel(name, rgb ? SKColors.White : ChannelColorOf(prop, colorIndex), rgb) { Sequence = this };
        }

        row.SeqItem = item;
        row.PropOrGroup = prop;
        row.PropNode = node;
        row.ColorIndex = colorIndex;
        row.IntensityIndex = intensityIndex;
        row.ColNumber = node.BufferX;
        row.RowNumber = node.BufferY;
        return row;
    }

    private static SKColor ChannelColorOf(PropClass prop, int colorIndex)
    {
        if (prop.StringType == PropStringType.Traditional && colorIndex < prop.TraditionalColorList.Count)
        {
            return prop.TraditionalColorList[colorIndex].StringColor;
        }

        return SKColors.White;
    }

    // Links every channel row to its preview node again (after props changed); rows of nodes that are gone are dropped.
    public void AssignChannelNodes()
    {
        foreach (var item in PreviewItems.Where(i => i.Source == CollectionSource.Preview && i.PropOrGroup is PropClass))
        {
            BuildChannelRows(item, (PropClass)item.PropOrGroup!);
            item.NeedsRecalc = true;
        }
    }

    // Removes an archived prop (or all archived props when item is null); returns how many were removed.
    public int RemoveArchiveProps(SequenceItemProp? item)
    {
        var remove = PreviewItems.Where(i => i.Source == CollectionSource.PropArchive && (item == null || i == item)).ToList();
        foreach (var r in remove) PreviewItems.Remove(r);
        if (remove.Count > 0)
        {
            UnsavedChanges = true;
            PropListUpdated?.Invoke(this, EventArgs.Empty);
        }

        return remove.Count;
    }

    // Removes motion rows by prop kind and optionally turns channel mode off on pixel props.
    public void DeleteGridRows(bool motionRowsOnPixelProps, bool motionRowsOnTraditionalProps, bool motionRowsOnGroups, bool disableChannelModeOnPixelProps)
    {
        foreach (var item in PreviewItems)
        {
            bool remove = item.IsGroup ? motionRowsOnGroups : item.IsRgbPixels ? motionRowsOnPixelProps : motionRowsOnTraditionalProps;
            if (remove) item.RemoveAllMotionRows();
            if (disableChannelModeOnPixelProps && item.IsRgbPixels) item.EnablePixelChannels = false;
        }

        UnsavedChanges = true;
        PropListUpdated?.Invoke(this, EventArgs.Empty);
    }

    // Applies a preview change: matched items move to their new prop, the others are archived or deleted as the map says.
    public string[] SetPreviewMap(PreviewChangeMap map, bool rebuild)
    {
        var warnings = new List<string>();
        var entries = map.SequenceProps.Concat(map.SequenceGroups).ToList();
        foreach (var item in PreviewItems.Where(i => i.Source == CollectionSource.Preview).ToList())
        {
            var entry = entries.FirstOrDefault(e => e.Item == item.PropOrGroup);
            if (entry?.MatchedItem != null)
            {
                item.SetPropOrGroup(entry.MatchedItem);
            }
            else if (entry != null && entry.Disposition == PreviewChangeDisposition.Delete)
            {
                PreviewItems.Remove(item);
            }
            else
            {
                item.Source = CollectionSource.PropArchive;
                if (item.MotionEffectCount + item.ChannelEffectCount > 0)
                {
                    warnings.Add($"'{item.ItemName}' was archived.");
                }
            }
        }

        preview = map.Preview;
        if (rebuild) RebuildItemsFromPreview();
        UnsavedChanges = true;
        return warnings.ToArray();
    }

    // Adds a subsequence row; null when no file was given.
    public SequenceItemProp? AddSubsequence(string name, SKColor color, string filename, PropClass[] props)
    {
        if (string.IsNullOrEmpty(filename)) return null;
        var item = new SequenceItemProp(this, null) { Source = CollectionSource.Subsequence, Subsequence = new SubsequenceInfo(filename) };
        item.Rename(name);
        var row = new SeqEventCollectionChannel(name, color) { Sequence = this, SeqItem = item, IntensityIndex = 0 };
        item.Channels.Add(row);
        item.SubsequenceProps.AddRange(props);
        PreviewItems.Add(item);
        UnsavedChanges = true;
        PropListUpdated?.Invoke(this, EventArgs.Empty);
        return item;
    }

    // Adds an RGB aggregate: one RGB row, kept with the red channel's item, made of three channel rows.
    public SeqEventCollectionChannel AddRGBAggregate(string name, SeqEventCollectionChannel red, SeqEventCollectionChannel green, SeqEventCollectionChannel blue)
    {
        var aggregate = new SeqEventCollectionChannel(name, SKColors.White, true) { Sequence = this, IsRgbAggregate = true };
        ModifyRGBAggregate(aggregate, name, red, green, blue);
        return aggregate;
    }

    // Renames an aggregate and sets its channels; it moves to the item of its (new) red channel.
    public void ModifyRGBAggregate(SeqEventCollectionChannel aggregate, string name, SeqEventCollectionChannel red, SeqEventCollectionChannel green, SeqEventCollectionChannel blue)
    {
        DeleteRGBAggregate(aggregate);
        aggregate.SetChannelName(name);
        aggregate.AggregateChannels = new[] { red, green, blue };
        aggregate.SeqItem = red.SeqItem;
        aggregate.PropOrGroup = red.PropOrGroup;
        red.SeqItem?.Channels.Add(aggregate);
        MarkAggregateChannelsForRecalc(aggregate);
        UnsavedChanges = true;
    }

    public SeqEventCollectionChannel[] RGBAggregates => PreviewItems.SelectMany(i => i.Channels).Where(c => c.IsRgbAggregate).ToArray();

    private static void MarkAggregateChannelsForRecalc(SeqEventCollectionChannel aggregate)
    {
        foreach (var ch in aggregate.AggregateChannels ?? Array.Empty<SeqEventCollectionChannel>())
        {
            if (ch.SeqItem != null) ch.SeqItem.NeedsRecalc = true;
        }
    }

    // Removes an RGB aggregate row from its item.
    public void DeleteRGBAggregate(SeqEventCollectionChannel aggregate)
    {
        if (!aggregate.IsRgbAggregate) return;
        MarkAggregateChannelsForRecalc(aggregate);
        foreach (var item in PreviewItems)
        {
            if (item.Channels.Remove(aggregate))
            {
                item.NeedsRecalc = true;
                UnsavedChanges = true;
                return;
            }
        }
    }

    public void DeleteSubsequence(SequenceItemProp item)
    {
        if (item.Source != CollectionSource.Subsequence || !PreviewItems.Remove(item)) return;
        UnsavedChanges = true;
        PropListUpdated?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region beat channels and loops

    public SeqEventCollectionChannel ImportBeatChannel(string name, SKColor color, bool addNow)
    {
        var ch = BeatChannels.Create(name, color);
        if (addNow) AddBeatChannel(ch);
        return ch;
    }

    public void AddBeatChannel(SeqEventCollectionChannel channel)
    {
        BeatChannels.Add(channel);
        TreeRootBeats ??= new TreeState("beats", GridItemCategory.Root, true);
        TreeRootBeats.AddChild(new TreeState(channel.Id, GridItemCategory.Channel, false));
        UnsavedChanges = true;
    }

    public void DeleteBeatChannel(SeqEventCollectionChannel channel)
    {
        if (!BeatChannels.Remove(channel)) return;
        if (TreeRootBeats != null)
        {
            var keep = TreeRootBeats.Children.Where(c => c.Id != channel.Id).ToList();
            TreeRootBeats.Clear();
            foreach (var c in keep) TreeRootBeats.AddChild(c);
        }

        UnsavedChanges = true;
    }

    public void AddLoopChannel(int index)
    {
        LoopChannels.Add(index);
        UnsavedChanges = true;
        PropListUpdated?.Invoke(this, EventArgs.Empty);
    }

    public void DeleteLoopChannel(int index)
    {
        if (!LoopChannels.Remove(index)) return;
        UnsavedChanges = true;
        PropListUpdated?.Invoke(this, EventArgs.Empty);
    }

    public void ClearLoopChannel(int index) => LoopChannels.GetLevel(index)?.Clear();

    #endregion

    #region grid views

    public GridViewCollection GridViews { get; } = new();

    public bool HasGridView(string name) => GridViews.Contains(name);

    public bool GridViewLimitReached => GridViews.LimitReached;

    // Builds the tree for a view from its saved layout. The system view (or a view never laid out) shows every item.
    public SequenceTreeModel GetTreeModel(GridView view, bool condensed)
    {
        if (view.IsSystemView) UpdateAllItemsGridView();
        var model = new SequenceTreeModel();
        if (view.TreeRootMain == null)
        {
            foreach (var item in PreviewItems) model.Nodes.Add(model.CreatePropModel(item, null));
        }
        else
        {
            var eventMap = new Dictionary<string, ISeqEventCollection>();
            var itemMap = new Dictionary<string, SequenceItemBase>();
            foreach (var item in PreviewItems)
            {
                itemMap[item.Id] = item;
                foreach (var row in item.EventCollections) eventMap[row.Id] = row;
            }

            model.Load(view.TreeRootMain, eventMap, itemMap);
        }

        model.RefreshText(condensed);
        return model;
    }

    // Brings the system view's layout up to date: items and the grid-view groups made in it keep their place, removed
    // items go, new items are appended.
    public void UpdateAllItemsGridView()
    {
        var view = GridViews.SystemView;
        var ids = new HashSet<string>(PreviewItems.Select(i => i.Id));
        var root = new TreeState("root", GridItemCategory.Root, true);
        var present = new HashSet<string>();
        void Keep(TreeState state) { present.Add(state.Id); foreach (var c in state.Children) Keep(c); }
        if (view.TreeRootMain != null)
        {
            foreach (var state in view.TreeRootMain.Children.Where(c => ids.Contains(c.Id) || c.Category == GridItemCategory.Group))
            {
                root.AddChild(Copy(state));
                Keep(state);
            }
        }

        foreach (var item in PreviewItems.Where(i => !present.Contains(i.Id)))
        {
            root.AddChild(new TreeState(item.Id, item.IsGroup ? GridItemCategory.Group : GridItemCategory.Prop, false));
        }

        view.TreeRootMain = root;
    }

    private static TreeState Copy(TreeState state)
    {
        var copy = new TreeState(state.Id, state.Category, state.Expanded);
        foreach (var c in state.Children) copy.AddChild(Copy(c));
        return copy;
    }

    // Fills the id maps the meta tree needs for the beat channels.
    public static void GetEventCollections(BeatChannelCollection beats, Dictionary<string, ISeqEventCollection> eventMap, Dictionary<string, SequenceItemBase> itemMap)
    {
        itemMap[beats.Id] = beats;
        foreach (var ch in beats.Channels) eventMap[ch.Id] = ch;
    }

    #endregion
}
