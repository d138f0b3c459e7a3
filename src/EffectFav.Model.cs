/*
 * A favorites tree node: a leaf when it holds an effect and a folder otherwise. Clone deep-copies
 * the effect and recursively clones child favorite nodes.
 */
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer;

public class EffectFavNode : ModelNode
{
    // convience properties to get nodes out interatively
    public IEnumerable<EffectFavNode> FavNodes => Nodes.OfType<EffectFavNode>();

    public EffectMixParms? Effect { get; set; }

    public bool IsFolder => !this.IsLeaf;

    /// <summary>
    /// Derived from Effect, so setting Effect to null turns the node into a folder.
    /// </summary>
    public override bool IsLeaf => this.Effect != null;

    public bool IsShared { get; set; }

    public EffectFavNode Clone()
    {
        var n = (EffectFavNode) this.MemberwiseClone();
        n.Init();
        
        if (this.Effect != null)
        {
            // Copied with the copy constructor, so edits to the clone's effect do not reach the
            // original.
            n.Effect = new EffectMixParms(this.Effect);
        }

        // Only EffectFavNode children are cloned; children of other node types are left out.
        foreach (var child in this.Nodes.OfType<EffectFavNode>())
        {
            var c = child.Clone();

            n.Nodes.Add(c);
        }

        return n;
    }
}
