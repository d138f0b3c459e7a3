namespace ZenriVel.CommonControls.TreeViewAdv;

public enum ScrollMode
{
    Hidden,
    Automatic,
    Always,
    /// <summary>Shown when needed; the selected row is kept in view.</summary>
    KeepFocusAlways,
}

[Flags]
public enum GridLineStyle
{
    None = 0,
    Horizontal = 1,
    Vertical = 2,
    HorizontalAndVertical = Horizontal | Vertical,
}

public enum NodePosition
{
    Inside,
    Before,
    After,
}
