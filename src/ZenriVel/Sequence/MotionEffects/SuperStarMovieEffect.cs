namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Plays the AVI movie that a SuperStar intensity file was converted to (see IntensityFileToAvi).
/// Its only parameter is the movie file.
/// </summary>
public sealed class SuperStarMovieEffect : EffectBase
{
    public SuperStarMovieEffect()
    {
        Movie = AddParm(new ParmMovieFile("Movie"));
    }

    public ParmMovieFile Movie { get; }
}
