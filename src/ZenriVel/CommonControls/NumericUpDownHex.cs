namespace ZenriVel.CommonControls;

/// <summary>A numeric box that, when Hexadecimal, shows its value with HexLength digits (leading zeros).</summary>
public class NumericUpDownHex : NumericUpDown
{
    private int hexLength = 2;

    public int HexLength
    {
        get => hexLength;
        set { hexLength = Math.Max(1, value); UpdateEditText(); }
    }

    protected override void UpdateEditText()
    {
        if (Hexadecimal)
            Text = ((long)Value).ToString("X" + hexLength);
        else
            base.UpdateEditText();
    }
}
