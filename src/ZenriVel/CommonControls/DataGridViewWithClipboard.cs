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

    // Mono's grid parses an edited value without raising CellParsing, which .NET's raises before
    // calling the cell's ParseFormattedValue; the text cells raise it there unless it was raised.
    // Mono's combo cells show and parse the item's text, not its DisplayMember and ValueMember.
    private bool parsingRaised;

    protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
    {
        if (e.Column is DataGridViewTextBoxColumn column && column.CellTemplate?.GetType() == typeof(DataGridViewTextBoxCell))
            column.CellTemplate = new ParsingTextBoxCell();
        else if (e.Column is DataGridViewComboBoxColumn combo && combo.CellTemplate?.GetType() == typeof(DataGridViewComboBoxCell))
            combo.CellTemplate = new MemberComboBoxCell();
        base.OnColumnAdded(e);
    }

    protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
    {
        parsingRaised = true;
        base.OnCellParsing(e);
    }

    private sealed class ParsingTextBoxCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            var grid = (DataGridViewWithClipboard)DataGridView;
            if (!grid.parsingRaised)
            {
                var e = new DataGridViewCellParsingEventArgs(RowIndex, ColumnIndex, formattedValue, ValueType, cellStyle);
                grid.OnCellParsing(e);
                if (e.ParsingApplied)
                {
                    grid.parsingRaised = false;
                    return e.Value;
                }
            }
            grid.parsingRaised = false;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    private sealed class MemberComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) =>
            Lookup(ValueMember, value, DisplayMember) ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter) =>
            Lookup(DisplayMember, formattedValue, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);

        // The member `to` of the list item whose member `from` reads as value; null when none does.
        private object? Lookup(string from, object? value, string to) =>
            string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to) || DataSource is not System.Collections.IEnumerable list ? null
            : list.Cast<object>().Where(i => Equals(Member(i, from)?.ToString(), value?.ToString())).Select(i => Member(i, to)).FirstOrDefault();

        private static object? Member(object item, string name) => System.ComponentModel.TypeDescriptor.GetProperties(item)[name]?.GetValue(item);
    }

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
