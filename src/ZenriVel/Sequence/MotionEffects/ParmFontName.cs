/*
 * A font name parameter; all of its behaviour comes from EffectTextParm.
 */
namespace ZenriVel.Sequence.MotionEffects;

public class ParmFontName : EffectTextParm
{
    public ParmFontName(string label, string defaultValue) : base(label, defaultValue)
    {
    }
}
