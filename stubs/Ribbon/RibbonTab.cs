// Stand-in for the WinForms Ribbon library (System.Windows.Forms.RibbonTab), which no registry serves.
using System.ComponentModel;

namespace System.Windows.Forms;

public class RibbonTab : Component
{
    public RibbonTab()
    {
        Panels.Changed = OnChanged;
    }

    public string Name { get; set; } = string.Empty;

    public string? Text { get; set; }

    public RibbonCollection<RibbonPanel> Panels { get; } = new();

    internal Ribbon? Owner { get; set; }

    internal void OnChanged() => Owner?.Rebuild();
}
