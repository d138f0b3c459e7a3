/*
 * An HTML text parameter; all of its behaviour comes from EffectTextParm.
 */
namespace ZenriVel.Sequence.MotionEffects;

public class ParmHtmlText : EffectTextParm
{
    public ParmHtmlText(string label, string defaultValue) : base(label, defaultValue)
    {
    }
}
