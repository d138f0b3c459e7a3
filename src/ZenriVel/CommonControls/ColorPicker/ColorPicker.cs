/*
 * A button that paints its colour as a swatch and lets the user change it through the standard
 * colour dialog; setting Value, from code or from the dialog, repaints the button and notifies
 * listeners.
 */
namespace ZenriVel.CommonControls.ColorPicker;

/// <summary>A button showing a colour swatch; clicking it opens a colour dialog to change Value.</summary>
public class ColorPicker : Button
{
    private Color value = Color.White;

    public event EventHandler<ColorPickerEventArgs>? ValueChanged;

    public Color Value
    {
        get => value;
        set
        {
            // Equal values return early, so ValueChanged fires only on a real change.
            if (this.value == value)
                return;
            this.value = value;
            Invalidate();
            ValueChanged?.Invoke(this, new ColorPickerEventArgs(value));
        }
    }

    protected override void OnClick(EventArgs e)
    {
        base.OnClick(e);
        using var dlg = new ColorDialog { Color = value, FullOpen = true };
        // Cancelling leaves Value untouched.
        if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
            Value = dlg.Color;
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        base.OnPaint(pevent);
        // The swatch is inset 5 pixels on each side, so a button 10 pixels wide or high draws no
        // swatch.
        var swatch = Rectangle.Inflate(ClientRectangle, -5, -5);
        if (swatch.Width <= 0 || swatch.Height <= 0)
            return;
        using (var brush = new SolidBrush(value))
            pevent.Graphics.FillRectangle(brush, swatch);
        pevent.Graphics.DrawRectangle(Pens.Black, swatch);
    }
}
