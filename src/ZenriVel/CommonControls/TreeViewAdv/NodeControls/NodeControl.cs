namespace ZenriVel.CommonControls.TreeViewAdv.NodeControls;

/// <summary>Draws one part of a node's row; with columns it draws inside its ParentColumn.</summary>
public abstract class NodeControl
{
    public TreeViewAdv? Parent { get; internal set; }

    public TreeColumn? ParentColumn { get; set; }

    public int LeftMargin { get; set; }

    public abstract int MeasureWidth(TreeNodeAdv node, Graphics g, Font font);

    public abstract void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor);
}
