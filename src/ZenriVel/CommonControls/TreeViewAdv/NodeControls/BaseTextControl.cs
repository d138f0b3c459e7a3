/*
 * Measures and draws a node's bound value as one line of text. GetLabel turns the value into the
 * string used for both measuring and drawing, so a subclass can override it to change both.
 */
namespace ZenriVel.CommonControls.TreeViewAdv.NodeControls;

/// <summary>A node control drawing its value as one line of text.</summary>
public abstract class BaseTextControl : BindableControl
{
    public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;

    /// <summary>
    /// A null value gives an empty label.
    /// </summary>
    public virtual string GetLabel(TreeNodeAdv node) => GetValue(node)?.ToString() ?? string.Empty;

    public override int MeasureWidth(TreeNodeAdv node, Graphics g, Font font) =>
        LeftMargin + TextRenderer.MeasureText(g, GetLabel(node), font).Width;

    public override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor)
    {
        // Width is clamped at zero when LeftMargin exceeds the bounds.
        var r = new Rectangle(bounds.X + LeftMargin, bounds.Y, Math.Max(0, bounds.Width - LeftMargin), bounds.Height);
        // Long labels end in an ellipsis, and NoPrefix draws an ampersand as itself.
        var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
        flags |= TextAlign switch
        {
            HorizontalAlignment.Center => TextFormatFlags.HorizontalCenter,
            HorizontalAlignment.Right => TextFormatFlags.Right,
            _ => TextFormatFlags.Left,
        };
        TextRenderer.DrawText(g, GetLabel(node), font, r, foreColor, flags);
    }
}
