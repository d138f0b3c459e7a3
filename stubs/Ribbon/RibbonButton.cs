// Stand-in for the WinForms Ribbon library (System.Windows.Forms.RibbonButton), which no registry serves.
namespace System.Windows.Forms;

public class RibbonButton : RibbonItem
{
    private bool isChecked;
    private Image? smallImage;
    private Image? largeImage;

    public event EventHandler? Click;

    public bool CheckOnClick { get; set; }

    public bool Checked
    {
        get => isChecked;
        set { isChecked = value; UpdateView(); }
    }

    /// <summary>
    /// The style is only stored. The view is a plain ToolStripButton for every style, whereas the
    /// library draws drop-down and split buttons for those styles.
    /// </summary>
    public RibbonButtonStyle Style { get; set; }

    public Image? SmallImage
    {
        get => smallImage;
        set { smallImage = value; UpdateView(); }
    }

    public Image? LargeImage
    {
        get => largeImage;
        set { largeImage = value; UpdateView(); }
    }

    /// <summary>Acts as a click: toggles Checked when CheckOnClick, then raises Click.</summary>
    public void PerformClick()
    {
        if (!Enabled)
            return;
        if (CheckOnClick)
            Checked = !Checked;
        Click?.Invoke(this, EventArgs.Empty);
    }

    internal override ToolStripItem CreateView()
    {
        var b = new ToolStripButton { ImageScaling = ToolStripItemImageScaling.None };
        b.Click += (_, _) => PerformClick();
        View = b;
        UpdateView();
        return b;
    }

    internal override void UpdateView()
    {
        base.UpdateView();
        if (View is not ToolStripButton b)
            return;
        b.Checked = isChecked;
        switch (SizeMode)
        {
            case RibbonElementSizeMode.Large:
                b.Image = largeImage ?? Image ?? smallImage;
                b.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                b.TextImageRelation = TextImageRelation.ImageAboveText;
                break;
            case RibbonElementSizeMode.Compact:
                b.Image = smallImage ?? Image ?? largeImage;
                b.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                b.TextImageRelation = TextImageRelation.ImageAboveText;
                break;
            default:
                b.Image = smallImage ?? Image ?? largeImage;
                b.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                b.TextImageRelation = TextImageRelation.ImageBeforeText;
                break;
        }
    }
}
