/*
 * Draws a horizontal time ruler over a zoomable, pannable view of a fixed total duration, and lets
 * the user mark a play range on it. The view is the pair FirstVisibleMSec and lastVisibleMSec.
 * SetStartMSec and SetEndMSec pan it while keeping the span, and ZoomSeconds and ZoomPlayRange
 * resize it through ZoomMSec, the only path that raises ZoomChanged. Mouse down, move and up set
 * the two markers through StartTimelinePlaybackMark and ExtendTimelinePlaybackMark, while
 * SetPlayRangeStart and SetPlayRangeEnd use the last mouse-down point. Callers pass centiseconds,
 * state is held in milliseconds, and pixels come from Width and SpanMSec.
 */
namespace ZenriVel.Sequencer;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

[DesignerCategory("code")]
public sealed class TimelinePanel : UserControl
{
    public TimelinePanel()
    {
        DoubleBuffered = true;
        ResizeRedraw = true;

        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        DefaultZoomSeconds = 15;

        // -1 means no left-button drag is in progress; OnMouseUp resets it to this value.
        TimelineDragMSec = -1;
        // Passing false clears both markers to -1 without invalidating or raising
        // SelectedRangeUpdated during construction.
        ClearSelectedRange(false);

        // Only the total is set here; the view stays at 0 to 0 ms, so SpanMSec is 0 until a zoom
        // call such as ChangeTotalCentiseconds sizes it.
        InitTimeline(100);

        // Note:  OnPaint can be called BEFORE we've ever really been shown (and had our scaling fixed) so don't reference AutoScaleFactor or
        // Width in the constructor.
    }

    public event EventHandler SelectedRangeUpdated;
    public event EventHandler ZoomChanged;

    internal double EndTime => this.lastVisibleMSec / 1000.0;
    public int FirstVisibleMSec { get; private set; }

    /// <summary>
    /// Markers hold -1 when empty. A leftward drag leaves TimelineMarkerMSec2 below
    /// TimelineMarkerMSec1, which is why painting and ZoomPlayRange take the Min and Max of the
    /// pair.
    /// </summary>
    public bool HasValidPlayRange =>
        this.TimelineMarkerMSec1 >= 0 &&
        this.TimelineMarkerMSec2 >= 0;

    public int SpanMSec => this.lastVisibleMSec - this.FirstVisibleMSec;

    /// <summary>
    /// Fraction of the whole duration at which the view starts: first 15000 of a 60000 ms total
    /// gives 0.25. The 0 branch covers an empty timeline.
    /// </summary>
    public double StartPct => this.TotalMilliseconds > 0
        ? (double)this.FirstVisibleMSec / this.TotalMilliseconds
        : 0;

    public double StartTime => this.FirstVisibleMSec / 1000.0;
    public int TimelineDragMSec { get; private set; }
    public int TimelineMarkerMSec1 { get; private set; }
    public int TimelineMarkerMSec2 { get; private set; }
    public int TotalMilliseconds { get; private set; }

    public int ContextClickMSec { get; private set; }

    /// <summary>
    /// Tested against ContextClickMSec so a caller can tell ahead of time whether SetPlayRange
    /// would drop the request because start would not precede end.
    /// </summary>
    public bool CanSetPlayRangeEnd => !this.HasValidPlayRange ||
        this.ContextClickMSec > this.TimelineMarkerMSec1;

    public bool CanSetPlayRangeStart => !this.HasValidPlayRange ||
        this.ContextClickMSec < this.TimelineMarkerMSec2;

    /// <summary>
    /// Any non-empty text replaces the ruler in OnPaint until it is set back to empty.
    /// </summary>
    public string UserMessage
    {
        get => this.message;
        set { this.message = value; Invalidate(); }
    }

    public double VisibleSeconds => this.EndTime - this.StartTime;

    /// <summary>
    /// Get-only, so it is fixed at construction; ZoomSeconds falls back to it for non-positive
    /// input.
    /// </summary>
    internal float DefaultZoomSeconds { get; }

    public int Centisecond2Pixel(int csec) => Millisecond2Pixel(csec * 10);

    /// <summary>
    /// Sets the new total, then ZoomRatio(1) re-fits the current span to it around the same centre.
    /// With a span of 0, as after construction, this falls through to DefaultZoomSeconds: a 60 s
    /// total opens on 0–15000.
    /// </summary>
    public void ChangeTotalCentiseconds(int totalCSec)
    {
        this.TotalMilliseconds = totalCSec * 10;
        ZoomRatio(1);
    }

    public void ClearSelectedRange(bool fireEvent = true)
    {
        this.TimelineMarkerMSec1 = this.TimelineMarkerMSec2 = -1;
        if (fireEvent)
        {
            Invalidate();
            OnSelectedRangeUpdated(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Starts the range at the mouse-down point and keeps the existing end, or the timeline end
    /// when there is no range. SetPlayRange drops the request unless start precedes end and both
    /// lie in 0..TotalMilliseconds.
    /// </summary>
    public void SetPlayRangeStart()
    {
        SetPlayRange(this.ContextClickMSec,
            HasValidPlayRange
                ? this.TimelineMarkerMSec2
                : this.TotalMilliseconds);
    }

    /// <summary>
    /// Mirror of SetPlayRangeStart: keeps the existing start, or 0, and ends the range at the
    /// mouse-down point.
    /// </summary>
    public void SetPlayRangeEnd()
    {
        SetPlayRange(this.HasValidPlayRange
            ? this.TimelineMarkerMSec1
            : 0, this.ContextClickMSec);
    }

    /// <summary>
    /// Moves only the second marker, clamped to the visible window, so dragging past either side of
    /// the control stops at the view edge: view 10000–20000 with msec 25000 stores 20000.
    /// </summary>
    public void ExtendTimelinePlaybackMark(int msec)
    {
        if (this.TimelineMarkerMSec2 != msec)
        {
            this.TimelineMarkerMSec2 = Math.Min(this.lastVisibleMSec, Math.Max(this.FirstVisibleMSec, msec));
            Invalidate();
            OnSelectedRangeUpdated(EventArgs.Empty);
        }
    }

    public void InitTimeline(int totalCSec)
    {
        this.TotalMilliseconds = totalCSec * 10;
    }

    /// <summary>
    /// Returns false when both ends are already in view; otherwise it pans without changing the
    /// span and returns true.
    /// </summary>
    public bool MakeRangeVisible(int startMSec, int endMSec)
    {
        if (IsVisible(startMSec) && IsVisible(endMSec))
        {
            return false;
        }
        var duration = Math.Abs(endMSec - startMSec);
        var span = Math.Abs(this.lastVisibleMSec - this.FirstVisibleMSec);
        // When the range fits, the view moves toward whichever edge is nearer. View 0–10000 and
        // range 12000–15000 give offsets 12000 and 5000, so SetEndMSec(15000) yields 5000–15000.
        if (duration <= span) //can fit
        {
            var firstMSec = Math.Min(startMSec, endMSec);
            var lastMSec = Math.Max(startMSec, endMSec);
            var startOffset = Math.Abs(firstMSec - this.FirstVisibleMSec);
            var endOffset = Math.Abs(lastMSec - this.lastVisibleMSec);
            //which way do we need to move
            if (startOffset < endOffset)
            {
                SetStartMSec(firstMSec);
            }
            else
            {
                SetEndMSec(lastMSec);
            }
        }
        else if (startMSec < endMSec)
        {
            // When the range is wider than the view, only endMSec is kept in sight: at the right
            // edge when it is the later point, at the left edge otherwise.
            SetEndMSec(endMSec);
        }
        else
        {
            SetStartMSec(endMSec);
        }
        return true;
    }

    /// <summary>
    /// Pans so msec becomes the left edge, subject to SetStartMSec clamping; returns false without
    /// moving when it is already in view.
    /// </summary>
    public bool MakeVisible(int msec)
    {
        if (IsVisible(msec))
        {
            return false;
        }
        SetStartMSec(msec);
        return true;
    }

    /// <summary>
    /// Linear map from the view onto 0..Width. Points outside the view give negative or
    /// beyond-Width results, and Max(1, …) avoids dividing by a zero span before the first zoom.
    /// View 10000–20000, width 500, msec 15000 gives 250.
    /// </summary>
    public int Millisecond2Pixel(int msec)
    {
        return (int)((msec - this.FirstVisibleMSec) * (double)Width / Math.Max(1, SpanMSec));
    }

    /// <summary>
    /// Pans by a fraction of the current span, with negative values moving left: span 10000 and 0.5
    /// move the start 5000 later before clamping.
    /// </summary>
    public void MovePercent(double percent)
    {
        var span = (int)(percent * SpanMSec);
        SetStartMSec(this.FirstVisibleMSec + span);
    }

    /// <summary>
    /// Adding 5 rounds to the nearest centisecond for non-negative values: 1234 ms gives 123 and
    /// 1235 gives 124.
    /// </summary>
    public int Pixel2Centisecond(int x)
    {
        return (Pixel2Millisecond(x) + 5) / 10;
    }

    /// <summary>
    /// Keeps the span and clamps to 0..TotalMilliseconds, shifting the start back when the end
    /// would overrun: total 30000, span 10000 and msec 25000 give 20000–30000. It does not raise
    /// ZoomChanged.
    /// </summary>
    public void SetStartMSec(int msec)
    {
        var span = SpanMSec;
        this.FirstVisibleMSec = Math.Max(0, msec);
        this.lastVisibleMSec = this.FirstVisibleMSec + span;
        if (this.lastVisibleMSec > this.TotalMilliseconds)
        {
            this.lastVisibleMSec = this.TotalMilliseconds;
            this.FirstVisibleMSec = Math.Max(0, this.lastVisibleMSec - span);
        }
        Invalidate();
    }

    /// <summary>
    /// Both markers at one point count as a valid but empty range; no event fires until the drag
    /// extends it.
    /// </summary>
    public void StartTimelinePlaybackMark(int msec)
    {
        this.TimelineMarkerMSec1 = this.TimelineMarkerMSec2 = msec;
        Invalidate();
    }

    public void VisibleRange(out int firstMSec, out int lastMSec)
    {
        firstMSec = this.FirstVisibleMSec;
        lastMSec = this.lastVisibleMSec;
    }

    public void ZoomIn()
    {
        ZoomRatio(0.9);
    }

    public void ZoomOut()
    {
        // 0.9 and 1.11 are not exact inverses, so one ZoomIn followed by one ZoomOut leaves the
        // span at 0.999 of its size.
        ZoomRatio(1.11);
    }

    /// <summary>
    /// The span is clamped to MinZoomMSec..TotalMilliseconds, with MinZoomMSec winning if the total
    /// is shorter, and is centred on the current view's midpoint.
    /// </summary>
    public void ZoomSeconds(double seconds)
    {
        if (seconds <= 0)
        {
            seconds = DefaultZoomSeconds;
        }
        var newSpan =
            Math.Max(MinZoomMSec, Math.Min(this.TotalMilliseconds, (int)(seconds * 1000)));
        var desiredMSec = Math.Max((this.FirstVisibleMSec + this.lastVisibleMSec) / 2 - newSpan / 2, 0);
        var maxMSec = Math.Min(desiredMSec + newSpan, this.TotalMilliseconds);
        // A centred window that would overrun the total is shifted left to keep the full span.
        // View 18000–21000 in a 21000 total at 10 s gives desired 14500 and max 21000, then
        // 11000–21000.
        desiredMSec = maxMSec - newSpan; // make sure we are right sized
        ZoomMSec(desiredMSec, maxMSec);
    }

    public void ZoomPlayRange()
    {
        var length = Math.Abs(this.TimelineMarkerMSec2 - this.TimelineMarkerMSec1);
        if (!HasValidPlayRange || length <= 0)
        {
            return;
        }
        // add a little spacing
        var spacing = Math.Max(MinZoomMSec / 25, length / 30);
        // Pads each side by length/30, at least 10 ms (MinZoomMSec / 25): a 3000 ms range gets 100
        // ms either side. ZoomMSec clamps at 0 and at the total without keeping the span, so
        // padding can be cut at the ends.
        ZoomMSec(Math.Min(this.TimelineMarkerMSec1, this.TimelineMarkerMSec2) - spacing, Math.Max(this.TimelineMarkerMSec1, this.TimelineMarkerMSec2) + spacing);
    }

    /// <summary>
    /// Determine if the given millisecond is in view.
    /// </summary>
    /// <returns>true if it is visible</returns>
    internal bool IsVisible(int millisecond)
    {
        // Inclusive at both ends, so exactly lastVisibleMSec counts as visible.
        return this.FirstVisibleMSec <= millisecond && millisecond <= this.lastVisibleMSec;
    }

    /// <summary>
    /// Counterpart of SetStartMSec: pins the right edge at msec, capped at the total, and keeps the
    /// span, falling back to 0..span when that would start before 0.
    /// </summary>
    internal void SetEndMSec(int msec)
    {
        var span = SpanMSec;
        this.lastVisibleMSec = Math.Min(this.TotalMilliseconds, msec);
        this.FirstVisibleMSec = this.lastVisibleMSec - span;
        if (this.FirstVisibleMSec < 0)
        {
            this.FirstVisibleMSec = 0;
            this.lastVisibleMSec = Math.Min(this.TotalMilliseconds, span);
        }
        Invalidate();
    }

    internal void ZoomDefault() => ZoomSeconds(DefaultZoomSeconds);

    /// <summary>
    /// Scales the current span: 10000 ms at ZoomIn's 0.9 becomes ZoomSeconds(9.0). A zero span
    /// passes 0, which ZoomSeconds replaces with the default.
    /// </summary>
    internal void ZoomRatio(double ratio)
    {
        var newSpan = ratio * SpanMSec / 1000.0;
        ZoomSeconds(newSpan);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // A message, or a zero width, replaces the ruler with the text on grey. Returning here
        // also keeps GetMajorTicMSec from dividing by a zero Width.
        if (this.message.Length > 0 || Width == 0)
        {
            e.Graphics.Clear(Color.LightGray);
            TextRenderer.DrawText(e.Graphics, this.message, SystemFonts.MessageBoxFont, new Point(2, 2),
                Color.Red, TextFormatFlags.NoPrefix);
            return;
        }

        try
        {
            if (Height > 0)
            {
                using var brush = new SolidBrush(BackColor);
                e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
                // if valid play region, shade it
                if (HasValidPlayRange)
                {
                    var start = Millisecond2Pixel(this.TimelineMarkerMSec1);
                    var end = Millisecond2Pixel(this.TimelineMarkerMSec2);
                    var left = Math.Min(start, end);
                    var right = Math.Max(start, end);
                    brush.Color = SkiaSeqUtils.Darken(BackColor, ZoomInRatio);
                    e.Graphics.FillRectangle(brush, left, 0, right - left, Height);
                }
                // determine major and minor tic marks
                var majorMSec = GetMajorTicMSec();
                // Ten minor ticks per major tick, never closer than 10 ms; labels get a 100 px box
                // scaled by AutoScaleFactor.
                var minorMSec = Math.Max(10, majorMSec / 10);
                var width = Convert.ToInt32(100 * AutoScaleFactor.Width);
                // Rounds the first visible time up to a multiple of the minor step: first 1234
                // with step 100 gives 1300.
                var startMSec = (this.FirstVisibleMSec + minorMSec - 1) / minorMSec * minorMSec;
                var bottom = Height - 1;
                // Tick heights are measured up from the bottom row in pixels scaled by
                // AutoScaleFactor: majors rise 6 px, and minors span 2 to 4 px up.
                var majorEnd = bottom - Convert.ToInt32(6 * AutoScaleFactor.Height);
                var minorStart = bottom - Convert.ToInt32(3 * AutoScaleFactor.Height);
                var minorEnd = bottom - Convert.ToInt32(2 * AutoScaleFactor.Height);
                var majorStart = minorEnd - Convert.ToInt32(2 * AutoScaleFactor.Height);
                while (startMSec < this.lastVisibleMSec)
                {
                    var xPixel = Millisecond2Pixel(startMSec);
                    if (xPixel >= 0 && xPixel < Width)
                    {
                        // Major ticks are three pixels wide: a full centre line flanked by shorter
                        // lines from 3 to 6 px up.
                        if (startMSec % majorMSec == 0)
                        {
                            e.Graphics.DrawLine(Pens.Black, xPixel - 1, minorStart, xPixel - 1, majorEnd);
                            e.Graphics.DrawLine(Pens.Black, xPixel, bottom, xPixel, majorEnd);
                            e.Graphics.DrawLine(Pens.Black, xPixel + 1, minorStart, xPixel + 1, majorEnd);
                            var rm = startMSec % 1000;
                            // Splits the time into hours, minutes, seconds and centiseconds. 61500
                            // ms with a 500 ms major step is labelled 1:01.50, and 3723000 ms with
                            // a step of a second or more becomes 1:02:03.
                            var rmin = Math.DivRem(startMSec / 1000, 60, out var rs);
                            var rhour = Math.DivRem(rmin, 60, out rmin);
                            var rc = rm / 10;
                            var text = rhour > 0
                                ? $"{rhour:0}:{rmin:00}:{rs:00}"
                                : $"{rmin}:{rs:00}";
                            if (majorMSec < 1000)
                            {
                                text += $".{rc:00}";
                            }
                            // The label is centred on its tick in a box of the scaled label width
                            // spanning the full control height.
                            TextRenderer.DrawText(e.Graphics, text, Font,
                                new Rectangle(xPixel - width / 2, 0, width, Height), ForeColor,
                                TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix);
                        }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Gray, xPixel, minorEnd, xPixel, majorStart);
                        }
                    }
                    startMSec += minorMSec;
                }

                //debug text
                TextRenderer.DrawText(e.Graphics,
                    AutoScaleFactor.ToString(),
                    SystemFonts.MessageBoxFont,
                    new Point(2, 2),
                    Color.Red, TextFormatFlags.NoPrefix);
            }
        }
        catch (Exception)
        {
        }
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        Invalidate();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Every button records this point for SetPlayRangeStart and SetPlayRangeEnd. Only the left
        // button starts a drag, which places both markers at the press point.
        ContextClickMSec = Pixel2Millisecond(e.X);
        if (e.Button == MouseButtons.Left)
        {
            this.timelineDrag = true;
            TimelineDragMSec = Pixel2Millisecond(e.X);
            StartTimelinePlaybackMark(TimelineDragMSec);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (this.timelineDrag)
        {
            TimelineDragMSec = Pixel2Millisecond(e.X);
            ExtendTimelinePlaybackMark(TimelineDragMSec);
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        if (this.timelineDrag)
        {
            this.timelineDrag = false;
            var msec = Pixel2Millisecond(e.X);
            // Releasing at the press point counts as a click and clears the range, raising
            // SelectedRangeUpdated; otherwise the second marker is set one last time.
            if (this.TimelineMarkerMSec1 == msec)
            {
                // no movement, clear
                ClearSelectedRange();
            }
            else
            {
                //finish
                ExtendTimelinePlaybackMark(msec);
            }
        }
        // Reset for any button, so TimelineDragMSec reads -1 whenever no drag is active.
        TimelineDragMSec = -1;
    }

    /// <summary>
    /// Used only as the shading amount passed to SkiaSeqUtils.Darken for the play range in OnPaint.
    /// </summary>
    private const double ZoomInRatio = 0.9; // bigger ratio = zoom in less
    /// <summary>
    /// Smallest span ZoomSeconds will set; ZoomPlayRange derives its minimum padding from it.
    /// </summary>
    public const int MinZoomMSec = 250;
    /// <summary>
    /// Right edge of the view, paired with FirstVisibleMSec; only the pan and zoom methods change
    /// it.
    /// </summary>
    private int lastVisibleMSec;
    /// <summary>
    /// True from a left-button press until the next mouse up.
    /// </summary>
    private bool timelineDrag;
    /// <summary>
    /// Starts empty so OnPaint draws the ruler.
    /// </summary>
    private string message = string.Empty;

    private int GetMajorTicMSec()
    {
        // calculate a ratio of MSec per Pixel

        //normalize to a scale factor of 1
        var msecPerPixel = 0.075 * SpanMSec / Width / AutoScaleFactor.Width;
        const int seconds = 1000;
        const int minutes = 60 * seconds;
        // this should be more or less constant size on the screen unless the window is made ridiculously small
        if (msecPerPixel > 60)
        {
            return 2 * minutes;
        }
        if (msecPerPixel > 30)
        {
            return 1 * minutes;
        }
        if (msecPerPixel > 15)
        {
            return 30 * seconds;
        }
        if (msecPerPixel > 10)
        {
            return 15 * seconds;
        }
        if (msecPerPixel > 5)
        {
            return 10 * seconds;
        }
        if (msecPerPixel > 2)
        {
            return 5 * seconds;
        }
        if (msecPerPixel > 1)
        {
            return 2 * seconds;
        }
        if (msecPerPixel > .5)
        {
            return 1 * seconds;
        }

        if (msecPerPixel > .2)
        {
            return 500;
        }
        if (msecPerPixel > .1)
        {
            return 200;
        }
        if (msecPerPixel > .05)
        {
            return 100;
        }
        if (msecPerPixel > .02)
        {
            return 50;
        }
        if (msecPerPixel > .01)
        {
            return 20;
        }

        return 10;
    }

    private void OnSelectedRangeUpdated(EventArgs e)
    {
        SelectedRangeUpdated?.Invoke(this, e);
    }

    private void OnZoomChanged(EventArgs e)
    {
        ZoomChanged?.Invoke(this, e);
    }

    /// <summary>
    /// Inverse of Millisecond2Pixel, truncating: view 10000–20000, width 500 and x 250 give 15000.
    /// An x outside the control extrapolates beyond the view, and a zero width yields 0.
    /// </summary>
    private int Pixel2Millisecond(int x)
    {
        if (Width <= 0)
        {
            return 0;
        }
        return this.FirstVisibleMSec + (int)(SpanMSec * (double)x / Width);
    }

    /// <summary>
    /// Ignores the request unless 0 &lt;= start &lt; end &lt;= TotalMilliseconds, so ranges set
    /// here are always ordered.
    /// </summary>
    private void SetPlayRange(int startMSec, int endMSec)
    {
        if (startMSec < endMSec && startMSec >= 0 && endMSec <= this.TotalMilliseconds)
        {
            this.TimelineMarkerMSec1 = startMSec;
            this.TimelineMarkerMSec2 = endMSec;
            Invalidate();
            OnSelectedRangeUpdated(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Sets both edges directly, clamped to 0..TotalMilliseconds without preserving the requested
    /// span, then raises ZoomChanged.
    /// </summary>
    private void ZoomMSec(int leftMSec, int rightMSec)
    {
        this.FirstVisibleMSec = Math.Max(leftMSec, 0);
        this.lastVisibleMSec = Math.Min(rightMSec, this.TotalMilliseconds);
        Invalidate();
        OnZoomChanged(EventArgs.Empty);
    }
}
