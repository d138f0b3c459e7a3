/*
 * A true/false parameter stored as "1" or "0". Reading also accepts "true" or "false" in any case;
 * other text leaves the value unchanged.
 */
namespace ZenriVel.Sequence.MotionEffects;

public class ParmBool : EffectParm<bool>
{
    public ParmBool(string label, bool defaultValue) : base(label, defaultValue)
    {
    }

    public override string ToParmString() => Value ? "1" : "0";

    public override void FromParmString(string value)
    {
        if (value == "1" || value == "0")
            Value = value == "1";
        else if (bool.TryParse(value, out var b))
            Value = b;
    }
}
