using SkiaSharp;
using ZenriVel.Sequence.MotionEffects.Audio;
using ZenriVel.Video;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Plays the AVI movie that a SuperStar intensity file was converted to (see IntensityFileToAvi).
/// Its only parameter is the movie file.
/// </summary>
public sealed class SuperStarMovieEffect : EffectBase
{
    List<SKBitmap> _frames;
    double _frameMilliseconds;
    string _framesFile;

    public SuperStarMovieEffect()
    {
        Movie = AddParm(new ParmMovieFile("Movie"));
    }

    public ParmMovieFile Movie { get; }

    /// <summary>Draws the movie frame shown at the tick, stretched over the area; a missing movie draws nothing.</summary>
    public override void Render(RgbArrayClass buffer, SKRectI area, RenderParms parms, int tick, int durationTicks, IAudioEffectData audio)
    {
        if (_framesFile != Movie.Value)
        {
            _framesFile = Movie.Value;
            _frames = File.Exists(Movie.Value) ? FrameGrabber.ReadFrames(Movie.Value, out _frameMilliseconds) : null;
        }

        if (_frames == null || _frames.Count == 0)
            return;
        var index = _frameMilliseconds > 0 ? (int)(tick * EffectConstants.TimerMilliseconds / _frameMilliseconds) : tick;
        var frame = _frames[Math.Min(_frames.Count - 1, index)];
        for (var y = area.Top; y < area.Bottom; y++)
        for (var x = area.Left; x < area.Right; x++)
            buffer.UpdateColor(x, y, frame.GetPixel((x - area.Left) * frame.Width / area.Width, (y - area.Top) * frame.Height / area.Height), false);
    }
}
