namespace ZenriVel.Preview;

// The previews of the previews file. Adding or removing one marks the collection as changed.
public class PreviewCollection : NamedCollection<PreviewClass>
{
    public bool UnsavedChanges { get; set; }

    // Adds a copy of the preview under a new name and Id (its props and groups keep theirs).
    public PreviewClass CreateCopy(PreviewClass preview, string newName)
    {
        var copy = (PreviewClass)preview.Clone(true, false);
        copy.Name = newName;
        copy.Revision = 0;
        Add(copy);
        return copy;
    }

    protected override void InsertItem(int index, PreviewClass item)
    {
        base.InsertItem(index, item);
        UnsavedChanges = true;
    }

    protected override void RemoveItem(int index)
    {
        base.RemoveItem(index);
        UnsavedChanges = true;
    }

    protected override void SetItem(int index, PreviewClass item)
    {
        base.SetItem(index, item);
        UnsavedChanges = true;
    }
}
