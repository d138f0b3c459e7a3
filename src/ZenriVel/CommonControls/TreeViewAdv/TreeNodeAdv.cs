using System.Collections.ObjectModel;

namespace ZenriVel.CommonControls.TreeViewAdv;

/// <summary>One node of a TreeViewAdv; Tag holds the model's object for it.</summary>
public class TreeNodeAdv
{
    private readonly List<TreeNodeAdv> children = new();
    private bool isExpanded;

    internal TreeNodeAdv(TreeViewAdv? tree, object? tag)
    {
        Tree = tree;
        Tag = tag;
        Children = new ReadOnlyCollection<TreeNodeAdv>(children);
    }

    public TreeViewAdv? Tree { get; }

    public object? Tag { get; }

    public TreeNodeAdv? Parent { get; private set; }

    public ReadOnlyCollection<TreeNodeAdv> Children { get; }

    internal List<TreeNodeAdv> ChildList => children;

    /// <summary>True when the model says the node can have no children.</summary>
    public bool IsLeaf { get; internal set; }

    public bool HasChildren => children.Count > 0;

    public bool CanExpand => !IsLeaf && children.Count > 0;

    /// <summary>How many expanded ancestors directly above this row are hidden by TreeViewAdv.HideOpenParents.</summary>
    public int HiddenParents { get; internal set; }

    /// <summary>The node's row in the tree's RowMap, or -1 when it is not shown.</summary>
    public int Row { get; internal set; } = -1;

    public int Index => Parent?.children.IndexOf(this) ?? -1;

    /// <summary>Depth below the root; the root's children are at level 1.</summary>
    public int Level => Parent == null ? 0 : Parent.Level + 1;

    public bool IsSelected => Tree?.SelectedNode == this;

    public TreeNodeAdv? NextSibling
    {
        get
        {
            if (Parent == null)
                return null;
            int i = Parent.children.IndexOf(this);
            return i >= 0 && i + 1 < Parent.children.Count ? Parent.children[i + 1] : null;
        }
    }

    public TreeNodeAdv? PreviousSibling
    {
        get
        {
            if (Parent == null)
                return null;
            int i = Parent.children.IndexOf(this);
            return i > 0 ? Parent.children[i - 1] : null;
        }
    }

    public bool IsExpanded
    {
        get => isExpanded;
        set
        {
            if (isExpanded == value)
                return;
            isExpanded = value;
            Tree?.OnNodeExpandedChanged(this);
        }
    }

    internal void SetExpandedSilently(bool value) => isExpanded = value;

    internal void AddChild(TreeNodeAdv child)
    {
        child.Parent = this;
        children.Add(child);
    }

    public void Expand() => IsExpanded = true;

    public void Collapse() => IsExpanded = false;

    /// <summary>Expands this node and every node below it.</summary>
    public void ExpandAll() => SetAll(true);

    /// <summary>Collapses this node and every node below it.</summary>
    public void CollapseAll() => SetAll(false);

    private void SetAll(bool expand)
    {
        if (Tree == null)
        {
            SetAllSilently(this, expand);
            return;
        }
        Tree.BeginUpdate();
        try
        {
            foreach (var n in new[] { this }.Concat(GetAllChildren()))
                n.IsExpanded = expand;
        }
        finally
        {
            Tree.EndUpdate();
        }
    }

    private static void SetAllSilently(TreeNodeAdv node, bool expand)
    {
        node.isExpanded = expand;
        foreach (var c in node.children)
            SetAllSilently(c, expand);
    }

    /// <summary>Every node below this one, depth first in display order.</summary>
    public IEnumerable<TreeNodeAdv> GetAllChildren()
    {
        foreach (var c in children)
        {
            yield return c;
            foreach (var d in c.GetAllChildren())
                yield return d;
        }
    }

    /// <summary>The ancestors from the nearest up, without the invisible root; with includeSelf this node first.</summary>
    public IEnumerable<TreeNodeAdv> GetAllParents(bool includeSelf)
    {
        if (includeSelf)
            yield return this;
        for (var p = Parent; p != null && p.Parent != null; p = p.Parent)
            yield return p;
    }

    public bool HasAncestor(TreeNodeAdv? node)
    {
        for (var p = Parent; p != null; p = p.Parent)
        {
            if (p == node)
                return true;
        }
        return false;
    }

    /// <summary>Puts the children in the comparison's order (equal ones keep their order) and redraws.</summary>
    public void SortNodes(Comparison<TreeNodeAdv> comparison)
    {
        var sorted = children.OrderBy(n => n, Comparer<TreeNodeAdv>.Create(comparison)).ToList();
        children.Clear();
        children.AddRange(sorted);
        Tree?.RefreshRows();
    }

    /// <summary>Puts the children in the opposite order and redraws.</summary>
    public void ReverseNodes()
    {
        children.Reverse();
        Tree?.RefreshRows();
    }

    public override string ToString() => Tag?.ToString() ?? string.Empty;
}
