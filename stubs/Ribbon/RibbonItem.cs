// Stand-in for the WinForms Ribbon library (System.Windows.Forms.RibbonItem), which no registry serves.
// Each item is shown on its Ribbon as a tool strip item that follows the item's properties.
using System.ComponentModel;

namespace System.Windows.Forms;

public abstract class RibbonItem : Component
{
    private string text = string.Empty;
    private string toolTip = string.Empty;
    private bool enabled = true;
    private bool visible = true;
    private Image? image;
    private RibbonElementSizeMode maxSizeMode = RibbonElementSizeMode.Large;
    private RibbonElementSizeMode minSizeMode = RibbonElementSizeMode.None;

    public string Name { get; set; } = string.Empty;

    public object? Tag { get; set; }

    public string Text
    {
        get => text;
        set { text = value ?? string.Empty; UpdateView(); }
    }

    public string ToolTip
    {
        get => toolTip;
        set { toolTip = value ?? string.Empty; UpdateView(); }
    }

    public bool Enabled
    {
        get => enabled;
        set { enabled = value; UpdateView(); }
    }

    public bool Visible
    {
        get => visible;
        set { visible = value; UpdateView(); }
    }

    public Image? Image
    {
        get => image;
        set { image = value; UpdateView(); }
    }

    public RibbonElementSizeMode MaxSizeMode
    {
        get => maxSizeMode;
        set { maxSizeMode = value; UpdateView(); }
    }

    public RibbonElementSizeMode MinSizeMode
    {
        get => minSizeMode;
        set { minSizeMode = value; UpdateView(); }
    }

    /// <summary>The panel holding the item, when it is on one.</summary>
    internal RibbonPanel? OwnerPanel { get; set; }

    /// <summary>The tool strip item showing this item, while it is shown.</summary>
    internal ToolStripItem? View { get; set; }

    /// <summary>The largest size the ribbon lets its items take so that they fit its width.</summary>
    internal RibbonElementSizeMode Cap { get; set; } = RibbonElementSizeMode.Large;

    /// <summary>The size the item is drawn at: MaxSizeMode as far as the ribbon's room allows, but never below MinSizeMode.</summary>
    internal RibbonElementSizeMode SizeMode
    {
        get
        {
            var size = maxSizeMode < Cap ? maxSizeMode : Cap;
            return minSizeMode != RibbonElementSizeMode.None && size < minSizeMode ? minSizeMode : size;
        }
    }

    internal abstract ToolStripItem CreateView();

    internal virtual void UpdateView()
    {
        if (View == null)
            return;
        View.Text = text;
        View.ToolTipText = toolTip.Length > 0 ? toolTip : text;
        View.Enabled = enabled && (OwnerPanel?.Enabled ?? true);
        View.Visible = visible && (OwnerPanel?.Visible ?? true);
        View.Available = visible && (OwnerPanel?.Visible ?? true);
    }
}
