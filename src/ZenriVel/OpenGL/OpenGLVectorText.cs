using System.Drawing.Drawing2D;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace ZenriVel.OpenGL;

// Stroke text drawn with GL line loops: the outlines of a sans-serif font, flattened to polylines.
// A scale of 1 makes capitals about 7 units high. The text sits on the baseline y and is drawn
// upright whether the current matrices make Y grow upwards or downwards.
public static class OpenGLVectorText
{
    private const float EmSize = 10f;
    private static readonly Dictionary<string, (List<PointF[]> loops, float width)> Cache = new();

    public static void DrawString(string text, int x, int y, int scaleX, int scaleY) =>
        Draw(text, x, y, scaleX, scaleY, false);

    public static void DrawString(string text, float x, float y, float scale, bool center) =>
        Draw(text, x, y, scale, scale, center);

    private static void Draw(string text, float x, float y, float scaleX, float scaleY, bool center)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        var (loops, width) = GetOutline(text);
        float left = center ? x - (width * scaleX / 2) : x;
        float dir = YGrowsUp() ? 1 : -1;
        foreach (var loop in loops)
        {
            GL.Begin(PrimitiveType.LineLoop);
            foreach (var p in loop)
            {
                GL.Vertex2(left + (p.X * scaleX), y + (dir * p.Y * scaleY));
            }

            GL.End();
        }
    }

    // Outline loops with Y measured upwards from the baseline, and the advance width.
    private static (List<PointF[]> loops, float width) GetOutline(string text)
    {
        lock (Cache)
        {
            if (Cache.TryGetValue(text, out var cached))
            {
                return cached;
            }

            if (Cache.Count > 1000)
            {
                Cache.Clear();
            }

            var family = FontFamily.GenericSansSerif;
            float ascent = EmSize * family.GetCellAscent(FontStyle.Regular) / family.GetEmHeight(FontStyle.Regular);
            var loops = new List<PointF[]>();
            float width = 0;
            using (var path = new GraphicsPath())
            {
                path.AddString(text, family, (int)FontStyle.Regular, EmSize, PointF.Empty, StringFormat.GenericTypographic);
                if (path.PointCount > 0)
                {
                    path.Flatten();
                    var points = path.PathPoints;
                    var types = path.PathTypes;
                    var current = new List<PointF>();
                    for (int i = 0; i < points.Length; i++)
                    {
                        if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start && current.Count > 0)
                        {
                            loops.Add(current.ToArray());
                            current.Clear();
                        }

                        current.Add(new PointF(points[i].X, ascent - points[i].Y));
                        width = Math.Max(width, points[i].X);
                    }

                    if (current.Count > 0)
                    {
                        loops.Add(current.ToArray());
                    }
                }
            }

            var result = (loops, width);
            Cache[text] = result;
            return result;
        }
    }

    // True when the combined projection and modelview matrices map increasing Y upwards on screen.
    private static bool YGrowsUp()
    {
        GL.GetFloat(GetPName.ModelviewMatrix, out Matrix4 modelview);
        GL.GetFloat(GetPName.ProjectionMatrix, out Matrix4 projection);
        return (modelview * projection).M22 >= 0;
    }
}
