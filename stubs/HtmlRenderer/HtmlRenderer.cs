// Stand-in for HtmlRenderer.Core (TheArtOfDev.HtmlRenderer) and its SkiaSharp adapter (HtmlRendererCore.Skia),
// which no registry here serves. Only the members SkiaSeqUtils.RenderHtmlToImage calls. It handles the HTML the
// program's editor writes: B/STRONG, I/EM, U, P/DIV and BR tags, plain text with collapsed whitespace and the entities
// &amp; &lt; &gt; &quot; &nbsp;, wrapped in black 16px text in the default typeface (bold/italic faces by family name),
// or in the stylesheet's first font-family. Left out: the rest of CSS, fonts/colours/sizes from attributes, paragraph margins,
// lists, tables, images, links and other tags (their text shows plainly).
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
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using TheArtOfDev.HtmlRenderer.Adapters;
    using TheArtOfDev.HtmlRenderer.Adapters.Entities;
    using HtmlRendererCore.Skia.Adapters;

    public sealed class CssData
    {
        private CssData(string stylesheet)
        {
            Stylesheet = stylesheet;
            Match m = Regex.Match(stylesheet ?? "", @"font-family\s*:\s*['""]?([^'"";,}]+)");
            FontFamily = m.Success ? m.Groups[1].Value.Trim() : null;
        }

        public string Stylesheet { get; }

        /// <summary>The first font-family named in the stylesheet, or null.</summary>
        public string? FontFamily { get; }

        /// <summary>
        /// The library parses the whole stylesheet and, by default, merges it with its own default
        /// CSS. This stub ignores adapter and combineWithDefault and keeps the text plus its first
        /// font-family only. For "font-family: 'Segoe UI', Arial" the pattern stops at the quote
        /// and comma, leaving Segoe UI.
        /// </summary>
        public static CssData Parse(RAdapter adapter, string stylesheet, bool combineWithDefault = true) => new(stylesheet);
    }

    public sealed class HtmlContainerInt : IDisposable
    {
        private const float FontSize = 16f; // 12pt at 96 dpi
        private static readonly Regex Tokens = new(@"<(/?)([A-Za-z]+)[^>]*>|<!--.*?-->|([^<]+)|<", RegexOptions.Singleline);
        private static readonly Regex Words = new(@"[ \t\r\n\f]+|[^ \t\r\n\f]+");
        private readonly SKTypeface[] _faces = new SKTypeface[4];

        private sealed class Piece
        {
            public string Text = "";
            public float X, Width;
            public int Line, Face;
            public bool Underline;
        }

        private List<Piece>? _pieces;
        private int _lineCount;
        private float _width;

        public HtmlContainerInt(RAdapter adapter) => Adapter = adapter;

        public RAdapter Adapter { get; }
        /// <summary>
        /// In this stub, which loads no images, these two flags are only stored and never read.
        /// </summary>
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
            Array.Clear(_faces, 0, _faces.Length);
            _pieces = null;
        }

        private SKPaint NewPaint(int face)
        {
            // face bit 1 = bold, bit 2 = italic
            string? family = CssData?.FontFamily;
            _faces[face] ??= face == 0 && family == null ? SKTypeface.Default : SKTypeface.FromFamilyName(family ?? SKTypeface.Default.FamilyName,
                (face & 1) != 0 ? SKFontStyleWeight.Bold : SKFontStyleWeight.Normal, SKFontStyleWidth.Normal,
                (face & 2) != 0 ? SKFontStyleSlant.Italic : SKFontStyleSlant.Upright);
            return new SKPaint { Typeface = _faces[face], TextSize = FontSize, IsAntialias = true, Color = SKColors.Black };
        }

        private static string Decode(string s) => s.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">")
            .Replace("&quot;", "\"").Replace("&amp;", "&");

        /// <summary>Flows the words into lines no wider than maxWidth (0 = no limit) and returns the size.</summary>
        internal RSize Layout(double maxWidth)
        {
            _pieces = new List<Piece>();
            _lineCount = 0;
            _width = 0;
            int bold = 0, italic = 0, underline = 0, line = 0;
            float x = 0;
            bool space = false, lineUsed = false;
            void NewLine()
            {
                line++;
                x = 0;
                space = lineUsed = false;
            }
            foreach (Match m in Tokens.Matches(Html ?? ""))
            {
                if (m.Groups[2].Success)
                {
                    int step = m.Groups[1].Value == "/" ? -1 : 1;
                    switch (m.Groups[2].Value.ToLowerInvariant())
                    {
                        case "b": case "strong": bold = Math.Max(0, bold + step); break;
                        case "i": case "em": italic = Math.Max(0, italic + step); break;
                        case "u": underline = Math.Max(0, underline + step); break;
                        case "br": NewLine(); lineUsed = true; break;
                        case "p": case "div": if (lineUsed) NewLine(); break;
                    }
                    continue;
                }
                if (m.Groups[0].Value.StartsWith("<!--")) continue;
                foreach (Match w in Words.Matches(m.Value))
                {
                    if (char.IsWhiteSpace(w.Value[0]) && w.Value[0] != '\u00A0')
                    {
                        space = lineUsed;
                        continue;
                    }
                    string text = Decode(w.Value).Replace('\u00A0', ' ');
                    int face = (bold > 0 ? 1 : 0) | (italic > 0 ? 2 : 0);
                    using SKPaint paint = NewPaint(face);
                    float width = paint.MeasureText(text);
                    float start = space ? x + paint.MeasureText(" ") : x;
                    if (maxWidth > 0 && start + width > maxWidth && x > 0)
                    {
                        NewLine();
                        start = 0;
                    }
                    _pieces.Add(new Piece { Text = text, X = start, Line = line, Face = face, Underline = underline > 0, Width = width });
                    x = start + width;
                    _width = Math.Max(_width, x);
                    space = false;
                    lineUsed = true;
                }
            }
            _lineCount = lineUsed ? line + 1 : line;
            using SKPaint regular = NewPaint(0);
            double w0 = maxWidth > 0 ? Math.Min(_width, maxWidth) : _width;
            return new RSize(Math.Ceiling(w0), Math.Ceiling(_lineCount * regular.FontSpacing));
        }

        public void PerformPaint(RGraphics g)
        {
            if (_pieces == null) Layout(MaxSize.Width);
            // The library paints through any RGraphics, but this stub needs an SKGraphicsAdapter.
            // Any other kind of graphics throws InvalidCastException here.
            SKCanvas canvas = ((SKGraphicsAdapter)g).Canvas;
            using SKPaint regular = NewPaint(0);
            float lineHeight = regular.FontSpacing, ascent = -regular.FontMetrics.Ascent;
            foreach (Piece p in _pieces!)
            {
                using SKPaint paint = NewPaint(p.Face);
                float baseline = p.Line * lineHeight + ascent;
                canvas.DrawText(p.Text, p.X, baseline, paint);
                if (p.Underline)
                {
                    float y = baseline + (paint.FontMetrics.UnderlinePosition ?? FontSize / 10f);
                    paint.StrokeWidth = paint.FontMetrics.UnderlineThickness ?? 1f;
                    canvas.DrawLine(p.X, y, p.X + p.Width, y, paint);
                }
            }
        }

        public void Dispose()
        {
        }
    }

    public static class HtmlRendererUtils
    {
        public static RSize MeasureHtmlByRestrictions(RGraphics g, HtmlContainerInt htmlContainer, RSize minSize, RSize maxSize)
        {
            RSize size = htmlContainer.Layout(maxSize.Width);
            double height = maxSize.Height > 0 ? Math.Min(size.Height, maxSize.Height) : size.Height;
            return new RSize(Math.Max(size.Width, minSize.Width), Math.Max(height, minSize.Height));
        }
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
