using OpenTK.Graphics.OpenGL;
using SkiaSharp;
using ZenriVel.DotNetShared.LightBulbs;

namespace ZenriVel.OpenGL;

// Bulbs of a preview kept in vertex buffer objects: each bulb is a fixed run of triangles, so a
// frame only re-sends the colours. Use: StartBulbDefinition, AddBulbShape per bulb,
// EndBulbDefinition, CreateBuffers, SendVertexData; then per frame SetBulbColor, SendColorData,
// PaintBuffers. GL calls need the owning control's context current.
public class VboPreviewBase : IDisposable
{
    private readonly List<float> vertices = new();
    private readonly List<float> alphaFactors = new();
    private readonly List<(int first, int count)> bulbs = new();
    private byte[] colors = [];
    private int vertexBuffer;
    private int colorBuffer;

    // Segments of a round bulb's outline.
    protected virtual int RoundSegments => 12;

    public bool BuffersCreated { get; private set; }
    public bool TransparencyEnabled { get; set; }
    public int BulbCount => bulbs.Count;

    public void StartBulbDefinition()
    {
        vertices.Clear();
        alphaFactors.Clear();
        bulbs.Clear();
    }

    // Adds a bulb centred at (x, y) and returns its index for SetBulbColor.
    public int AddBulbShape(float x, float y, float width, float height, PropBulbShapes shape)
    {
        int first = vertices.Count / 2;
        EmitShape(x, y, width, height, shape, RoundSegments, (vx, vy, alpha) =>
        {
            vertices.Add(vx);
            vertices.Add(vy);
            alphaFactors.Add(alpha);
        });
        bulbs.Add((first, (vertices.Count / 2) - first));
        return bulbs.Count - 1;
    }

    public void EndBulbDefinition()
    {
        colors = new byte[alphaFactors.Count * 4];
    }

    public void CreateBuffers()
    {
        vertexBuffer = GL.GenBuffer();
        colorBuffer = GL.GenBuffer();
        BuffersCreated = true;
    }

    public void SendVertexData()
    {
        var data = vertices.ToArray();
        GL.BindBuffer(BufferTarget.ArrayBuffer, vertexBuffer);
        GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(data.Length * sizeof(float)), data, BufferUsageHint.StaticDraw);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
    }

    // Colours every vertex of the bulb; brightness (0-255) scales the colour's alpha, and soft
    // shapes fade towards their edge. randomIdx is the bulb's sequence for random sparkle and
    // does not change a steady colour.
    public void SetBulbColor(int bulbIdx, SKColor color, byte brightness, int randomIdx)
    {
        if (bulbIdx < 0 || bulbIdx >= bulbs.Count)
        {
            return;
        }

        var (first, count) = bulbs[bulbIdx];
        float alpha = color.Alpha * brightness / 255f;
        for (int v = first; v < first + count; v++)
        {
            int o = v * 4;
            colors[o] = color.Red;
            colors[o + 1] = color.Green;
            colors[o + 2] = color.Blue;
            colors[o + 3] = (byte)Math.Round(alpha * alphaFactors[v]);
        }
    }

    public void SendColorData()
    {
        GL.BindBuffer(BufferTarget.ArrayBuffer, colorBuffer);
        GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)colors.Length, colors, BufferUsageHint.StreamDraw);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
    }

    public void PaintBuffers()
    {
        if (!BuffersCreated || alphaFactors.Count == 0)
        {
            return;
        }

        if (TransparencyEnabled)
        {
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
        }

        GL.EnableClientState(ArrayCap.VertexArray);
        GL.EnableClientState(ArrayCap.ColorArray);
        GL.BindBuffer(BufferTarget.ArrayBuffer, vertexBuffer);
        GL.VertexPointer(2, VertexPointerType.Float, 0, IntPtr.Zero);
        GL.BindBuffer(BufferTarget.ArrayBuffer, colorBuffer);
        GL.ColorPointer(4, ColorPointerType.UnsignedByte, 0, IntPtr.Zero);
        GL.DrawArrays(PrimitiveType.Triangles, 0, alphaFactors.Count);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.DisableClientState(ArrayCap.ColorArray);
        GL.DisableClientState(ArrayCap.VertexArray);

        if (TransparencyEnabled)
        {
            GL.Disable(EnableCap.Blend);
        }
    }

    public void DeleteBuffers()
    {
        if (BuffersCreated)
        {
            GL.DeleteBuffer(vertexBuffer);
            GL.DeleteBuffer(colorBuffer);
            vertexBuffer = colorBuffer = 0;
            BuffersCreated = false;
        }
    }

    public void Dispose()
    {
        DeleteBuffers();
        GC.SuppressFinalize(this);
    }

    // Triangles of one bulb. Round shapes are a fan around the centre; DimRound and Flood fade
    // from the centre (alpha factor 1) to the edge (0); T12 bulbs are narrow upright ellipses and
    // C9 bulbs wider ones; Square is two triangles.
    protected static void EmitShape(float x, float y, float width, float height, PropBulbShapes shape, int segments, Action<float, float, float> vertex)
    {
        float rx = width / 2, ry = height / 2;
        if (shape == PropBulbShapes.Square)
        {
            vertex(x - rx, y - ry, 1); vertex(x + rx, y - ry, 1); vertex(x + rx, y + ry, 1);
            vertex(x - rx, y - ry, 1); vertex(x + rx, y + ry, 1); vertex(x - rx, y + ry, 1);
            return;
        }

        float edgeAlpha = shape is PropBulbShapes.DimRound or PropBulbShapes.Flood ? 0f : 1f;
        if (shape == PropBulbShapes.T12Bulb)
        {
            rx *= 0.6f;
        }
        else if (shape == PropBulbShapes.C9Bulb)
        {
            ry *= 1.3f;
            rx *= 0.8f;
        }

        for (int i = 0; i < segments; i++)
        {
            double a0 = 2 * Math.PI * i / segments, a1 = 2 * Math.PI * (i + 1) / segments;
            vertex(x, y, 1);
            vertex(x + (rx * (float)Math.Cos(a0)), y + (ry * (float)Math.Sin(a0)), edgeAlpha);
            vertex(x + (rx * (float)Math.Cos(a1)), y + (ry * (float)Math.Sin(a1)), edgeAlpha);
        }
    }
}
