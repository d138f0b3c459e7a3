namespace ZenriVel.CommonControls;

/// <summary>A tool strip item that is one of a group of mutually exclusive choices.</summary>
public interface IToolStripRadioButton
{
    bool Checked { get; set; }
    int RadioButtonGroupId { get; set; }
}

internal static class ToolStripRadioGroup
{
    /// <summary>Unchecks the other items of the same group on the item's tool strip.</summary>
    public static void UncheckOthers(ToolStripItem item, int groupId)
    {
        var owner = item.Owner ?? item.GetCurrentParent();
        if (owner == null)
            return;
        foreach (var other in owner.Items.OfType<IToolStripRadioButton>())
        {
            if (!ReferenceEquals(other, item) && other.RadioButtonGroupId == groupId && other.Checked)
                other.Checked = false;
        }
    }
}
