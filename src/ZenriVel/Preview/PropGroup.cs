using SkiaSharp;

namespace ZenriVel.Preview;

// A group of props and other groups sharing one effect buffer. Each member's buffer is rotated by
// its orientation and placed with its top-left cell at (Left, Top).
public class PropGroup : PropOrGroupBase
{
    public List<PropGroupMember> MemberList { get; } = new();

    public override IEnumerable<PropClass> PropList => MemberList.SelectMany(m => m.PropOrGroup.PropList).Distinct();

    private List<(PropOrGroupBase, int, int, int)>? layoutKey;
    private List<GroupNodeClass> nodes = new();

    // Built from the members' nodes and kept until the member list changes or Refresh is called
    // (after a member's own nodes changed).
    public IReadOnlyList<GroupNodeClass> NodeList
    {
        get
        {
            var key = MemberList.Select(m => (m.PropOrGroup, m.Orientation, m.Top, m.Left)).ToList();
            if (layoutKey == null || !layoutKey.SequenceEqual(key))
            {
                nodes = BuildNodes().ToList();
                layoutKey = key;
            }

            return nodes;
        }
    }

    public void Refresh() => layoutKey = null;

    private IEnumerable<GroupNodeClass> BuildNodes()
    {
        foreach (var member in MemberList)
        {
            int w = member.PropOrGroup.BufferWi, h = member.PropOrGroup.BufferHt;
            IEnumerable<GroupNodeClass> inner = member.PropOrGroup switch
            {
                PropClass prop => prop.NodeList.Select(n => new GroupNodeClass(prop, n, n.BufferPoints)),
                PropGroup group => group.NodeList,
                _ => [],
            };
            foreach (var node in inner)
            {
                yield return new GroupNodeClass(node.Prop, node.PropNode, node.BufferPoints.Select(p => Place(member, p, w, h)));
            }
        }
    }

    public override IEnumerable<IPropOrGroupNode> NodeListGeneric => NodeList;
    public override bool CanHaveMotionRows => PropList.Any(p => p.CanHaveMotionRows);
    protected override string TypeName => "Group";

    public bool Contains(PropOrGroupBase item) =>
        MemberList.Any(m => m.PropOrGroup == item || (m.PropOrGroup is PropGroup g && g.Contains(item)));

    // A group may hold another group unless that would make a group contain itself.
    public bool CanContain(PropGroup group) => group != this && !group.Contains(this);

    public PropGroup CloneShallow()
    {
        var copy = new PropGroup { Id = Id, Name = Name, EffectBulbSize = EffectBulbSize };
        copy.MemberList.AddRange(MemberList.Select(m => new PropGroupMember(m.PropOrGroup, m.Orientation, m.Top, m.Left)));
        copy.MotionRowDefaults.AddRange(MotionRowDefaults);
        return copy;
    }

    private static SKPointI Place(PropGroupMember member, SKPointI p, int w, int h)
    {
        var r = (((member.Orientation % 360) + 360) % 360) switch
        {
            90 => new SKPointI(h - 1 - p.Y, p.X),
            180 => new SKPointI(w - 1 - p.X, h - 1 - p.Y),
            270 => new SKPointI(p.Y, w - 1 - p.X),
            _ => p,
        };
        return new SKPointI(r.X + member.Left, r.Y + member.Top);
    }
}
