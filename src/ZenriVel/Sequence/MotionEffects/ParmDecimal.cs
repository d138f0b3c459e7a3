/*
 * Every assigned value is clamped to Minimum..Maximum and then rounded to DecimalPlaces. For
 * example, with a range of 0..10 and one place, 12.345 becomes 10 and 3.456 becomes 3.5. It is
 * stored in invariant culture.
 */
namespace ZenriVel.Sequence.MotionEffects;

public class ParmDecimal : EffectParm<decimal>
{
    public ParmDecimal(string label, decimal minimum, decimal maximum, decimal defaultValue, int decimalPlaces = 0)
        : base(label, defaultValue)
    {
        Minimum = minimum;
        Maximum = maximum;
        DecimalPlaces = decimalPlaces;
    }

    public decimal Minimum { get; }
    public decimal Maximum { get; }
    public int DecimalPlaces { get; }

    protected override decimal Coerce(decimal value) => Math.Round(Math.Min(Maximum, Math.Max(Minimum, value)), DecimalPlaces);

    public override string ToParmString() => Value.ToString(Inv);

    public override void FromParmString(string value)
    {
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, Inv, out var d))
            Value = d;
    }
}
