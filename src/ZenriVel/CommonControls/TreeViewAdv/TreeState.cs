using ZenriVel.Sequence;

namespace ZenriVel.CommonControls.TreeViewAdv;

/// <summary>
/// The saved shape of a grid tree: each entry names a grid item by Id and category, whether it was
/// expanded, and its child entries in display order.
/// </summary>
public class TreeState
{
    private readonly List<TreeState> children = new();

    public TreeState(string id, GridItemCategory category, bool expanded)
    {
        Id = id;
        Category = category;
        Expanded = expanded;
    }

    public string Id { get; set; }

    public GridItemCategory Category { get; set; }

    public bool Expanded { get; set; }

    public TreeState? Parent { get; private set; }

    public IReadOnlyList<TreeState> Children => children;

    public int ChildCount => children.Count;

    public void AddChild(TreeState child)
    {
        child.Parent?.children.Remove(child);
        child.Parent = this;
        children.Add(child);
    }

    public void Clear()
    {
        foreach (var c in children)
            c.Parent = null;
        children.Clear();
    }
}
