namespace ZenriVel.CommonControls.TreeViewAdv;

/// <summary>A column of a TreeViewAdv with UseColumns; node controls name it as their ParentColumn.</summary>
public class TreeColumn
{
    private int width = 50;

    public string Header { get; set; } = string.Empty;

    public int Width
    {
        get => width;
        set => width = Math.Max(MinColumnWidth, value);
    }

    public int MinColumnWidth { get; set; }

    public SortOrder SortOrder { get; set; }

    public HorizontalAlignment TextAlign { get; set; }

    public string? TooltipText { get; set; }

    public bool IsVisible { get; set; } = true;
}
