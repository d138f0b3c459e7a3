/*
 * Extension conversions between SkiaSharp and System.Drawing colors and points, plus helpers that
 * render HTML into a Skia bitmap, rescale an image's color channels with a GDI+ color matrix, and
 * draw word-wrapped text. RenderHtmlToImage measures the HTML with MeasureHtmlByRestrictions first
 * and sizes its bitmap from that result before painting.
 */
using System.Drawing;
using System.Drawing.Imaging;
using SkiaSharp;
using Color = System.Drawing.Color;

namespace ZenriVel.Sequencer;

internal static class SkiaSeqUtils
{
   public static Color ToColor(this SKColor c)
   {
      return Color.FromArgb(c.Alpha, c.Red, c.Green, c.Blue);
   }

   public static SKColor ToSKColor(this Color c)
   {
      return new SKColor(c.R, c.G, c.B, c.A);
   }

   public static SKPoint ToSKPoint(this System.Drawing.PointF p)
   {
      return new SKPoint(p.X, p.Y);
   }

   /// <summary>
   /// Each RGB component is scaled and rounded with Convert.ToInt32, which rounds halves to even,
   /// and alpha is dropped so the result is opaque: factor 0.5 on (200,100,51) gives (100,50,26).
   /// </summary>
   public static Color Darken(this Color c, double factor)
   {
      int red = Convert.ToInt32(factor * c.R);
      int green = Convert.ToInt32(factor * c.G);
      int blue = Convert.ToInt32(factor * c.B);
      return Color.FromArgb(red, green, blue);
   }

   #region Combined from ShapeSnowflake and ShapeBase and ShapeText

   /// <summary>
   /// Empty or null input yields a 0×0 bitmap. Otherwise images load synchronously so they are
   /// present when painting, the layout is measured within the given limits, and the HTML is
   /// painted over a white fill into a bitmap of the measured size.
   /// </summary>
   public static SKBitmap RenderHtmlToImage(string html, int maxWidth = 0, int maxHeight = 0, string? css = null)
   {
      if (string.IsNullOrEmpty(html))
      {
         return new SKBitmap(0, 0);
      }

      using TheArtOfDev.HtmlRenderer.Core.HtmlContainerInt htmlContainer = new(HtmlRendererCore.Skia.Adapters.SKCanvasAdapter.Instance);
      htmlContainer.AvoidAsyncImagesLoading = true;
      htmlContainer.AvoidImagesLateLoading = true;
      TheArtOfDev.HtmlRenderer.Core.CssData? cssData = string.IsNullOrEmpty(css)
         ? null
         : TheArtOfDev.HtmlRenderer.Core.CssData.Parse(HtmlRendererCore.Skia.Adapters.SKCanvasAdapter.Instance, css, true);
      htmlContainer.SetHtml(html, cssData);

      TheArtOfDev.HtmlRenderer.Adapters.Entities.RSize measuredSize =
         MeasureHtmlByRestrictions(htmlContainer, SKSize.Empty, new SKSize(maxWidth, maxHeight));

      htmlContainer.MaxSize = measuredSize;

      SKBitmap retBitmap = new((int)Math.Ceiling(measuredSize.Width), (int)Math.Ceiling(measuredSize.Height));

      // PageSize matches the bitmap so layout and painting use the same area.
      htmlContainer.PageSize = new TheArtOfDev.HtmlRenderer.Adapters.Entities.RSize(retBitmap.Width, retBitmap.Height);

      using (SKCanvas canvas = new(retBitmap))
      using (SKPaint paint = new())
      {
         paint.Color = SKColors.White;
         canvas.DrawPaint(paint);
         using HtmlRendererCore.Skia.Adapters.SKGraphicsAdapter skGraphicsAdapter = new(canvas);
         htmlContainer.PerformPaint(skGraphicsAdapter);
      }

      return retBitmap;
   }

   /// <summary>
   /// Measures the bounds of html by the given max width by performing layout without actually paint anything.<br/>
   /// It is a long running task to do, so it is recommended to use it in another thread.
   /// </summary>
   /// <param name="htmlContainer"></param>
   /// <param name="minSize">Optional: the min size the measure can be</param>
   /// <param name="maxSize">Optional: the max size the measure can be</param>
   /// <returns>the calculated size</returns>
   private static TheArtOfDev.HtmlRenderer.Adapters.Entities.RSize MeasureHtmlByRestrictions(
      TheArtOfDev.HtmlRenderer.Core.HtmlContainerInt htmlContainer, SKSize minSize, SKSize maxSize)
   {
      using SKBitmap surfaceBitmap = new(1, 1);
      using SKCanvas surfaceCanvas = new(surfaceBitmap);
      using HtmlRendererCore.Skia.Adapters.SKGraphicsAdapter skGraphicsAdapter = new(surfaceCanvas);
      // The 1×1 bitmap and canvas only give the measurement a graphics context; nothing drawn
      // there is kept.
      TheArtOfDev.HtmlRenderer.Adapters.Entities.RSize result = TheArtOfDev.HtmlRenderer.Core.HtmlRendererUtils.MeasureHtmlByRestrictions(
         skGraphicsAdapter, htmlContainer,
         HtmlRendererCore.Skia.Utilities.Utils.Convert(minSize), HtmlRendererCore.Skia.Utilities.Utils.Convert(maxSize));

      // The size is rounded to whole pixels, so 120.4 becomes 120 before the caller builds its
      // bitmap.
      return new TheArtOfDev.HtmlRenderer.Adapters.Entities.RSize(Convert.ToInt32(result.Width), Convert.ToInt32(result.Height));
   }
   #endregion

   #region From PowerGFX

   public static Bitmap AdjustAlpha(Image image, float opacity)
   {
      return AdjustImage(image, 1.0f, 1.0f, 1.0f, opacity);
   }

   public static Bitmap AdjustBrightness(Image image, float brightness)
   {
      return AdjustImage(image, brightness, brightness, brightness, 1.0f);
   }

   /// <summary>
   /// Scales R, G, B and alpha independently through a diagonal color matrix: a of 0.5 halves every
   /// pixel's alpha, and r, g and b equal to brightness scale the color without touching alpha.
   /// </summary>
   public static Bitmap AdjustImage(Image image, float r, float g, float b, float a)
   {
      // from StackOverflow - optimized way to wash out a bitmap
      ColorMatrix matrix = new(new[]
      {
         new[] { r, 0, 0, 0, 0 },
         new[] { 0, g, 0, 0, 0 },
         new[] { 0, 0, b, 0, 0 },
         new[] { 0, 0, 0, a, 0 },
         new[] { 0f, 0, 0, 0, 1 }
      });

      ImageAttributes attributes = new();
      attributes.SetColorMatrix(matrix);
      // These three points give the destination's top-left, top-right and bottom-left corners at
      // the source's own size, so the image is copied unscaled into a new bitmap the caller owns.
      Point[] pts =
      {
         new(0, 0),
         new(image.Width, 0),
         new(0, image.Height)
      };
      Rectangle rect = new(0, 0, image.Width, image.Height);
      Bitmap output = new(image.Width, image.Height);
      using Graphics g2 = Graphics.FromImage(output);
      g2.DrawImage(image, pts, rect, GraphicsUnit.Pixel, attributes);
      return output;
   }

   #endregion

   // Text Rotating/Wrapping stuff adapted from
   // http://stackoverflow.com/questions/27347683/how-to-performantly-write-a-lot-of-rotated-text-with-skiasharp
   public static void WrapText(SKCanvas canvas, string text, SKRect rect, SKPaint paint)
   {
      // Places words left to right with one measured space between them, moving down by
      // FontSpacing when the next word is wider than what is left of the line; the first baseline
      // sits TextSize below rect.Top. A word wider than the whole rect is still drawn on its own
      // line past the right edge, and nothing limits text to rect.Bottom.
      float space = paint.MeasureText(" ");
      float x = rect.Left;
      float y = rect.Top + paint.TextSize;

      foreach (string s in text.Split(' '))
      {
         float width = paint.MeasureText(s);
         float totalWidth = rect.Right - x;
         if (width > totalWidth)
         {
            y += paint.FontSpacing;
            x = rect.Left;
         }

         canvas.DrawText(s, x, y, paint);
         x += width + space;
      }
   }
}
