using SkiaSharp;
using ZenriVel.Preview;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>Converts the intensity file SuperStar writes for a prop into an AVI movie that SuperStarMovieEffect plays.</summary>
public class IntensityFileToAvi
{
    public IntensityFileToAvi(PropOrGroupBase propOrGroup, SKRectI? sizedSubregion, string intensityFile, string aviFile)
    {
        PropOrGroup = propOrGroup;
        SizedSubregion = sizedSubregion;
        IntensityFile = intensityFile;
        AviFile = aviFile;
    }

    public PropOrGroupBase PropOrGroup { get; }
    /// <summary>The part of the prop buffer the movie covers.</summary>
    public SKRectI? SizedSubregion { get; }
    public string IntensityFile { get; }
    public string AviFile { get; }

    /// <summary>Null or empty on success, otherwise the error message.</summary>
    public string Convert() =>
        throw new NotImplementedException("read the SuperStar intensity file (one frame per EffectConstants.TimerCSec) and write its frames, sized to the prop subregion, as an AVI movie");
}
