namespace ZenriVel.CommonControls.TreeViewAdv.NodeControls;

/// <summary>Shows a node's whole-number value.</summary>
public class NodeIntegerTextBox : NodeTextBox
{
    public bool AllowNegativeSign { get; set; } = true;
}
