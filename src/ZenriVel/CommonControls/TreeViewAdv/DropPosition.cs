namespace ZenriVel.CommonControls.TreeViewAdv;

/// <summary>Where a drag over the tree would drop: on, before or after Node (null outside the rows).</summary>
public struct DropPosition
{
    public TreeNodeAdv? Node { get; set; }

    public NodePosition Position { get; set; }
}
