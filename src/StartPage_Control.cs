namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.IO;

/// <summary>Start page document: the recent sequence files; a double-click or Enter opens one.</summary>
public partial class StartPage_Control : LORDockContent
{
    public StartPage_Control()
    {
        InitializeComponent();
    }

    /// <summary>Raised with the full path of the file the user picked.</summary>
    public event EventHandler<string>? FileSelected;

    /// <summary>Shows the given files (full paths), newest first.</summary>
    internal void UpdateMRU(List<string> files)
    {
        listViewFiles.BeginUpdate();
        listViewFiles.Items.Clear();
        foreach (var file in files)
        {
            var item = new ListViewItem(Path.GetFileNameWithoutExtension(file)) { Tag = file, ToolTipText = file };
            item.SubItems.Add(Path.GetDirectoryName(file));
            listViewFiles.Items.Add(item);
        }

        listViewFiles.EndUpdate();
    }

    private void OpenSelected()
    {
        if (listViewFiles.SelectedItems.Count == 1 && listViewFiles.SelectedItems[0].Tag is string file)
        {
            FileSelected?.Invoke(this, file);
        }
    }

    private void ListViewFiles_DoubleClick(object? sender, EventArgs e) => OpenSelected();

    private void ListViewFiles_KeyDown(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            OpenSelected();
            e.Handled = true;
        }
    }
}
