/*
 * Gives floating dock windows a sizable border. The factory lets a DockPanel extender create these
 * windows whenever content is floated.
 */
using System.Drawing;

using WeifenLuo.WinFormsUI.Docking;

namespace ZenriVel.Sequencer;

public class CustomFloatWindow : FloatWindow
{
    public CustomFloatWindow(DockPanel dockPanel, DockPane pane)
        : base(dockPanel, pane)
    {
        // Set after the base constructor in both overloads, so it replaces whatever border style
        // the base assigns.
        this.FormBorderStyle = FormBorderStyle.Sizable;
    }

    public CustomFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
        : base(dockPanel, pane, bounds)
    {
        this.FormBorderStyle = FormBorderStyle.Sizable;
    }
}

public class CustomFloatWindowFactory: DockPanelExtender.IFloatWindowFactory
{
    /// <summary>Returns a new CustomFloatWindow.</summary>
    public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
    {
        // Each overload forwards to the matching CustomFloatWindow constructor.
        return new CustomFloatWindow(dockPanel, pane, bounds);
    }

    /// <summary>Returns a new CustomFloatWindow.</summary>
    public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane)
    {
        return new CustomFloatWindow(dockPanel, pane);
    }
}
