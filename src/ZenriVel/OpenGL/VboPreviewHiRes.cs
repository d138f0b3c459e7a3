using OpenTK.Graphics.OpenGL;
using SkiaSharp;
using ZenriVel.DotNetShared.LightBulbs;

namespace ZenriVel.OpenGL;

// Vertex-buffer bulbs with smoother round outlines, for large previews.
public class VboPreviewHiRes : VboPreviewBase
{
    private const int HiResSegments = 24;

    protected override int RoundSegments => HiResSegments;

    // Emits one bulb as immediate-mode triangle vertices, inside a GL.Begin(Triangles) batch the
    // caller opened. opacity (0-255) scales the colour's alpha.
    public static void DrawBulbShape(float x, float y, float width, float height, PropBulbShapes shape, SKColor color, byte opacity)
    {
        float alpha = color.Alpha * opacity / (255f * 255f);
        EmitShape(x, y, width, height, shape, HiResSegments, (vx, vy, factor) =>
        {
            GL.Color4(color.Red / 255f, color.Green / 255f, color.Blue / 255f, alpha * factor);
            GL.Vertex2(vx, vy);
        });
    }
}
