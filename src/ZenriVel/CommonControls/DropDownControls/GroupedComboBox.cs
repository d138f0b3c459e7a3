using System.Collections;
using System.ComponentModel;

namespace ZenriVel.CommonControls.DropDownControls;

/// <summary>
/// A combo box whose items are ordered by the property GroupMember names and shown under a header
/// for each group. SelectedItem is one of the data source's own items.
/// </summary>
public class GroupedComboBox : ComboBox
{
    private object? dataSource;
    private string groupMember = string.Empty;
    private List<object> items = new();

    public GroupedComboBox()
    {
        DrawMode = DrawMode.OwnerDrawVariable;
    }

    public new object? DataSource
    {
        get => dataSource;
        set { dataSource = value; Rebind(); }
    }

    public string GroupMember
    {
        get => groupMember;
        set { groupMember = value ?? string.Empty; Rebind(); }
    }

    private void Rebind()
    {
        if (dataSource is not IEnumerable source)
        {
            items = new List<object>();
            base.DataSource = null;
            return;
        }
        var list = source.Cast<object>().ToList();
        // The groups keep the order of their first item; items keep their order within a group.
        var order = list.Select(GroupOf).Distinct().ToList();
        items = list.OrderBy(i => order.IndexOf(GroupOf(i))).ToList();
        var display = DisplayMember;
        base.DataSource = items;
        DisplayMember = display;
        // Mono sizes an open list that needs no scroll bar by ItemHeight alone: it is kept at the items' average height.
        if (items.Count > 0)
            ItemHeight = (int)Math.Ceiling(Enumerable.Range(0, items.Count).Average(HeightOf));
    }

    private string GroupOf(object item)
    {
        if (string.IsNullOrEmpty(groupMember))
            return string.Empty;
        return TypeDescriptor.GetProperties(item)[groupMember]?.GetValue(item)?.ToString() ?? string.Empty;
    }

    private bool StartsGroup(int index) =>
        !string.IsNullOrEmpty(groupMember) && index >= 0 && index < items.Count &&
        (index == 0 || GroupOf(items[index]) != GroupOf(items[index - 1]));

    // Return in the open list picks the item and closes the list, as on Windows; Mono would first hand it to the dialog's
    // OK button.
    protected override bool IsInputKey(Keys keyData) => keyData == Keys.Return && DroppedDown || base.IsInputKey(keyData);

    private int HeightOf(int index) => (Font.Height + 4) * (StartsGroup(index) ? 2 : 1);

    protected override void OnMeasureItem(MeasureItemEventArgs e)
    {
        base.OnMeasureItem(e);
        e.ItemHeight = HeightOf(e.Index);
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        if (e.Index < 0 || e.Index >= items.Count)
        {
            e.DrawBackground();
            return;
        }
        var item = items[e.Index];
        var bounds = e.Bounds;
        bool isEdit = (e.State & DrawItemState.ComboBoxEdit) != 0;
        var text = GetItemText(item);

        if (!isEdit && StartsGroup(e.Index))
        {
            int half = bounds.Height / 2;
            var header = new Rectangle(bounds.X, bounds.Y, bounds.Width, half);
            e.Graphics.FillRectangle(SystemBrushes.Window, header);
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, GroupOf(item), bold, header, SystemColors.WindowText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            bounds = new Rectangle(bounds.X, bounds.Y + half, bounds.Width, bounds.Height - half);
        }

        bool selected = (e.State & DrawItemState.Selected) != 0;
        using (var back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
            e.Graphics.FillRectangle(back, bounds);
        int indent = isEdit || string.IsNullOrEmpty(groupMember) ? 2 : 14;
        TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(bounds.X + indent, bounds.Y, bounds.Width - indent, bounds.Height),
            selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        if ((e.State & DrawItemState.Focus) != 0 && !isEdit)
            ControlPaint.DrawFocusRectangle(e.Graphics, bounds);
    }
}
