// Stand-in for DockPanelSuite.ThemeVS2015 (WeifenLuo.WinFormsUI.Docking.VS2015BlueTheme, VS2015DarkTheme,
// VS2015LightTheme), which no registry serves. Each theme is a ThemeBase of DockPanelSuite 3.1.1 with a
// colour palette, a ToolStripRenderer and the factories that DockPanel needs to show content: document
// and tool window tab strips, tool window captions, auto-hide strips, splitters, the drag outline and
// the dock indicators, all drawn plainly in the theme's colours.
namespace WeifenLuo.WinFormsUI.Docking;

public class VS2015BlueTheme : VS2015ThemeBase
{
    /// <summary>
    /// The library builds this theme from a Visual Studio theme file embedded in its assembly. This
    /// stub instead passes thirteen fixed colours, and VS2015PaletteFactory spreads them over every
    /// palette entry.
    /// </summary>
    public VS2015BlueTheme()
        : base(new VS2015Colors(
            background: Color.FromArgb(41, 57, 85),
            tabActive: Color.FromArgb(245, 204, 132),
            tabActiveText: Color.Black,
            tabInactive: Color.FromArgb(77, 96, 130),
            tabText: Color.White,
            captionActive: Color.FromArgb(245, 204, 132),
            captionActiveText: Color.Black,
            captionInactive: Color.FromArgb(77, 96, 130),
            captionInactiveText: Color.White,
            commandBar: Color.FromArgb(207, 214, 229),
            commandText: Color.Black,
            highlight: Color.FromArgb(253, 244, 191),
            content: Color.FromArgb(245, 245, 245)))
    {
    }
}

public class VS2015DarkTheme : VS2015ThemeBase
{
    public VS2015DarkTheme()
        : base(new VS2015Colors(
            background: Color.FromArgb(45, 45, 48),
            tabActive: Color.FromArgb(0, 122, 204),
            tabActiveText: Color.White,
            tabInactive: Color.FromArgb(63, 63, 70),
            tabText: Color.FromArgb(241, 241, 241),
            captionActive: Color.FromArgb(0, 122, 204),
            captionActiveText: Color.White,
            captionInactive: Color.FromArgb(45, 45, 48),
            captionInactiveText: Color.FromArgb(208, 208, 208),
            commandBar: Color.FromArgb(45, 45, 48),
            commandText: Color.FromArgb(241, 241, 241),
            highlight: Color.FromArgb(62, 62, 64),
            content: Color.FromArgb(37, 37, 38)))
    {
    }
}

public class VS2015LightTheme : VS2015ThemeBase
{
    public VS2015LightTheme()
        : base(new VS2015Colors(
            background: Color.FromArgb(238, 238, 242),
            tabActive: Color.FromArgb(0, 122, 204),
            tabActiveText: Color.White,
            tabInactive: Color.FromArgb(204, 206, 219),
            tabText: Color.FromArgb(30, 30, 30),
            captionActive: Color.FromArgb(0, 122, 204),
            captionActiveText: Color.White,
            captionInactive: Color.FromArgb(238, 238, 242),
            captionInactiveText: Color.FromArgb(68, 68, 68),
            commandBar: Color.FromArgb(238, 238, 242),
            commandText: Color.FromArgb(30, 30, 30),
            highlight: Color.FromArgb(201, 222, 245),
            content: Color.FromArgb(245, 245, 245)))
    {
    }
}

/// <summary>The handful of colours a VS2015 stand-in theme is made from.</summary>
public sealed class VS2015Colors
{
    public VS2015Colors(Color background, Color tabActive, Color tabActiveText, Color tabInactive, Color tabText,
        Color captionActive, Color captionActiveText, Color captionInactive, Color captionInactiveText,
        Color commandBar, Color commandText, Color highlight, Color content)
    {
        Background = background;
        TabActive = tabActive;
        TabActiveText = tabActiveText;
        TabInactive = tabInactive;
        TabText = tabText;
        CaptionActive = captionActive;
        CaptionActiveText = captionActiveText;
        CaptionInactive = captionInactive;
        CaptionInactiveText = captionInactiveText;
        CommandBar = commandBar;
        CommandText = commandText;
        Highlight = highlight;
        Content = content;
    }

    public Color Background { get; }
    public Color TabActive { get; }
    public Color TabActiveText { get; }
    public Color TabInactive { get; }
    public Color TabText { get; }
    public Color CaptionActive { get; }
    public Color CaptionActiveText { get; }
    public Color CaptionInactive { get; }
    public Color CaptionInactiveText { get; }
    public Color CommandBar { get; }
    public Color CommandText { get; }
    public Color Highlight { get; }
    public Color Content { get; }
}

public abstract class VS2015ThemeBase : ThemeBase
{
    protected VS2015ThemeBase(VS2015Colors colors)
    {
        Colors = colors;
        Skin = new DockPanelSkin();
        ColorPalette = new DockPanelColorPalette(new VS2015PaletteFactory(colors));
        ToolStripRenderer = new VS2015ToolStripRenderer(ColorPalette);
        Extender.DockPaneStripFactory = new VS2015Factories();
        Extender.DockPaneCaptionFactory = new VS2015Factories();
        Extender.AutoHideStripFactory = new VS2015Factories();
        Extender.AutoHideWindowFactory = new VS2015Factories();
        Extender.DockWindowFactory = new VS2015Factories();
        Extender.WindowSplitterControlFactory = new VS2015Factories();
        Extender.DockPaneSplitterControlFactory = new VS2015Factories();
        Extender.DockIndicatorFactory = new VS2015Factories();
        Extender.DockOutlineFactory = new VS2015Factories();
        Extender.PaneIndicatorFactory = new VS2015Factories();
        Extender.PanelIndicatorFactory = new VS2015Factories();
    }

    internal VS2015Colors Colors { get; }
}

/// <summary>
/// DockPanelSuite's renderer draws a menu item's check mark by recolouring e.Image (its colour 4,2,4 becomes the
/// palette's Checkmark). Windows hands it a check glyph; Mono's ToolStripMenuItem hands it none, so one is drawn here.
/// </summary>
internal sealed class VS2015ToolStripRenderer(DockPanelColorPalette palette) : VisualStudioToolStripRenderer(palette)
{
    protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
    {
        // This stub differs from the library renderer only when Image is null. It then draws its
        // own tick in colour 4,2,4 and hands that to the base call. In a 16×16 ImageRectangle the
        // tick runs through (4,8), (6,11) and (12,4), using integer division: 16*2/5 = 6 and
        // 16*7/10 = 11.
        if (e.Image is not null)
        {
            base.OnRenderItemCheck(e);
            return;
        }

        Rectangle r = e.ImageRectangle;
        using var glyph = new Bitmap(r.Width, r.Height);
        using (var g = Graphics.FromImage(glyph))
        using (var pen = new Pen(Color.FromArgb(4, 2, 4), 2))
        {
            g.DrawLines(pen, new[] { new Point(r.Width / 4, r.Height / 2), new Point(r.Width * 2 / 5, r.Height * 7 / 10), new Point(r.Width * 3 / 4, r.Height / 4) });
        }

        base.OnRenderItemCheck(new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, glyph, r));
    }
}

internal sealed class VS2015PaletteFactory : IPaletteFactory
{
    private readonly VS2015Colors c;

    public VS2015PaletteFactory(VS2015Colors colors)
    {
        c = colors;
    }

    /// <summary>
    /// The library's factory reads each palette entry from the theme file. Here every entry is
    /// copied from one of the thirteen colours, so different entries in the file come out the same:
    /// for example, each hovered or pressed tab, caption and overflow button in the loop below gets
    /// Highlight for both background and border.
    /// </summary>
    public void Initialize(DockPanelColorPalette p)
    {
        p.MainWindowActive.Background = c.Background;
        p.MainWindowStatusBarDefault.Background = c.Background;
        p.MainWindowStatusBarDefault.Text = c.TabText;
        p.MainWindowStatusBarDefault.Highlight = c.TabActive;
        p.MainWindowStatusBarDefault.HighlightText = c.TabActiveText;
        p.MainWindowStatusBarDefault.ResizeGrip = c.TabInactive;
        p.MainWindowStatusBarDefault.ResizeGripAccent = c.TabText;

        p.TabSelectedActive.Background = c.TabActive;
        p.TabSelectedActive.Text = c.TabActiveText;
        p.TabSelectedActive.Button = c.TabActiveText;
        p.TabSelectedInactive.Background = c.TabInactive;
        p.TabSelectedInactive.Text = c.TabText;
        p.TabSelectedInactive.Button = c.TabText;
        p.TabUnselected.Background = c.Background;
        p.TabUnselected.Text = c.TabText;
        p.TabUnselectedHovered.Background = c.TabInactive;
        p.TabUnselectedHovered.Text = c.TabText;
        p.TabUnselectedHovered.Button = c.TabText;

        p.ToolWindowCaptionActive.Background = c.CaptionActive;
        p.ToolWindowCaptionActive.Text = c.CaptionActiveText;
        p.ToolWindowCaptionActive.Button = c.CaptionActiveText;
        p.ToolWindowCaptionActive.Grip = c.CaptionActiveText;
        p.ToolWindowCaptionInactive.Background = c.CaptionInactive;
        p.ToolWindowCaptionInactive.Text = c.CaptionInactiveText;
        p.ToolWindowCaptionInactive.Button = c.CaptionInactiveText;
        p.ToolWindowCaptionInactive.Grip = c.CaptionInactiveText;
        p.ToolWindowTabSelectedActive.Background = c.Content;
        p.ToolWindowTabSelectedActive.Text = c.CommandText;
        p.ToolWindowTabSelectedInactive.Background = c.Content;
        p.ToolWindowTabSelectedInactive.Text = c.CommandText;
        p.ToolWindowTabUnselected.Background = c.Background;
        p.ToolWindowTabUnselected.Text = c.TabText;
        p.ToolWindowTabUnselectedHovered.Background = c.TabInactive;
        p.ToolWindowTabUnselectedHovered.Text = c.TabText;
        p.ToolWindowBorder = c.TabInactive;
        p.ToolWindowSeparator = c.TabInactive;

        p.AutoHideStripDefault.Background = c.Background;
        p.AutoHideStripDefault.Border = c.TabInactive;
        p.AutoHideStripDefault.Text = c.TabText;
        p.AutoHideStripHovered.Background = c.Background;
        p.AutoHideStripHovered.Border = c.TabActive;
        p.AutoHideStripHovered.Text = c.TabText;

        p.DockTarget.Background = c.Content;
        p.DockTarget.Border = c.TabInactive;
        p.DockTarget.ButtonBackground = c.Content;
        p.DockTarget.ButtonBorder = c.TabInactive;
        p.DockTarget.GlyphBackground = c.TabActive;
        p.DockTarget.GlyphArrow = c.TabActiveText;
        p.DockTarget.GlyphBorder = c.TabActive;

        p.CommandBarMenuDefault.Background = c.CommandBar;
        p.CommandBarMenuDefault.Text = c.CommandText;
        p.CommandBarMenuPopupDefault.BackgroundTop = c.CommandBar;
        p.CommandBarMenuPopupDefault.BackgroundBottom = c.CommandBar;
        p.CommandBarMenuPopupDefault.Border = c.TabInactive;
        p.CommandBarMenuPopupDefault.IconBackground = c.CommandBar;
        p.CommandBarMenuPopupDefault.Separator = c.TabInactive;
        p.CommandBarMenuPopupDefault.Arrow = c.CommandText;
        p.CommandBarMenuPopupDefault.Checkmark = c.CommandText;
        p.CommandBarMenuPopupDefault.CheckmarkBackground = c.Highlight;
        p.CommandBarMenuPopupHovered.ItemBackground = c.Highlight;
        p.CommandBarMenuPopupHovered.Text = c.CommandText;
        p.CommandBarMenuPopupHovered.Arrow = c.CommandText;
        p.CommandBarMenuPopupHovered.Checkmark = c.CommandText;
        p.CommandBarMenuPopupHovered.CheckmarkBackground = c.Highlight;
        p.CommandBarMenuPopupDisabled.Text = SystemColors.GrayText;
        p.CommandBarMenuPopupDisabled.Checkmark = SystemColors.GrayText;
        p.CommandBarMenuPopupDisabled.CheckmarkBackground = c.CommandBar;
        p.CommandBarMenuTopLevelHeaderHovered.Background = c.Highlight;
        p.CommandBarMenuTopLevelHeaderHovered.Border = c.Highlight;
        p.CommandBarMenuTopLevelHeaderHovered.Text = c.CommandText;

        p.CommandBarToolbarDefault.Background = c.CommandBar;
        p.CommandBarToolbarDefault.Border = c.CommandBar;
        p.CommandBarToolbarDefault.Grip = c.TabInactive;
        p.CommandBarToolbarDefault.OverflowButtonBackground = c.CommandBar;
        p.CommandBarToolbarDefault.OverflowButtonGlyph = c.CommandText;
        p.CommandBarToolbarDefault.Separator = c.TabInactive;
        p.CommandBarToolbarDefault.SeparatorAccent = c.CommandBar;
        p.CommandBarToolbarDefault.Tray = c.CommandBar;
        p.CommandBarToolbarButtonDefault.Arrow = c.CommandText;
        p.CommandBarToolbarButtonHovered.Arrow = c.CommandText;
        p.CommandBarToolbarButtonHovered.Separator = c.TabInactive;
        p.CommandBarToolbarButtonPressed.Background = c.TabActive;
        p.CommandBarToolbarButtonPressed.Text = c.TabActiveText;
        p.CommandBarToolbarButtonPressed.Arrow = c.TabActiveText;
        p.CommandBarToolbarButtonChecked.Background = c.Highlight;
        p.CommandBarToolbarButtonChecked.Border = c.TabActive;
        p.CommandBarToolbarButtonChecked.Text = c.CommandText;
        p.CommandBarToolbarButtonCheckedHovered.Border = c.TabActive;
        p.CommandBarToolbarButtonCheckedHovered.Text = c.CommandText;
        p.CommandBarToolbarOverflowHovered.Background = c.Highlight;
        p.CommandBarToolbarOverflowHovered.Glyph = c.CommandText;
        p.CommandBarToolbarOverflowPressed.Background = c.TabActive;
        p.CommandBarToolbarOverflowPressed.Glyph = c.TabActiveText;

        p.OverflowButtonDefault.Glyph = c.TabText;
        foreach (var b in new[]
                 {
                     p.OverflowButtonHovered, p.OverflowButtonPressed, p.TabButtonSelectedActiveHovered, p.TabButtonSelectedActivePressed,
                     p.TabButtonSelectedInactiveHovered, p.TabButtonSelectedInactivePressed, p.TabButtonUnselectedTabHoveredButtonHovered,
                     p.TabButtonUnselectedTabHoveredButtonPressed, p.ToolWindowCaptionButtonActiveHovered, p.ToolWindowCaptionButtonPressed,
                     p.ToolWindowCaptionButtonInactiveHovered,
                 })
        {
            b.Background = c.Highlight;
            b.Border = c.Highlight;
            b.Glyph = c.CommandText;
        }
    }
}
