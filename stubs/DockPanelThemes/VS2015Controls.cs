// Stand-in for DockPanelSuite.ThemeVS2015, which no registry serves: the controls and factories that the
// VS2015 stand-in themes give DockPanel (DockPanelSuite 3.1.1). Drawing is plain: flat tabs, captions with
// a close button, and simple dock indicators.
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking;

internal sealed class VS2015Factories :
    DockPanelExtender.IDockPaneStripFactory,
    DockPanelExtender.IDockPaneCaptionFactory,
    DockPanelExtender.IAutoHideStripFactory,
    DockPanelExtender.IAutoHideWindowFactory,
    DockPanelExtender.IDockWindowFactory,
    DockPanelExtender.IWindowSplitterControlFactory,
    DockPanelExtender.IDockPaneSplitterControlFactory,
    DockPanelExtender.IDockIndicatorFactory,
    DockPanelExtender.IDockOutlineFactory,
    DockPanelExtender.IPaneIndicatorFactory,
    DockPanelExtender.IPanelIndicatorFactory
{
    public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new VS2015DockPaneStrip(pane);
    public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new VS2015DockPaneCaption(pane);
    public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new VS2015AutoHideStrip(panel);
    public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new VS2015AutoHideWindow(panel);
    public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new VS2015DockWindow(dockPanel, dockState);
    public SplitterBase CreateSplitterControl(ISplitterHost host) => new VS2015WindowSplitter(host);
    public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
    public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
    public DockOutlineBase CreateDockOutline() => new VS2015DockOutline();
    public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new VS2015PaneIndicator(theme);
    public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new VS2015PanelIndicator(style, theme);
}

internal static class VS2015Draw
{
    public static Font TabFont => SystemFonts.MenuFont ?? Control.DefaultFont;

    public static DockPanelColorPalette Palette(DockPanel? panel) =>
        panel?.Theme?.ColorPalette ?? new VS2015LightTheme().ColorPalette;

    public static string TabText(IDockContent content) => content.DockHandler.TabText ?? string.Empty;

    /// <summary>Draws a small cross centred in the rectangle.</summary>
    public static void Cross(Graphics g, Rectangle r, Color color)
    {
        using var pen = new Pen(color, 1.6f);
        int m = Math.Max(3, r.Width / 4);
        g.DrawLine(pen, r.Left + m, r.Top + m, r.Right - m - 1, r.Bottom - m - 1);
        g.DrawLine(pen, r.Right - m - 1, r.Top + m, r.Left + m, r.Bottom - m - 1);
    }
}

/// <summary>Document and tool window tabs, laid out left to right; documents have a close button on each tab.</summary>
internal sealed class VS2015DockPaneStrip : DockPaneStripBase
{
    private const int CloseSize = 14;
    private const int MaxTabWidth = 240;

    public VS2015DockPaneStrip(DockPane pane)
        : base(pane)
    {
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Font = VS2015Draw.TabFont;
    }

    private bool IsDocument => Appearance == DockPane.AppearanceStyle.Document;

    protected override int MeasureHeight() => !IsDocument && Tabs.Count <= 1 ? 0 : Font.Height + 8;

    /// <summary>
    /// Tabs keep their measured width up to 240, with no overflow handling, so tabs past the
    /// strip's right edge are cut off; DockPanelSuite's VS2015 strip instead hides document tabs
    /// that do not fit and lists them under a window-list button.
    /// </summary>
    private List<Rectangle> TabRects()
    {
        var rects = new List<Rectangle>();
        int x = 0;
        for (int i = 0; i < Tabs.Count; i++)
        {
            int w = TextRenderer.MeasureText(VS2015Draw.TabText(Tabs[i].Content), Font).Width + 16 + (IsDocument ? CloseSize + 4 : 0);
            w = Math.Min(w, MaxTabWidth);
            rects.Add(new Rectangle(x, 0, w, Height));
            x += w + 1;
        }
        return rects;
    }

    private Rectangle CloseRect(Rectangle tab) =>
        new(tab.Right - CloseSize - 4, tab.Top + (tab.Height - CloseSize) / 2, CloseSize, CloseSize);

    protected override Rectangle GetTabBounds(Tab tab)
    {
        int i = Tabs.IndexOf(tab);
        var rects = TabRects();
        return i >= 0 && i < rects.Count ? rects[i] : Rectangle.Empty;
    }

    protected override int HitTest(Point point)
    {
        var rects = TabRects();
        for (int i = 0; i < rects.Count; i++)
        {
            if (rects[i].Contains(point))
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Only repaints here; DockPanelSuite's VS2015 strip also moves the document tabs so that the
    /// given content's tab comes into view.
    /// </summary>
    protected override void EnsureTabVisible(IDockContent content) => Invalidate();

    public override GraphicsPath GetOutline(int index)
    {
        var path = new GraphicsPath();
        var rects = TabRects();
        var tab = index >= 0 && index < rects.Count ? rects[index] : new Rectangle(0, 0, 60, Height);
        path.AddRectangle(RectangleToScreen(tab));
        var pane = DockPane.RectangleToScreen(DockPane.ClientRectangle);
        path.AddRectangle(IsDocument ? Rectangle.FromLTRB(pane.Left, RectangleToScreen(ClientRectangle).Bottom, pane.Right, pane.Bottom)
                                     : Rectangle.FromLTRB(pane.Left, pane.Top, pane.Right, RectangleToScreen(ClientRectangle).Top));
        return path;
    }

    protected override void OnRefreshChanges() => Invalidate();

    protected override void OnPaint(PaintEventArgs e)
    {
        var p = VS2015Draw.Palette(DockPane.DockPanel);
        var g = e.Graphics;
        using (var back = new SolidBrush(IsDocument ? p.MainWindowActive.Background : p.ToolWindowTabUnselected.Background))
            g.FillRectangle(back, ClientRectangle);

        var rects = TabRects();
        for (int i = 0; i < rects.Count; i++)
        {
            var content = Tabs[i].Content;
            bool selected = DockPane.ActiveContent == content;
            bool hovered = DockPane.MouseOverTab == content;
            Color bg, fg;
            if (IsDocument)
            {
                bg = selected ? (DockPane.IsActivated ? p.TabSelectedActive.Background : p.TabSelectedInactive.Background)
                              : hovered ? p.TabUnselectedHovered.Background : p.TabUnselected.Background;
                fg = selected ? (DockPane.IsActivated ? p.TabSelectedActive.Text : p.TabSelectedInactive.Text)
                              : p.TabUnselected.Text;
            }
            else
            {
                bg = selected ? p.ToolWindowTabSelectedActive.Background : hovered ? p.ToolWindowTabUnselectedHovered.Background : p.ToolWindowTabUnselected.Background;
                fg = selected ? p.ToolWindowTabSelectedActive.Text : p.ToolWindowTabUnselected.Text;
            }
            var r = rects[i];
            using (var b = new SolidBrush(bg))
                g.FillRectangle(b, r);
            var textRect = new Rectangle(r.X + 6, r.Y, r.Width - 12 - (IsDocument ? CloseSize + 4 : 0), r.Height);
            TextRenderer.DrawText(g, VS2015Draw.TabText(content), Font, textRect, fg,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            if (IsDocument && (selected || hovered) && content.DockHandler.CloseButton)
                VS2015Draw.Cross(g, CloseRect(r), fg);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        int i = HitTest(e.Location);
        var over = i >= 0 ? Tabs[i].Content : null;
        if (DockPane.MouseOverTab != over)
        {
            DockPane.MouseOverTab = over;
            Invalidate();
        }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        DockPane.MouseOverTab = null;
        Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        int i = HitTest(e.Location);
        if (i < 0)
            return;
        bool onClose = IsDocument && CloseRect(TabRects()[i]).Contains(e.Location);
        if ((e.Button == MouseButtons.Left && onClose) || e.Button == MouseButtons.Middle)
        {
            if (Tabs[i].Content.DockHandler.CloseButton)
                TryCloseTab(i);
        }
        else if (e.Button == MouseButtons.Right && HasTabPageContextMenu)
        {
            ShowTabPageContextMenu(e.Location);
        }
    }
}

/// <summary>A tool window's caption: its title, and a close button at the right.</summary>
internal sealed class VS2015DockPaneCaption : DockPaneCaptionBase
{
    private const int ButtonSize = 16;

    public VS2015DockPaneCaption(DockPane pane)
        : base(pane)
    {
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Font = VS2015Draw.TabFont;
    }

    protected override int MeasureHeight() => Math.Max(Font.Height, ButtonSize) + 6;

    /// <summary>
    /// Only a close button is drawn and handled here; DockPanelSuite's VS2015 caption also has
    /// auto-hide and options buttons.
    /// </summary>
    private Rectangle CloseRect => new(Width - ButtonSize - 4, (Height - ButtonSize) / 2, ButtonSize, ButtonSize);

    private bool CanClose => DockPane.ActiveContent?.DockHandler.CloseButton ?? false;

    protected override void OnRefreshChanges() => Invalidate();

    protected override void OnPaint(PaintEventArgs e)
    {
        var p = VS2015Draw.Palette(DockPane.DockPanel);
        var pal = DockPane.IsActivated ? p.ToolWindowCaptionActive : p.ToolWindowCaptionInactive;
        using (var back = new SolidBrush(pal.Background))
            e.Graphics.FillRectangle(back, ClientRectangle);
        var textRect = new Rectangle(4, 0, Width - ButtonSize - 12, Height);
        TextRenderer.DrawText(e.Graphics, DockPane.CaptionText ?? string.Empty, Font, textRect, pal.Text,
            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        if (CanClose)
            VS2015Draw.Cross(e.Graphics, CloseRect, pal.Button);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && CanClose && CloseRect.Contains(e.Location))
        {
            DockPane.CloseActiveContent();
            return;
        }
        base.OnMouseUp(e);
    }
}

/// <summary>Tabs of auto-hidden windows along the edges of the dock panel.</summary>
internal sealed class VS2015AutoHideStrip : AutoHideStripBase
{
    public VS2015AutoHideStrip(DockPanel panel)
        : base(panel)
    {
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Font = VS2015Draw.TabFont;
    }

    protected override int MeasureHeight() => Font.Height + 8;

    // The strip covers the whole panel and relies on its Region to let the dock windows show
    // through; Mono ignores child window regions, so it is kept behind every other child instead.
    private Control? watchedParent;

    protected override void OnParentChanged(EventArgs e)
    {
        base.OnParentChanged(e);
        if (watchedParent != null)
            watchedParent.ControlAdded -= Parent_ControlAdded;
        watchedParent = Parent;
        if (watchedParent != null)
            watchedParent.ControlAdded += Parent_ControlAdded;
        KeepBehind();
    }

    private void Parent_ControlAdded(object? sender, ControlEventArgs e) => KeepBehind();

    protected override void OnLayout(LayoutEventArgs levent)
    {
        base.OnLayout(levent);
        KeepBehind();
    }

    private void KeepBehind()
    {
        if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
            SendToBack();
    }

    private IEnumerable<(Tab tab, Rectangle rect, bool vertical)> Layout()
    {
        foreach (var state in new[] { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide })
        {
            var strip = GetTabStripRectangle(state);
            bool vertical = state is DockState.DockLeftAutoHide or DockState.DockRightAutoHide;
            int pos = vertical ? strip.Top : strip.Left;
            var panes = GetPanes(state);
            for (int i = 0; i < panes.Count; i++)
            {
                var tabs = panes[i].AutoHideTabs;
                for (int j = 0; j < tabs.Count; j++)
                {
                    int len = TextRenderer.MeasureText(VS2015Draw.TabText(tabs[j].Content), Font).Width + 16;
                    var r = vertical ? new Rectangle(strip.Left, pos, strip.Width, len) : new Rectangle(pos, strip.Top, len, strip.Height);
                    yield return (tabs[j], r, vertical);
                    pos += len + 4;
                }
                pos += 8;
            }
        }
    }

    protected override Rectangle GetTabBounds(Tab tab) =>
        Layout().Where(t => t.tab == tab).Select(t => t.rect).FirstOrDefault();

    protected override IDockContent HitTest(Point point) =>
        Layout().Where(t => t.rect.Contains(point)).Select(t => t.tab.Content).FirstOrDefault()!;

    protected override void OnRefreshChanges() => Invalidate();

    protected override void OnPaint(PaintEventArgs e)
    {
        var p = VS2015Draw.Palette(DockPanel);
        var g = e.Graphics;
        using (var back = new SolidBrush(p.AutoHideStripDefault.Background))
            g.FillRectangle(back, ClientRectangle);
        using var border = new Pen(p.AutoHideStripDefault.Border, 3);
        foreach (var (tab, r, vertical) in Layout())
        {
            if (vertical)
                g.DrawLine(border, r.Left + 1, r.Top, r.Left + 1, r.Bottom);
            else
                g.DrawLine(border, r.Left, r.Top + 1, r.Right, r.Top + 1);
            var text = VS2015Draw.TabText(tab.Content);
            if (vertical)
            {
                var state = g.Save();
                g.TranslateTransform(r.Left + r.Width / 2f, r.Top + r.Height / 2f);
                g.RotateTransform(90);
                TextRenderer.DrawText(g, text, Font, new Rectangle(-r.Height / 2, -r.Width / 2, r.Height, r.Width), p.AutoHideStripDefault.Text,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                g.Restore(state);
            }
            else
            {
                TextRenderer.DrawText(g, text, Font, r, p.AutoHideStripDefault.Text,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
        }
    }
}

/// <summary>The window an auto-hidden pane slides out in: the pane, with a splitter on the side facing the panel.</summary>
internal sealed class VS2015AutoHideWindow : DockPanel.AutoHideWindowControl
{
    public VS2015AutoHideWindow(DockPanel dockPanel)
        : base(dockPanel)
    {
    }

    protected override void OnLayout(LayoutEventArgs levent)
    {
        if (m_splitter != null)
        {
            m_splitter.Dock = DockState switch
            {
                DockState.DockLeftAutoHide => DockStyle.Right,
                DockState.DockRightAutoHide => DockStyle.Left,
                DockState.DockTopAutoHide => DockStyle.Bottom,
                _ => DockStyle.Top,
            };
        }
        if (ActivePane != null)
            ActivePane.Bounds = DisplayingRectangle;
        base.OnLayout(levent);
    }
}

internal sealed class VS2015DockWindow : DockWindow
{
    public VS2015DockWindow(DockPanel dockPanel, DockState dockState)
        : base(dockPanel, dockState)
    {
    }
}

/// <summary>The splitter between a dock window and the rest of the panel; dragging it resizes the window.</summary>
internal sealed class VS2015WindowSplitter : SplitterBase
{
    private readonly ISplitterHost host;

    public VS2015WindowSplitter(ISplitterHost host)
    {
        this.host = host;
    }

    protected override int SplitterSize =>
        host.IsDockWindow ? host.DockPanel.Theme.Measures.SplitterSize : host.DockPanel.Theme.Measures.AutoHideSplitterSize;

    protected override void StartDrag()
    {
        if (host is ISplitterDragSource source && host is Control control)
            host.DockPanel.BeginDrag(source, control.RectangleToScreen(Bounds));
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        using var b = new SolidBrush(VS2015Draw.Palette(host.DockPanel).MainWindowActive.Background);
        e.Graphics.FillRectangle(b, ClientRectangle);
    }
}

/// <summary>Shows where a dragged window would go as a translucent rectangle.</summary>
internal sealed class VS2015DockOutline : DockOutlineBase
{
    private readonly DragForm form = new() { BackColor = SystemColors.Highlight, Opacity = 0.4 };

    protected override void OnShow()
    {
        var rect = Target();
        if (rect.IsEmpty)
        {
            form.Visible = false;
            return;
        }
        form.Bounds = rect;
        if (!form.Visible)
            form.Show(false);
    }

    protected override void OnClose() => form.Close();

    private Rectangle Target()
    {
        if (DockTo == null)
            return FloatWindowBounds;
        var area = DockTo is DockPane pane ? pane.RectangleToScreen(pane.ClientRectangle) : DockTo.RectangleToScreen(DockTo.ClientRectangle);
        if (DockTo is DockPanel panel && !FlagFullEdge)
            area = panel.RectangleToScreen(panel.DocumentWindowBounds);
        return Dock switch
        {
            DockStyle.Left => new Rectangle(area.Left, area.Top, area.Width / 2, area.Height),
            DockStyle.Right => new Rectangle(area.Left + area.Width / 2, area.Top, area.Width - area.Width / 2, area.Height),
            DockStyle.Top => new Rectangle(area.Left, area.Top, area.Width, area.Height / 2),
            DockStyle.Bottom => new Rectangle(area.Left, area.Top + area.Height / 2, area.Width, area.Height - area.Height / 2),
            _ => area,
        };
    }
}

/// <summary>The cross of five targets shown over a pane while a window is dragged.</summary>
internal sealed class VS2015PaneIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IHitTest
{
    private const int Cell = 32;
    private readonly ThemeBase theme;
    private DockStyle status = DockStyle.None;

    public VS2015PaneIndicator(ThemeBase theme)
    {
        this.theme = theme;
        SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Size = new Size(Cell * 3, Cell * 3);
        Region = new Region(DisplayingGraphicsPath);
    }

    private static Rectangle CellRect(DockStyle dock) => dock switch
    {
        DockStyle.Top => new Rectangle(Cell, 0, Cell, Cell),
        DockStyle.Bottom => new Rectangle(Cell, Cell * 2, Cell, Cell),
        DockStyle.Left => new Rectangle(0, Cell, Cell, Cell),
        DockStyle.Right => new Rectangle(Cell * 2, Cell, Cell, Cell),
        _ => new Rectangle(Cell, Cell, Cell, Cell),
    };

    private static readonly DockStyle[] Targets = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right, DockStyle.Fill };

    public GraphicsPath DisplayingGraphicsPath
    {
        get
        {
            var path = new GraphicsPath();
            foreach (var d in Targets)
                path.AddRectangle(CellRect(d));
            return path;
        }
    }

    public DockStyle Status
    {
        get => status;
        set { if (status != value) { status = value; Invalidate(); } }
    }

    public DockStyle HitTest(Point pt)
    {
        if (!Visible)
            return DockStyle.None;
        var local = PointToClient(pt);
        foreach (var d in Targets)
        {
            if (CellRect(d).Contains(local))
                return d;
        }
        return DockStyle.None;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var p = theme.ColorPalette?.DockTarget;
        foreach (var d in Targets)
            VS2015PanelIndicator.DrawTarget(e.Graphics, CellRect(d), d, d == status, p);
    }
}

/// <summary>One target at an edge of the dock panel shown while a window is dragged.</summary>
internal sealed class VS2015PanelIndicator : Control, DockPanel.IPanelIndicator, DockPanel.IHitTest
{
    private readonly DockStyle dock;
    private readonly ThemeBase theme;
    private DockStyle status = DockStyle.None;

    public VS2015PanelIndicator(DockStyle dock, ThemeBase theme)
    {
        this.dock = dock;
        this.theme = theme;
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Size = new Size(32, 32);
    }

    public DockStyle Status
    {
        get => status;
        set { if (status != value) { status = value; Invalidate(); } }
    }

    public DockStyle HitTest(Point pt) => Visible && ClientRectangle.Contains(PointToClient(pt)) ? dock : DockStyle.None;

    protected override void OnPaint(PaintEventArgs e) =>
        DrawTarget(e.Graphics, ClientRectangle, dock, status == dock, theme.ColorPalette?.DockTarget);

    /// <summary>A square button with a bar on the side it docks to (the whole square for Fill).</summary>
    internal static void DrawTarget(Graphics g, Rectangle r, DockStyle d, bool hot, DockTargetPalette? p)
    {
        var inner = Rectangle.Inflate(r, -2, -2);
        using (var back = new SolidBrush(hot ? (p?.GlyphBackground ?? SystemColors.Highlight) : (p?.ButtonBackground ?? SystemColors.Control)))
            g.FillRectangle(back, inner);
        using (var border = new Pen(p?.ButtonBorder ?? SystemColors.ControlDark))
            g.DrawRectangle(border, inner);
        var glyph = Rectangle.Inflate(inner, -6, -6);
        var bar = d switch
        {
            DockStyle.Top => new Rectangle(glyph.Left, glyph.Top, glyph.Width, glyph.Height / 3),
            DockStyle.Bottom => new Rectangle(glyph.Left, glyph.Bottom - glyph.Height / 3, glyph.Width, glyph.Height / 3),
            DockStyle.Left => new Rectangle(glyph.Left, glyph.Top, glyph.Width / 3, glyph.Height),
            DockStyle.Right => new Rectangle(glyph.Right - glyph.Width / 3, glyph.Top, glyph.Width / 3, glyph.Height),
            _ => glyph,
        };
        using (var frame = new Pen(p?.GlyphBorder ?? SystemColors.ControlDarkDark))
            g.DrawRectangle(frame, glyph);
        using (var fill = new SolidBrush(p?.GlyphBorder ?? SystemColors.ControlDarkDark))
            g.FillRectangle(fill, bar);
    }
}
