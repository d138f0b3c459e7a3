/*
 * Event data that carries the tree node the event concerns.
 */
namespace ZenriVel.CommonControls.TreeViewAdv;

public class TreeViewAdvEventArgs : EventArgs
{
    public TreeViewAdvEventArgs(TreeNodeAdv node)
    {
        Node = node;
    }

    public TreeNodeAdv Node { get; }
}
