/*
 * Keeps the sequencer's user preferences in one lazily created instance. On first use, the
 * constructor reads them from registry keys under the current user hive, and later changes are
 * written back through LORRegistry. Defaults are set first. The constructor then reads the grid
 * sort, settings, don't-show-again and wave display keys in that order, all inside one try block,
 * so a failure partway leaves the settings it has not reached at their defaults and is logged
 * rather than thrown. Most properties cache a value in a field and write one named value under
 * SettingsKey only when the value really changes. Sort priorities and don't-show-again flags
 * change only in memory until SaveGridSortPriorities or SaveDontShowAgainFlags is called, and five
 * setters also raise PropertyChanged.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.OS.Windows;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer.Annotations;

namespace ZenriVel.Sequencer;

[Obfuscation(Feature = "preset(maximum)", Exclude = false)]
internal class SeqRegistry : INotifyPropertyChanged
{
    /// <summary>
    /// Lazy&lt;T&gt; built from a factory defaults to thread-safe execution-and-publication mode,
    /// so the private constructor and its registry reads run at most once, even when several
    /// threads ask for Instance at the same moment.
    /// </summary>
    private static readonly Lazy<SeqRegistry> Lazy = new(() => new SeqRegistry());
    public const byte HandleAlpha = 254;
    /// <summary>
    /// Used to bracket the constructor with start and end messages and handed to LogUtils when
    /// loading throws.
    /// </summary>
    private readonly ILogger logger = Global.LogFactory.CreateLogger<SeqRegistry>();
    /// <summary>
    /// Serves as both the initial value of lastPropDefShape and the fallback when the settings key
    /// has no string under LastPropDefShape.
    /// </summary>
    private const string DefaultShape = "Arch";

    /// <summary>
    /// Raised only through OnPropertyChanged, and only from the five setters that call it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    private int antiAlias;
    /// <summary>
    /// Maps each message key to whether the user chose not to see that message again. It is filled
    /// from the registry at load, changed in memory by SetDontShowAgainFlag and
    /// ClearDontShowAgainFlags, and written only by SaveDontShowAgainFlags.
    /// </summary>
    private readonly Dictionary<string, bool> dontShowAgain = new();
    /// <summary>
    /// Holds the sort priority of each grid category. The constructor seeds seven categories, and
    /// GetGridSortPriority answers 99 for any category with no entry.
    /// </summary>
    private readonly Dictionary<ItemSortCategory, int> itemSortPriorities = new();
    /// <summary>
    /// An index into PropClass.LightTypes, clamped to that array's bounds both at load and in the
    /// setter.
    /// </summary>
    private int defaultLightTypeIndex;

    private EditCursors editCursor;

    /// <summary>
    /// Stays null until the constructor finds the settings key, which sets it to the stored string
    /// or an empty one.
    /// </summary>
    private string effectGenLastPreviewId;
    private bool effectGenPlaySound;
    /// <summary>
    /// These field initializers are the defaults kept when the settings key is absent. When the key
    /// exists, the constructor overwrites most of them with stored values or with its own
    /// fallbacks.
    /// </summary>
    private SKColor channelBackground = SKColors.Silver;
    private bool controlLightsAtStart = true;
    private bool defaultWindowsAtStart = true;
    private LORDeviceType defaultDeviceType = LORDeviceType.LEE_SERIES;

    private string legacyUpgradeLastUsedPreview = string.Empty;
    private int effectGenTimeLimit = 500;
    private string lastPropDefShape = DefaultShape;

    private string lastWelcomeVersion = string.Empty;
    private bool lightsOffWhenStopped = true;
    private int playbackColorSampleSize = 1;

    private int playbackProgressIndicator;

    private int playbackVolume = 10;

    private System.Drawing.Color previewDesignLabelColor = System.Drawing.Color.Magenta;

    /// <summary>
    /// The save-copy trio is loaded and saved independently; this class only stores the values and
    /// does not act on them.
    /// </summary>
    private bool saveCopyOnSave;
    private string saveCopyFolder = string.Empty;
    private string saveCopySuffix = string.Empty;
    private bool seqGridTreeCondensed = true;
    private bool seqGridTreeShowLines;
    private bool clickingEffectTypeSelectsCreateTool = true;

    private bool stretchBackgroundImage;
    private ToolStripItemDisplayStyle toolLabels = ToolStripItemDisplayStyle.ImageAndText;
    private bool essentialColorButtonsOnly;
    private TimingToolbarLocation timingToolbarLocation = TimingToolbarLocation.right;
    private RibbonElementSizeMode maxRibbonItemSize = RibbonElementSizeMode.Medium;
    private Themes theme;
    private SelectionMode selectionMode2 = SelectionMode.effect;

    private VideoPlaybackOptions videoPlaybackSequencer;
    private PasteMode pasteModeDefault;
    private SelectionMode selectionMode1;
    private bool viewFadesAsRamps = true;
    private bool splitRGB = true;
    private bool waitForDoubleClickTimeBeforeGridAction = true;
    private bool dragEdgesDefault;

    private string wiringViewFacing = string.Empty;
    private string wiringViewBackground = string.Empty;
    private int wiringViewTextSize = 3;
    private string currentKeyMap = string.Empty;
    private bool runShellCommandsInSequencer = true;
    private bool highlightSecondMarks = true;
    private bool layoutViewShowEmptyCells = true;
    private int startPageMaxFiles = 30;
    private string subdivideBaseName = "Effects ";
    private string subdivideRowPrefix = "r";
    private string subdivideColPrefix = "c";
    private int smoothToFadesLevel = 1;
    private SeqRegistry()
    {
        // Values set here sit outside the try block, so the wave colors, spectrogram scheme, nudge
        // distance and motion colors already hold usable values even if a registry read below
        // throws.
        logger.LogInformation("SeqRegistry.ctor starting");
        SpectrogramColorScheme = "Argo";
        CustomBackColor = SKColors.White;
        CustomForeColor = SKColors.Blue;
        CustomMarkerColor = SKColors.Black;
        UseSpectrogramColors = false;
        NudgeDistance = 5;
        // A fixed two-element array. The getter-only property keeps the same array while loading
        // and SaveMotionEffectOptions replace its elements, so any code holding the reference sees
        // the new colors.
        MotionEffectColors = new[] { System.Drawing.Color.White, System.Drawing.Color.LightGray };

        try
        {
            // Seeds every category before the registry is read, so each one has an entry even when
            // the GridSort key is missing. The first three categories share priority 1.
            itemSortPriorities[ItemSortCategory.previewProp] = 1;
            itemSortPriorities[ItemSortCategory.previewGroup] = 1;
            itemSortPriorities[ItemSortCategory.seqGroup] = 1;
            itemSortPriorities[ItemSortCategory.subsequence] = 4;
            itemSortPriorities[ItemSortCategory.rgbAggregate] = 5;
            itemSortPriorities[ItemSortCategory.archivedProp] = 6;
            itemSortPriorities[ItemSortCategory.unassignedProp] = 99;

            // OpenSubKey without a writable flag opens read-only and returns null for a missing
            // key, which leaves the seeded priorities untouched.
            using (var key = Registry.CurrentUser.OpenSubKey(GridSortKey))
            {
                if (key != null)
                {
                    // The value names are the categories' names, as SaveGridSortPriorities writes them.
                    // "as int?" gives null both for a missing value and for a value of another
                    // registry type, so either case falls back to the default.
                    itemSortPriorities[ItemSortCategory.previewProp] = key.GetValue(nameof(ItemSortCategory.previewProp)) as int? ?? 1;
                    itemSortPriorities[ItemSortCategory.previewGroup] = key.GetValue(nameof(ItemSortCategory.previewGroup)) as int? ?? 1;
                    itemSortPriorities[ItemSortCategory.seqGroup] = key.GetValue(nameof(ItemSortCategory.seqGroup)) as int? ?? 1;
                    itemSortPriorities[ItemSortCategory.subsequence] = key.GetValue(nameof(ItemSortCategory.subsequence)) as int? ?? 4;
                    itemSortPriorities[ItemSortCategory.rgbAggregate] = key.GetValue(nameof(ItemSortCategory.rgbAggregate)) as int? ?? 5;
                    itemSortPriorities[ItemSortCategory.archivedProp] = key.GetValue(nameof(ItemSortCategory.archivedProp)) as int? ?? 6;
                }
            }

            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                if (key != null)
                {
                    // Booleans are kept as integers. Any nonzero value means true, and the number
                    // after ?? is used when the value is missing or is not an integer. For
                    // example, a missing SeqGridTreeCondensed gives 1, and so true.
                    stretchBackgroundImage = (key.GetValue("StretchBackgroundImage") as int? ?? 0) != 0;
                    seqGridTreeCondensed = (key.GetValue("SeqGridTreeCondensed") as int? ?? 1) != 0;
                    seqGridTreeShowLines = (key.GetValue("SeqGridTreeShowLines") as int? ?? 0) != 0;
                    controlLightsAtStart = (key.GetValue("ControlLightsAtStart") as int? ?? 1) != 0;
                    defaultWindowsAtStart = (key.GetValue("DefaultWindowsAtStart") as int? ?? 0) != 0;
                    lightsOffWhenStopped = (key.GetValue("LightsOffWhenStopped") as int? ?? 1) != 0;
                    saveCopyOnSave = (key.GetValue("SaveCopyOnSave") as int? ?? 0) != 0;
                    viewFadesAsRamps = (key.GetValue("ViewFadesAsRamps") as int? ?? 1) != 0;
                    splitRGB = (key.GetValue("SplitRGB") as int? ?? 1) != 0;
                    waitForDoubleClickTimeBeforeGridAction =
                        (key.GetValue("WaitForDoubleClickTimeBeforeGridAction") as int? ?? 1) != 0;
                    dragEdgesDefault = (key.GetValue("DragEdgesDefault") as int? ?? 0) != 0;
                    effectGenPlaySound = (key.GetValue("EffectGenPlaySound") as int? ?? 0) != 0;
                    runShellCommandsInSequencer = (key.GetValue("RunShellCommandsInSequencer") as int? ?? 1) != 0;
                    highlightSecondMarks = (key.GetValue("HighlightSecondMarks") as int? ?? 1) != 0;
                    layoutViewShowEmptyCells = (key.GetValue("LayoutViewShowEmptyCells") as int? ?? 1) != 0;
                    clickingEffectTypeSelectsCreateTool = (key.GetValue("ClickingEffectTypeSelectsCreateTool") as int? ?? 1) != 0;
                    essentialColorButtonsOnly = (key.GetValue("EssentialColorButtonsOnly") as int? ?? 0) != 0;

                    // Colors round-trip through System.Drawing.Color.ToArgb as one signed integer
                    // with alpha in the high byte. The current element is its own fallback, so a
                    // missing value keeps the White or LightGray set above.
                    MotionEffectColors[0] = System.Drawing.Color.FromArgb(key.GetValue("MotionEffectColor0") as int? ??
                                                                          MotionEffectColors[0].ToArgb());
                    MotionEffectColors[1] = System.Drawing.Color.FromArgb(key.GetValue("MotionEffectColor1") as int? ??
                                                                          MotionEffectColors[1].ToArgb());
                    // For example, the default Magenta packs to 0xFFFF00FF, which reads back as
                    // the int -65281 and rebuilds the same color.
                    previewDesignLabelColor = System.Drawing.Color.FromArgb(key.GetValue("PreviewDesignLabels") as int? ?? previewDesignLabelColor.ToArgb());

                    // The ChannelBackground getter returns the field, which is still Silver here,
                    // so that default is converted to an integer only to serve as the fallback.
                    channelBackground =
                        ColorUtils.FromArgb(key.GetValue("ChannelBackground") as int? ??
                                               ColorUtils.ToArgb32(ChannelBackground));
                    // Strings are read with as string, so a value of another registry type counts
                    // as missing. SaveCopySuffix falls back to the literal shown, while the three
                    // subdivide names fall back to their field initializers.
                    saveCopySuffix = key.GetValue("SaveCopySuffix") as string ?? "/DATETIME";
                    saveCopyFolder = key.GetValue("SaveCopyFolder") as string ?? string.Empty;
                    effectGenLastPreviewId = key.GetValue("LastEffectGenPreviewId") as string ?? string.Empty;
                    lastPropDefShape = key.GetValue("LastPropDefShape") as string ?? DefaultShape;
                    lastWelcomeVersion = key.GetValue("LastWelcomeVersion") as string ?? string.Empty;
                    legacyUpgradeLastUsedPreview = key.GetValue("FormChoosePreviewSourceDefault") as string ??
                                                   string.Empty;
                    wiringViewFacing = key.GetValue("WiringViewFacing") as string ?? string.Empty;
                    wiringViewBackground = key.GetValue("WiringViewBackground") as string ?? string.Empty;
                    currentKeyMap = key.GetValue("CurrentKeyMap") as string ?? string.Empty;
                    subdivideBaseName = key.GetValue("SubdivideBaseName") as string ?? subdivideBaseName;
                    subdivideRowPrefix = key.GetValue("SubdivideRowPrefix") as string ?? subdivideRowPrefix;
                    subdivideColPrefix = key.GetValue("SubdivideColPrefix") as string ?? subdivideColPrefix;
                    // Keeps the index inside the array. For example, with four light types a
                    // stored 7 becomes 3 and a stored -2 becomes 0.
                    defaultLightTypeIndex = Math.Clamp(key.GetValue("DefaultLightTypeIndex") as int? ?? 0,
                        0, PropClass.LightTypes.Length - 1);
                    // Clamped between 0 and one less than the number of names the enum declares,
                    // then cast. For example, with six names a stored 9 becomes 5.
                    var defaultDeviceTypeNumber = key.GetValue("DefaultDeviceType") as int? ??
                                                  (int)LORDeviceType.LEE_SERIES;
                    defaultDeviceTypeNumber = Math.Clamp(defaultDeviceTypeNumber, 0,
                        Enum.GetNames(typeof(LORDeviceType)).Length - 1);
                    defaultDeviceType = (LORDeviceType)defaultDeviceTypeNumber;
                    antiAlias = key.GetValue("AntiAlias") as int? ?? 0;
                    playbackColorSampleSize = key.GetValue("PlaybackColorSampleSize") as int? ?? 1;
                    playbackVolume = key.GetValue("PlaybackVolume") as int? ?? playbackVolume;
                    playbackProgressIndicator = key.GetValue("PlaybackProgressIndicator") as int? ?? 0;
                    wiringViewTextSize = key.GetValue("WiringViewTextSize") as int? ?? 3;
                    startPageMaxFiles = key.GetValue("MaxStartPageFiles") as int? ?? startPageMaxFiles;
                    smoothToFadesLevel = key.GetValue("SmoothToFadesLevel") as int? ?? smoothToFadesLevel;
                    effectGenTimeLimit = key.GetValue("EffectGenTimeLimit") as int? ?? effectGenTimeLimit;
                    // Both integers are cast straight to their enums, with 0 used when the value
                    // is missing or not an integer.
                    theme = (Themes)(key.GetValue("Theme") as int? ?? 0);
                    editCursor = (EditCursors)(key.GetValue("EditCursor") as int? ?? 0);
                    // The is-pattern keeps the field's current value, set by its initializer, when
                    // the value is missing or not an integer. For example, a missing
                    // TimingToolbarLocation stays right and a missing SelectionMode2 stays effect.
                    timingToolbarLocation =
                        key.GetValue("TimingToolbarLocation") as int? is int timingToolbarLocationInt
                            ? (TimingToolbarLocation)timingToolbarLocationInt
                            : timingToolbarLocation;
                    toolLabels =
                        key.GetValue("ToolLabels") as int? is int toolLabelsInt
                            ? (ToolStripItemDisplayStyle)toolLabelsInt
                            : toolLabels;
                    maxRibbonItemSize =
                        key.GetValue("MaxRibbonItemSize") as int? is int maxItemSizeInt
                            ? (RibbonElementSizeMode)maxItemSizeInt
                            : maxRibbonItemSize;
                    pasteModeDefault =
                        key.GetValue("PasteModeDefault") as int? is int pasteModeInt
                            ? (PasteMode)pasteModeInt
                            : pasteModeDefault;
                    selectionMode1 =
                        key.GetValue("SelectionMode1") as int? is int selectionMode1Int
                            ? (SelectionMode)selectionMode1Int
                            : selectionMode1;
                    selectionMode2 =
                        key.GetValue("SelectionMode2") as int? is int selectionMode2Int
                            ? (SelectionMode)selectionMode2Int
                            : selectionMode2;
                    // Assigned through the private setter, the only other writer being
                    // SaveMotionEffectOptions.
                    MotionEffectDisplay = (MotionEffectDisplay)(key.GetValue("MotionEffectLabels") as int? ?? 0);
                    // Video playback is kept as an enum name rather than a number. TryParse
                    // ignores case, so "Window" and "window" both parse, and a string that does
                    // not parse falls back to window.
                    if (!Enum.TryParse(key.GetValue("VideoPlayback") as string ?? "window",
                            true, out videoPlaybackSequencer))
                    {
                        videoPlaybackSequencer = VideoPlaybackOptions.window;
                    }
                }
            }

            // Every value under this key becomes a flag, true only when it is a nonzero integer. A
            // string value reads as false.
            using (var key = Registry.CurrentUser.OpenSubKey(DontShowAgainKey))
            {
                if (key != null)
                {
                    foreach (var valueName in key.GetValueNames())
                    {
                        var value = (key.GetValue(valueName) as int? ?? 0) != 0;
                        dontShowAgain[valueName] = value;
                    }
                }
            }

            // Unlike the blocks above, these reads use direct (int) and (string) casts, so a value
            // of another registry type throws. The catch below then logs it, and the rest of this
            // block is not applied.
            using (var key = Registry.CurrentUser.OpenSubKey(WaveKey))
            {
                if (key != null)
                {
                    // The fallbacks are raw integers passed through ColorUtils.FromS4Color, the
                    // same form SaveWaveColors writes with ToS4Color.
                    var fg = (int)(key.GetValue("ForegroundColor") ?? 16711680);
                    CustomForeColor = ColorUtils.FromS4Color(fg);
                    var bg = (int)(key.GetValue("BackgroundColor") ?? 0xFFFFFF);
                    CustomBackColor = ColorUtils.FromS4Color(bg);
                    var marker = (int)(key.GetValue("HighlightColor") ?? 0);
                    CustomMarkerColor = ColorUtils.FromS4Color(marker);
                    var ownColors = (int)(key.GetValue("SpectrogramUsesOwnColors") ?? 0);
                    UseSpectrogramColors = ownColors != 0;
                    SpectrogramColorScheme = (string)(key.GetValue("SpectrogramColorScheme") ?? "Argo");
                }
            }
            
            logger.LogInformation("SeqRegistry.ctor completed");
        }
        catch (Exception ex)
        {
            // The exception is handed to LogUtils instead of rethrown, so the constructor
            // completes and Instance still yields an object, with unread settings at their
            // defaults.
            LogUtils.Instance.SendErrorToLOR(logger, ex, "SeqRegistry.ctor");
        }
    }

    /// <summary>
    /// The first read runs the constructor and all of its registry reads; every later read returns
    /// the same object.
    /// </summary>
    public static SeqRegistry Instance => Lazy.Value;

    /// <summary>
    /// These wave display colors are read-only from outside and change together only through
    /// SaveWaveColors.
    /// </summary>
    public SKColor CustomBackColor { get; private set; }
    public SKColor CustomForeColor { get; private set; }
    public SKColor CustomMarkerColor { get; private set; }

    public string SpectrogramColorScheme { get; private set; }
    public bool UseSpectrogramColors { get; private set; }

    /// <summary>
    /// Recomputed by LORRegistry.SEKeyName on every access; used by the constructor and
    /// SaveWaveColors.
    /// </summary>
    private static string WaveKey => LORRegistry.SEKeyName("WaveDisplay");

    // save foreground, background and marker colors of the wave display
    public void SaveWaveColors(SKColor foreColor, SKColor backColor, SKColor markerColor,
        bool useSpecColors, string specColorScheme)
    {
        // Updates the cached properties before writing, so readers see the new values even if the
        // registry write throws. A null scheme becomes an empty string both in memory and in the
        // registry.
        CustomForeColor = foreColor;
        CustomBackColor = backColor;
        CustomMarkerColor = markerColor;
        UseSpectrogramColors = useSpecColors;
        SpectrogramColorScheme = specColorScheme ?? string.Empty;
        // CreateSubKey opens the key for writing and creates it if it is absent. The using
        // declaration closes it when the method returns.
        using var key = Registry.CurrentUser.CreateSubKey(WaveKey);
        key.SetValue("ForegroundColor", ColorUtils.ToS4Color(foreColor));
        key.SetValue("BackgroundColor", ColorUtils.ToS4Color(backColor));
        key.SetValue("HighlightColor", ColorUtils.ToS4Color(markerColor));
        key.SetValue("SpectrogramUsesOwnColors", useSpecColors ? 1 : 0);
        key.SetValue("SpectrogramColorScheme", specColorScheme ?? string.Empty);
    }

    internal int AntiAlias
    {
        get => antiAlias;
        set
        {
            // Only 0, 2, 4, 8 and 16 are accepted. Any other value falls through the switch with
            // no change and no write, so setting 3 keeps the old value.
            if (antiAlias != value)
            {
                switch (value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 8:
                    case 16:
                        antiAlias = value;
                        LORRegistry.SetIntegerValue(SettingsKey, "AntiAlias", value);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes on every set, even when the color is unchanged, and raises no change event.
    /// </summary>
    internal SKColor ChannelBackground
    {
        get => channelBackground;
        set
        {
            channelBackground = value;
            LORRegistry.SetIntegerValue(SettingsKey, "ChannelBackground", ColorUtils.ToArgb32(value));
        }
    }

    /// <summary>
    /// A fixed color that is neither loaded nor saved.
    /// </summary>
    internal System.Drawing.Color TimingMarkSecondsColor { get; } = System.Drawing.Color.FromArgb(254, 235, 235, 235);

    /// <summary>
    /// Like most cached settings below, the setter skips equal values, so assigning the current
    /// value causes no registry write.
    /// </summary>
    internal bool ControlLightsAtStart
    {
        get => controlLightsAtStart;
        set
        {
            if (controlLightsAtStart != value)
            {
                controlLightsAtStart = value;
                LORRegistry.SetBooleanValue(SettingsKey, "ControlLightsAtStart", value);
            }
        }
    }

    internal bool DefaultWindowsAtStart
    {
        get => defaultWindowsAtStart;
        set
        {
            if (defaultWindowsAtStart != value)
            {
                defaultWindowsAtStart = value;
                LORRegistry.SetBooleanValue(SettingsKey, "DefaultWindowsAtStart", value);
            }
        }
    }

    /// <summary>
    /// Stored as the enum's integer, the form the constructor reads back and clamps.
    /// </summary>
    internal LORDeviceType DefaultDeviceType
    {
        get => defaultDeviceType;
        set
        {
            if (defaultDeviceType != value)
            {
                defaultDeviceType = value;
                LORRegistry.SetIntegerValue(SettingsKey, "DefaultDeviceType", (int)value);
            }
        }
    }

    internal int DefaultLightTypeIndex
    {
        get => defaultLightTypeIndex;
        set
        {
            // The comparison uses the unclamped value, then the field is clamped. For example,
            // setting 10 with four light types leaves 3 in memory.
            if (defaultLightTypeIndex != value)
            {
                defaultLightTypeIndex = Math.Clamp(value, 0, PropClass.LightTypes.Length - 1);
                LORRegistry.SetIntegerValue(SettingsKey, "DefaultLightTypeIndex", value);
            }
        }
    }

    internal string DisplayPreferencesKeyName => LORRegistry.SEKeyName("DisplayPreferences");

    /// <summary>
    /// Used by the constructor to load flags, and by ClearDontShowAgainFlags and
    /// SaveDontShowAgainFlags.
    /// </summary>
    internal string DontShowAgainKey => LORRegistry.SEKeyName("DontShowAgain");

    internal EditCursors EditCursor
    {
        get => editCursor;
        set
        {
            if (editCursor != value)
            {
                editCursor = value;
                LORRegistry.SetIntegerValue(SettingsKey, "EditCursor", (int)value);
            }
        }
    }

    /// <summary>
    /// Persisted under the value name FormChoosePreviewSourceDefault, which differs from the
    /// property name; the constructor reads the same name.
    /// </summary>
    internal string LegacyUpgradeLastUsedPreview
    {
        get => legacyUpgradeLastUsedPreview;
        set
        {
            if (legacyUpgradeLastUsedPreview != value)
            {
                legacyUpgradeLastUsedPreview = value;
                LORRegistry.SetStringValue(SettingsKey, "FormChoosePreviewSourceDefault", value);
            }
        }
    }

    /// <summary>
    /// Not cached, so every get and set goes to the registry, and a missing value reads as an empty
    /// string.
    /// </summary>
    internal string LastDirectory
    {
        get => LORRegistry.GetStringValue(SettingsKey, "LastDirectory") ?? string.Empty;
        set => LORRegistry.SetStringValue(SettingsKey, "LastDirectory", value);
    }

    /// <summary>
    /// A null assignment is kept as null in memory but written as an empty string, so after a
    /// restart it reads back as empty.
    /// </summary>
    internal string EffectGenLastPreviewId
    {
        get => effectGenLastPreviewId;
        set
        {
            if (effectGenLastPreviewId != value)
            {
                effectGenLastPreviewId = value;
                LORRegistry.SetStringValue(SettingsKey, "LastEffectGenPreviewId", value ?? string.Empty);
            }
        }
    }

    internal bool EffectGenPlaySound
    {
        get => effectGenPlaySound;
        set
        {
            if (effectGenPlaySound != value)
            {
                effectGenPlaySound = value;
                LORRegistry.SetBooleanValue(SettingsKey, "EffectGenPlaySound", value);
            }
        }
    }

    /// <summary>
    /// The setter applies no range check. The load falls back to the initializer's 500 when the
    /// value is missing.
    /// </summary>
    internal int EffectGenTimeLimit
    {
        get => effectGenTimeLimit;
        set
        {
            if (effectGenTimeLimit != value)
            {
                effectGenTimeLimit = value;
                LORRegistry.SetIntegerValue(SettingsKey, "EffectGenTimeLimit", value);
            }
        }
    }

    internal string LastPropDefShape
    {
        get => lastPropDefShape;
        set
        {
            if (lastPropDefShape != value)
            {
                lastPropDefShape = value;
                LORRegistry.SetStringValue(SettingsKey, "LastPropDefShape", value);
            }
        }
    }

    internal string LastWelcomeVersion
    {
        get => lastWelcomeVersion;
        set
        {
            if (lastWelcomeVersion != value)
            {
                lastWelcomeVersion = value;
                LORRegistry.SetStringValue(SettingsKey, "LastWelcomeVersion", value);
            }
        }
    }

    internal bool LightsOffWhenStopped
    {
        get => lightsOffWhenStopped;
        set
        {
            if (lightsOffWhenStopped != value)
            {
                lightsOffWhenStopped = value;
                LORRegistry.SetBooleanValue(SettingsKey, "LightsOffWhenStopped", value);
            }
        }
    }

    internal System.Drawing.Color[] MotionEffectColors { get; }
    /// <summary>
    /// Changes only at load and through SaveMotionEffectOptions, which also persists it under
    /// MotionEffectLabels.
    /// </summary>
    internal MotionEffectDisplay MotionEffectDisplay { get; private set; }

    /// <summary>
    /// Uncached, like LastDirectory, but kept under the NewSequence key with the value name Author.
    /// </summary>
    internal string NewSequenceAuthor
    {
        get => LORRegistry.GetStringValue(LORRegistry.SEKeyName("NewSequence"), "Author") ?? string.Empty;
        set => LORRegistry.SetStringValue(LORRegistry.SEKeyName("NewSequence"), "Author", value);
    }

    /// <summary>
    /// Set once to 5 in the constructor and never persisted.
    /// </summary>
    internal int NudgeDistance { get; }

    internal int PlaybackColorSampleSize
    {
        get => playbackColorSampleSize;
        set
        {
            // Accepts only 0 through 3. An out-of-range value is ignored without a write, so
            // setting 4 keeps the old size.
            if (playbackColorSampleSize != value && value is >= 0 and <= 3)
            {
                playbackColorSampleSize = value;
                LORRegistry.SetIntegerValue(SettingsKey, "PlaybackColorSampleSize", value);
            }
        }
    }

    /// <summary>
    /// The setter applies no range check. The load falls back to the initializer's 10.
    /// </summary>
    internal int PlaybackVolume
    {
        get => playbackVolume;
        set
        {
            if (playbackVolume != value)
            {
                playbackVolume = value;
                LORRegistry.SetIntegerValue(SettingsKey, "PlaybackVolume", value);
            }
        }
    }

    /// <summary>
    /// A plain auto-property that is never saved, so a change lasts only for this session.
    /// </summary>
    internal System.Drawing.Color PlaybackMarkerColor { get; set; } = System.Drawing.Color.Red;

    /// <summary>
    /// A constant returned on every read.
    /// </summary>
    internal float PlaybackMarkerWidth => 3.0f;

    internal int PlaybackProgressIndicator
    {
        get => playbackProgressIndicator;
        set
        {
            if (playbackProgressIndicator != value)
            {
                playbackProgressIndicator = value;
                LORRegistry.SetIntegerValue(SettingsKey, "PlaybackProgressIndicator", value);
            }
        }
    }

    /// <summary>
    /// Writes the ToArgb integer under PreviewDesignLabels on every set, with no equality check and
    /// no change event.
    /// </summary>
    internal System.Drawing.Color PreviewDesignLabelColor
    {
        get => previewDesignLabelColor;
        set
        {
            previewDesignLabelColor = value;
            LORRegistry.SetIntegerValue(SettingsKey, "PreviewDesignLabels", value.ToArgb());
        }
    }

    /// <summary>
    /// Exposes only the key path; this class neither reads nor writes under it.
    /// </summary>
    internal string RecentFilesKey => LORRegistry.SEKeyName("RecentFiles");

    internal string SaveCopyFolder
    {
        get => saveCopyFolder;
        set
        {
            if (saveCopyFolder != value)
            {
                saveCopyFolder = value;
                LORRegistry.SetStringValue(SettingsKey, "SaveCopyFolder", value);
            }
        }
    }

    internal bool SaveCopyOnSave
    {
        get => saveCopyOnSave;
        set
        {
            if (saveCopyOnSave != value)
            {
                saveCopyOnSave = value;
                LORRegistry.SetBooleanValue(SettingsKey, "SaveCopyOnSave", value);
            }
        }
    }

    /// <summary>
    /// The value loaded when nothing is stored is the literal /DATETIME, not the empty initializer.
    /// </summary>
    internal string SaveCopySuffix
    {
        get => saveCopySuffix;
        set
        {
            if (saveCopySuffix != value)
            {
                saveCopySuffix = value;
                LORRegistry.SetStringValue(SettingsKey, "SaveCopySuffix", value);
            }
        }
    }

    internal string WiringViewFacing
    {
        get => wiringViewFacing;
        set
        {
            if (wiringViewFacing != value)
            {
                wiringViewFacing = value;
                LORRegistry.SetStringValue(SettingsKey, "WiringViewFacing", value);
            }
        }
    }

    internal string WiringViewBackground
    {
        get => wiringViewBackground;
        set
        {
            if (wiringViewBackground != value)
            {
                wiringViewBackground = value;
                LORRegistry.SetStringValue(SettingsKey, "WiringViewBackground", value);
            }
        }
    }

    internal int WiringViewTextSize
    {
        get => wiringViewTextSize;
        set
        {
            if (wiringViewTextSize != value)
            {
                wiringViewTextSize = value;
                LORRegistry.SetIntegerValue(SettingsKey, "WiringViewTextSize", value);
            }
        }
    }

    /// <summary>
    /// Saved under MaxStartPageFiles, the same name the constructor reads, not the property name.
    /// </summary>
    internal int StartPageMaxFiles
    {
        get => startPageMaxFiles;
        set
        {
            if (startPageMaxFiles != value)
            {
                startPageMaxFiles = value;
                LORRegistry.SetIntegerValue(SettingsKey, "MaxStartPageFiles", value);
            }
        }
    }

    internal int SmoothToFadesLevel
    {
        get => smoothToFadesLevel;
        set
        {
            if (smoothToFadesLevel != value)
            {
                smoothToFadesLevel = value;
                LORRegistry.SetIntegerValue(SettingsKey, "SmoothToFadesLevel", value);
            }
        }
    }

    internal string CurrentKeyMap
    {
        get => currentKeyMap;
        set
        {
            if (currentKeyMap != value)
            {
                currentKeyMap = value;
                LORRegistry.SetStringValue(SettingsKey, "CurrentKeyMap", value);
            }
        }
    }

    internal string SubdivideBaseName
    {
        get => subdivideBaseName;
        set
        {
            if (subdivideBaseName != value)
            {
                subdivideBaseName = value;
                LORRegistry.SetStringValue(SettingsKey, "SubdivideBaseName", value);
            }
        }
    }

    internal string SubdivideRowPrefix
    {
        get => subdivideRowPrefix;
        set
        {
            if (subdivideRowPrefix != value)
            {
                subdivideRowPrefix = value;
                LORRegistry.SetStringValue(SettingsKey, "SubdivideRowPrefix", value);
            }
        }
    }

    internal string SubdivideColPrefix
    {
        get => subdivideColPrefix;
        set
        {
            if (subdivideColPrefix != value)
            {
                subdivideColPrefix = value;
                LORRegistry.SetStringValue(SettingsKey, "SubdivideColPrefix", value);
            }
        }
    }

    internal bool SeqGridTreeCondensed
    {
        get => seqGridTreeCondensed;
        set
        {
            if (seqGridTreeCondensed != value)
            {
                seqGridTreeCondensed = value;
                LORRegistry.SetBooleanValue(SettingsKey, "SeqGridTreeCondensed", value);
            }
        }
    }

    internal bool SeqGridTreeShowLines
    {
        get => seqGridTreeShowLines;
        set
        {
            if (seqGridTreeShowLines != value)
            {
                seqGridTreeShowLines = value;
                LORRegistry.SetBooleanValue(SettingsKey, "SeqGridTreeShowLines", value);
            }
        }
    }

    /// <summary>
    /// Computed on each access; every cached setting above reads and writes under this key.
    /// </summary>
    internal string SettingsKey => LORRegistry.SEKeyName("Settings");

    internal bool ClickingEffectTypeSelectsCreateTool
    {
        get => clickingEffectTypeSelectsCreateTool;
        set
        {
            if (clickingEffectTypeSelectsCreateTool != value)
            {
                clickingEffectTypeSelectsCreateTool = value;
                LORRegistry.SetBooleanValue(SettingsKey, "ClickingEffectTypeSelectsCreateTool", value);
            }
        }
    }

    internal bool EssentialColorButtonsOnly
    {
        get => essentialColorButtonsOnly;
        set
        {
            if (essentialColorButtonsOnly != value)
            {
                essentialColorButtonsOnly = value;
                LORRegistry.SetBooleanValue(SettingsKey, "EssentialColorButtonsOnly", value);
                // Raised after both the field and the registry are updated, so a handler reading
                // the property sees the new value.
                OnPropertyChanged(nameof(EssentialColorButtonsOnly));
            }
        }
    }

    internal bool StretchBackgroundImage
    {
        get => stretchBackgroundImage;
        set
        {
            if (stretchBackgroundImage != value)
            {
                stretchBackgroundImage = value;
                LORRegistry.SetBooleanValue(SettingsKey, "StretchBackgroundImage", value);
            }
        }
    }

    internal bool WaitForDoubleClickTimeBeforeGridAction
    {
        get => waitForDoubleClickTimeBeforeGridAction;
        set
        {
            if (waitForDoubleClickTimeBeforeGridAction != value)
            {
                waitForDoubleClickTimeBeforeGridAction = value;
                LORRegistry.SetBooleanValue(SettingsKey, "WaitForDoubleClickTimeBeforeGridAction", value);
            }
        }
    }

    internal bool DragEdgesDefault
    {
        get => dragEdgesDefault;
        set
        {
            if (dragEdgesDefault != value)
            {
                dragEdgesDefault = value;
                LORRegistry.SetBooleanValue(SettingsKey, "DragEdgesDefault", value);
            }
        }
    }

    internal bool RunShellCommandsInSequencer
    {
        get => runShellCommandsInSequencer;
        set
        {
            if (runShellCommandsInSequencer != value)
            {
                runShellCommandsInSequencer = value;
                LORRegistry.SetBooleanValue(SettingsKey, "RunShellCommandsInSequencer", value);
            }
        }
    }

    internal bool HighlightSecondMarks
    {
        get => highlightSecondMarks;
        set
        {
            if (highlightSecondMarks != value)
            {
                highlightSecondMarks = value;
                LORRegistry.SetBooleanValue(SettingsKey, "HighlightSecondMarks", value);
            }
        }
    }

    internal bool LayoutViewShowEmptyCells
    {
        get => layoutViewShowEmptyCells;
        set
        {
            if (layoutViewShowEmptyCells != value)
            {
                layoutViewShowEmptyCells = value;
                LORRegistry.SetBooleanValue(SettingsKey, "LayoutViewShowEmptyCells", value);
            }
        }
    }

    internal ToolStripItemDisplayStyle ToolLabels
    {
        get => toolLabels;
        set
        {
            if (toolLabels != value)
            {
                toolLabels = value;
                LORRegistry.SetIntegerValue(SettingsKey, "ToolLabels", (int)value);
                // Written as the enum's integer and then announced, so listeners can relabel
                // toolbars at once.
                OnPropertyChanged(nameof(ToolLabels));
            }
        }
    }

    internal TimingToolbarLocation TimingToolbarLocation
    {
        get => timingToolbarLocation;
        set
        {
            if (timingToolbarLocation != value)
            {
                timingToolbarLocation = value;
                LORRegistry.SetIntegerValue(SettingsKey, "TimingToolbarLocation", (int)value);
                // Announced after saving, like ToolLabels, so a handler can move the toolbar using
                // the stored value.
                OnPropertyChanged(nameof(TimingToolbarLocation));
            }
        }
    }

    internal RibbonElementSizeMode MaxRibbonItemSize
    {
        get => maxRibbonItemSize;
        set
        {
            if (maxRibbonItemSize != value)
            {
                maxRibbonItemSize = value;
                // Unlike ToolLabels, no event is raised here, so a change is not pushed to
                // listeners.
                LORRegistry.SetIntegerValue(SettingsKey, "MaxRibbonItemSize", (int)value);
            }
        }
    }

    internal Themes Theme
    {
        get => theme;
        set
        {
            if (theme != value)
            {
                theme = value;
                LORRegistry.SetIntegerValue(SettingsKey, "Theme", (int)value);
                // Saved as an integer and announced. The constructor casts the stored integer
                // back, with 0 as the default.
                OnPropertyChanged(nameof(Theme));
            }
        }
    }

    /// <summary>
    /// Builds a subkey path by appending to the display preferences key.
    /// </summary>
    internal string TooltipsKeyName => DisplayPreferencesKeyName + "\\Tooltips";

    internal VideoPlaybackOptions VideoPlaybackSequencer
    {
        get => videoPlaybackSequencer;
        set
        {
            if (videoPlaybackSequencer != value)
            {
                videoPlaybackSequencer = value;
                // Written as the enum name, which the constructor parses back case-insensitively.
                LORRegistry.SetStringValue(SettingsKey, "VideoPlayback", value.ToString());
            }
        }
    }

    internal PasteMode PasteModeDefault
    {
        get => pasteModeDefault;
        set
        {
            if (pasteModeDefault != value)
            {
                pasteModeDefault = value;
                LORRegistry.SetIntegerValue(SettingsKey, "PasteModeDefault", (int)value);
            }
        }
    }

    internal SelectionMode SelectionMode1
    {
        get => selectionMode1;
        set
        {
            if (selectionMode1 != value)
            {
                selectionMode1 = value;
                LORRegistry.SetIntegerValue(SettingsKey, "SelectionMode1", (int)value);
            }
        }
    }

    internal SelectionMode SelectionMode2
    {
        get => selectionMode2;
        set
        {
            if (selectionMode2 != value)
            {
                selectionMode2 = value;
                LORRegistry.SetIntegerValue(SettingsKey, "SelectionMode2", (int)value);
            }
        }
    }

    internal bool ViewFadesAsRamps
    {
        get => viewFadesAsRamps;
        set
        {
            if (viewFadesAsRamps != value)
            {
                viewFadesAsRamps = value;
                LORRegistry.SetBooleanValue(SettingsKey, "ViewFadesAsRamps", value);
                // The only display toggle in this group that notifies listeners; SplitRGB below
                // saves silently.
                OnPropertyChanged(nameof(ViewFadesAsRamps));
            }
        }
    }

    internal bool SplitRGB
    {
        get => splitRGB;
        set
        {
            if (splitRGB != value)
            {
                splitRGB = value;
                LORRegistry.SetBooleanValue(SettingsKey, "SplitRGB", value);
            }
        }
    }

    /// <summary>
    /// Exposes only the key path; this class neither reads nor writes under it.
    /// </summary>
    internal string WindowLocationKey => LORRegistry.SEKeyName("Windows");

    /// <summary>
    /// Private because only the constructor and SaveGridSortPriorities use it.
    /// </summary>
    private string GridSortKey => LORRegistry.SEKeyName("GridSort");

    internal void ClearDontShowAgainFlags()
    {
        // Memory is cleared first. The key is then opened writable, and if it is missing there is
        // nothing to delete.
        dontShowAgain.Clear();
        using var key = Registry.CurrentUser.OpenSubKey(DontShowAgainKey, true);
        if (key == null) return;
        foreach (var valueName in key.GetValueNames())
        {
            // Deletes every stored flag, so each message shows again after a restart too.
            key.DeleteValue(valueName);
        }
    }

    internal int GetGridSortPriority(ItemSortCategory sortCategory)
    {
        // A category with no entry ranks 99, the same as unassignedProp's seed.
        return itemSortPriorities.TryGetValue(sortCategory, out var priority) ? priority : 99;
    }

    internal void SaveDontShowAgainFlags()
    {
        // Writes only flags that are true, as 1. A false entry in memory leaves any stored value
        // as it is, and entries are not removed here.
        using var key = Registry.CurrentUser.CreateSubKey(DontShowAgainKey);
        foreach (var kvp in dontShowAgain)
        {
            if (kvp.Value) key.SetValue(kvp.Key, 1);
        }
    }

    internal void SaveGridSortPriorities()
    {
        // Writes each entry under its enum name, which matches the nameof names the constructor
        // reads, so priorities survive a restart.
        using var key = Registry.CurrentUser.CreateSubKey(GridSortKey);
        foreach (var kvp in itemSortPriorities)
        {
            key.SetValue(kvp.Key.ToString(), kvp.Value);
        }
    }

    internal void SaveMotionEffectOptions(System.Drawing.Color color0, System.Drawing.Color color1,
        MotionEffectDisplay effectDisplay)
    {
        // Updates memory before opening the key, then writes all three values through one open
        // key.
        MotionEffectColors[0] = color0;
        MotionEffectColors[1] = color1;
        MotionEffectDisplay = effectDisplay;
        using var key = Registry.CurrentUser.CreateSubKey(SettingsKey);
        key.SetValue("MotionEffectColor0", color0.ToArgb());
        key.SetValue("MotionEffectColor1", color1.ToArgb());
        key.SetValue("MotionEffectLabels", (int)effectDisplay);
    }

    internal void SetDontShowAgainFlag(string messageKey)
    {
        // Changes memory only; the flag reaches the registry when SaveDontShowAgainFlags runs.
        dontShowAgain[messageKey] = true;
    }

    internal void SetGridSortPriority(ItemSortCategory sortCategory, int priority)
    {
        // Changes memory only until SaveGridSortPriorities writes it.
        itemSortPriorities[sortCategory] = priority;
    }

    internal bool ShowAgain(string messageKey)
    {
        // An unknown key defaults to showing, and a stored false also shows; only a true flag
        // hides the message.
        var result = true;
        if (dontShowAgain.TryGetValue(messageKey, out var value))
            result = !value;

        return result;
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // CallerMemberName fills the name when it is omitted, though every setter here passes
        // nameof. With no subscribers, the null-conditional skips the call.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
