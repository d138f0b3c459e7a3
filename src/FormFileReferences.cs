/*
 * Fills a list view of referenced files in one of two modes chosen at construction, and rebuilds
 * the list after every change. In file mode it shows media, subsequence and motion-effect files
 * with a Found, Missing or Embedded status. Only subsequence rows can be repointed there, and the
 * changed items are collected for the caller. In picture mode it groups the Picture effect files
 * of all motion events and rewrites every matching effect when a file is replaced or removed. Each
 * row's Tag tells the selection properties what kind of row it is.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZenriVel.DotNetShared;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Lists the files a sequence refers to (media, subsequences, motion-effect files) and whether
/// each exists; subsequence files can be pointed at another file. With pictureEffects it lists
/// instead the image files of the sequence's Picture effects, each of which can be replaced by
/// another file or removed from its effects.
/// </summary>
public partial class FormFileReferences : CommonControls.FormFixedDialog
{
    private readonly SequenceClass sequence;
    /// <summary>
    /// Each subsequence item whose path was changed here is added once, however often it changes.
    /// </summary>
    private readonly List<SequenceItemProp> updated = new();
    /// <summary>
    /// Fixed for the dialog's lifetime. It chooses the list contents, the title and whether Remove
    /// is shown.
    /// </summary>
    private readonly bool pictureEffects;

    public FormFileReferences(SequenceClass sequence, bool pictureEffects = false)
    {
        InitializeComponent();
        this.sequence = sequence;
        this.pictureEffects = pictureEffects;
        if (pictureEffects)
        {
            Text = "Manage Picture Effects";
            labelInfo.Text = "Image files of this sequence's Picture effects. Select a file to replace it or to remove it from its effects.";
            listViewFiles.SelectedIndexChanged += (_, _) => buttonRemove.Enabled = SelectedPicture != null;
            // Remove passes an empty path, which ReplacePicture writes into each matching effect.
            buttonRemove.Click += (_, _) => ReplacePicture(string.Empty);
        }

        // Remove starts disabled in both modes and is hidden outside picture mode.
        buttonRemove.Visible = pictureEffects;
        buttonRemove.Enabled = false;
        listViewFiles.Columns.Add("Used by", 150);
        listViewFiles.Columns.Add("File", 340);
        listViewFiles.Columns.Add("Status", 90);
        // Media and motion-effect rows carry a null Tag, so Change stays disabled for them. Only
        // subsequence and picture rows can be changed.
        listViewFiles.SelectedIndexChanged += (_, _) => buttonChange.Enabled = SelectedSubsequence != null || SelectedPicture != null;
        listViewFiles.DoubleClick += (_, _) => ChangeSelected();
        buttonChange.Click += (_, _) => ChangeSelected();
        buttonChange.Enabled = false;
        LoadList();
    }

    /// <summary>Subsequence items whose file was changed here; they need reloading.</summary>
    public IEnumerable<SequenceItemProp> UpdatedSubsequences => updated;

    private SequenceItemProp? SelectedSubsequence =>
        listViewFiles.SelectedItems.Count == 1 ? listViewFiles.SelectedItems[0].Tag as SequenceItemProp : null;

    private string? SelectedPicture =>
        listViewFiles.SelectedItems.Count == 1 ? listViewFiles.SelectedItems[0].Tag as string : null;

    /// <summary>Every motion effect of the sequence's rows, with its row.</summary>
    private IEnumerable<(SeqEventCollectionEffects Row, SeqEvent<EffectMixParms> Event)> MotionEvents =>
        sequence.PreviewItems.SelectMany(i => i.MotionRows).SelectMany(r => r.Events.ToArray().Select(e => (r, e)));

    /// <summary>The picture file of a Picture effect; null for other effects.</summary>
    private static string? PictureOf(EffectParms parms) =>
        parms.Effect == EffectCollection.Instance.PictureInfo ? ((PictureEffect)parms.CreateEffect()).Picture.Value : null;

    private void LoadList()
    {
        listViewFiles.BeginUpdate();
        listViewFiles.Items.Clear();
        if (pictureEffects)
        {
            // Both halves of each effect mix are read, so one event can count twice. Non-Picture
            // effects and empty names are dropped.
            var files = MotionEvents.SelectMany(m => new[] { m.Event.Effect.FirstEffect, m.Event.Effect.SecondEffect }).Select(PictureOf).Where(f => !string.IsNullOrEmpty(f));
            // Grouping ignores case, so "A.png" and "a.png" form one row. The count is the number
            // of effect halves that use the file, and the key is the first spelling met.
            foreach (var group in files.GroupBy(f => f!, StringComparer.OrdinalIgnoreCase))
            {
                Add($"Picture effects ({group.Count()})", group.Key, group.Key);
            }

            listViewFiles.EndUpdate();
            return;
        }

        // Animation sequences get no media row.
        if (!sequence.IsAnimation && !string.IsNullOrEmpty(sequence.MediaFilename))
        {
            Add("Media", sequence.MediaFilename, null);
        }

        foreach (var item in sequence.Subsequences)
        {
            // An item with no loaded subsequence shows an empty path, which is reported Missing,
            // and Change does nothing for it.
            Add("Subsequence " + item.ItemName, item.Subsequence?.Path ?? string.Empty, item);
        }

        // Paths that differ only in case appear once.
        foreach (var file in sequence.GetMotionEffectFileReferences().Distinct(StringComparer.OrdinalIgnoreCase))
        {
            Add("Motion effect", file, null);
        }

        listViewFiles.EndUpdate();
    }

    private void Add(string usedBy, string file, object? tag)
    {
        var embedded = Global.ImageCache.IsEmbbedFileReference(file);
        // Embedded references are not looked up on disk. Any other file not found, including an
        // empty path, is marked Missing and drawn in dark red.
        var item = new ListViewItem(new[] { usedBy, file, embedded ? "Embedded" : File.Exists(file) ? "Found" : "Missing" }) { Tag = tag };
        if (!embedded && !File.Exists(file))
        {
            item.ForeColor = Color.DarkRed;
        }

        listViewFiles.Items.Add(item);
    }

    private void ChangeSelected()
    {
        // Picture rows are handled first. Their Tag is a string, so they never match
        // SelectedSubsequence.
        if (SelectedPicture != null)
        {
            using var pictureDialog = new OpenFileDialog { Filter = MotionEffectUI.ParmPictureFileUI.FileFilter, FileName = SelectedPicture, Title = "Picture File" };
            if (pictureDialog.ShowDialog(this) == DialogResult.OK)
            {
                ReplacePicture(pictureDialog.FileName);
            }

            return;
        }

        var item = SelectedSubsequence;
        if (item?.Subsequence == null)
        {
            return;
        }

        using var dlg = new OpenFileDialog { Filter = "Sequences (*.loredit;*.lorprot)|*.loredit;*.lorprot", FileName = item.Subsequence.Path, Title = "Subsequence File" };
        // Cancelling, or choosing a path that matches the current one, leaves the item and the
        // unsaved flag untouched.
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

        // Rebuilds the rows from the sequence so the new path's status is shown.
        LoadList();
    }

    /// <summary>Points every Picture effect that uses the selected file at file instead (empty: no picture).</summary>
    private void ReplacePicture(string file)
    {
        var old = SelectedPicture;
        if (old == null || FileUtils.PathsMatch(old, file))
        {
            return;
        }

        // Returns the same instance when nothing matches, so the reference comparison below finds
        // only rewritten halves.
        EffectParms Replace(EffectParms parms)
        {
            if (PictureOf(parms) is not { } picture || !FileUtils.PathsMatch(picture, old))
            {
                return parms;
            }

            var effect = (PictureEffect)parms.CreateEffect();
            effect.Picture.Value = file;
            // Keeps the effect, palette and mirroring, and replaces only the parameter string that
            // carries the new picture.
            return new EffectParms(parms.Effect, effect.Parms2String(), parms.Palette, parms.MirrorHorizontal, parms.MirrorVertical);
        }

        // All events are gathered before any row.Modify call, so no row changes while events are
        // still being read.
        foreach (var (row, e) in MotionEvents.ToList())
        {
            var mix = e.Effect;
            var first = Replace(mix.FirstEffect);
            var second = Replace(mix.SecondEffect);
            if (first != mix.FirstEffect || second != mix.SecondEffect)
            {
                // The event is replaced over the same start and end times with a mix that keeps
                // every other setting.
                row.Modify(e.StartCSec, e.EndCSec, new EffectMixParms(mix.MixType, mix.MixParm1, mix.MixParm2, mix.BrightnessMode, mix.MixParm3, first, second));
                sequence.UnsavedChanges = true;
            }
        }

        LoadList();
    }
}
