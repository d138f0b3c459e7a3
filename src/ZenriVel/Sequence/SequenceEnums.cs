namespace ZenriVel.Sequence;

// Sort buckets of the grid tree; the names are also the keys under which SeqRegistry saves the priorities.
public enum ItemSortCategory
{
    previewProp,
    previewGroup,
    seqGroup,
    subsequence,
    rgbAggregate,
    archivedProp,
    unassignedProp,
}

public enum TimingToolbarLocation
{
    right,
    left,
}

public enum Themes
{
    Light,
    Blue,
    Dark,
}

// Stored by name in SeqRegistry ("window", "audio", "full"); the playback code uses the longer names.
public enum VideoPlaybackOptions
{
    window,
    audio,
    full,
    Windowed = window,
    Disabled = audio,
    FullScreen = full,
}

// The numeric order is the order of the preferences combo: Paste By Cell, Paste By Time, Stretch To Fit, Repeat To Fit.
public enum PasteMode
{
    PasteByCell,
    BY_TIME,
    STRETCH,
    REPEAT,
    INSERT = PasteByCell,
}

public enum MoveTimingMarkResult
{
    OK,
    ErrorLocked,
    ErrorMove,
}

// Audio strip display. The audio settings panel uses the first five names; the grid painter the aliases.
public enum AudioDisplayType
{
    Waveform,
    SpectrogramFreqRaw,
    SpectrogramPitchRaw,
    SpectrogramFreqLog,
    SpectrogramPitchLog,
    WaveForm = Waveform,
    Spectrogram = SpectrogramFreqRaw,
    SpectrogramMel = SpectrogramPitchRaw,
    SpectrogramLog = SpectrogramFreqLog,
    SpectrogramLogLog = SpectrogramPitchLog,
}

// Shown in the sequence-info combo in this order (cast to and from the combo index).
public enum AudioAnalysisLevel
{
    None,
    Basic,
    Full,
}

public enum IntensityFunction
{
    Offset,
    Scale,
    Max,
    Min,
}

// The background calculator uses the upper-case names, the status icon the mixed-case ones.
public enum IntensityDataStateEnum
{
    Uncalculated,
    Calculating,
    Complete,
    CompleteWithErrors,
    Error,
    CalculatingIntensitiesPaused,
    DATA_CLEARED,
    Mix,
    BUSY = Calculating,
    CalculatingIntensities = Calculating,
    READY = Complete,
    ERROR_OCCURRED = Error,
}

// Automatic chases by prop when the first row is a whole-prop effect row; EachProp always by prop.
public enum ChaseType
{
    Automatic,
    EachRow,
    EachProp,
    PartialM = Automatic,
    ByEffect = EachProp,
}

// Index order matters: the motion-row dialog uses it as a combo index.
public enum SubregionType
{
    Entire,
    Rectangle,
    Custom,
    NONE = Entire,
}

public enum GridItemCategory
{
    Root,
    Prop,
    Group,
    Channel,
    Aggregate,
}

// Where a grid row comes from.
public enum CollectionSource
{
    Preview, // a prop or group of the sequence's preview
    Motion, // a motion-effect row
    Beat,
    Subsequence,
    RgbAggregate,
    PropArchive,
    CommandProp,
    LoopGroup,
    RGBAggregate = RgbAggregate,
    // A row of the meta tree that is a channel: a beat channel.
    MetaChannel = Beat,
}
