namespace ZenriVel.Sequence.MotionEffects;

/// <summary>A choice among named values.</summary>
public class ParmEnum : EffectParm<string>
{
    public ParmEnum(string label, string[] values, string defaultValue) : base(label, defaultValue)
    {
        Values = values;
    }

    public string[] Values { get; }

    /// <summary>
    /// A value not in Values is replaced by the current value, so the assignment does nothing. The
    /// default is set by the base constructor without this check.
    /// </summary>
    protected override string Coerce(string value) => Array.IndexOf(Values, value) >= 0 ? value : Value;

    public override string ToParmString() => Uri.EscapeDataString(Value ?? string.Empty);

    public override void FromParmString(string value) => Value = Uri.UnescapeDataString(value ?? string.Empty);
}
