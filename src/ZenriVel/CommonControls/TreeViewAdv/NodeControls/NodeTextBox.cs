namespace ZenriVel.CommonControls.TreeViewAdv.NodeControls;

/// <summary>Shows a node's value as text.</summary>
public class NodeTextBox : BaseTextControl
{
}
