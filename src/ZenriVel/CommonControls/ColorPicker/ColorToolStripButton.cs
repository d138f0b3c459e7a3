/*
 * A tool strip button that paints its colour as a swatch and hands that colour to Click handlers.
 */
namespace ZenriVel.CommonControls.ColorPicker;

/// <summary>A tool strip button showing a colour swatch; Click passes the current colour.</summary>
public class ColorToolStripButton : ToolStripButton
{
    private Color value = Color.White;

    /// <summary>
    /// Hides the inherited Click; OnClick still raises the base event first, then this one with the
    /// colour.
    /// </summary>
    public new event EventHandler<ColorPickerEventArgs>? Click;

    public Color Value
    {
        get => value;
        set { this.value = value; Invalidate(); }
    }

    protected override void OnClick(EventArgs e)
    {
        base.OnClick(e);
        Click?.Invoke(this, new ColorPickerEventArgs(value));
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        // The swatch is square, 4 pixels in and vertically centred: Height 25 gives side 17 at y =
        // 4.
        int side = Math.Max(4, Height - 8);
        var swatch = new Rectangle(4, (Height - side) / 2, side, side);
        using (var brush = new SolidBrush(value))
            e.Graphics.FillRectangle(brush, swatch);
        e.Graphics.DrawRectangle(Pens.Black, swatch);
    }
}
