using SkiaSharp;

namespace ZenriVel.Preview;

// A node of a prop as placed in a group's buffer: the prop's own node, drawn where the prop
// draws it, but covering cells of the group buffer.
public class GroupNodeClass(PropClass prop, PropNodeClass propNode, IEnumerable<SKPointI> bufferPoints) : IPropOrGroupNode
{
    public PropClass Prop { get; } = prop;
    public PropNodeClass PropNode { get; } = propNode;
    public List<SKPointI> BufferPoints { get; } = bufferPoints.ToList();
    public int BufferX => BufferPoints.Count > 0 ? BufferPoints[0].X : 0;
    public int BufferY => BufferPoints.Count > 0 ? BufferPoints[0].Y : 0;

    IEnumerable<SKPointI> IPropOrGroupNode.BufferPoints => BufferPoints;
    public IList<PropNodeClass.ScreenPoint> ScreenCoords => PropNode.ScreenCoords;
}
