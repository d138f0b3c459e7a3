using SkiaSharp;

namespace ZenriVel.Preview;

// One light node of a prop or group: its cell in the effect buffer, the buffer cells it covers and
// where its bulbs are drawn.
public interface IPropOrGroupNode
{
    int BufferX { get; }
    int BufferY { get; }
    IEnumerable<SKPointI> BufferPoints { get; }
    IList<PropNodeClass.ScreenPoint> ScreenCoords { get; }
}
