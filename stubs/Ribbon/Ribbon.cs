// Stand-in for the WinForms Ribbon library (System.Windows.Forms.Ribbon), which no registry serves.
// The ribbon shows its first tab as one tool strip: each panel's items in order, panels separated;
// clicking a RibbonButton raises its Click. The orb, caption bar and quick access toolbar are kept as
// settings only.
namespace System.Windows.Forms;

public class Ribbon : Control
{
    private readonly ToolStrip strip = new()
    {
        Dock = DockStyle.Fill,
        GripStyle = ToolStripGripStyle.Hidden,
        AutoSize = false,
        CanOverflow = true,
        LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow,
    };

    public Ribbon()
    {
        Dock = DockStyle.Top;
        Height = 90;
        Controls.Add(strip);
        Tabs.Changed = Rebuild;
    }

    public RibbonCollection<RibbonTab> Tabs { get; } = new();

    public bool CaptionBarVisible { get; set; }

    public bool Minimized { get; set; }

    public RibbonOrbDropDown OrbDropDown { get; } = new();

    public RibbonOrbStyle OrbStyle { get; set; }

    public bool OrbVisible { get; set; }

    public RibbonQuickAccessToolbar QuickAccessToolbar { get; } = new();

    public Font? RibbonTabFont { get; set; }

    public int TabSpacing { get; set; }

    public override ContextMenuStrip? ContextMenuStrip
    {
        get => base.ContextMenuStrip;
        set { base.ContextMenuStrip = value; strip.ContextMenuStrip = value; }
    }

    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        strip.Font = Font;
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
        base.OnEnabledChanged(e);
        strip.Enabled = Enabled;
    }

    /// <summary>Lays the first tab's panels and items out again.</summary>
    internal void Rebuild()
    {
        foreach (var tab in Tabs)
            tab.Owner = this;
        // Until the control is shown, changes are only collected; OnHandleCreated lays them out once.
        if (!IsHandleCreated)
            return;
        strip.SuspendLayout();
        // Disposing an item takes it out of strip.Items, so the loop runs over a copy.
        foreach (var old in strip.Items.Cast<ToolStripItem>().ToArray())
            old.Dispose();
        strip.Items.Clear();
        var tabShown = Tabs.FirstOrDefault();
        if (tabShown != null)
        {
            foreach (var panel in tabShown.Panels)
            {
                panel.OwnerTab = tabShown;
                if (!panel.Visible)
                    continue;
                if (strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                foreach (var item in panel.Items)
                {
                    item.OwnerPanel = panel;
                    strip.Items.Add(item.CreateView());
                }
            }
        }
        strip.ResumeLayout(true);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        Rebuild();
    }

    protected override void OnLayout(LayoutEventArgs levent)
    {
        // Item sizes may have changed (MaxSizeMode or the width), so they are fitted and the strip
        // is laid out again with the control.
        FitItems();
        strip.PerformLayout();
        base.OnLayout(levent);
    }

    /// <summary>
    /// Lets the items take their MaxSizeMode when all of them fit the width; otherwise steps them
    /// down to Medium and then Compact (never below their MinSizeMode) until they fit.
    /// </summary>
    private void FitItems()
    {
        var items = Tabs.FirstOrDefault()?.Panels.Where(p => p.Visible).SelectMany(p => p.Items).Where(i => i.View != null).ToList();
        if (items == null || items.Count == 0 || ClientSize.Width <= 0)
            return;
        foreach (var cap in new[] { RibbonElementSizeMode.Large, RibbonElementSizeMode.Medium, RibbonElementSizeMode.Compact })
        {
            foreach (var item in items)
            {
                if (item.Cap != cap)
                {
                    item.Cap = cap;
                    item.UpdateView();
                }
            }
            int width = strip.Padding.Horizontal + 8;
            foreach (ToolStripItem view in strip.Items)
            {
                if (view.Available)
                    width += view.GetPreferredSize(Size.Empty).Width + view.Margin.Horizontal;
            }
            if (width <= ClientSize.Width)
                return;
        }
    }
}

/// <summary>The orb menu's settings; the stand-in shows no orb.</summary>
public class RibbonOrbDropDown
{
    public int BorderRoundness { get; set; }
    public Point Location { get; set; }
    public string Name { get; set; } = string.Empty;
    public Size Size { get; set; }
    public int TabIndex { get; set; }
}

/// <summary>The quick access toolbar's settings; the stand-in shows no such toolbar.</summary>
public class RibbonQuickAccessToolbar
{
    public bool Visible { get; set; }
}
