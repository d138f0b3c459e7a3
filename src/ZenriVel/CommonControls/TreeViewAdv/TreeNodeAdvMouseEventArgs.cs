namespace ZenriVel.CommonControls.TreeViewAdv;

public class TreeNodeAdvMouseEventArgs : MouseEventArgs
{
    public TreeNodeAdvMouseEventArgs(MouseEventArgs args, TreeNodeAdv node)
        : base(args.Button, args.Clicks, args.X, args.Y, args.Delta)
    {
        Node = node;
    }

    public TreeNodeAdv Node { get; }

    /// <summary>Set by a handler to stop the tree's own response (a double click expanding the node).</summary>
    public bool Handled { get; set; }
}
