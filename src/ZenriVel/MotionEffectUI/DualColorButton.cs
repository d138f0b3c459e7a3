using System.Drawing.Drawing2D;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using ZenriVel.Sequence;
using ZenriVel.Sequencer.MotionEffectUI;

namespace ZenriVel.MotionEffectUI;

/// <summary>
/// A colour-pair swatch drawn as a horizontal gradient, with a check box in its corner. With
/// AllowChanges, clicking it opens the gradient picker on its colours.
/// ColorChanged is raised when a colour or the check box changes.
/// </summary>
public class DualColorButton : UserControl
{
    readonly CheckBox _checkBox;
    SKColor _startColor = SKColors.Black;
    SKColor _endColor = SKColors.Black;

    public DualColorButton()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        _checkBox = new CheckBox { AutoSize = true, Location = new Point(2, 2), BackColor = Color.Transparent, Cursor = Cursors.Default };
        _checkBox.CheckedChanged += (s, e) => ColorChanged?.Invoke(this, EventArgs.Empty);
        Controls.Add(_checkBox);
    }

    public event EventHandler ColorChanged;

    /// <summary>Whether clicking the swatch lets the user pick new colours.</summary>
    public bool AllowChanges { get; set; }

    public bool IsChecked
    {
        get => _checkBox.Checked;
        set => _checkBox.Checked = value;
    }

    public SKColor StartColor => _startColor;

    public SKColor EndColor => _endColor;

    public ColorPairChecked State => new(_startColor, _endColor, IsChecked);

    public void SetColors(SKColor startColor, SKColor endColor)
    {
        _startColor = startColor;
        _endColor = endColor;
        Invalidate();
    }

    /// <summary>"Start: r, g, b" and "End: r, g, b" lines, as 0-255 or as percent.</summary>
    public string GetToolTipText(bool rgbAsPercent)
    {
        string Rgb(SKColor c) => rgbAsPercent
            ? $"{c.Red * 100 / 255}%, {c.Green * 100 / 255}%, {c.Blue * 100 / 255}%"
            : $"{c.Red}, {c.Green}, {c.Blue}";
        return "Start: " + Rgb(_startColor) + Environment.NewLine + "End: " + Rgb(_endColor);
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);
        if (!AllowChanges || e.Button != MouseButtons.Left)
            return;
        using var dialog = new FormGradientSelectDialog { StartPosition = FormStartPosition.CenterParent };
        dialog.SetColors(ToColor(_startColor), ToColor(_endColor));
        if (dialog.ShowDialog(this) != DialogResult.OK)
            return;
        SetColors(dialog.StartColor.ToSKColor(), dialog.EndColor.ToSKColor());
        ColorChanged?.Invoke(this, EventArgs.Empty);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        if ((_startColor.Alpha < 255 || _endColor.Alpha < 255) && BackgroundImage != null)
        {
            using var texture = new TextureBrush(BackgroundImage);
            e.Graphics.FillRectangle(texture, ClientRectangle);
        }
        else
        {
            e.Graphics.Clear(BackColor);
        }

        if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            return;
        using var brush = new LinearGradientBrush(ClientRectangle, ToColor(_startColor), ToColor(_endColor), LinearGradientMode.Horizontal);
        e.Graphics.FillRectangle(brush, ClientRectangle);
    }

    static Color ToColor(SKColor c) => Color.FromArgb(c.Alpha, c.Red, c.Green, c.Blue);
}
