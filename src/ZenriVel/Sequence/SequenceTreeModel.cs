/*
 * Builds the grid's tree of nodes from a saved TreeState and writes it back. On load, an id that
 * names a prop item becomes a prop node with its rows, and an id that names an event collection
 * becomes a row node. A Group category with neither becomes a folder whose children load the same
 * way, and any other id is dropped with its children. ToTreeState saves ids, categories and
 * expansion, and it descends only into folders, so a prop node's rows are rebuilt from its item
 * each time.
 */
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared.TreeViewAdvModel;

namespace ZenriVel.Sequence;

// The grid tree: built from a saved TreeState, looking rows and items up by id.
public class SequenceTreeModel : TreeModel
{
    /// <summary>
    /// Walks every node at any depth, looking for a motion row or a prop with motion rows.
    /// </summary>
    public bool HasMotionRowDescendants => All(Nodes).Any(n => n.IsMotionEffectRow || (n.SeqItemProp?.MotionRowCount ?? 0) > 0);

    private static IEnumerable<SequenceGridItem> All(IEnumerable<ModelNode> nodes)
    {
        foreach (var n in nodes.OfType<SequenceGridItem>())
        {
            yield return n;
            foreach (var c in All(n.Nodes)) yield return c;
        }
    }

    public void Load(TreeState root, Dictionary<string, ISeqEventCollection> eventMap, Dictionary<string, SequenceItemBase> itemMap)
    {
        Nodes.Clear();
        foreach (var state in root.Children)
        {
            var node = CreateNode(state, eventMap, itemMap);
            if (node != null) Nodes.Add(node);
        }
    }

    private SequenceGridItem? CreateNode(TreeState state, Dictionary<string, ISeqEventCollection> eventMap, Dictionary<string, SequenceItemBase> itemMap)
    {
        SequenceGridItem? node;
        // The item map is checked first, so a prop id wins over the same id among rows; items that
        // are not props fall through to the other checks.
        if (itemMap.TryGetValue(state.Id, out var item) && item is SequenceItemProp prop)
        {
            node = CreatePropModel(prop, state);
        }
        else if (eventMap.TryGetValue(state.Id, out var row))
        {
            node = SequenceGridItem.CreateEventCollection(row, false);
        }
        else if (state.Category == GridItemCategory.Group)
        {
            node = SequenceGridItem.CreateGroup(state.Id);
            foreach (var child in state.Children)
            {
                var c = CreateNode(child, eventMap, itemMap);
                if (c != null) node.Nodes.Add(c);
            }
        }
        else
        {
            // Unknown ids produce no node, and neither do any of their children.
            return null;
        }

        node.Expand = state.Expanded;
        return node;
    }

    // A prop or group node with its channel rows and motion rows; state restores which children are expanded.
    public SequenceGridItem CreatePropModel(SequenceItemProp prop, TreeState? state)
    {
        var node = SequenceGridItem.CreateProp(prop);
        // Ids of the children saved as expanded; empty without a state.
        var expanded = state?.Children.Where(c => c.Expanded).Select(c => c.Id).ToHashSet() ?? new HashSet<string>();
        // Pixel props list channel rows only when pixel channels are enabled; other props always
        // list them.
        if (!prop.IsRgbPixels || prop.EnablePixelChannels)
        {
            foreach (var ch in prop.Channels)
            {
                var child = CreateChannel(ch, false);
                child.Expand = expanded.Contains(ch.Id);
                node.Nodes.Add(child);
            }
        }

        foreach (var row in prop.MotionRows)
        {
            node.Nodes.Add(SequenceGridItem.CreateEventCollection(row, false));
        }

        // Member props are built recursively with no state, so their rows keep creation order and
        // start collapsed.
        if (prop.DisplayGroupMembers && prop.PropOrGroup is ZenriVel.Preview.PropGroup group)
        {
            foreach (var member in group.MemberList)
            {
                var memberItem = prop.Sequence.FindItem(member.PropOrGroup);
                // The group's own item is skipped so it does not nest itself.
                if (memberItem != null && memberItem != prop)
                {
                    var child = CreatePropModel(memberItem, null);
                    child.Expand = expanded.Contains(memberItem.Id);
                    node.Nodes.Add(child);
                }
            }
        }

        // Rows keep the order the saved layout gives them (a channel sort); rows it does not name follow.
        var order = state?.Children.Select(c => c.Id).ToList() ?? new List<string>();
        // Rows are sorted by saved position, and ids not in the saved list get int.MaxValue;
        // OrderBy is stable, so saved [b, a] with rows a, b, c gives b, a, c.
        var rows = node.Nodes.OfType<SequenceGridItem>().OrderBy(c => order.IndexOf(c.Id) is var i && i >= 0 ? i : int.MaxValue).ToList();
        node.Nodes.Clear();
        rows.ForEach(node.Nodes.Add);
        // Without a state, expansion stays as CreateProp left it.
        if (state != null) node.Expand = state.Expanded;
        return node;
    }

    public static SequenceGridItem CreateChannel(SeqEventCollectionChannel channel, bool condensed) =>
        SequenceGridItem.CreateEventCollection(channel, condensed);

    public void RefreshText(bool condensed)
    {
        foreach (var n in Nodes.OfType<SequenceGridItem>()) n.RefreshText(condensed);
    }

    // The tree's current layout as a TreeState (ids, categories, expansion).
    public TreeState ToTreeState()
    {
        var root = new TreeState("root", GridItemCategory.Root, true);
        foreach (var n in Nodes.OfType<SequenceGridItem>()) root.AddChild(ToState(n));
        return root;
    }

    private static TreeState ToState(SequenceGridItem n)
    {
        var s = new TreeState(n.Id, n.Category, n.Expand);
        // Only folders save children; prop nodes save just their own id, category and expansion.
        if (n.Category == GridItemCategory.Group && n.SeqItemProp == null)
        {
            foreach (var c in n.Nodes.OfType<SequenceGridItem>()) s.AddChild(ToState(c));
        }

        return s;
    }
}
