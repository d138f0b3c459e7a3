/*
 * Owner-draws a two-thumb range slider and turns mouse drags into SelectedMin and SelectedMax
 * values that stay clamped. A press picks the nearer thumb and stores it in dragging, moves map
 * the pointer's x through Track to a value and assign the matching property, and the release ends
 * the drag. Those property setters clamp through Clamp, repaint and raise SelectionChanged. The
 * Min, Max and MinRange setters also re-clamp the selection but raise no event.
 */
namespace ZenriVel.CommonControls;

/// <summary>
/// A slider with two thumbs selecting SelectedMin..SelectedMax within Min..Max; the thumbs stay at
/// least MinRange apart. SelectionChanged is raised while a thumb is dragged.
/// </summary>
public class SelectionRangeSlider : Control
{
    private const int ThumbWidth = 9;
    private int min;
    private int max = 100;
    private int selectedMin;
    private int selectedMax = 100;
    private int minRange;
    private int dragging; // 0 none, 1 min thumb, 2 max thumb

    public SelectionRangeSlider()
    {
        // User painting with double buffering; ResizeRedraw repaints on resize, where Track's size
        // depends on Width and Height.
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        Size = new Size(200, 30);
    }

    public event EventHandler? SelectionChanged;

    public int Min
    {
        get => min;
        // Raising Min above Max drags Max up with it, so min <= max holds before Clamp pulls the
        // selection into the new bounds.
        set { min = value; if (max < min) max = min; Clamp(); Invalidate(); }
    }

    public int Max
    {
        get => max;
        set { max = value; if (min > max) min = max; Clamp(); Invalidate(); }
    }

    public int MinRange
    {
        get => minRange;
        set { minRange = Math.Max(0, value); Clamp(); Invalidate(); }
    }

    public int SelectedMin
    {
        get => selectedMin;
        // Clamp(true) keeps the new minimum and pushes SelectedMax away if the gap is too small;
        // the event fires on every set, even when nothing changed.
        set { selectedMin = value; Clamp(true); Invalidate(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public int SelectedMax
    {
        get => selectedMax;
        set { selectedMax = value; Clamp(false); Invalidate(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    private void Clamp(bool keepMin = true)
    {
        // The required gap is MinRange capped at the span. Example: 0..100, MinRange 10,
        // selectedMin 95 and selectedMax 50 give selectedMin 90, then selectedMax 50; the gap is
        // below 10, so with keepMin selectedMax becomes 100.
        int range = Math.Min(minRange, max - min);
        selectedMin = Math.Max(min, Math.Min(selectedMin, max - range));
        selectedMax = Math.Max(min + range, Math.Min(selectedMax, max));
        if (selectedMax - selectedMin < range)
        {
            if (keepMin)
                selectedMax = selectedMin + range;
            else
                selectedMin = selectedMax - range;
        }
    }

    /// <summary>
    /// The track is inset by half a thumb plus one pixel so thumbs at either end stay inside the
    /// control; it is 4 pixels high, centred, and at least 1 wide.
    /// </summary>
    private Rectangle Track => new(ThumbWidth / 2 + 1, Height / 2 - 2, Math.Max(1, Width - ThumbWidth - 2), 4);

    /// <summary>
    /// The multiplication is done in long so wide value ranges cannot overflow; when max equals min
    /// every value maps to the left edge.
    /// </summary>
    private int ValueToX(int value) => max == min ? Track.Left : Track.Left + (int)((long)(value - min) * Track.Width / (max - min));

    /// <summary>
    /// Rounds to the nearest value and does not clamp, so a pointer beyond the track gives a value
    /// outside Min..Max that the property setters bring back.
    /// </summary>
    private int XToValue(int x) => Track.Width <= 0 ? min : min + (int)Math.Round((double)(x - Track.Left) * (max - min) / Track.Width);

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var g = e.Graphics;
        var track = Track;
        g.FillRectangle(SystemBrushes.ControlDark, track);
        int x0 = ValueToX(selectedMin), x1 = ValueToX(selectedMax);
        using (var sel = new SolidBrush(Enabled ? SystemColors.Highlight : SystemColors.GrayText))
            g.FillRectangle(sel, x0, track.Top - 1, Math.Max(1, x1 - x0), track.Height + 2);
        DrawThumb(g, x0);
        DrawThumb(g, x1);
    }

    private void DrawThumb(Graphics g, int x)
    {
        var r = new Rectangle(x - ThumbWidth / 2, Height / 2 - 8, ThumbWidth, 16);
        g.FillRectangle(Enabled ? SystemBrushes.ControlLightLight : SystemBrushes.Control, r);
        g.DrawRectangle(SystemPens.ControlDarkDark, r);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (!Enabled || e.Button != MouseButtons.Left)
            return;
        int d0 = Math.Abs(e.X - ValueToX(selectedMin)), d1 = Math.Abs(e.X - ValueToX(selectedMax));
        // Picks the closer thumb; on a tie (thumbs at the same x) a press left of them takes the
        // min thumb and any other takes the max thumb, so overlapping thumbs can be pulled apart
        // either way.
        dragging = d0 < d1 || (d0 == d1 && e.X < ValueToX(selectedMin)) ? 1 : 2;
        MoveThumb(e.X);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (dragging != 0)
            MoveThumb(e.X);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        dragging = 0;
    }

    private void MoveThumb(int x)
    {
        int v = XToValue(x);
        // The value is capped at the other thumb minus the effective gap before assignment, so
        // dragging presses against the other thumb instead of letting Clamp push it; equal values
        // are skipped to avoid repeated events.
        if (dragging == 1 && v != selectedMin)
            SelectedMin = Math.Min(v, selectedMax - Math.Min(minRange, max - min));
        else if (dragging == 2 && v != selectedMax)
            SelectedMax = Math.Max(v, selectedMin + Math.Min(minRange, max - min));
    }

    public override string ToString() => $"{selectedMin} - {selectedMax}";
}
