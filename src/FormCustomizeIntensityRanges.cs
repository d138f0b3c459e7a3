namespace ZenriVel.Sequencer;

using System;
using System.Data;

/// <summary>
/// Edits the shared intensity presets table in place; the caller accepts the edits on OK and
/// rejects them on Cancel.
/// </summary>
public partial class FormCustomizeIntensityRanges : CommonControls.FormFixedDialog
{
    public FormCustomizeIntensityRanges()
    {
        InitializeComponent();
        dataGridViewRanges.AllowUserToAddRows = true;
        dataGridViewRanges.AllowUserToDeleteRows = true;
        dataGridViewRanges.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewRanges.DataSource = IntensityRangeCollection.RangeData;
        dataGridViewRanges.DataError += (_, e) =>
        {
            MessageBox.Show(this, "Start and end must be whole numbers from 0 to 100.", Text);
            e.Cancel = true;
        };
        buttonOK.Click += ButtonOK_Click;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        dataGridViewRanges.EndEdit();
        foreach (DataRow row in IntensityRangeCollection.RangeData.Rows)
        {
            if (row.RowState == DataRowState.Deleted)
            {
                continue;
            }

            if (row[1] is not int start || row[2] is not int end || start < 0 || start > 100 || end < 0 || end > 100)
            {
                MessageBox.Show(this, "Start and end must be whole numbers from 0 to 100.", Text);
                return;
            }
        }

        DialogResult = DialogResult.OK;
    }
}
