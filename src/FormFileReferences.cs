namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZenriVel.DotNetShared;
using ZenriVel.Sequence;

/// <summary>
/// Lists the files a sequence refers to (media, subsequences, motion-effect files) and whether
/// each exists; subsequence files can be pointed at another file.
/// </summary>
public partial class FormFileReferences : CommonControls.FormFixedDialog
{
    private readonly SequenceClass sequence;
    private readonly List<SequenceItemProp> updated = new();

    public FormFileReferences(SequenceClass sequence)
    {
        InitializeComponent();
        this.sequence = sequence;
        listViewFiles.Columns.Add("Used by", 150);
        listViewFiles.Columns.Add("File", 340);
        listViewFiles.Columns.Add("Status", 90);
        listViewFiles.SelectedIndexChanged += (_, _) => buttonChange.Enabled = SelectedSubsequence != null;
        listViewFiles.DoubleClick += (_, _) => ChangeSelected();
        buttonChange.Click += (_, _) => ChangeSelected();
        buttonChange.Enabled = false;
        LoadList();
    }

    /// <summary>Subsequence items whose file was changed here; they need reloading.</summary>
    public IEnumerable<SequenceItemProp> UpdatedSubsequences => updated;

    private SequenceItemProp? SelectedSubsequence =>
        listViewFiles.SelectedItems.Count == 1 ? listViewFiles.SelectedItems[0].Tag as SequenceItemProp : null;

    private void LoadList()
    {
        listViewFiles.BeginUpdate();
        listViewFiles.Items.Clear();
        if (!sequence.IsAnimation && !string.IsNullOrEmpty(sequence.MediaFilename))
        {
            Add("Media", sequence.MediaFilename, null);
        }

        foreach (var item in sequence.Subsequences)
        {
            Add("Subsequence " + item.ItemName, item.Subsequence?.Path ?? string.Empty, item);
        }

        foreach (var file in sequence.GetMotionEffectFileReferences().Distinct(StringComparer.OrdinalIgnoreCase))
        {
            Add("Motion effect", file, null);
        }

        listViewFiles.EndUpdate();
    }

    private void Add(string usedBy, string file, SequenceItemProp? subsequence)
    {
        var embedded = Global.ImageCache.IsEmbbedFileReference(file);
        var item = new ListViewItem(new[] { usedBy, file, embedded ? "Embedded" : File.Exists(file) ? "Found" : "Missing" }) { Tag = subsequence };
        if (!embedded && !File.Exists(file))
        {
            item.ForeColor = Color.DarkRed;
        }

        listViewFiles.Items.Add(item);
    }

    private void ChangeSelected()
    {
        var item = SelectedSubsequence;
        if (item?.Subsequence == null)
        {
            return;
        }

        using var dlg = new OpenFileDialog { Filter = "Sequences (*.loredit;*.lorprot)|*.loredit;*.lorprot", FileName = item.Subsequence.Path, Title = "Subsequence File" };
        if (dlg.ShowDialog(this) != DialogResult.OK || FileUtils.PathsMatch(item.Subsequence.Path, dlg.FileName))
        {
            return;
        }

        item.Subsequence.Path = dlg.FileName;
        sequence.UnsavedChanges = true;
        if (!updated.Contains(item))
        {
            updated.Add(item);
        }

        LoadList();
    }
}
