// Stand-in for HtmlRenderer.Core (TheArtOfDev.HtmlRenderer) and its SkiaSharp adapter (HtmlRendererCore.Skia),
// which no registry here serves. Only the members SkiaSeqUtils.RenderHtmlToImage calls; HTML layout and
// painting are not done here.
using System;
using SkiaSharp;

namespace TheArtOfDev.HtmlRenderer.Adapters.Entities
{
    public struct RSize
    {
        public RSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }
}

namespace TheArtOfDev.HtmlRenderer.Adapters
{
    /// <summary>Platform adapter (fonts, images, brushes).</summary>
    public abstract class RAdapter
    {
    }

    /// <summary>A surface that HTML is laid out and painted on.</summary>
    public abstract class RGraphics : IDisposable
    {
        public virtual void Dispose()
        {
        }
    }
}

namespace TheArtOfDev.HtmlRenderer.Core
{
    using TheArtOfDev.HtmlRenderer.Adapters;
    using TheArtOfDev.HtmlRenderer.Adapters.Entities;

    public sealed class CssData
    {
        private CssData(string stylesheet) => Stylesheet = stylesheet;

        public string Stylesheet { get; }

        public static CssData Parse(RAdapter adapter, string stylesheet, bool combineWithDefault = true) => new(stylesheet);
    }

    public sealed class HtmlContainerInt : IDisposable
    {
        public HtmlContainerInt(RAdapter adapter) => Adapter = adapter;

        public RAdapter Adapter { get; }
        public bool AvoidAsyncImagesLoading { get; set; }
        public bool AvoidImagesLateLoading { get; set; }
        public string? Html { get; private set; }
        public CssData? CssData { get; private set; }
        public RSize MaxSize { get; set; }
        public RSize PageSize { get; set; }

        public void SetHtml(string html, CssData? cssData)
        {
            Html = html;
            CssData = cssData;
        }

        public void PerformPaint(RGraphics g) =>
            throw new NotImplementedException("HtmlRenderer stand-in: paint the laid-out HTML onto the graphics surface.");

        public void Dispose()
        {
        }
    }

    public static class HtmlRendererUtils
    {
        public static RSize MeasureHtmlByRestrictions(RGraphics g, HtmlContainerInt htmlContainer, RSize minSize, RSize maxSize) =>
            throw new NotImplementedException("HtmlRenderer stand-in: lay out the HTML within the size limits and return its size.");
    }
}

namespace HtmlRendererCore.Skia.Adapters
{
    using TheArtOfDev.HtmlRenderer.Adapters;

    public sealed class SKCanvasAdapter : RAdapter
    {
        public static SKCanvasAdapter Instance { get; } = new();

        private SKCanvasAdapter()
        {
        }
    }

    public sealed class SKGraphicsAdapter : RGraphics
    {
        public SKGraphicsAdapter(SKCanvas canvas) => Canvas = canvas;

        public SKCanvas Canvas { get; }
    }
}

namespace HtmlRendererCore.Skia.Utilities
{
    using TheArtOfDev.HtmlRenderer.Adapters.Entities;

    public static class Utils
    {
        public static RSize Convert(SKSize size) => new(size.Width, size.Height);
    }
}
