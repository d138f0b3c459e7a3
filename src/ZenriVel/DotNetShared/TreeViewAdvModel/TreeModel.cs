/*
 * Keeps a tree of ModelNode objects below a hidden Root and turns node changes into tree-view
 * events. A node's child collection walks up to Root to find this model, then calls the internal
 * On methods, which describe the parent as a TreePath from the top level down. The ITreeModel
 * queries treat the last object of a path as the ModelNode.
 */
using System.Collections;

namespace ZenriVel.DotNetShared.TreeViewAdvModel;

// A tree of ModelNodes under an invisible Root; the nodes themselves are the objects the tree view
// shows (its TreeNodeAdv.Tag).
public class TreeModel : ITreeModel
{
    public TreeModel()
    {
        // Only Root carries OwnerModel. Every other node reaches the model through its parents, so
        // changes in a subtree not attached under Root raise no events.
        Root = new ModelNode { OwnerModel = this };
    }

    public event EventHandler<TreeModelEventArgs>? NodesChanged;
    public event EventHandler<TreeModelEventArgs>? NodesInserted;
    public event EventHandler<TreeModelEventArgs>? NodesRemoved;
    public event EventHandler<TreePathEventArgs>? StructureChanged;

    public ModelNode Root { get; }
    public ModelNode.NodeCollection Nodes => Root.Nodes;

    public TreePath GetPath(ModelNode? node)
    {
        if (node == null || node == Root)
        {
            return TreePath.Empty;
        }

        // The stack is filled from the node upward and read top-first, which gives top-down order:
        // for Root > A > B, B then A are pushed and the path is [A, B].
        var stack = new Stack<object>();
        while (node != null && node != Root)
        {
            stack.Push(node);
            node = node.Parent;
        }

        return new TreePath(stack.ToArray());
    }

    public ModelNode? FindNode(TreePath path) =>
        path.IsEmpty() ? Root : path.LastNode as ModelNode;

    public virtual IEnumerable GetChildren(TreePath treePath) =>
        (IEnumerable?)FindNode(treePath)?.Nodes ?? Array.Empty<object>();

    public virtual bool IsLeaf(TreePath treePath) => FindNode(treePath)?.IsLeaf ?? true;

    public void OnStructureChanged() => StructureChanged?.Invoke(this, new TreePathEventArgs(TreePath.Empty));

    internal void OnStructureChanged(ModelNode parent) => StructureChanged?.Invoke(this, new TreePathEventArgs(GetPath(parent)));

    internal void OnNodesChanged(ModelNode parent, int index, ModelNode node) =>
        NodesChanged?.Invoke(this, new TreeModelEventArgs(GetPath(parent), [index], [node]));

    internal void OnNodeInserted(ModelNode parent, int index, ModelNode node) =>
        NodesInserted?.Invoke(this, new TreeModelEventArgs(GetPath(parent), [index], [node]));

    internal void OnNodeRemoved(ModelNode parent, int index, ModelNode node) =>
        NodesRemoved?.Invoke(this, new TreeModelEventArgs(GetPath(parent), [index], [node]));
}
