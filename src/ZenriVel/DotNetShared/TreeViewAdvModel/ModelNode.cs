using System.Collections.ObjectModel;

namespace ZenriVel.DotNetShared.TreeViewAdvModel;

// A node of a TreeModel. Adding or removing children tells the owning model, so a tree view
// showing it is updated.
public class ModelNode
{
    // The children of one node; keeps each child's Parent right.
    public class NodeCollection(ModelNode owner) : Collection<ModelNode>
    {
        protected override void InsertItem(int index, ModelNode item)
        {
            item.Parent?.Nodes.Remove(item);
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.FindModel()?.OnNodeInserted(owner, index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Parent = null;
            owner.FindModel()?.OnNodeRemoved(owner, index, item);
        }

        protected override void SetItem(int index, ModelNode item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Parent = null;
            }

            base.ClearItems();
            owner.FindModel()?.OnStructureChanged(owner);
        }
    }

    private string text = string.Empty;
    internal TreeModel? OwnerModel;

    public ModelNode()
    {
        Init();
    }

    public ModelNode(string text) : this()
    {
        this.text = text;
    }

    public NodeCollection Nodes { get; private set; } = null!;
    public ModelNode? Parent { get; private set; }
    public object? Tag { get; set; }
    public int Index => Parent?.Nodes.IndexOf(this) ?? -1;
    public virtual bool IsLeaf => false;

    public virtual string Text
    {
        get => text;
        set
        {
            if (text != value)
            {
                text = value;
                NotifyModel();
            }
        }
    }

    public override string ToString() => Text;

    // Gives this node its own empty child list and no parent (used on memberwise copies).
    protected void Init()
    {
        Nodes = new NodeCollection(this);
        Parent = null;
        OwnerModel = null;
    }

    // Tells the model that this node's displayed values changed.
    protected void NotifyModel()
    {
        if (Parent != null)
        {
            FindModel()?.OnNodesChanged(Parent, Index, this);
        }
    }

    internal TreeModel? FindModel()
    {
        var node = this;
        while (node.Parent != null)
        {
            node = node.Parent;
        }

        return node.OwnerModel;
    }
}
