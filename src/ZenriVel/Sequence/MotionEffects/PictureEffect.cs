using SkiaSharp;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// The generic Picture effect: draws a picture file into the area. Along each axis the picture is stretched between
/// the two chosen sides, placed against the one chosen side, or centred at its own size when neither is chosen; the
/// zoom (percent) moves from its start to its stop value over the effect. With "Picture colours" off, the picture's
/// brightness is shown in the first palette colour.
/// </summary>
public sealed class PictureEffect : EffectBase
{
    public PictureEffect()
    {
        Picture = AddParm(new ParmPictureFile("Picture"));
        Zoom = AddParm(new ParmStartStop("Zoom (%)", 10, 400, 100, 100, IntRangeMode.Locked, "Start", "Stop"));
        Sides = AddParm(new ParmSides("Fit to sides", true, true, true, true));
        PictureColors = AddParm(new ParmBool("Picture colours", true));
    }

    public ParmPictureFile Picture { get; }
    public ParmStartStop Zoom { get; }
    public ParmSides Sides { get; }
    public ParmBool PictureColors { get; }

    public override int MaxColorsUsed => 1;

    public override void SetThumbnailParms()
    {
        ResetParms();
        Picture.Value = ThumbnailPicturePath ?? string.Empty;
    }

    public override void Render(RgbArrayClass buffer, SKRectI area, RenderParms parms, int tick, int durationTicks, IAudioEffectData audio)
    {
        var picture = Picture.Picture;
        if (picture == null || picture.Width == 0 || picture.Height == 0)
            return;
        var zoom = Zoom.ValueAt(tick, durationTicks) / 100.0;
        var (x0, w) = Place(area.Left, area.Width, picture.Width, Sides.Left, Sides.Right, zoom);
        var (y0, h) = Place(area.Top, area.Height, picture.Height, Sides.Top, Sides.Bottom, zoom);
        var tint = parms.ActiveColors.FirstOrDefault()?.StartColor ?? SKColors.White;
        for (var y = area.Top; y < area.Bottom; y++)
        for (var x = area.Left; x < area.Right; x++)
        {
            var u = (int)Math.Floor((x + 0.5 - x0) / w * picture.Width);
            var v = (int)Math.Floor((y + 0.5 - y0) / h * picture.Height);
            if (u < 0 || v < 0 || u >= picture.Width || v >= picture.Height)
                continue;
            var c = picture.GetPixel(u, v);
            if (!PictureColors.Value)
            {
                var level = Math.Max(c.Red, Math.Max(c.Green, c.Blue));
                c = new SKColor((byte)(tint.Red * level / 255), (byte)(tint.Green * level / 255), (byte)(tint.Blue * level / 255), c.Alpha);
            }

            buffer.UpdateColor(x, y, c, false);
        }
    }

    /// <summary>Start and size of the picture along one axis of the area.</summary>
    static (double start, double size) Place(int areaStart, int areaSize, int pictureSize, bool near, bool far, double zoom)
    {
        var size = (near && far ? areaSize : pictureSize) * zoom;
        var start = near == far ? areaStart + (areaSize - size) / 2 : near ? areaStart : areaStart + areaSize - size;
        return (start, size);
    }
}
