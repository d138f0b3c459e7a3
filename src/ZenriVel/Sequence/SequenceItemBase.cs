using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// An item of a sequence that owns grid rows (a prop or group, a beat-channel set, a subsequence).
public abstract class SequenceItemBase
{
    protected SequenceItemBase(SequenceClass sequence, string? id = null)
    {
        Sequence = sequence;
        Id = id ?? Guid.NewGuid().ToString("N");
    }

    public string Id { get; set; }

    public SequenceClass Sequence { get; }

    public abstract string ItemName { get; }

    public virtual PropOrGroupBase? PropOrGroup => null;

    public CollectionSource Source { get; set; } = CollectionSource.Preview;

    // Every grid row of the item.
    public abstract IEnumerable<ISeqEventCollection> EventCollections { get; }

    public override string ToString() => ItemName;
}
