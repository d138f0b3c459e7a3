/*
 * A time ruler that maps a visible window of milliseconds onto its width, draws major and minor
 * ticks with time labels, and lets the user drag out a play range. FirstVisibleMSec and
 * lastVisibleMSec define that window; the pixel conversions, scrolling, zooming and painting all
 * read it, and TotalMilliseconds bounds it. Zooms pass through ZoomSeconds into ZoomMSec, the only
 * place that raises ZoomChanged. SetStartMSec, SetEndMSec and MakeVisible keep the span and raise
 * nothing. The two marker properties hold the play range, with -1 meaning none. Drags and the
 * play-range setters change them and raise SelectedRangeUpdated, except when a drag starts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZenriVel.CommonControls;

namespace ZenriVel.Sequencer
{
    public class TimelineControl : UserControl
    {
        /// <summary>
        /// Lower bound that ZoomSeconds applies to a zoomed span. ZoomMSec does not apply it.
        /// </summary>
        public const int MinZoomMSec = 250;
        /// <summary>
        /// Also used as the darkening factor for the play-range band in OnPaint.
        /// </summary>
        private const double ZoomInRatio = 0.9;
        /// <summary>
        /// Right edge of the visible window. IsVisible treats both edges as inside.
        /// </summary>
        private int lastVisibleMSec;
        private bool timelineDrag;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// When this is non-empty, OnPaint shows it in place of the ruler.
        /// </summary>
        private string message = string.Empty;

        public TimelineControl()
        {
            InitializeComponent();
            DefaultZoomSeconds = 15f;
            // -1 means that no left-button drag is in progress.
            TimelineDragMSec = -1;
            // Sets both markers to -1 without invalidating or raising the event, since nothing is
            // listening yet.
            ClearSelectedRange(false);
            // The length becomes 1000 ms, but the window stays at 0..0, so SpanMSec is 0 until a
            // zoom runs.
            InitTimeline(100);
        }


        //
        // Summary:
        //     Occurs when the current selected time range changes.
        public event EventHandler SelectedRangeUpdated;
        //
        // Summary:
        //     Occurs when the current zoomed in range changes.
        public event EventHandler ZoomChanged;

        internal double EndTime => lastVisibleMSec / 1000d;
        public int FirstVisibleMSec { get; private set; }
        public bool HasValidPlayRange => TimelineMarkerMSec1 >= 0 && TimelineMarkerMSec2 >= 0;
        public int SpanMSec => lastVisibleMSec - FirstVisibleMSec;
        /// <summary>
        /// The left edge as a fraction of the total: 15000 of 60000 gives 0.25. It is 0 while the
        /// total is 0.
        /// </summary>
        public double StartPct => TotalMilliseconds > 0 ? (double)FirstVisibleMSec / TotalMilliseconds : 0;
        public double StartTime => FirstVisibleMSec / 1000d;
        public int TimelineDragMSec { get; private set; }
        public int TimelineMarkerMSec1 { get; private set; }
        public int TimelineMarkerMSec2 { get; private set; }
        public int TotalMilliseconds { get; private set; }
        public int ContextClickMSec { get; private set; }
        /// <summary>
        /// With no range, any click position is allowed. Otherwise the new end must lie after the
        /// start marker.
        /// </summary>
        public bool CanSetPlayRangeEnd => !HasValidPlayRange || ContextClickMSec > TimelineMarkerMSec1;
        public bool CanSetPlayRangeStart => !HasValidPlayRange || ContextClickMSec < TimelineMarkerMSec2;
        public string UserMessage { get => message; set { message = value; Invalidate(); } }
        public double VisibleSeconds => EndTime - StartTime;
        /// <summary>
        /// Set to 15 seconds in the constructor. ZoomSeconds also uses it in place of a
        /// non-positive request.
        /// </summary>
        internal float DefaultZoomSeconds { get; }

        public int Centisecond2Pixel(int csec)
        {
            return Millisecond2Pixel(csec * 10);
        }

        //
        // Summary:
        //     changes the size of this timeline to the specified number of centiseconds and
        //     zooms back to the beginning.
        //
        // Parameters:
        //   totalCSec:
        public void ChangeTotalCentiseconds(int totalCSec)
        {
            // ZoomRatio(1) keeps the current span, centers it on the current window's center and
            // clamps it to the new length. On a fresh control the span is 0, so the 15-second
            // default applies.
            TotalMilliseconds = totalCSec * 10;
            ZoomRatio(1);
        }

        //
        // Summary:
        //     Clears the selected time range
        public void ClearSelectedRange(bool fireEvent = true)
        {
            // -1 is the "no range" value checked by HasValidPlayRange.
            TimelineMarkerMSec1 = TimelineMarkerMSec2 = -1;
            if(fireEvent)
            {
                Invalidate();
                OnSelectedRangeUpdated(EventArgs.Empty);
            }
        }

        public void SetPlayRangeStart()
        {
            // With no range yet, the end defaults to the full length. SetPlayRange ignores the
            // call if start is not before end.
            SetPlayRange(ContextClickMSec, HasValidPlayRange ? TimelineMarkerMSec2 : TotalMilliseconds);
        }

        public void SetPlayRangeEnd()
        {
            // With no range yet, the start defaults to 0.
            SetPlayRange(HasValidPlayRange ? TimelineMarkerMSec1 : 0, ContextClickMSec);
        }

        
            //
        // Summary:
        //     Extends the purple line.
        public void ExtendTimelinePlaybackMark(int msec)
        {
            if (TimelineMarkerMSec2 != msec)
            {
                // The marker is clamped to the visible window, so dragging past the right edge
                // pins it at lastVisibleMSec.
                TimelineMarkerMSec2 = Math.Min(lastVisibleMSec, Math.Max(FirstVisibleMSec, msec));
                Invalidate();
                OnSelectedRangeUpdated(EventArgs.Empty);
            }
        }


        public void InitTimeline(int totalCSec)
        {
            // Sets only the length. Unlike ChangeTotalCentiseconds it does not zoom, so the window
            // is left as it was.
            TotalMilliseconds = totalCSec * 10;
        }


        public bool MakeRangeVisible(int startMSec, int endMSec)
        {
            if (IsVisible(startMSec) && IsVisible(endMSec))
            {
                return false;
            }
            // If the range fits in the window, the view scrolls to whichever edge is nearer. For
            // window 10000..20000 and range 21000..23000, the end is 3000 away and the start
            // 11000, so SetEndMSec(23000) gives 13000..23000.
            int rangeSpan = Math.Abs(endMSec - startMSec);
            int visibleSpan = Math.Abs(lastVisibleMSec - FirstVisibleMSec);
            if (rangeSpan <= visibleSpan)
            {
                int rangeStart = Math.Min(startMSec, endMSec);
                int rangeEnd = Math.Max(startMSec, endMSec);
                int startDistance = Math.Abs(rangeStart - FirstVisibleMSec);
                int endDistance = Math.Abs(rangeEnd - lastVisibleMSec);
                if (startDistance < endDistance)
                {
                    SetStartMSec(rangeStart);
                }
                else
                {
                    SetEndMSec(rangeEnd);
                }
            }
            else if (startMSec < endMSec)
            {
                SetEndMSec(endMSec);
            }
            else
            {
                SetStartMSec(endMSec);
            }
            return true;
        }

        //
        // Summary:
        //     Ensures that the given time is within the currently visible range.
        //
        // Returns:
        //     Returns true if the range is changed.
        public bool MakeVisible(int msec)
        {
            if (IsVisible(msec))
            {
                return false;
            }
            // Puts msec at the left edge. Near the end, SetStartMSec moves the window back so it
            // still ends at the total.
            SetStartMSec(msec);
            return true;
        }

        //
        // Summary:
        //     Converts a time to a horizontal pixel value.
        //
        // Parameters:
        //   time:
        //     time value in milliseconds
        //
        // Returns:
        //     horizontal pixel value
        public int Millisecond2Pixel(int msec)
        {
            // For a window of 10000..25000 at width 300, 17500 maps to 7500*300/15000 = 150. Times
            // outside the window give negative values or values past the width. Math.Max avoids
            // division by zero while the span is 0.
            return (int)((msec - FirstVisibleMSec) * (double)base.Width / Math.Max(1, SpanMSec));
        }

        public void MovePercent(double percent)
        {
            // The percentage is of the current span, not of the total: 0.5 with a 15000 ms span
            // scrolls 7500 ms to the right, and a negative value scrolls left.
            int startMSec = (int)(percent * SpanMSec);
            SetStartMSec(FirstVisibleMSec + startMSec);
        }

        //
        // Summary:
        //     Converts a horizontal pixel location to a time value in centiseconds.
        //
        // Parameters:
        //   x:
        //     Horizontal pixel value.
        //
        // Returns:
        //     Time value in centiseconds.
        public int Pixel2Centisecond(int x)
        {
            // Adding 5 rounds to the nearest centisecond for non-negative times: 12345 ms gives
            // 1235 and 12344 gives 1234.
            return (Pixel2Millisecond(x) + 5) / 10;
        }


        public void SetStartMSec(int msec)
        {
            // The span is captured first because SpanMSec depends on the fields that are about to
            // change.
            int spanMSec = SpanMSec;
            FirstVisibleMSec = Math.Max(0, msec);
            lastVisibleMSec = FirstVisibleMSec + spanMSec;
            // Clamps at the end while keeping the span. With a total of 60000 and a span of 15000,
            // asking for 50000 gives 45000..60000. If the span exceeds the total, the start clamps
            // to 0 instead.
            if (lastVisibleMSec > TotalMilliseconds)
            {
                lastVisibleMSec = TotalMilliseconds;
                FirstVisibleMSec = Math.Max(0, lastVisibleMSec - spanMSec);
            }
            Invalidate();
        }

        //
        // Summary:
        //     Starts a temporary purple line.
        public void StartTimelinePlaybackMark(int msec)
        {
            // Both markers are equal, so HasValidPlayRange is true for a zero-width range. No
            // event is raised and no clamping is done.
            TimelineMarkerMSec1 = TimelineMarkerMSec2 = msec;
            Invalidate();
        }

        public void VisibleRange(out int firstMSec, out int lastMSec)
        {
            firstMSec = FirstVisibleMSec;
            lastMSec = lastVisibleMSec;

        }

        public void ZoomIn()
        {
            ZoomRatio(ZoomInRatio);
        }

        public void ZoomOut()
        {
            // 1.11 is close to, but not exactly, the inverse of 0.9. From 15000 ms, zooming in and
            // then out gives 13500 and then about 14985.
            ZoomRatio(1.11);
        }

        public void ZoomSeconds(double seconds)
        {
            if (seconds <= 0.0)
            {
                seconds = DefaultZoomSeconds;
            }
            // The span is limited to at least 250 ms and at most the total, then centered on the
            // current window. With a total of 60000, a window of 10000..25000 and 5 seconds
            // requested, the result is 15000..20000.
            int zoomSpanMSec = Math.Max(MinZoomMSec, Math.Min(TotalMilliseconds, (int)(seconds * 1000.0)));
            int leftMSec = Math.Max((FirstVisibleMSec + lastVisibleMSec) / 2 - zoomSpanMSec / 2, 0);
            int rightMSec = Math.Min(leftMSec + zoomSpanMSec, TotalMilliseconds);
            // Recomputing left from the clamped right edge keeps the full span near the end. With
            // center 58000, span 5000 and total 60000, right becomes 60000 and left 55000. If the
            // total is below 250, left goes negative and ZoomMSec clamps it to 0.
            leftMSec = rightMSec - zoomSpanMSec;
            ZoomMSec(leftMSec, rightMSec);
        }

        public void ZoomPlayRange()
        {
            int rangeMSec = Math.Abs(TimelineMarkerMSec2 - TimelineMarkerMSec1);
            if (!HasValidPlayRange || rangeMSec <= 0)
            {
                return;
            }
            // Pads each side by 1/30 of the range, at least 10 ms: 6000..9000 becomes 5900..9100.
            // ZoomMSec applies no minimum span, so a 20 ms range gives a 40 ms window.
            int marginMSec = Math.Max(10, rangeMSec / 30);
            ZoomMSec(Math.Min(TimelineMarkerMSec1, TimelineMarkerMSec2) - marginMSec, Math.Max(TimelineMarkerMSec1, TimelineMarkerMSec2) + marginMSec);
        }

        //
        // Summary:
        //     Converts the horizontal pixel location to a time value in milliseconds
        //
        // Parameters:
        //   x:
        //     Horizontal pixel value
        //
        // Returns:
        //     Time value in milliseconds
        public int Pixel2Millisecond(int x)
        {
            // Guards the division below. Note that it returns 0, not FirstVisibleMSec.
            if(Width <= 0)
            {
                return 0;
            }
            // For a window of 10000..25000 at width 300, x = 150 gives 17500, the inverse of
            // Millisecond2Pixel up to truncation.
            return FirstVisibleMSec + (int)((double)SpanMSec * x / Width);
        }

        //
        // Summary:
        //     Returns true if the given time is within the currently visible range.
        internal bool IsVisible(int millisecond)
        {
            return FirstVisibleMSec <= millisecond && millisecond <= lastVisibleMSec;
        }

        internal void SetEndMSec(int msec)
        {
            int spanMSec = SpanMSec;
            // Mirrors SetStartMSec from the right. If the span would start before 0, the window
            // becomes 0..min(total, span).
            lastVisibleMSec = Math.Min(TotalMilliseconds, msec);
            FirstVisibleMSec = lastVisibleMSec - spanMSec;
            if (FirstVisibleMSec < 0)
            {
                FirstVisibleMSec = 0;
                lastVisibleMSec = Math.Min(TotalMilliseconds, spanMSec);
            }
            Invalidate();
        }

        internal void ZoomDefault()
        {
            ZoomSeconds(DefaultZoomSeconds);
        }

        internal void ZoomRatio(double ratio)
        {
            // Scales the current span. A zero span yields 0 seconds, which ZoomSeconds replaces
            // with the default.
            double seconds = ratio * SpanMSec / 1000.0;
            ZoomSeconds(seconds);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // A user message replaces the ruler. The Width == 0 check also keeps GetMajorTicMSec
            // from dividing by zero.
            if (message.Length > 0 || Width == 0)
            {
                e.Graphics.Clear(Color.LightGray);
                TextRenderer.DrawText(e.Graphics, message, SystemFonts.MessageBoxFont, new Point(2,2), Color.Red, TextFormatFlags.NoPrefix);
            } 
            else
            {
                try
                {
                    if (Height > 0)
                    {
                        using (SolidBrush solidBrush = new SolidBrush(BackColor))
                        {
                            e.Graphics.FillRectangle(solidBrush, 0, 0, base.Width, base.Height);
                            if (HasValidPlayRange)
                            {
                                int markerPixel1 = Millisecond2Pixel(TimelineMarkerMSec1);
                                int markerPixel2 = Millisecond2Pixel(TimelineMarkerMSec2);
                                int leftPixel = Math.Min(markerPixel1, markerPixel2);
                                int rightPixel = Math.Max(markerPixel1, markerPixel2);
                                // The play range is drawn as a darker band over the background,
                                // ordered by pixel so a range dragged leftwards also fills
                                // correctly.
                                solidBrush.Color = BackColor.Darken(ZoomInRatio);
                                e.Graphics.FillRectangle(solidBrush, leftPixel, 0, rightPixel - leftPixel, base.Height);
                            }
                        }
                        int majorTicMSec = GetMajorTicMSec();
                        // Minor ticks are one tenth of the major spacing, at least 10 ms.
                        int ticMSec = Math.Max(10, majorTicMSec / 10);
                        using (Font font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Regular, GraphicsUnit.Pixel))
                        {
                            int ticAreaHeight = Math.Max(0, base.Height - font.Height);
                            int labelWidth = Convert.ToInt32(100.0 * FormUtils.GetScaleFactorDpi(this));
                            // Rounds up to the first tick at or after the left edge: first 10230
                            // with tick 500 gives 10500.
                            int currentMSec = (FirstVisibleMSec + ticMSec - 1) / ticMSec * ticMSec;
                            int bottom = base.Height - 1;
                            // A major tick is three lines. The center line spans the whole tick
                            // area, and the two side lines run from the top down to its middle.
                            int majorTop = bottom - ticAreaHeight;
                            int majorSideBottom = bottom - ticAreaHeight / 2;
                            // A minor tick is one third of the tick area tall and ends one third
                            // above the bottom.
                            int minorLength = ticAreaHeight / 3;
                            int minorBottom = bottom - minorLength;
                            int minorTop = minorBottom - minorLength;
                            while (currentMSec < lastVisibleMSec)
                            {
                                int x = Millisecond2Pixel(currentMSec);
                                if (x >= 0 && x < Width)
                                {
                                    if (currentMSec % majorTicMSec == 0)
                                    {
                                        e.Graphics.DrawLine(Pens.Black, x - 1, majorSideBottom, x - 1, majorTop);
                                        e.Graphics.DrawLine(Pens.Black, x, bottom, x, majorTop);
                                        e.Graphics.DrawLine(Pens.Black, x + 1, majorSideBottom, x + 1, majorTop);
                                        // Splits the time into parts: 3723450 ms gives 450 ms, 3
                                        // s, 2 min and 1 h, shown as "1:02:03".
                                        int hours = Math.DivRem(Math.DivRem(Math.DivRem(currentMSec, 1000, out int milliseconds), 60, out int seconds), 60, out int minutes);
                                        int hundredths = milliseconds / 10;
                                        string text = ((hours > 0) ? (hours + ":" + minutes.ToString("00") + ":" + seconds.ToString("00")) : (minutes + ":" + seconds.ToString("00")));
                                        // Below one-second spacing, hundredths are added: 450 ms
                                        // appends ".45".
                                        if (majorTicMSec < 1000)
                                        {
                                            text = text + "." + hundredths.ToString("00");
                                        }
                                        // Each label is centered on its tick in a box 100 pixels
                                        // wide, scaled for DPI.
                                        TextRenderer.DrawText(e.Graphics, text, font, new Rectangle(x - labelWidth / 2, 0, labelWidth, base.Height), ForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.HorizontalCenter);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(Pens.Gray, x, minorBottom, x, minorTop);
                                    }
                                }
                                currentMSec += ticMSec;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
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
            // Recorded for every button, so the play-range setters can use the position of the
            // last click.
            ContextClickMSec = Pixel2Millisecond(e.X);
            if (e.Button == MouseButtons.Left)
            {
                timelineDrag = true;
                TimelineDragMSec = Pixel2Millisecond(e.X);
                StartTimelinePlaybackMark(TimelineDragMSec);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (timelineDrag)
            {
                TimelineDragMSec = Pixel2Millisecond(e.X);
                ExtendTimelinePlaybackMark(TimelineDragMSec);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (timelineDrag)
            {
                timelineDrag = false;
                int msec = Pixel2Millisecond(e.X);
                // Releasing at the start time counts as a click, not a drag, and clears the range.
                if (TimelineMarkerMSec1 == msec)
                {
                    ClearSelectedRange();
                }
                else
                {
                    ExtendTimelinePlaybackMark(msec);
                }
            }

            // Reset for any button, not only at the end of a drag.
            TimelineDragMSec = -1;
        }

        private int GetMajorTicMSec()
        {
            // The seconds covered by 75 DPI-scaled pixels. The first step below that is chosen as
            // the major spacing. A 15000 ms span at width 300 and scale 1 gives 3.75, so majors
            // fall every 5000 ms and minors every 500.
            double labelSpacingSeconds = 0.075 * SpanMSec / base.Width * FormUtils.GetScaleFactorDpi(this);
            if (labelSpacingSeconds > 60.0)
            {
                return 120000;
            }
            if (labelSpacingSeconds > 30.0)
            {
                return 60000;
            }
            if (labelSpacingSeconds > 15.0)
            {
                return 30000;
            }
            if (labelSpacingSeconds > 10.0)
            {
                return 15000;
            }
            if (labelSpacingSeconds > 5.0)
            {
                return 10000;
            }
            if (labelSpacingSeconds > 2.0)
            {
                return 5000;
            }
            if (labelSpacingSeconds > 1.0)
            {
                return 2000;
            }
            if(labelSpacingSeconds > 0.5)
            {
                return 1000;
            }
            if (labelSpacingSeconds > 0.2)
            {
                return 500;
            }
            if (labelSpacingSeconds > 0.1)
            {
                return 200;
            }
            if (labelSpacingSeconds > 0.05)
            {
                return 100;
            }
            if (labelSpacingSeconds > 0.02)
            {
                return 50;
            }
            if (labelSpacingSeconds > 0.01)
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

        private void SetPlayRange(int startMSec, int endMSec)
        {
            // Out-of-order or out-of-bounds ranges are ignored without an event.
            if (startMSec >= 0 && startMSec < endMSec && startMSec >= 0 && endMSec <= TotalMilliseconds)
            {
                TimelineMarkerMSec1 = startMSec;
                TimelineMarkerMSec2 = endMSec;
                Invalidate();
                OnSelectedRangeUpdated(EventArgs.Empty);
            }
        }

        private void ZoomMSec(int leftMSec, int rightMSec)
        {
            // Clamps each edge separately without keeping the span. This is the only place that
            // raises ZoomChanged.
            FirstVisibleMSec = Math.Max(leftMSec, 0);
            lastVisibleMSec = Math.Min(rightMSec, TotalMilliseconds);
            Invalidate();
            OnZoomChanged(EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DoubleBuffered reduces flicker, since OnPaint repaints the whole surface on each resize
        /// and invalidation.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TimelineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "TimelineControl";
            this.ResumeLayout(false);
        }
    }
}
