/*
 * Positions a prop's bulbs on its drawn shape and holds the picture shown for picture props. The
 * PropShape base leaves bulbs where they are and clones shallowly. ShapeFreeform moves every bulb
 * screen point to an even spacing by distance along the line through its points. ShapePicture
 * loads a bitmap whenever FileName changes and raises PictureChanged. It keeps four corners that
 * SetBounds fills.
 */
using SkiaSharp;

namespace ZenriVel.Preview;

// The drawn shape of a prop. LayoutNodes places the prop's bulbs on the shape; a shape that does
// not place bulbs leaves them where they are.
public abstract class PropShape
{
    public virtual void LayoutNodes(PropClass prop)
    {
    }

    /// <summary>
    /// A shallow copy that shares reference fields, so the two shapes below override it.
    /// </summary>
    public virtual PropShape Clone() => (PropShape)MemberwiseClone();
}

// A free-drawn line: the bulbs are spread evenly along the line through the points.
public class ShapeFreeform : PropShape
{
    public List<SKPoint> FreeformPoints { get; } = new();

    public void AddLinePoint(SKPoint point) => FreeformPoints.Add(point);

    public override void LayoutNodes(PropClass prop)
    {
        var points = prop.NodeList.SelectMany(n => n.ScreenCoords).ToList();
        if (FreeformPoints.Count == 0 || points.Count == 0)
        {
            return;
        }

        // Running distance from the first point: for points (0,0), (3,4), (3,10) the lengths are
        // 0, 5, 11.
        var lengths = new List<float> { 0 };
        for (int i = 1; i < FreeformPoints.Count; i++)
        {
            lengths.Add(lengths[i - 1] + SKPoint.Distance(FreeformPoints[i - 1], FreeformPoints[i]));
        }

        float total = lengths[lengths.Count - 1];
        for (int i = 0; i < points.Count; i++)
        {
            // Bulbs sit evenly from 0 to the total: three bulbs on length 11 go to 0, 5.5 and 11.
            float at = points.Count == 1 ? 0 : total * i / (points.Count - 1);
            int seg = 1;
            // Stops at the first segment whose end reaches the target, or at the last segment. For
            // 5.5 it passes length 5 and stops at segment 2.
            while (seg < lengths.Count - 1 && lengths[seg] < at)
            {
                seg++;
            }

            SKPoint p;
            if (FreeformPoints.Count == 1)
            {
                p = FreeformPoints[0];
            }
            else
            {
                float segLen = lengths[seg] - lengths[seg - 1];
                // A zero-length segment from repeated points gives t = 0 instead of dividing by
                // zero. For 5.5, t = 0.5 / 6, which gives point (3, 4.5).
                float t = segLen <= 0 ? 0 : (at - lengths[seg - 1]) / segLen;
                SKPoint a = FreeformPoints[seg - 1], b = FreeformPoints[seg];
                p = new SKPoint(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
            }

            points[i].ScreenX = p.X;
            points[i].ScreenY = p.Y;
        }
    }

    public override PropShape Clone()
    {
        var copy = new ShapeFreeform();
        copy.FreeformPoints.AddRange(FreeformPoints);
        return copy;
    }
}

// The images of a picture prop, loaded from its file.
public class PropPictureImages
{
    public List<SKBitmap> Images { get; } = new();
    public SKBitmap? FirstImage => Images.Count > 0 ? Images[0] : null;
}

// A picture drawn in the preview inside four corners (bottom-left, bottom-right, top-right,
// top-left), its brightness following the prop's effect.
public class ShapePicture : PropShape
{
    private string fileName = string.Empty;

    public string FileName
    {
        get => fileName;
        set
        {
            if (fileName == value)
            {
                return;
            }

            fileName = value;
            // A missing file leaves Picture null. A file that fails to decode leaves an empty
            // image list whose FirstImage is null.
            Picture = null;
            if (File.Exists(value))
            {
                Picture = new PropPictureImages();
                var bmp = SKBitmap.Decode(value);
                if (bmp != null)
                {
                    Picture.Images.Add(bmp);
                }
            }

            PictureChanged = true;
        }
    }

    public PropPictureImages? Picture { get; set; }
    public bool PictureChanged { get; set; } = true;
    public SKPoint[] ScaledCorners { get; private set; } = new SKPoint[4];

    public void SetBounds(float left, float bottom, float right, float top)
    {
        ScaledCorners[0] = new SKPoint(left, bottom);
        ScaledCorners[1] = new SKPoint(right, bottom);
        ScaledCorners[2] = new SKPoint(right, top);
        ScaledCorners[3] = new SKPoint(left, top);
    }

    public override PropShape Clone()
    {
        var copy = (ShapePicture)MemberwiseClone();
        copy.PictureChanged = true;
        // Separate corners let SetBounds on the copy leave the original unchanged. Picture stays
        // shared.
        copy.ScaledCorners = (SKPoint[])ScaledCorners.Clone();
        return copy;
    }
}
