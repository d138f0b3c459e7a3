/*
 * Holds four side flags with their defaults, writes the chosen sides as letters and rebuilds them
 * from text containing those letters; every change goes through Update, which raises ValueChanged
 * only when at least one flag differs.
 */
namespace ZenriVel.Sequence.MotionEffects;

/// <summary>Which sides of the buffer (left, top, right, bottom) an effect uses.</summary>
public class ParmSides : EffectParm
{
    readonly bool[] _defaults;

    public ParmSides(string label, bool left, bool top, bool right, bool bottom) : base(label)
    {
        _defaults = new[] { left, top, right, bottom };
        (Left, Top, Right, Bottom) = (left, top, right, bottom);
    }

    public bool Left { get; private set; }
    public bool Top { get; private set; }
    public bool Right { get; private set; }
    public bool Bottom { get; private set; }

    public void Update(bool left, bool top, bool right, bool bottom)
    {
        if (left == Left && top == Top && right == Right && bottom == Bottom)
            return;
        (Left, Top, Right, Bottom) = (left, top, right, bottom);
        OnValueChanged();
    }

    public override void Reset() => Update(_defaults[0], _defaults[1], _defaults[2], _defaults[3]);

    /// <summary>The selected sides as letters in L, T, R, B order, e.g. "LR".</summary>
    public override string ToParmString() =>
        (Left ? "L" : "") + (Top ? "T" : "") + (Right ? "R" : "") + (Bottom ? "B" : "");

    public override void FromParmString(string value)
    {
        value ??= string.Empty;
        // Each letter is found anywhere in the text and case-sensitively, so order and other
        // characters are ignored: "RxL" sets left and right, while "lr" clears all four.
        Update(value.Contains('L'), value.Contains('T'), value.Contains('R'), value.Contains('B'));
    }
}
