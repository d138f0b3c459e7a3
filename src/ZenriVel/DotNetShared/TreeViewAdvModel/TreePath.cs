namespace ZenriVel.DotNetShared.TreeViewAdvModel;

// The chain of model objects from the top level down to one node; empty means the root.
public class TreePath
{
    public static readonly TreePath Empty = new();

    private readonly object[] path;

    public TreePath()
    {
        path = [];
    }

    public TreePath(object node)
    {
        path = [node];
    }

    public TreePath(object[] path)
    {
        this.path = (object[])path.Clone();
    }

    public TreePath(TreePath parent, object node)
    {
        path = new object[parent.path.Length + 1];
        parent.path.CopyTo(path, 0);
        path[path.Length - 1] = node;
    }

    public object[] FullPath => path;

    public object? FirstNode => path.Length > 0 ? path[0] : null;

    public object? LastNode => path.Length > 0 ? path[path.Length - 1] : null;

    public bool IsEmpty() => path.Length == 0;
}

public class TreePathEventArgs(TreePath path) : EventArgs
{
    public TreePath Path { get; } = path ?? TreePath.Empty;
}

// Children changed under Path: the children and their indices in the parent's list.
public class TreeModelEventArgs(TreePath parent, int[] indices, object[] children) : TreePathEventArgs(parent)
{
    public TreeModelEventArgs(TreePath parent, object[] children) : this(parent, [], children)
    {
    }

    public int[] Indices { get; } = indices;
    public object[] Children { get; } = children;
}

// What a TreeViewAdv shows: the children under a path and whether a node is a leaf, with events
// when nodes change, come or go.
public interface ITreeModel
{
    System.Collections.IEnumerable GetChildren(TreePath treePath);
    bool IsLeaf(TreePath treePath);
    event EventHandler<TreeModelEventArgs> NodesChanged;
    event EventHandler<TreeModelEventArgs> NodesInserted;
    event EventHandler<TreeModelEventArgs> NodesRemoved;
    event EventHandler<TreePathEventArgs> StructureChanged;
}
