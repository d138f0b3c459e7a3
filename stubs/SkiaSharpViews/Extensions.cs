// Stand-in for SkiaSharp.Views.Desktop's conversion extensions (package SkiaSharp.Views.WindowsForms,
// not served here): System.Drawing colours and bitmaps to and from SkiaSharp ones.
using System.Drawing.Imaging;
using SkiaSharp;

namespace SkiaSharp.Views.Desktop;

public static class Extensions
{
    public static SKColor ToSKColor(this Color color) => new(color.R, color.G, color.B, color.A);

    public static Color ToDrawingColor(this SKColor color) => Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);

    // A 32-bit ARGB GDI+ copy of the bitmap.
    public static Bitmap ToBitmap(this SKBitmap skiaBitmap)
    {
        var bitmap = new Bitmap(skiaBitmap.Width, skiaBitmap.Height, PixelFormat.Format32bppArgb);
        var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
        try
        {
            var info = new SKImageInfo(bitmap.Width, bitmap.Height, SKColorType.Bgra8888, SKAlphaType.Unpremul);
            using var image = SKImage.FromBitmap(skiaBitmap);
            image.ReadPixels(info, data.Scan0, data.Stride, 0, 0);
        }
        finally
        {
            bitmap.UnlockBits(data);
        }

        return bitmap;
    }

    // A SkiaSharp copy of the image (drawn into 32-bit ARGB first).
    public static SKBitmap ToSKBitmap(this Image image)
    {
        using var argb = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(argb))
        {
            g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
        }

        var skia = new SKBitmap(new SKImageInfo(image.Width, image.Height, SKColorType.Bgra8888, SKAlphaType.Unpremul));
        var data = argb.LockBits(new Rectangle(0, 0, argb.Width, argb.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        try
        {
            using var pixmap = new SKPixmap(skia.Info, data.Scan0, data.Stride);
            skia.InstallPixels(pixmap);
            var copy = skia.Copy();
            skia.Dispose();
            return copy;
        }
        finally
        {
            argb.UnlockBits(data);
        }
    }
}
