// Stand-in for the WinForms Ribbon library (System.Windows.Forms.RibbonPanel), which no registry serves.
// A panel is shown as its items with a separator before the next panel.
using System.ComponentModel;

namespace System.Windows.Forms;

public class RibbonPanel : Component
{
    private bool enabled = true;
    private bool visible = true;

    public RibbonPanel()
    {
        Items.Changed = () => OwnerTab?.OnChanged();
    }

    public string Name { get; set; } = string.Empty;

    public string Text { get; set; } = string.Empty;

    public Image? Image { get; set; }

    public bool ButtonMoreVisible { get; set; }

    public RibbonCollection<RibbonItem> Items { get; } = new();

    public bool Enabled
    {
        get => enabled;
        set { enabled = value; UpdateItems(); }
    }

    public bool Visible
    {
        get => visible;
        set { visible = value; UpdateItems(); OwnerTab?.OnChanged(); }
    }

    internal RibbonTab? OwnerTab { get; set; }

    private void UpdateItems()
    {
        foreach (var item in Items)
            item.UpdateView();
    }
}
