namespace ZenriVel.CommonControls.TreeViewAdv.NodeControls;

/// <summary>A node control showing the property DataPropertyName of the node's Tag (the Tag itself when empty).</summary>
public abstract class BindableControl : NodeControl
{
    public string DataPropertyName { get; set; } = string.Empty;

    /// <summary>Typing over the tree jumps to the next row whose value starts with the typed text.</summary>
    public bool IncrementalSearchEnabled { get; set; }

    public virtual object? GetValue(TreeNodeAdv node)
    {
        var tag = node.Tag;
        if (tag == null || string.IsNullOrEmpty(DataPropertyName))
            return tag;
        var prop = tag.GetType().GetProperty(DataPropertyName);
        return prop != null ? prop.GetValue(tag, null) : null;
    }
}
