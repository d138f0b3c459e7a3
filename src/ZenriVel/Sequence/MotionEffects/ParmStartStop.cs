/*
 * Holds a mode, two ends, a transition point and a frequency that together describe how a value
 * changes over an effect. After construction, Update is the only way to change them: it clamps
 * both ends to Minimum..Maximum and the transition point to 0..1, then raises ValueChanged once if
 * anything differs. ValueAt turns a tick into a progress f through the transition and shapes f by
 * mode into a factor p. It returns StartValue + (EndValue - StartValue) * p. ToParmString and
 * FromParmString carry all five fields.
 */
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
        // These defaults are assigned directly, so they are not clamped and raise no event.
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
        // OscillationFrequency is stored unclamped. ValueAt treats any frequency below 1 as 1.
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

    /// <summary>
    /// The value at <paramref name="tick"/> of an effect <paramref name="durationTicks"/> long: the move takes the first
    /// TransitionPoint of the effect and then holds; the repeating modes run OscillationFrequency times over it.
    /// MusicNotes follows the sound, which effects are not given here, so it holds the start value.
    /// </summary>
    public double ValueAt(int tick, int durationTicks)
    {
        // t runs from 0 at the first tick to 1 at the last. For example, tick 5 of 11 gives 0.5,
        // and a duration of 0 or 1 gives 0.
        var t = durationTicks > 1 ? Math.Min(1.0, Math.Max(0.0, tick / (double)(durationTicks - 1))) : 0.0;
        // With TransitionPoint 0.5, f reaches 1 at t 0.5 and holds there. A TransitionPoint of 0
        // jumps straight to f 1.
        var f = TransitionPoint > 0 ? Math.Min(1.0, t / TransitionPoint) : 1.0;
        var n = Math.Max(1.0, OscillationFrequency);
        // Locked and MusicNotes fall to 0, which yields StartValue. SawToothDown gives 1 once f
        // reaches 1 and otherwise drops back to 0 at each of n cycles. For Step with n 2, f 0.3
        // gives 0, f 0.5 gives 0.5 and f 0.8 gives 1.
        var p = Mode switch
        {
            IntRangeMode.Linear => f,
            IntRangeMode.Slow => f * f,
            IntRangeMode.Fast => 1 - (1 - f) * (1 - f),
            IntRangeMode.SawToothDown => f >= 1 ? 1 : f * n % 1.0,
            IntRangeMode.SineWave => (1 - Math.Cos(2 * Math.PI * f)) / 2,
            IntRangeMode.Step => Math.Min(1.0, Math.Floor(f * (Math.Round(n) + 1)) / Math.Round(n)),
            IntRangeMode.Oscillate => (1 - Math.Cos(2 * Math.PI * n * f)) / 2,
            IntRangeMode.DampedOscillation => 1 - Math.Cos(2 * Math.PI * n * f) * (1 - f),
            IntRangeMode.Triangle => 1 - Math.Abs(2 * (f * n % 1.0) - 1),
            _ => 0.0,
        };
        // The result is neither rounded nor clamped. DampedOscillation with n 2 at f 0.25 gives p
        // 1.75, which is beyond EndValue.
        return StartValue + (EndValue - StartValue) * p;
    }

    /// <summary>"Mode,start,end,transition,frequency", invariant culture.</summary>
    public override string ToParmString() =>
        string.Join(",", Mode.ToString(), StartValue.ToString(Inv), EndValue.ToString(Inv),
            TransitionPoint.ToString("R", Inv), OscillationFrequency.ToString("R", Inv));

    public override void FromParmString(string value)
    {
        var p = (value ?? string.Empty).Split(',');
        // Update runs only when all five parts parse, so a single bad field leaves every value
        // unchanged. Enum.TryParse matches mode names case-sensitively here.
        if (p.Length == 5 && Enum.TryParse(p[0], out IntRangeMode mode)
            && int.TryParse(p[1], System.Globalization.NumberStyles.Integer, Inv, out var s)
            && int.TryParse(p[2], System.Globalization.NumberStyles.Integer, Inv, out var e)
            && double.TryParse(p[3], System.Globalization.NumberStyles.Float, Inv, out var t)
            && double.TryParse(p[4], System.Globalization.NumberStyles.Float, Inv, out var f))
            Update(mode, s, e, t, f);
    }
}
