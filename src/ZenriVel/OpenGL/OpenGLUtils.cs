using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using SkiaSharp;
using ZenriVel.Sequencer.Colormaps;
using PixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;

namespace ZenriVel.OpenGL;

// The OpenGL version a context reports, e.g. "4.5 (Compatibility Profile) Mesa 20.3.5".
public class OpenGLVersion(string versionString, int major, int minor)
{
    public string VersionString { get; } = versionString;
    public int Major { get; } = major;
    public int Minor { get; } = minor;
}

// Shared OpenGL helpers. All GL work of the program's controls is done under LockObject, with the
// control's context current.
public static class OpenGLUtils
{
    private static readonly Lazy<float> ScalingFactor = new(() =>
    {
        try
        {
            using var g = Graphics.FromHwnd(IntPtr.Zero);
            return g.DpiX / 96f;
        }
        catch (Exception)
        {
            // No display to ask: drawing is at 96 dpi.
            return 1f;
        }
    });

    public static readonly object LockObject = new();

    // Screen dots per inch relative to 96, for sizing cursors and text.
    public static float PixelScalingFactor => ScalingFactor.Value;

    // 32 x 32 polygon stipple for twinkle effects: a sparse scatter of dots, one bit in eight set.
    public static readonly byte[] StippleTwinkle = BuildStipple(4);

    // 32 x 32 polygon stipple for shimmer effects: a denser scatter, one bit in four set.
    public static readonly byte[] StippleShimmer = BuildStipple(8);

    // Makes a hidden control with a GL context, reads GL_VERSION and releases it; null when no
    // context can be made.
    public static OpenGLVersion? QueryVersion()
    {
        try
        {
            using var control = new OpenTK.GLControl();
            control.CreateControl();
            control.MakeCurrent();
            string version = GL.GetString(StringName.Version) ?? string.Empty;
            int major = 0, minor = 0;
            var parts = version.Split(' ')[0].Split('.');
            if (parts.Length >= 2)
            {
                int.TryParse(parts[0], out major);
                int.TryParse(parts[1], out minor);
            }

            return version.Length == 0 ? null : new OpenGLVersion(version, major, minor);
        }
        catch (Exception)
        {
            return null;
        }
    }

    // Whole-control viewport with identity projection; drawing code sets its own ortho on the
    // modelview matrix.
    public static void SetupViewport(OpenTK.GLControl control)
    {
        control.MakeCurrent();
        GL.Viewport(0, 0, Math.Max(1, control.Width), Math.Max(1, control.Height));
        GL.MatrixMode(MatrixMode.Projection);
        GL.LoadIdentity();
        GL.MatrixMode(MatrixMode.Modelview);
        GL.LoadIdentity();
    }

    // Uploads a bitmap as a linear-filtered 2D texture (left bound) and returns its id.
    public static int LoadTexture(SKBitmap bitmap)
    {
        SKBitmap src = bitmap;
        bool converted = false;
        if (bitmap.ColorType != SKColorType.Rgba8888 && bitmap.ColorType != SKColorType.Bgra8888)
        {
            src = new SKBitmap(new SKImageInfo(bitmap.Width, bitmap.Height, SKColorType.Rgba8888, SKAlphaType.Premul));
            bitmap.CopyTo(src, SKColorType.Rgba8888);
            converted = true;
        }

        try
        {
            var format = src.ColorType == SKColorType.Bgra8888 ? PixelFormat.Bgra : PixelFormat.Rgba;
            return Upload(src.Width, src.Height, format, src.GetPixels());
        }
        finally
        {
            if (converted)
            {
                src.Dispose();
            }
        }
    }

    // Uploads one byte per pixel (row 0 at the top) coloured through the colormap, and returns
    // the texture id.
    public static int LoadTexture(byte[] image, int width, int height, Colormap colormap)
    {
        var lut = new int[256];
        for (int i = 0; i < 256; i++)
        {
            var c = colormap.GetColor(i);
            lut[i] = c.R | (c.G << 8) | (c.B << 16) | (255 << 24);
        }

        var rgba = new int[width * height];
        for (int i = 0; i < rgba.Length && i < image.Length; i++)
        {
            rgba[i] = lut[image[i]];
        }

        var handle = GCHandle.Alloc(rgba, GCHandleType.Pinned);
        try
        {
            return Upload(width, height, PixelFormat.Rgba, handle.AddrOfPinnedObject());
        }
        finally
        {
            handle.Free();
        }
    }

    private static int Upload(int width, int height, PixelFormat format, IntPtr pixels)
    {
        int id = GL.GenTexture();
        GL.BindTexture(TextureTarget.Texture2D, id);
        GL.PixelStore(PixelStoreParameter.UnpackAlignment, 4);
        GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, width, height, 0, format, PixelType.UnsignedByte, pixels);
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
        return id;
    }

    // dotsPerRow bits set in each 32-bit row, spaced evenly and shifted from row to row so the dots
    // do not line up.
    private static byte[] BuildStipple(int dotsPerRow)
    {
        var pattern = new byte[128];
        int step = 32 / dotsPerRow;
        for (int row = 0; row < 32; row++)
        {
            for (int k = 0; k < dotsPerRow; k++)
            {
                int col = ((row * 11) + (k * step) + (row % 3)) % 32;
                pattern[(row * 4) + (col / 8)] |= (byte)(0x80 >> (col % 8));
            }
        }

        return pattern;
    }

    // Text rendered with GDI+ (word-wrapped to MaxWidth) into a texture, drawn centred in a
    // width x height area whose Y grows downwards.
    public sealed class TextWriter : IDisposable
    {
        private int textureId;
        private readonly int texWidth;
        private readonly int texHeight;

        public TextWriter(string text, Color foreColor, Color backColor, FontFamily fontFamily, float size, int maxWidth)
        {
            MaxWidth = maxWidth;
            using var font = new Font(fontFamily, size * PixelScalingFactor, FontStyle.Regular, GraphicsUnit.Pixel);
            SizeF measured;
            using (var probe = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(probe))
            {
                measured = g.MeasureString(text, font, Math.Max(1, maxWidth));
            }

            texWidth = Math.Max(1, (int)Math.Ceiling(measured.Width));
            texHeight = Math.Max(1, (int)Math.Ceiling(measured.Height));
            using var bmp = new Bitmap(texWidth, texHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
            using (var brush = new SolidBrush(foreColor))
            {
                g.Clear(backColor);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.DrawString(text, font, brush, new RectangleF(0, 0, texWidth, texHeight), new StringFormat { Alignment = StringAlignment.Center });
            }

            var data = bmp.LockBits(new Rectangle(0, 0, texWidth, texHeight), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            try
            {
                textureId = Upload(texWidth, texHeight, PixelFormat.Bgra, data.Scan0);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }

        public int MaxWidth { get; }

        public void Draw(int width, int height)
        {
            if (textureId == 0)
            {
                return;
            }

            float x0 = (width - texWidth) / 2f, y0 = (height - texHeight) / 2f;
            GL.Enable(EnableCap.Texture2D);
            GL.BindTexture(TextureTarget.Texture2D, textureId);
            GL.Color4(1f, 1f, 1f, 1f);
            GL.Begin(PrimitiveType.Quads);
            GL.TexCoord2(0, 0);
            GL.Vertex2(x0, y0);
            GL.TexCoord2(1, 0);
            GL.Vertex2(x0 + texWidth, y0);
            GL.TexCoord2(1, 1);
            GL.Vertex2(x0 + texWidth, y0 + texHeight);
            GL.TexCoord2(0, 1);
            GL.Vertex2(x0, y0 + texHeight);
            GL.End();
            GL.Disable(EnableCap.Texture2D);
        }

        public void Dispose()
        {
            if (textureId != 0 && GraphicsContext.CurrentContext != null)
            {
                GL.DeleteTexture(textureId);
            }

            textureId = 0;
        }
    }
}
