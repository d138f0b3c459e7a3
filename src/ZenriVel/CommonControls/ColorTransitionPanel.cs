/*
 * Paints a panel as a left-to-right gradient between two colours inside a thin border, and
 * repaints whenever either colour or the size changes.
 */
using System.Drawing.Drawing2D;

namespace ZenriVel.CommonControls;

/// <summary>Shows a horizontal blend from StartColor to EndColor.</summary>
public class ColorTransitionPanel : Panel
{
    private Color startColor = Color.Black;
    private Color endColor = Color.White;

    public ColorTransitionPanel()
    {
        DoubleBuffered = true;
        // The gradient's span depends on the width, so a resize must repaint all of it.
        ResizeRedraw = true;
    }

    public Color StartColor
    {
        get => startColor;
        set { startColor = value; Invalidate(); }
    }

    public Color EndColor
    {
        get => endColor;
        set { endColor = value; Invalidate(); }
    }

    /// <summary>
    /// Sets both colours with a single repaint.
    /// </summary>
    public void SetColors(Color start, Color end)
    {
        startColor = start;
        endColor = end;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var rect = ClientRectangle;
        // LinearGradientBrush rejects an empty rectangle, so a zero-size panel paints nothing.
        if (rect.Width <= 0 || rect.Height <= 0)
            return;
        using (var brush = new LinearGradientBrush(rect, startColor, endColor, LinearGradientMode.Horizontal))
            e.Graphics.FillRectangle(brush, rect);
        e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, rect.Width - 1, rect.Height - 1);
    }
}
