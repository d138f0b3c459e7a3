using SkiaSharp;
using ZenriVel.Sequencer;

namespace Sequencer.Tests;

public class HtmlTextTests
{
    /// <summary>
    /// Counts pixels with red below 128 in rows top up to bottom (exclusive). Only red is read, so
    /// any dark text counts whatever its colour. Rows from top downward give the band of a later
    /// line.
    /// </summary>
    private static int DarkPixels(SKBitmap bmp, int top, int bottom)
    {
        int count = 0;
        for (int y = top; y < bottom; y++)
            for (int x = 0; x < bmp.Width; x++)
                if (bmp.GetPixel(x, y).Red < 128) count++;
        return count;
    }

    [Fact]
    public void HtmlTextIsDrawnAndSecondLineAddsHeight()
    {
        using SKBitmap one = SkiaSeqUtils.RenderHtmlToImage("<b>Hi</b> there", 400, 400);
        using SKBitmap two = SkiaSeqUtils.RenderHtmlToImage("<b>Hi</b> there<br>second line", 400, 400);
        // Each check below needs more than 20 dark pixels, so a nearly blank render fails rather
        // than passing by chance.
        Assert.True(one.Width > 0 && one.Height > 0);
        Assert.True(two.Height > one.Height, $"{two.Height} <= {one.Height}");
        Assert.True(DarkPixels(one, 0, one.Height) > 20);
        // The second line's band holds text of its own.
        Assert.True(DarkPixels(two, one.Height, two.Height) > 20);
        // Bold "Hi" is darker/wider than plain "Hi".
        using SKBitmap plain = SkiaSeqUtils.RenderHtmlToImage("Hi", 400, 400);
        using SKBitmap bold = SkiaSeqUtils.RenderHtmlToImage("<b>Hi</b>", 400, 400);
        Assert.True(DarkPixels(bold, 0, bold.Height) > DarkPixels(plain, 0, plain.Height));
    }
}
