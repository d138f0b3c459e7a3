/*
 * Carries the colour that a colour picker reports to its handlers.
 */
namespace ZenriVel.CommonControls.ColorPicker;

public class ColorPickerEventArgs : EventArgs
{
    public ColorPickerEventArgs(Color value)
    {
        Value = value;
    }

    public Color Value { get; }
}
