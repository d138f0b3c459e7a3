namespace ZenriVel.CommonControls;

/// <summary>
/// A grid that copies its selected cells as tab-separated text (Ctrl+C) and pastes such text from
/// the clipboard into the cells from the current one on (Ctrl+V). DataErrorCount is for the owner to
/// count values the grid could not take.
/// </summary>
public class DataGridViewWithClipboard : DataGridView
{
    public DataGridViewWithClipboard()
    {
        ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
    }

    public int DataErrorCount { get; set; }

    /// <summary>Shows each row's number (from 1) in its row header.</summary>
    public void UpdateRowNumbers()
    {
        foreach (DataGridViewRow row in Rows)
        {
            if (!row.IsNewRow)
                row.HeaderCell.Value = (row.Index + 1).ToString();
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Control | Keys.V) && !IsCurrentCellInEditMode)
        {
            PasteFromClipboard();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    public void PasteFromClipboard()
    {
        if (CurrentCell == null || !Clipboard.ContainsText())
            return;
        var lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
        int startRow = CurrentCell.RowIndex, startCol = CurrentCell.ColumnIndex;
        for (int r = 0; r < lines.Length; r++)
        {
            int rowIndex = startRow + r;
            if (rowIndex >= RowCount || Rows[rowIndex].IsNewRow)
                break;
            var values = lines[r].Split('\t');
            for (int c = 0, col = startCol; c < values.Length && col < ColumnCount; c++, col++)
            {
                var cell = this[col, rowIndex];
                if (cell.ReadOnly || !Columns[col].Visible)
                    continue;
                // Goes through the grid's parse/validate path so CellParsing and CellValidating apply.
                CurrentCell = cell;
                if (!BeginEdit(true))
                    continue;
                if (EditingControl != null)
                    EditingControl.Text = values[c];
                else
                    cell.Value = values[c];
                EndEdit();
            }
        }
        CurrentCell = this[startCol, startRow];
    }
}
