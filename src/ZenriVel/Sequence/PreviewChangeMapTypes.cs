namespace ZenriVel.Sequence;

// How an old (sequence) prop or group was paired with one of the new preview.
public enum PreviewChangeMatchMethod
{
    None,
    Id,
    Name,
    PhysicalSettings,
    Manual,
}

// What happens to an old prop or group left without a match: its rows are archived (kept in the
// sequence, outside the preview) or deleted.
public enum PreviewChangeDisposition
{
    Archive,
    Delete,
}

public enum PreviewChangeEntryType
{
    Prop,
    Group,
    Channel,
}

// One row of the preview mapping lists.
public interface IPreviewChangeMapEntry
{
    string Name { get; }
    string FirstChannel { get; }
    PreviewChangeMatchMethod MatchMethod { get; }
    PreviewChangeDisposition Disposition { get; set; }
    bool IsMatched { get; }
    int MemberCount { get; }
    string StringDescription { get; }
    PreviewChangeEntryType EntryType { get; }
}
