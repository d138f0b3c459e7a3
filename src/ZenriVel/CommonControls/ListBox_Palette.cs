using System.Drawing.Drawing2D;
using ZenriVel.Sequence;

namespace ZenriVel.CommonControls;

/// <summary>Lists palettes, each drawn as its name beside a swatch of its six colour pairs.</summary>
public class ListBox_Palette : ListBox
{
    private const int SwatchWidth = 24;

    public ListBox_Palette()
    {
        DrawMode = DrawMode.OwnerDrawFixed;
    }

    /// <summary>Sets the row height, scaled from 96 dpi to the screen.</summary>
    public void CalcItemHeight(int height)
    {
        using var g = CreateGraphics();
        ItemHeight = Math.Max(Font.Height + 2, (int)Math.Round(height * g.DpiY / 96f));
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index < 0 || e.Index >= Items.Count)
            return;

        var item = Items[e.Index];
        var r = e.Bounds;
        int x = r.Left + 2;
        if (item is PaletteClass palette)
        {
            foreach (var pair in palette.Pairs)
            {
                var cell = new Rectangle(x, r.Top + 2, SwatchWidth, r.Height - 5);
                if (pair.Checked)
                {
                    using var brush = new LinearGradientBrush(new Rectangle(cell.X, cell.Y, cell.Width + 1, cell.Height + 1),
                        ToColor(pair.StartColor), ToColor(pair.EndColor), LinearGradientMode.Horizontal);
                    e.Graphics.FillRectangle(brush, cell);
                }
                e.Graphics.DrawRectangle(Pens.Gray, cell);
                x += SwatchWidth + 2;
            }
            x += 6;
        }

        TextRenderer.DrawText(e.Graphics, item?.ToString() ?? string.Empty, e.Font ?? Font,
            new Rectangle(x, r.Top, r.Right - x, r.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        e.DrawFocusRectangle();
        base.OnDrawItem(e);
    }

    private static Color ToColor(SkiaSharp.SKColor c) => Color.FromArgb(255, c.Red, c.Green, c.Blue);
}
