namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A start/end pair inside Minimum..Maximum, shown on a 0..100 slider that is linear or
/// logarithmic (LogScale; then Minimum must be above zero).
/// </summary>
public class ParmRange : EffectParm
{
    readonly int _defaultStart;
    readonly int _defaultEnd;
    bool _notifying;

    public ParmRange(string label, int minimum, int maximum, int defaultStart, int defaultEnd,
        bool logScale = false, int minRange = 0, string formatString = "{0} - {1}") : base(label)
    {
        Minimum = minimum;
        Maximum = maximum;
        LogScale = logScale;
        MinRange = minRange;
        FormatString = formatString;
        _defaultStart = defaultStart;
        _defaultEnd = defaultEnd;
        StartValue = defaultStart;
        EndValue = defaultEnd;
    }

    public int Minimum { get; }
    public int Maximum { get; }
    public bool LogScale { get; }

    /// <summary>Smallest distance between the slider handles, in slider percent.</summary>
    public int MinRange { get; }

    /// <summary>Format of the value label; {0} is the start, {1} the end.</summary>
    public string FormatString { get; }

    public double LogMin => Math.Log(Minimum);

    /// <summary>Width of the range on the slider's scale (natural log when LogScale).</summary>
    public double Span => LogScale ? Math.Log(Maximum) - Math.Log(Minimum) : Maximum - Minimum;

    public int StartValue { get; private set; }
    public int EndValue { get; private set; }

    /// <summary>
    /// Sets both ends. Calls made while ValueChanged is being raised are ignored: the range
    /// slider reports each end as the UI copies the new values into it, and writing those
    /// half-updated pairs back would undo the change.
    /// </summary>
    public void UpdateRange(int startValue, int endValue)
    {
        if (_notifying)
            return;
        startValue = Math.Min(Maximum, Math.Max(Minimum, startValue));
        endValue = Math.Min(Maximum, Math.Max(Minimum, endValue));
        if (endValue < startValue)
            (startValue, endValue) = (endValue, startValue);
        if (startValue == StartValue && endValue == EndValue)
            return;
        StartValue = startValue;
        EndValue = endValue;
        _notifying = true;
        try
        {
            OnValueChanged();
        }
        finally
        {
            _notifying = false;
        }
    }

    public override void Reset() => UpdateRange(_defaultStart, _defaultEnd);

    public override string ToParmString() => StartValue.ToString(Inv) + "," + EndValue.ToString(Inv);

    public override void FromParmString(string value)
    {
        var parts = (value ?? string.Empty).Split(',');
        if (parts.Length == 2 && int.TryParse(parts[0], System.Globalization.NumberStyles.Integer, Inv, out var s)
            && int.TryParse(parts[1], System.Globalization.NumberStyles.Integer, Inv, out var e))
            UpdateRange(s, e);
    }
}
