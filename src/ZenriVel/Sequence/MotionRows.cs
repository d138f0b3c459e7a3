namespace ZenriVel.Sequence;

// A motion-effect row definition: identity, name, the prop default it came from and its subregion.
public interface IMotionRow
{
    string Id { get; }

    string? Name { get; }

    string? DefaultId { get; }

    SubregionDef Subregion { get; }
}

public interface IIdEventCount
{
    string Id { get; }

    int EventCount { get; }
}

// A prop's default motion row (also the clipboard form of a row in the row editor).
public class MotionRowDefault : IMotionRow, IIdEventCount
{
    public MotionRowDefault()
        : this(Guid.NewGuid().ToString())
    {
    }

    public MotionRowDefault(string id)
    {
        Id = id;
    }

    public string Id { get; set; }

    public string? Name { get; set; }

    public string? DefaultId { get; set; }

    public SubregionDef Subregion { get; set; } = new();

    // Defaults carry no events.
    public virtual int EventCount => 0;

    public override string ToString() => Name ?? Id;
}

// What the motion-row editor returns for one row: the row id (new or existing) with its new settings.
public class MotionRowEditResult : MotionRowDefault
{
    public MotionRowEditResult(string id)
        : base(id)
    {
    }

    public int Events { get; set; }

    public override int EventCount => Events;
}
