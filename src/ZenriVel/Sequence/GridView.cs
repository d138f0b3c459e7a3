using ZenriVel.CommonControls.TreeViewAdv;

namespace ZenriVel.Sequence;

// A saved arrangement of the grid tree. The system view ("All Items") is rebuilt from the sequence and cannot be edited.
public class GridView
{
    public const string AllItemsName = "All Items";

    public GridView(string name, bool isSystemView = false)
    {
        Name = name;
        IsSystemView = isSystemView;
    }

    public string Name { get; set; }

    public bool IsSystemView { get; }

    public TreeState? TreeRootMain { get; set; }

    public void Clear() => TreeRootMain?.Clear();

    public override string ToString() => Name;
}
