using SkiaSharp;
using ZenriVel.Sequence.MotionEffects.Audio;
using ZenriVel.Sequencer;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Text effect: HTML text laid out in the chosen font, drawn at the chosen height (percent of the area) in the first
/// palette pair's colours (start to end over the effect), moving in the chosen direction across the travel range:
/// 0 % is just outside the side it comes from, 50 % centred, 100 % just outside the side it leaves by.
/// </summary>
public sealed class TextEffect : EffectBase
{
    static readonly string[] Directions = { "None", "Left", "Right", "Up", "Down" };
    SKBitmap _image;
    string _imageKey;

    public TextEffect()
    {
        Text = AddParm(new ParmHtmlText("Text", "Text"));
        Font = AddParm(new ParmFontName("Font", "Arial"));
        Size = AddParm(new ParmDecimal("Height (%)", 5, 200, 60));
        Direction = AddParm(new ParmEnum("Movement", Directions, "Left"));
        Travel = AddParm(new ParmRange("Travel (%)", 0, 100, 0, 100));
    }

    public ParmHtmlText Text { get; }
    public ParmFontName Font { get; }
    public ParmDecimal Size { get; }
    public ParmEnum Direction { get; }
    public ParmRange Travel { get; }

    public override int MaxColorsUsed => 1;

    /// <summary>The middle of a one-second thumbnail, where the text crosses the centre.</summary>
    public override int RecommendedThumbnailFrame => EffectConstants.Millisecond2Tick(500);

    public override void SetThumbnailParms()
    {
        ResetParms();
        Text.Value = ThumbnailText ?? Text.DefaultValue;
    }

    public override void Render(RgbArrayClass buffer, SKRectI area, RenderParms parms, int tick, int durationTicks, IAudioEffectData audio)
    {
        var pair = parms.ActiveColors.FirstOrDefault();
        var image = Image();
        if (pair == null || image == null || image.Width == 0 || image.Height == 0 || area.Height == 0)
            return;
        var f = durationTicks > 1 ? Math.Min(1.0, Math.Max(0.0, tick / (double)(durationTicks - 1))) : 0.0;
        var scale = area.Height * (double)Size.Value / 100 / image.Height;
        double w = image.Width * scale, h = image.Height * scale;
        var p = (Travel.StartValue + (Travel.EndValue - Travel.StartValue) * f) / 100;
        double x0 = area.Left + (area.Width - w) / 2, y0 = area.Top + (area.Height - h) / 2;
        switch (Direction.Value)
        {
            case "Left": x0 = area.Right - p * (area.Width + w); break;
            case "Right": x0 = area.Left - w + p * (area.Width + w); break;
            case "Up": y0 = area.Bottom - p * (area.Height + h); break;
            case "Down": y0 = area.Top - h + p * (area.Height + h); break;
        }

        byte Lerp(byte a, byte b) => (byte)Math.Round(a + (b - a) * f);
        var s = pair.StartColor;
        var e = pair.EndColor;
        var color = new SKColor(Lerp(s.Red, e.Red), Lerp(s.Green, e.Green), Lerp(s.Blue, e.Blue), Lerp(s.Alpha, e.Alpha));
        for (var y = area.Top; y < area.Bottom; y++)
        for (var x = area.Left; x < area.Right; x++)
        {
            var u = (int)Math.Floor((x + 0.5 - x0) / scale);
            var v = (int)Math.Floor((y + 0.5 - y0) / scale);
            if (u < 0 || v < 0 || u >= image.Width || v >= image.Height)
                continue;
            // The text is painted black on white: its darkness is the cover.
            var cover = 255 - image.GetPixel(u, v).Red;
            if (cover > 0)
                buffer.UpdateColor(x, y, color.WithAlpha((byte)(color.Alpha * cover / 255)), false);
        }
    }

    /// <summary>The text laid out in the font by the HTML renderer, kept until the text or font changes.</summary>
    SKBitmap Image()
    {
        var key = Font.Value + "\n" + Text.Value;
        if (key != _imageKey)
        {
            _image?.Dispose();
            _imageKey = key;
            _image = string.IsNullOrEmpty(Text.Value) ? null
                : SkiaSeqUtils.RenderHtmlToImage(Text.Value, 0, 0, "body { font-family: '" + Font.Value + "'; }");
        }

        return _image;
    }
}
