namespace ZenriVel.CommonControls;

/// <summary>A list box whose items the user can drag into a new order.</summary>
public class ListBoxReorderable : ListBox
{
    private int dragIndex = -1;
    private Rectangle dragBox = Rectangle.Empty;

    public event EventHandler? ItemMoved;

    public ListBoxReorderable()
    {
        AllowDrop = true;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        dragIndex = e.Button == MouseButtons.Left ? IndexFromPoint(e.Location) : -1;
        var size = SystemInformation.DragSize;
        dragBox = dragIndex >= 0 ? new Rectangle(e.X - size.Width / 2, e.Y - size.Height / 2, size.Width, size.Height) : Rectangle.Empty;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (dragIndex >= 0 && e.Button == MouseButtons.Left && !dragBox.Contains(e.Location))
        {
            var index = dragIndex;
            dragIndex = -1;
            DoDragDrop(new DragItem(this, index), DragDropEffects.Move);
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        dragIndex = -1;
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        e.Effect = e.Data?.GetData(typeof(DragItem)) is DragItem d && d.Source == this ? DragDropEffects.Move : DragDropEffects.None;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
        base.OnDragDrop(e);
        if (e.Data?.GetData(typeof(DragItem)) is not DragItem d || d.Source != this)
            return;

        int target = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));
        if (target < 0)
            target = Items.Count - 1;
        if (target == d.Index || d.Index >= Items.Count)
            return;

        var item = Items[d.Index];
        Items.RemoveAt(d.Index);
        Items.Insert(target, item);
        SelectedIndex = target;
        ItemMoved?.Invoke(this, EventArgs.Empty);
    }

    private sealed class DragItem
    {
        public DragItem(ListBoxReorderable source, int index)
        {
            Source = source;
            Index = index;
        }

        public ListBoxReorderable Source { get; }
        public int Index { get; }
    }
}
