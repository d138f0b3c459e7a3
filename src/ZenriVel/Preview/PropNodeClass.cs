using SkiaSharp;

namespace ZenriVel.Preview;

// One node of a prop (a bulb, a pixel or a traditional string): its pixel number, its cell in the
// prop's effect buffer, where it is drawn and the channels that drive it.
public class PropNodeClass : IPropOrGroupNode
{
    // One drawn bulb of the node. A class, because the mix preview stores its bulb slot on it.
    public class ScreenPoint(float screenX, float screenY)
    {
        public float ScreenX { get; set; } = screenX;
        public float ScreenY { get; set; } = screenY;
        public float PreviewBrightness { get; set; } = 1.0f;
        public int MixBulbIdx { get; set; } = -1;
        public int RandomIndex { get; set; }

        public ScreenPoint Clone() => (ScreenPoint)MemberwiseClone();
    }

    public PropNodeClass(int pixelNumber, int bufferX, int bufferY)
    {
        PixelNumber = pixelNumber;
        BufferX = bufferX;
        BufferY = bufferY;
        BufferPoints.Add(new SKPointI(bufferX, bufferY));
    }

    public int PixelNumber { get; set; }
    public int BufferX { get; set; }
    public int BufferY { get; set; }
    public List<SKPointI> BufferPoints { get; } = new();
    public List<ScreenPoint> ScreenCoords { get; } = new();
    public List<ChannelStruct> Channels { get; } = new();
    public int ChannelCount => Channels.Count;

    IEnumerable<SKPointI> IPropOrGroupNode.BufferPoints => BufferPoints;
    IList<ScreenPoint> IPropOrGroupNode.ScreenCoords => ScreenCoords;

    public PropNodeClass Clone()
    {
        var copy = new PropNodeClass(PixelNumber, BufferX, BufferY);
        copy.BufferPoints.Clear();
        copy.BufferPoints.AddRange(BufferPoints);
        copy.ScreenCoords.AddRange(ScreenCoords.Select(p => p.Clone()));
        copy.Channels.AddRange(Channels);
        return copy;
    }
}
