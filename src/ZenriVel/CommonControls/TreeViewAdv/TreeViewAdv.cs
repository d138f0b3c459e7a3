/*
 * Builds a tree of TreeNodeAdv from an ITreeModel, flattens its shown part into rowMap, and draws,
 * scrolls and hit-tests by row index. Model events either just repaint or rebuild the whole node
 * tree, keeping expansion and selection by Tag. While BeginUpdate calls are open, a rebuild waits
 * for the last EndUpdate. Each expand or collapse calls back into OnNodeExpandedChanged, which
 * recomputes rowMap. Scrolling clamps firstVisibleRow so the last page stays full, and
 * UpdateScrollBars keeps either scroll bar in step. Mouse, keyboard and drag handlers map a y
 * position to a row through HeaderHeight and rowHeight.
 */
using System.Collections.ObjectModel;
using ZenriVel.CommonControls.TreeViewAdv.NodeControls;
using ZenriVel.DotNetShared.TreeViewAdvModel;

namespace ZenriVel.CommonControls.TreeViewAdv;

/// <summary>
/// An owner-drawn tree over an ITreeModel. The shown nodes form RowMap, one row of RowHeight pixels
/// each, starting at FirstVisibleRow. With HideOpenParents an expanded node with children gives up
/// its row to them. With UseColumns a header row is drawn and node controls are laid out in their
/// ParentColumn.
/// </summary>
public class TreeViewAdv : Control
{
    /// <summary>
    /// Pixels per level, and also the width of the glyph column in front of the node controls.
    /// </summary>
    private const int Indent = 16;
    private const int GlyphSize = 9;

    /// <summary>
    /// Shown nodes in display order; RefreshRows keeps each shown node's Row equal to its index
    /// here and sets -1 on the rest.
    /// </summary>
    private readonly List<TreeNodeAdv> rowMap = new();
    /// <summary>
    /// Stays hidden whenever an external scroll bar is in use.
    /// </summary>
    private readonly VScrollBar ownScrollBar = new() { Dock = DockStyle.Right, Visible = false };
    private ITreeModel? model;
    /// <summary>
    /// Invisible, always expanded and never in rowMap; each Rebuild replaces it, so nodes from
    /// before a rebuild are no longer part of the tree.
    /// </summary>
    private TreeNodeAdv root;
    private TreeNodeAdv? selectedNode;
    private VScrollBar? externalScrollBar;
    private int firstVisibleRow;
    private int rowHeight = 16;
    /// <summary>
    /// Nesting depth of BeginUpdate; rebuildPending records a model change that arrived while it
    /// was above zero.
    /// </summary>
    private int updateCount;
    private bool rebuildPending;
    private bool hideOpenParents;
    private bool showLines = true;
    private BorderStyle borderStyle = BorderStyle.None;
    private DropPosition dropPosition;
    private bool dragging;
    private Point mouseDownPoint;
    /// <summary>
    /// Node under the last press; cleared once a drag starts or the glyph was hit, so a press leads
    /// to either a click or a drag, not both.
    /// </summary>
    private TreeNodeAdv? mouseDownNode;
    private string searchText = string.Empty;
    private DateTime lastSearchKey;

    public TreeViewAdv()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                 ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        BackColor = SystemColors.Window;
        root = new TreeNodeAdv(this, null);
        // Expanded silently so AddRows walks its children without raising Expanded.
        root.SetExpandedSilently(true);
        Columns = new Collection<TreeColumn>();
        NodeControls = new NodeControlCollection(this);
        // Scroll bar moves go through FirstVisibleRow so they are clamped and raise Scroll.
        ownScrollBar.Scroll += (_, e) => FirstVisibleRow = e.NewValue;
        Controls.Add(ownScrollBar);
    }

    public event EventHandler<TreeViewAdvEventArgs>? Expanded;
    public event EventHandler<TreeViewAdvEventArgs>? Collapsed;
    public event EventHandler<TreeNodeAdvMouseEventArgs>? NodeMouseDoubleClick;
    public event EventHandler<TreeNodeAdvMouseEventArgs>? NodeMouseClick;
    public event ItemDragEventHandler? ItemDrag;
    public event ScrollEventHandler? Scroll;
    public event EventHandler? SelectionChanged;

    #region properties

    public ITreeModel? Model
    {
        get => model;
        set
        {
            if (model == value)
                return;
            // The old model is unsubscribed so its events stop rebuilding this tree.
            if (model != null)
                Unsubscribe(model);
            model = value;
            if (model != null)
                Subscribe(model);
            // Scroll and selection reset without events, and the rebuild keeps no state because
            // tags of the old model do not carry over.
            firstVisibleRow = 0;
            selectedNode = null;
            Rebuild(false);
        }
    }

    public TreeNodeAdv Root => root;

    /// <summary>The shown nodes, one per row, top to bottom.</summary>
    public IList<TreeNodeAdv> RowMap => rowMap;

    public int RowCount => rowMap.Count;

    public int RowHeight
    {
        get => rowHeight;
        // At least 1, so the divisions by rowHeight elsewhere cannot divide by zero.
        set { rowHeight = Math.Max(1, value); UpdateScrollBars(); Invalidate(); }
    }

    public int FirstVisibleRow
    {
        get => firstVisibleRow;
        set
        {
            // The upper bound keeps the last page full. Example: 30 rows and 10 fully visible rows
            // allow 0..20, so 25 becomes 20 and -3 becomes 0; with fewer rows than a page only 0
            // is allowed.
            int v = Math.Max(0, Math.Min(value, Math.Max(0, rowMap.Count - FullyVisibleRowCount)));
            if (v == firstVisibleRow)
                return;
            int old = firstVisibleRow;
            firstVisibleRow = v;
            UpdateScrollBars();
            Invalidate();
            // Raised only on a real change, always with ThumbPosition whatever moved the view.
            Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, old, v, ScrollOrientation.VerticalScroll));
        }
    }

    public TreeNodeAdv? SelectedNode
    {
        get => selectedNode;
        set => SelectNode(value, true);
    }

    public int SelectedIndex
    {
        // -1 when nothing is selected or the selected node has no row, such as under a collapsed
        // or hidden parent; the setter clears the selection for an index out of range.
        get => selectedNode == null ? -1 : rowMap.IndexOf(selectedNode);
        set => SelectedNode = value >= 0 && value < rowMap.Count ? rowMap[value] : null;
    }

    public bool HideOpenParents
    {
        get => hideOpenParents;
        set { if (hideOpenParents != value) { hideOpenParents = value; RefreshRows(); } }
    }

    public bool ShowLines
    {
        get => showLines;
        set { showLines = value; Invalidate(); }
    }

    public bool ShowPlusMinus { get; set; } = true;

    public Color LineColor { get; set; } = SystemColors.ControlDark;

    public Color SeparatorColor { get; set; } = SystemColors.InactiveBorder;

    public Color DragDropMarkColor { get; set; } = Color.Black;

    public GridLineStyle GridLineStyle { get; set; }

    public ScrollMode HorizontalScroll { get; set; } = ScrollMode.Automatic;

    public ScrollMode VerticalScroll { get; set; } = ScrollMode.Automatic;

    public bool UseColumns { get; set; }

    public Collection<TreeColumn> Columns { get; }

    public Collection<NodeControl> NodeControls { get; }

    /// <summary>Supplies tooltips for nodes; none are shown when null.</summary>
    public object? DefaultToolTipProvider { get; set; }

    public bool DisplayDraggingNodes { get; set; }

    public BorderStyle BorderStyle
    {
        get => borderStyle;
        set { borderStyle = value; Invalidate(); }
    }

    public DropPosition DropPosition => dropPosition;

    /// <summary>
    /// One row plus 4 pixels, and only while columns are used.
    /// </summary>
    private int HeaderHeight => UseColumns ? rowHeight + 4 : 0;

    /// <summary>
    /// Whole rows below the header, at least 1. Example: client height 100 and rowHeight 16 without
    /// a header give 6.
    /// </summary>
    private int FullyVisibleRowCount => Math.Max(1, (ClientSize.Height - HeaderHeight) / rowHeight);

    #endregion

    #region model

    private void Subscribe(ITreeModel m)
    {
        m.NodesChanged += Model_NodesChanged;
        m.NodesInserted += Model_Changed;
        m.NodesRemoved += Model_Changed;
        m.StructureChanged += Model_Changed;
    }

    private void Unsubscribe(ITreeModel m)
    {
        m.NodesChanged -= Model_NodesChanged;
        m.NodesInserted -= Model_Changed;
        m.NodesRemoved -= Model_Changed;
        m.StructureChanged -= Model_Changed;
    }

    /// <summary>Only texts or values changed: the rows stay, they are drawn again.</summary>
    private void Model_NodesChanged(object? sender, EventArgs e) => Invalidate();

    /// <summary>Nodes were added, removed or moved: the nodes are built again (once, at EndUpdate, while updating).</summary>
    private void Model_Changed(object? sender, EventArgs e)
    {
        // Events from another thread are posted to the UI thread and handled there; during an
        // update only the flag is set.
        if (InvokeRequired)
            BeginInvoke(new Action(() => Model_Changed(sender, e)));
        else if (updateCount > 0)
            rebuildPending = true;
        else
            Rebuild(true);
    }

    /// <summary>Rebuilds the nodes from the model, keeping expansion and selection by Tag when asked.</summary>
    private void Rebuild(bool keepState)
    {
        var expanded = new HashSet<object>();
        object? selectedTag = null;
        if (keepState)
        {
            // Expanded tags are gathered before the root is replaced and matched by Equals, so any
            // new node whose tag equals a gathered one starts expanded.
            foreach (var n in root.GetAllChildren())
            {
                if (n.IsExpanded && n.Tag != null)
                    expanded.Add(n.Tag);
            }
            selectedTag = selectedNode?.Tag;
        }

        root = new TreeNodeAdv(this, null);
        root.SetExpandedSilently(true);
        selectedNode = null;
        if (model != null)
            BuildChildren(root, new List<object>(), expanded);

        // Selection returns to the first node in depth-first order with an equal Tag, or stays
        // null; no SelectionChanged is raised either way.
        if (selectedTag != null)
            selectedNode = root.GetAllChildren().FirstOrDefault(n => Equals(n.Tag, selectedTag));
        // firstVisibleRow is kept from before and only clamped to the new row count.
        RefreshRows();
    }

    private void BuildChildren(TreeNodeAdv parent, List<object> path, HashSet<object> expanded)
    {
        // path holds the tags from the root down to parent; an empty path asks the model for the
        // top level.
        var parentPath = path.Count == 0 ? TreePath.Empty : new TreePath(path.ToArray());
        var items = model!.GetChildren(parentPath);
        if (items == null)
            return;
        foreach (var item in items)
        {
            // Null items are skipped.
            if (item == null)
                continue;
            var node = new TreeNodeAdv(this, item);
            // One shared list is extended for each child and shrunk afterwards, so it holds that
            // child's path during IsLeaf and the recursion.
            path.Add(item);
            node.IsLeaf = model.IsLeaf(new TreePath(path.ToArray()));
            node.SetExpandedSilently(expanded.Contains(item));
            parent.AddChild(node);
            // Every non-leaf branch is built now, collapsed or not; CanExpand counts these
            // children.
            if (!node.IsLeaf)
                BuildChildren(node, path, expanded);
            path.RemoveAt(path.Count - 1);
        }
    }

    #endregion

    #region rows

    /// <summary>Recomputes RowMap after expansion, sorting or HideOpenParents changed.</summary>
    internal void RefreshRows()
    {
        // Nodes that drop out of the rows then report -1.
        foreach (var n in rowMap)
            n.Row = -1;
        rowMap.Clear();
        AddRows(root, 0);
        // Clamped directly, without a Scroll event, because the row count may have shrunk.
        if (firstVisibleRow > Math.Max(0, rowMap.Count - FullyVisibleRowCount))
            firstVisibleRow = Math.Max(0, rowMap.Count - FullyVisibleRowCount);
        // During an update the scroll bar and repaint wait; EndUpdate runs RefreshRows again.
        if (updateCount == 0)
        {
            UpdateScrollBars();
            Invalidate();
        }
    }

    private void AddRows(TreeNodeAdv parent, int hiddenAbove)
    {
        foreach (var node in parent.ChildList)
        {
            // With HideOpenParents an expanded node with children gets no row, and its children
            // take its place with one more hidden ancestor. Example: A expanded over B expanded
            // over leaf C gives C a row with HiddenParents 2.
            if (hideOpenParents && node.IsExpanded && node.CanExpand)
            {
                node.Row = -1;
                AddRows(node, hiddenAbove + 1);
                continue;
            }
            node.HiddenParents = hiddenAbove;
            node.Row = rowMap.Count;
            rowMap.Add(node);
            // Children of a shown parent start again with no hidden ancestors.
            if (node.IsExpanded && node.CanExpand)
                AddRows(node, 0);
        }
    }

    internal void OnNodeExpandedChanged(TreeNodeAdv node)
    {
        // Rows are recomputed on every single change, even during an update, so Expanded and
        // Collapsed handlers see the new RowMap.
        RefreshRows();
        var args = new TreeViewAdvEventArgs(node);
        if (node.IsExpanded)
            Expanded?.Invoke(this, args);
        else
            Collapsed?.Invoke(this, args);
    }

    public void BeginUpdate() => updateCount++;

    public void EndUpdate()
    {
        // Surplus EndUpdate calls at zero are ignored; only the outermost one acts, and a pending
        // rebuild ends in RefreshRows itself.
        if (updateCount > 0 && --updateCount == 0)
        {
            if (rebuildPending)
            {
                rebuildPending = false;
                Rebuild(true);
            }
            else
            {
                RefreshRows();
            }
        }
    }

    /// <summary>
    /// Runs inside BeginUpdate and EndUpdate through TreeNodeAdv.SetAll, since root's Tree is this
    /// control.
    /// </summary>
    public void ExpandAll() => root.ExpandAll();

    public void CollapseAll()
    {
        BeginUpdate();
        try
        {
            // The root is not in GetAllChildren, so it stays expanded and the top level stays
            // shown.
            foreach (var n in root.GetAllChildren())
                n.IsExpanded = false;
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>Collapses the node and everything below it, and the expanded ancestors hidden above its row.</summary>
    public void CollapseAll(TreeNodeAdv? node)
    {
        if (node == null)
            return;
        BeginUpdate();
        try
        {
            node.CollapseAll();
            // Read after the subtree collapse, whose RefreshRows has already given the node its
            // row and current HiddenParents; those ancestors are then collapsed so they get their
            // rows back.
            var p = node.Parent;
            for (int i = 0; i < node.HiddenParents && p != null && p != root; i++, p = p.Parent)
                p.IsExpanded = false;
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>The rows shown from FirstVisibleRow down; with includePartialRow also the one cut off at the bottom.</summary>
    public IEnumerable<TreeNodeAdv> GetVisibleNodes(bool includePartialRow)
    {
        int area = ClientSize.Height - HeaderHeight;
        // Adds the cut-off bottom row when asked. Example: 100 pixels of rows at height 16 give 6
        // rows, or 7 with the partial one.
        int count = area / rowHeight + (includePartialRow && area % rowHeight != 0 ? 1 : 0);
        for (int i = firstVisibleRow; i < rowMap.Count && i < firstVisibleRow + count; i++)
            yield return rowMap[i];
    }

    public void ScrollToRow(int row) => FirstVisibleRow = row;

    /// <summary>Expands the node's ancestors and scrolls its row into view.</summary>
    public void EnsureVisible(TreeNodeAdv node)
    {
        // Each expansion refreshes rows at once, so the node has its row by the time of the
        // scroll.
        for (var p = node.Parent; p != null && p != root; p = p.Parent)
            p.IsExpanded = true;
        ScrollIntoView(node);
    }

    private void ScrollIntoView(TreeNodeAdv node)
    {
        int row = rowMap.IndexOf(node);
        // Nodes without a row are not scrolled to.
        if (row < 0)
            return;
        // Scrolls as little as possible. Example: first row 10 and 6 rows visible put row 20 at
        // the bottom with first row 15.
        if (row < firstVisibleRow)
            FirstVisibleRow = row;
        else if (row >= firstVisibleRow + FullyVisibleRowCount)
            FirstVisibleRow = row - FullyVisibleRowCount + 1;
    }

    private int RowAt(int y)
    {
        // The header and space past the last row give -1.
        if (y < HeaderHeight)
            return -1;
        int row = firstVisibleRow + (y - HeaderHeight) / rowHeight;
        return row >= 0 && row < rowMap.Count ? row : -1;
    }

    public TreeNodeAdv? GetNodeAt(Point pt)
    {
        int row = RowAt(pt.Y);
        return row >= 0 ? rowMap[row] : null;
    }

    #endregion

    #region selection

    public void SelectNode(TreeNodeAdv? node, bool ensureVisible)
    {
        // The root is never selectable; passing it clears the selection.
        if (node == root)
            node = null;
        // Scrolls even when the node is already selected.
        if (ensureVisible && node != null)
            ScrollIntoView(node);
        if (selectedNode == node)
            return;
        selectedNode = node;
        Invalidate();
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    public void SelectNodeAt(Point pt) => SelectNodeAt(pt, true);

    public void SelectNodeAt(Point pt, bool ensureVisible) => SelectNode(GetNodeAt(pt), ensureVisible);

    #endregion

    #region scrolling

    /// <summary>Lets a scroll bar outside the tree scroll it; the tree keeps its range and value in step.</summary>
    public void UseExternalVScroll(VScrollBar scrollBar)
    {
        externalScrollBar = scrollBar;
        // Moves of the external bar go through FirstVisibleRow like the built-in bar's.
        scrollBar.Scroll += (_, e) => FirstVisibleRow = e.NewValue;
        UpdateScrollBars();
    }

    private void UpdateScrollBars()
    {
        int page = FullyVisibleRowCount;
        // A range of 0 to rows-1 with LargeChange set to the page lets the bar reach rows minus
        // page, as FirstVisibleRow does. Example: 30 rows and page 10 give Maximum 29 and a top
        // value of 20.
        int max = Math.Max(0, rowMap.Count - 1);
        if (externalScrollBar != null)
        {
            SetScrollBar(externalScrollBar, max, page);
            ownScrollBar.Visible = false;
        }
        else
        {
            bool needed = rowMap.Count > page;
            // Always shows the bar; otherwise it appears only when rows exceed a page and the mode
            // is not Hidden.
            ownScrollBar.Visible = VerticalScroll == ScrollMode.Always || (needed && VerticalScroll != ScrollMode.Hidden);
            SetScrollBar(ownScrollBar, max, page);
        }
    }

    private void SetScrollBar(ScrollBar bar, int max, int page)
    {
        bar.Minimum = 0;
        bar.Maximum = Math.Max(max, 0);
        bar.LargeChange = Math.Max(1, page);
        bar.SmallChange = 1;
        // Capped at Maximum because ScrollBar.Value rejects values outside its range.
        bar.Value = Math.Min(firstVisibleRow, bar.Maximum);
        bar.Enabled = rowMap.Count > page;
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // Reassigning re-clamps to the new page size; the setter returns early when nothing moved,
        // so the bars are updated explicitly for the new page.
        FirstVisibleRow = firstVisibleRow;
        UpdateScrollBars();
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        // Only the sign of Delta counts, so one message scrolls by the system's lines per notch.
        // Example: Delta -120 with 3 lines moves down 3 rows.
        FirstVisibleRow = firstVisibleRow - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
    }

    #endregion

    #region painting

    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
        // The background image is drawn by OnPaint, and only while the tree is empty.
        using var back = new SolidBrush(BackColor);
        pevent.Graphics.FillRectangle(back, ClientRectangle);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var g = e.Graphics;
        // Rows stop short of the built-in scroll bar when it is shown.
        int width = ClientSize.Width - (ownScrollBar.Visible ? ownScrollBar.Width : 0);

        if (BackgroundImage != null && rowMap.Count == 0)
            DrawBackgroundImage(g, width);

        if (UseColumns)
            DrawHeader(g, width);

        int y = HeaderHeight;
        using var linePen = new Pen(LineColor) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot };
        using var separatorPen = new Pen(SeparatorColor);
        foreach (var node in GetVisibleNodes(true))
        {
            var rowRect = new Rectangle(0, y, width, rowHeight);
            bool selected = node == selectedNode;
            if (selected)
            {
                // The fill is dimmer without focus; the focus handlers repaint to switch it.
                using var b = new SolidBrush(Focused ? SystemColors.Highlight : SystemColors.ControlDark);
                g.FillRectangle(b, rowRect);
            }
            var fore = selected ? SystemColors.HighlightText : (Enabled ? ForeColor : SystemColors.GrayText);
            int indent = DisplayIndent(node);
            DrawGlyph(g, node, indent, y, linePen);
            // Node controls start one Indent to the right, past the glyph column.
            DrawNodeControls(g, node, indent + Indent, y, width, fore);
            if ((GridLineStyle & GridLineStyle.Horizontal) != 0)
                g.DrawLine(separatorPen, 0, y + rowHeight - 1, width, y + rowHeight - 1);
            if ((GridLineStyle & GridLineStyle.Vertical) != 0 && UseColumns)
            {
                int x = 0;
                foreach (var c in Columns.Where(c => c.IsVisible))
                {
                    x += c.Width;
                    // A line at each visible column's right edge, one pixel inside it.
                    g.DrawLine(separatorPen, x - 1, y, x - 1, y + rowHeight);
                }
            }
            y += rowHeight;
        }

        // Drawn only for a drop row at or below the first visible one.
        if (dragging && dropPosition.Node != null && dropPosition.Node.Row >= firstVisibleRow)
        {
            int top = HeaderHeight + (dropPosition.Node.Row - firstVisibleRow) * rowHeight;
            using var markPen = new Pen(DragDropMarkColor, 2);
            switch (dropPosition.Position)
            {
                case NodePosition.Before:
                    g.DrawLine(markPen, 0, top, width, top);
                    break;
                case NodePosition.After:
                    g.DrawLine(markPen, 0, top + rowHeight - 1, width, top + rowHeight - 1);
                    break;
                default:
                    g.DrawRectangle(markPen, 1, top + 1, width - 3, rowHeight - 3);
                    break;
            }
        }

        if (borderStyle != BorderStyle.None)
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, borderStyle == BorderStyle.Fixed3D ? ButtonBorderStyle.Inset : ButtonBorderStyle.Solid);
    }

    private void DrawBackgroundImage(Graphics g, int width)
    {
        var img = BackgroundImage!;
        var area = new Rectangle(0, HeaderHeight, width, ClientSize.Height - HeaderHeight);
        if (BackgroundImageLayout == ImageLayout.Center)
            g.DrawImage(img, area.X + (area.Width - img.Width) / 2, area.Y + (area.Height - img.Height) / 2, img.Width, img.Height);
        else if (BackgroundImageLayout == ImageLayout.Stretch || BackgroundImageLayout == ImageLayout.Zoom)
            g.DrawImage(img, area);
        else
            g.DrawImage(img, area.X, area.Y, img.Width, img.Height);
    }

    private void DrawHeader(Graphics g, int width)
    {
        var rect = new Rectangle(0, 0, width, HeaderHeight);
        g.FillRectangle(SystemBrushes.Control, rect);
        int x = 0;
        foreach (var c in Columns.Where(c => c.IsVisible))
        {
            var r = new Rectangle(x, 0, c.Width, HeaderHeight);
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (c.TextAlign switch
            {
                HorizontalAlignment.Center => TextFormatFlags.HorizontalCenter,
                HorizontalAlignment.Right => TextFormatFlags.Right,
                _ => TextFormatFlags.Left,
            });
            // Columns sit left to right by Width; the caption is inset 3 pixels.
            TextRenderer.DrawText(g, c.Header, Font, Rectangle.Inflate(r, -3, 0), SystemColors.ControlText, flags);
            x += c.Width;
        }
    }

    private int DisplayIndent(TreeNodeAdv node)
    {
        int levels = 0;
        for (var p = node.Parent; p != null && p != root; p = p.Parent)
        {
            // Ancestors that gave up their row add no level. Example: C under hidden A and B is
            // drawn at indent 0.
            if (!(hideOpenParents && p.IsExpanded && p.CanExpand))
                levels++;
        }
        return levels * Indent;
    }

    private void DrawGlyph(Graphics g, TreeNodeAdv node, int indent, int y, Pen linePen)
    {
        int cx = indent + Indent / 2;
        int cy = y + rowHeight / 2;
        if (showLines)
        {
            g.DrawLine(linePen, cx, cy, indent + Indent, cy);
            // The upper half runs up unless this is the first top-level node, and the lower half
            // runs down only when a sibling follows; no lines are drawn for ancestor levels.
            if (node.Parent != root || node.Index > 0)
                g.DrawLine(linePen, cx, y, cx, cy);
            if (node.NextSibling != null)
                g.DrawLine(linePen, cx, cy, cx, y + rowHeight);
        }
        if (!ShowPlusMinus || !node.CanExpand)
            return;
        // GlyphSize - 1 because DrawRectangle covers one pixel beyond its width and height.
        var box = new Rectangle(cx - GlyphSize / 2, cy - GlyphSize / 2, GlyphSize - 1, GlyphSize - 1);
        g.FillRectangle(SystemBrushes.Window, box);
        g.DrawRectangle(SystemPens.ControlDark, box);
        g.DrawLine(SystemPens.ControlText, box.Left + 2, cy, box.Right - 2, cy);
        // The minus is always drawn; a collapsed node adds the vertical stroke for a plus.
        if (!node.IsExpanded)
            g.DrawLine(SystemPens.ControlText, cx, box.Top + 2, cx, box.Bottom - 2);
    }

    private void DrawNodeControls(Graphics g, TreeNodeAdv node, int x, int y, int width, Color fore)
    {
        if (NodeControls.Count == 0)
        {
            // Without node controls, the node's ToString, the Tag's text, is drawn.
            TextRenderer.DrawText(g, node.ToString(), Font, new Rectangle(x, y, Math.Max(0, width - x), rowHeight), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            return;
        }

        if (UseColumns && Columns.Count > 0)
        {
            int colX = 0;
            bool first = true;
            foreach (var column in Columns.Where(c => c.IsVisible))
            {
                // Only the first visible column is pushed right by the indentation and glyph; the
                // others start at their own left edge.
                int left = first ? Math.Max(x, colX) : colX;
                int right = colX + column.Width;
                foreach (var nc in NodeControls.Where(n => n.ParentColumn == column))
                {
                    int w = nc.MeasureWidth(node, g, Font);
                    bool last = NodeControls.Where(n => n.ParentColumn == column).Last() == nc;
                    // Each control gets its measured width, cut at the column's right edge; the
                    // column's last control takes the rest. Example: column 0..100, x 32 and
                    // widths 20 and 30 give 32..52 and 52..100. Controls whose ParentColumn is not
                    // a visible column are not drawn.
                    var r = new Rectangle(left, y, Math.Max(0, (last ? right : Math.Min(right, left + w)) - left), rowHeight);
                    nc.Draw(node, g, r, Font, fore);
                    left = r.Right;
                }
                colX = right;
                first = false;
            }
            return;
        }

        int cx = x;
        var controls = NodeControls.ToList();
        for (int i = 0; i < controls.Count; i++)
        {
            // Without columns, every control but the last gets its measured width, and the last
            // fills to the right edge.
            int w = i == controls.Count - 1 ? Math.Max(0, width - cx) : controls[i].MeasureWidth(node, g, Font);
            controls[i].Draw(node, g, new Rectangle(cx, y, w, rowHeight), Font, fore);
            cx += w;
        }
    }

    #endregion

    #region mouse and keyboard

    private bool IsOnGlyph(TreeNodeAdv node, Point pt)
    {
        int indent = DisplayIndent(node);
        // The hit area is the Indent-wide glyph column at the node's indent, only for nodes that
        // can expand.
        return node.CanExpand && pt.X >= indent && pt.X < indent + Indent;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (!Focused)
            Focus();
        var node = GetNodeAt(e.Location);
        mouseDownNode = node;
        mouseDownPoint = e.Location;
        if (node != null)
        {
            if (e.Button == MouseButtons.Left && IsOnGlyph(node, e.Location))
            {
                // A glyph press toggles without selecting and clears mouseDownNode, so it neither
                // drags nor raises NodeMouseClick.
                node.IsExpanded = !node.IsExpanded;
                mouseDownNode = null;
            }
            else
            {
                // Any other press, with any button, selects without scrolling so the row stays
                // under the pointer.
                SelectNode(node, false);
            }
        }
        // The base runs last, so MouseDown handlers see the new selection.
        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (mouseDownNode != null && e.Button != MouseButtons.None)
        {
            var drag = SystemInformation.DragSize;
            // A drag starts once the pointer is more than half of DragSize from the press on
            // either axis; ItemDrag fires once because the node is cleared first.
            if (Math.Abs(e.X - mouseDownPoint.X) > drag.Width / 2 || Math.Abs(e.Y - mouseDownPoint.Y) > drag.Height / 2)
            {
                var node = mouseDownNode;
                mouseDownNode = null;
                ItemDrag?.Invoke(this, new ItemDragEventArgs(e.Button, node));
            }
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        var node = mouseDownNode;
        mouseDownNode = null;
        // NodeMouseClick fires only when the release lands on the same row as the press.
        if (node != null && node == GetNodeAt(e.Location))
            NodeMouseClick?.Invoke(this, new TreeNodeAdvMouseEventArgs(e, node));
    }

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        base.OnMouseDoubleClick(e);
        var node = GetNodeAt(e.Location);
        // The glyph is ignored here because each press of the double click already toggled it.
        if (node == null || IsOnGlyph(node, e.Location))
            return;
        var args = new TreeNodeAdvMouseEventArgs(e, node);
        NodeMouseDoubleClick?.Invoke(this, args);
        if (!args.Handled && node.CanExpand)
            node.IsExpanded = !node.IsExpanded;
    }

    /// <summary>
    /// Arrow, Home, End and paging keys count as input keys so they reach OnKeyDown instead of
    /// moving focus.
    /// </summary>
    protected override bool IsInputKey(Keys keyData) =>
        (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Home or Keys.End or Keys.PageUp or Keys.PageDown
        || base.IsInputKey(keyData);

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (e.Handled || rowMap.Count == 0)
            return;
        // With nothing selected the index is -1, so Down and Up select row 0 and PageDown selects
        // row page - 1.
        int index = SelectedIndex;
        switch (e.KeyCode)
        {
            case Keys.Up: index = Math.Max(0, index - 1); break;
            case Keys.Down: index = Math.Min(rowMap.Count - 1, index + 1); break;
            case Keys.PageUp: index = Math.Max(0, index - FullyVisibleRowCount); break;
            case Keys.PageDown: index = Math.Min(rowMap.Count - 1, index + FullyVisibleRowCount); break;
            case Keys.Home: index = 0; break;
            case Keys.End: index = rowMap.Count - 1; break;
            case Keys.Left:
                // Left collapses an expanded node; otherwise it moves to the parent only if that
                // parent has a row, so parents hidden by HideOpenParents are passed over.
                if (selectedNode is { IsExpanded: true, CanExpand: true })
                    selectedNode.Collapse();
                else if (selectedNode?.Parent != null && selectedNode.Parent != root && selectedNode.Parent.Row >= 0)
                    SelectNode(selectedNode.Parent, true);
                e.Handled = true;
                return;
            case Keys.Right:
                // Right only expands; it does not move into the children.
                if (selectedNode is { CanExpand: true })
                    selectedNode.Expand();
                e.Handled = true;
                return;
            default:
                return;
        }
        SelectNode(rowMap[Math.Max(0, index)], true);
        e.Handled = true;
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        if (e.Handled || char.IsControl(e.KeyChar))
            return;
        // The first bindable control with IncrementalSearchEnabled supplies the values searched.
        var search = NodeControls.OfType<BindableControl>().FirstOrDefault(c => c.IncrementalSearchEnabled);
        if (search == null)
            return;
        // A pause over one second starts a new search text. Example: "a" then "b" within a second
        // search for "ab".
        searchText = (DateTime.Now - lastSearchKey).TotalSeconds > 1 ? e.KeyChar.ToString() : searchText + e.KeyChar;
        lastSearchKey = DateTime.Now;
        // The search starts at the selected row itself and wraps around, so a longer text keeps
        // the current match while it still matches.
        int start = Math.Max(0, SelectedIndex);
        for (int i = 0; i < rowMap.Count; i++)
        {
            var node = rowMap[(start + i) % rowMap.Count];
            if ((search.GetValue(node)?.ToString() ?? string.Empty).StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase))
            {
                SelectNode(node, true);
                break;
            }
        }
        // The key is consumed even when no row matches.
        e.Handled = true;
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        Invalidate();
    }

    #endregion

    #region drag and drop

    /// <summary>Starts dragging the selected node; the data is a TreeNodeAdv[].</summary>
    public void DoDragDropSelectedNodes(DragDropEffects allowedEffects)
    {
        if (selectedNode == null)
            return;
        // The data is a one-element TreeNodeAdv array.
        DoDragDrop(new[] { selectedNode }, allowedEffects);
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
        var pt = PointToClient(new Point(drgevent.X, drgevent.Y));
        var node = GetNodeAt(pt);
        var pos = NodePosition.Inside;
        if (node != null)
        {
            int offset = (pt.Y - HeaderHeight) % rowHeight;
            // The top quarter of a row means Before, the bottom quarter After, the rest Inside.
            // Example: rowHeight 16 gives offsets 0-3 Before, 12-15 After and 4-11 Inside; off the
            // rows the node is null.
            pos = offset < rowHeight / 4 ? NodePosition.Before : offset >= rowHeight - rowHeight / 4 ? NodePosition.After : NodePosition.Inside;
        }
        dropPosition = new DropPosition { Node = node, Position = pos };
        dragging = true;
        // Scrolls one row per DragOver event while the pointer is within half a row of the top
        // below the header or of the bottom.
        if (pt.Y < HeaderHeight + rowHeight / 2)
            FirstVisibleRow = firstVisibleRow - 1;
        else if (pt.Y > ClientSize.Height - rowHeight / 2)
            FirstVisibleRow = firstVisibleRow + 1;
        Invalidate();
        // The base runs after dropPosition is set, so DragOver handlers can read DropPosition.
        base.OnDragOver(drgevent);
    }

    protected override void OnDragLeave(EventArgs e)
    {
        dragging = false;
        Invalidate();
        base.OnDragLeave(e);
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
        // Only the mark is cleared; DropPosition keeps the last position for DragDrop handlers.
        dragging = false;
        Invalidate();
        base.OnDragDrop(drgevent);
    }

    #endregion

    /// <summary>
    /// Inserts and removals keep each node control's Parent in step with this tree and repaint it.
    /// </summary>
    private sealed class NodeControlCollection : Collection<NodeControl>
    {
        private readonly TreeViewAdv tree;

        public NodeControlCollection(TreeViewAdv tree)
        {
            this.tree = tree;
        }

        protected override void InsertItem(int index, NodeControl item)
        {
            item.Parent = tree;
            base.InsertItem(index, item);
            tree.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            tree.Invalidate();
        }
    }
}
