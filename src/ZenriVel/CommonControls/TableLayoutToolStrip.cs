/*
 * Switches the tool strip to table layout in the constructor and passes column and row counts and
 * styles straight to its TableLayoutSettings; the cast in Table depends on that layout style.
 */
namespace ZenriVel.CommonControls;

/// <summary>A ToolStrip laid out as a table.</summary>
public class TableLayoutToolStrip : ToolStripEx
{
    public TableLayoutToolStrip()
    {
        LayoutStyle = ToolStripLayoutStyle.Table;
    }

    private TableLayoutSettings Table => (TableLayoutSettings)LayoutSettings;

    public int ColumnCount
    {
        get => Table.ColumnCount;
        set => Table.ColumnCount = value;
    }

    public int RowCount
    {
        get => Table.RowCount;
        set => Table.RowCount = value;
    }

    public TableLayoutColumnStyleCollection ColumnStyles => Table.ColumnStyles;

    public TableLayoutRowStyleCollection RowStyles => Table.RowStyles;
}
