namespace ZenriVel.Sequencer;

using System;
using System.Data;

/// <summary>
/// Edits the shared intensity presets table: OK writes the rows back for the caller to accept; Cancel leaves it.
/// </summary>
public partial class FormCustomizeIntensityRanges : CommonControls.FormFixedDialog
{
    public FormCustomizeIntensityRanges()
    {
        InitializeComponent();
        dataGridViewRanges.AllowUserToAddRows = true;
        dataGridViewRanges.AllowUserToDeleteRows = true;
        dataGridViewRanges.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        // Mono's grid loses rows typed into the new row of a bound table, so the rows are copied in and written back on OK.
        foreach (DataColumn column in IntensityRangeCollection.RangeData.Columns)
        {
            dataGridViewRanges.Columns.Add(column.ColumnName, column.ColumnName);
        }

        foreach (DataRow row in IntensityRangeCollection.RangeData.Rows)
        {
            dataGridViewRanges.Rows.Add(row.ItemArray);
        }

        buttonOK.Click += ButtonOK_Click;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        dataGridViewRanges.EndEdit();
        var ranges = new List<object[]>();
        foreach (DataGridViewRow row in dataGridViewRanges.Rows)
        {
            if (row.IsNewRow)
            {
                continue;
            }

            if (!int.TryParse($"{row.Cells[1].Value}", out int start) || !int.TryParse($"{row.Cells[2].Value}", out int end) || start < 0 || start > 100 || end < 0 || end > 100)
            {
                MessageBox.Show(this, "Start and end must be whole numbers from 0 to 100.", Text);
                return;
            }

            ranges.Add(new object[] { $"{row.Cells[0].Value}", start, end });
        }

        IntensityRangeCollection.RangeData.Rows.Clear();
        ranges.ForEach(r => IntensityRangeCollection.RangeData.Rows.Add(r));
        DialogResult = DialogResult.OK;
    }
}
