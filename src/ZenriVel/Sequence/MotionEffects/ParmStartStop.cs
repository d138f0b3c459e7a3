namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// An integer that moves from StartValue to EndValue over the effect, following Mode.
/// TransitionPoint is the fraction of the effect the move takes; OscillationFrequency is used by
/// the oscillating modes.
/// </summary>
public class ParmStartStop : EffectParm
{
    public const double DefaultTransitionPoint = 1.0;
    public const double DefaultFrequency = 2.0;

    readonly IntRangeMode _defaultMode;
    readonly int _defaultStart;
    readonly int _defaultEnd;

    public ParmStartStop(string label, int minimum, int maximum, int defaultStart, int defaultEnd,
        IntRangeMode defaultMode = IntRangeMode.Locked, string startLabel = "", string endLabel = "") : base(label)
    {
        Minimum = minimum;
        Maximum = maximum;
        StartLabel = startLabel;
        EndLabel = endLabel;
        _defaultMode = defaultMode;
        _defaultStart = defaultStart;
        _defaultEnd = defaultEnd;
        Mode = defaultMode;
        StartValue = defaultStart;
        EndValue = defaultEnd;
        TransitionPoint = DefaultTransitionPoint;
        OscillationFrequency = DefaultFrequency;
    }

    public int Minimum { get; }
    public int Maximum { get; }
    public string StartLabel { get; }
    public string EndLabel { get; }

    public IntRangeMode Mode { get; private set; }
    public int StartValue { get; private set; }
    public int EndValue { get; private set; }
    public double TransitionPoint { get; private set; }
    public double OscillationFrequency { get; private set; }

    public void Update(IntRangeMode mode, int startValue, int endValue, double transitionPoint, double oscillationFrequency)
    {
        startValue = Math.Min(Maximum, Math.Max(Minimum, startValue));
        endValue = Math.Min(Maximum, Math.Max(Minimum, endValue));
        transitionPoint = Math.Min(1.0, Math.Max(0.0, transitionPoint));
        if (mode == Mode && startValue == StartValue && endValue == EndValue
            && transitionPoint == TransitionPoint && oscillationFrequency == OscillationFrequency)
            return;
        Mode = mode;
        StartValue = startValue;
        EndValue = endValue;
        TransitionPoint = transitionPoint;
        OscillationFrequency = oscillationFrequency;
        OnValueChanged();
    }

    public override void Reset() =>
        Update(_defaultMode, _defaultStart, _defaultEnd, DefaultTransitionPoint, DefaultFrequency);

    /// <summary>"Mode,start,end,transition,frequency", invariant culture.</summary>
    public override string ToParmString() =>
        string.Join(",", Mode.ToString(), StartValue.ToString(Inv), EndValue.ToString(Inv),
            TransitionPoint.ToString("R", Inv), OscillationFrequency.ToString("R", Inv));

    public override void FromParmString(string value)
    {
        var p = (value ?? string.Empty).Split(',');
        if (p.Length == 5 && Enum.TryParse(p[0], out IntRangeMode mode)
            && int.TryParse(p[1], System.Globalization.NumberStyles.Integer, Inv, out var s)
            && int.TryParse(p[2], System.Globalization.NumberStyles.Integer, Inv, out var e)
            && double.TryParse(p[3], System.Globalization.NumberStyles.Float, Inv, out var t)
            && double.TryParse(p[4], System.Globalization.NumberStyles.Float, Inv, out var f))
            Update(mode, s, e, t, f);
    }
}
