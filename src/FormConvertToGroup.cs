/*
 * Collects a trimmed group name, the checked items and a leave-copies flag, and closes with OK
 * only after the name and item checks pass.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections;
using System.Linq;

/// <summary>Name of a new grid view group and which sibling items go in it, moved or copied.</summary>
public partial class FormConvertToGroup : CommonControls.FormFixedDialog
{
    public FormConvertToGroup(object[] targets, int selectedIndex)
    {
        InitializeComponent();
        for (int i = 0; i < targets.Length; i++)
        {
            // Each target becomes one row, and only the row at selectedIndex starts checked. An
            // out-of-range index leaves every row unchecked and nothing selected.
            checkedListBoxItems.Items.Add(targets[i], i == selectedIndex);
        }

        if (selectedIndex >= 0 && selectedIndex < targets.Length)
        {
            checkedListBoxItems.SelectedIndex = selectedIndex;
        }

        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>
    /// Taken as an array at the time of the read.
    /// </summary>
    public IEnumerable SelectedItems => checkedListBoxItems.CheckedItems.Cast<object>().ToArray();

    public string GroupName => textBoxName.Text.Trim();

    public bool LeaveCopies => checkBoxLeaveCopies.Checked;

    /// <summary>
    /// OK has no DialogResult of its own, so the dialog stays open while an error is shown.
    /// </summary>
    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        string error = GroupName.Length == 0 ? "Enter a name for the group."
            : checkedListBoxItems.CheckedItems.Count == 0 ? "Check at least one item."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        DialogResult = DialogResult.OK;
    }
}
