/*
 * A movie file parameter whose default is empty; the rest is EffectTextParm.
 */
namespace ZenriVel.Sequence.MotionEffects;

public class ParmMovieFile : EffectTextParm
{
    public ParmMovieFile(string label) : base(label, string.Empty)
    {
    }
}
