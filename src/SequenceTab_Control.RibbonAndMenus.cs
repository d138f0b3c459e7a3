/*
 * Handles the sequence tab's ribbon, tool strip and menu commands. Each handler checks that a
 * sequence (and often the main form) is present, then passes the work to grid, timeline or
 * sequence methods, and finally repaints the grid or rebuilds the grid tree. Most commands that
 * add, delete or import first call CheckProtected, which stops them when it returns true, and then
 * set UnsavedChanges after a change. Structural changes such as subsequences, RGB aggregates and
 * archived props call GridTreeReloadMain before InvalidateGrid. Grid views are exported and
 * imported as nested XML node elements, written and read recursively. The tool handlers keep the
 * visible option panels, colour transition buttons, selection modes and status bar text in step,
 * and some choices are stored in SeqRegistry.Instance.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.OS.Windows;
using SkiaSharp;
using ZenriVel.Sequence;
using ZenriVel.Telemetry;
using ZenriVel.Sequencer.Properties;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.Preview;
using System.ComponentModel;
using ZenriVel.DotNetShared.NameIdCollection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        #region Nodes Auto Expand/Collapse

        /// <summary>
        /// Expand and collapse both call UpdateMetaTreeViewHeight, so any change in which nodes are
        /// open runs the same sizing.
        /// </summary>
        private void TreeView0_Expanded(object sender, TreeViewAdvEventArgs e)
        {
            UpdateMetaTreeViewHeight();
        }

        private void TreeView0_Collapsed(object sender, TreeViewAdvEventArgs e)
        {
            UpdateMetaTreeViewHeight();
        }
        #endregion

        #region Toolbar Events

        /// <summary>
        /// Lets the user pick the clipboard this tab uses. The dialog gets the names that mainForm
        /// reports as already in use. Without a main form nothing opens.
        /// </summary>
        private void ToolStripButtonClipboard_Click(object sender, EventArgs e)
        {
            if (mainForm == null) return;

            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (FormClipboardSelect frm = new FormClipboardSelect(this.ClipboardName, mainForm.GetClipboardsInUse()))
            {
                if(frm.ShowDialog(this.mainForm) == DialogResult.OK)
                {
                    // A null or empty SelectedName leaves ClipboardName unchanged, even when the
                    // user clicks OK.
                    if(!String.IsNullOrEmpty(frm.SelectedName)) this.ClipboardName = frm.SelectedName;
                }
            }
        }

        private void ToolStripButtonPlaybackWindow_Click(object sender, EventArgs e)
        {
            mainForm?.TogglePreviewWindow();
        }

        private void ToolStripButtonWaveform_Click(object sender, EventArgs e)
        {
            // Toggles the waveform. A visible one (height above 0) collapses to 0, and a hidden
            // one goes back to whatever lastWaveformVisibleHeight holds.
            WaveformHeight = WaveformHeight > 0 ? 0 : lastWaveformVisibleHeight;
        }

        private void ToolStripButtonNudgeLeft_Click(object sender, EventArgs e)
        {
            // GetSelectionParms returns false when there is no selection, and then nothing
            // happens. The two tracking positions it also returns are discarded.
            if (GetSelectionParms(out int start, out int end, out int _, out int _))
            {
                int distance = NudgeDistance;
                // A negated NudgeDistance shifts the selected rows' events in the start..end range
                // to the left.
                var parms = new SequenceClass.SkewParameters(start, end, -1 * distance, GetSelectedRows(true).ToArray());
                SkewRun(parms, "Nudge Left");
                // The selection moves with the events and is clamped at 0. For example, a
                // selection of 30..80 nudged by 50 becomes 0..30.
                selectStartTime = Math.Max(start - distance, 0);
                selectEndTime = Math.Max(end - distance, 0);

                InvalidateGrid();
            }
        }

        private void ToolStripButtonNudgeRight_Click(object sender, EventArgs e)
        {
            // The sequence is read once into a local, because its TotalCentiseconds is needed for
            // the clamp below.
            var sequence = this.Sequence;
            if (sequence == null) return;

            if (GetSelectionParms(out int start, out int end, out int _, out int _))
            {
                int distance = NudgeDistance;
                var parms = new SequenceClass.SkewParameters(start, end, distance, GetSelectedRows(true).ToArray());
                SkewRun(parms, "Nudge Right");
                // The selection is clamped at the sequence end. For example, with a total of 1000,
                // a selection of 960..990 nudged by 50 becomes 1000..1000.
                selectStartTime = Math.Min(start + distance, sequence.TotalCentiseconds);
                selectEndTime = Math.Min(end + distance, sequence.TotalCentiseconds);

                InvalidateGrid();
            }
        }


        private void ToolStripButtonShorten_Click(object sender, EventArgs e)
        {
            // Shortening passes a negative distance to ChangeEffectLengthRun. Only the selection's
            // end moves, and its start stays put.
            if (GetSelectionParms(out int start, out int end, out int _, out int _))
            {
                int distance = NudgeDistance;
                var parms = new SequenceClass.SkewParameters(start, end, -1 * distance, GetSelectedRows(true).ToArray());
                ChangeEffectLengthRun(parms, "Shorten Effects");
                // For example, an end of 120 with a distance of 50 gives 70, and an end of 30
                // gives 0 because of the Math.Max.
                selectEndTime = Math.Max(end - distance, 0);

                InvalidateGrid();
            }
        }

        private void ToolStripButtonLengthen_Click(object sender, EventArgs e)
        {
            // Lengthening passes a positive distance to ChangeEffectLengthRun, and again only the
            // end of the selection moves.
            if (GetSelectionParms(out int start, out int end, out int _, out int _))
            {
                int distance = NudgeDistance;
                var parms = new SequenceClass.SkewParameters(start, end, distance, GetSelectedRows(true).ToArray());
                ChangeEffectLengthRun(parms, "Lengthen Effects");
                // For example, an end of 120 with a distance of 50 gives 170. Math.Max with 0 only
                // matters for a negative result.
                selectEndTime = Math.Max(end + distance, 0);

                InvalidateGrid();
            }
        }

        /// <summary>
        /// Chooses the repeat icons when looping is checked and the repeat_off icons when it isn't.
        /// Both the small and the large image are set, so every ribbon size shows the right state.
        /// </summary>
        private void UpdatePlaybackLoopIcon()
        {
            ribbonButtonPlayLoop.SmallImage = ribbonButtonPlayLoop.Checked ? Resources.media_repeat : Resources.media_repeat_off;
            ribbonButtonPlayLoop.LargeImage = ribbonButtonPlayLoop.Checked ? Resources.media_repeat32 : Resources.media_repeat_off32;
        }

        private void ToolStripButtonPlayRepeat_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every check change, so the loop icon always matches
            // ribbonButtonPlayLoop.Checked.
            UpdatePlaybackLoopIcon();
        }

        #endregion

        #region Sequence menus

        /// <summary>
        /// The Sequence menu handlers below forward to internal methods further down. Those methods
        /// do their own checks for a missing sequence and for protection.
        /// </summary>
        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportGridConfig();
        }

        private void ImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportGridConfig();
        }

        private void SubsequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddSubsequence();
        }

        private void LoopLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLoopChannel();
        }

        private void RGBAggregateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // mainForm is copied to a local, so the null check and the call both use the same
            // reference.
            Form1 formMain = mainForm;
            if(formMain != null)
            {
                AddRGBAggregate(formMain);
            }
        }

        /// <summary>
        /// Renames one channel of a prop. The alias is stored on the prop and keyed by the
        /// channel's column and row numbers.
        /// </summary>
        private void SetChannelNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem? si = GetSelectedTreeItem();
            if (si != null)
            {
                SeqEventCollectionChannel? chan = si.EventCollectionChannel;
                if (chan != null)
                {
                    PropClass? prop = si.PropOrGroup as PropClass;
                    // Only props with more than one node get channel aliases. Single-node props,
                    // groups and rows that aren't channels close without a dialog.
                    if(prop != null && prop.NodeCount > 1 )
                    {
                        string initialName;
                        // When the channel has no alias yet, the dialog opens with empty text.
                        if (!prop.TryGetChannelAlias(chan.ColNumber, chan.RowNumber, out initialName))
                        {
                            initialName = String.Empty;
                        }
                        if (InputBox.ShowDialog("Set Channel Name", "Enter new name for channel:", initialName, out string? newName, InputBoxResultType.LooseChars | InputBoxResultType.EmptyIsOK) == DialogResult.OK)
                        {
                            // On OK, the alias goes onto the prop and the channel row is refreshed
                            // from it. The preview collection is marked unsaved because the prop
                            // belongs to the preview.
                            prop.SetChannelAlias(chan.ColNumber, chan.RowNumber, newName);
                            chan.UpdatePropChannel();
                            PreviewCollections.Previews.UnsavedChanges = true;
                            RepaintGridTree();
                        }
                    }
                }
            }
            // Set on every path, including no selection, a cancelled dialog and a single-node
            // prop.
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// Asks for a subsequence (name, colour, sequence file and the props it drives), adds it
        /// as a row and loads its events.
        /// </summary>
        internal void AddSubsequence()
        {
            // A preview is required because the dialog's prop list comes from
            // Sequence.Preview.Props. CheckProtected returning true ends the command.
            if (Sequence == null || Sequence.Preview == null || CheckProtected("Add Subsequence"))
            {
                return;
            }

            // The license is checked before any dialog opens, so an unsupported user only sees the
            // message.
            if (!lorActivation.SupportsSubsequence)
            {
                ShowMessage("Subsequences are not supported by your license level.", "Add Subsequence");
                return;
            }

            SequenceItemProp? added = null;
            using (var frm = new FormSubsequence())
            {
                // The props are passed as a plain object array. On return, SelectedProps is
                // filtered with OfType<PropClass>, so entries that aren't PropClass are dropped.
                frm.LoadPropList(Sequence.Preview.Props.OfType<object>().ToArray());
                if (frm.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }

                // Called inside the using block, so the dialog's values are read before it is
                // disposed.
                added = Sequence.AddSubsequence(frm.ChannelName, frm.ChannelColor.ToSKColor(), frm.Filename, frm.SelectedProps.OfType<PropClass>().ToArray());
            }

            Sequence.UnsavedChanges = true;
            // The grid tree is rebuilt with the new row before LoadSubsequences loads its events.
            // A null result from AddSubsequence skips the loading.
            GridTreeReloadMain();
            if (added != null)
            {
                LoadSubsequences(added);
            }
        }

        /// <summary>
        /// Adds an empty loop level after the existing ones (animations).
        /// </summary>
        internal void AddLoopChannel()
        {
            if (Sequence == null || CheckProtected("Add Loop Level"))
            {
                return;
            }

            // The new level's index is the current ChannelCount, so it is appended. With 3 loop
            // levels, the new one gets index 3.
            Sequence.AddLoopChannel(Sequence.LoopChannels.ChannelCount);
            Sequence.UnsavedChanges = true;
            InvalidateGrid();
        }

        /// <summary>
        /// An RGB aggregate is a row made of three existing channels, shown and edited as one RGB
        /// row.
        /// </summary>
        internal void AddRGBAggregate(Form1 formMain)
        {
            if (Sequence == null || CheckProtected("Add RGB Aggregate"))
            {
                return;
            }

            // A using declaration, so the dialog is disposed when the method returns.
            using var frm = new FormRGBAggregate(AggregateChoices());
            if (frm.ShowDialog(formMain) == DialogResult.OK)
            {
                // A null aggregate tells ApplyRGBAggregate to add a new aggregate rather than
                // change one.
                ApplyRGBAggregate(null, frm);
            }
        }

        private void EditRGBAggregate(SeqEventCollectionChannel aggregate)
        {
            if (Sequence == null || aggregate == null || CheckProtected("Modify RGB Aggregate"))
            {
                return;
            }

            // Opens the same dialog as for adding, pre-filled with the aggregate's display name.
            using var frm = new FormRGBAggregate(AggregateChoices()) { AggregateName = aggregate.GridDisplayName };
            // The members are pre-filled only when AggregateChannels is non-null with exactly
            // three entries. Any other shape leaves the dialog's colour choices at their defaults.
            if (aggregate.AggregateChannels is { Length: 3 } members)
            {
                // Index 0, 1 and 2 map to red, green and blue. This is the same order
                // ApplyRGBAggregate passes them back in.
                frm.Red = members[0];
                frm.Green = members[1];
                frm.Blue = members[2];
            }

            if (frm.ShowDialog(mainForm) == DialogResult.OK)
            {
                ApplyRGBAggregate(aggregate, frm);
            }
        }

        // The single-colour channel rows of the sequence's props, which an aggregate can be made of.
        private SeqEventCollectionChannel[] AggregateChoices() =>
            Sequence!.StandardLorChannels.Where(c => !c.IsRgbAggregate && !c.IsRgbChannel).ToArray();

        // Adds (aggregate null) or changes the aggregate the dialog describes, then reloads the grid tree.
        internal void ApplyRGBAggregate(SeqEventCollectionChannel? aggregate, FormRGBAggregate frm)
        {
            // The null-forgiving Red, Green and Blue assume that a dialog closed with OK has all
            // three channels chosen.
            if (aggregate == null)
            {
                Sequence!.AddRGBAggregate(frm.AggregateName, frm.Red!, frm.Green!, frm.Blue!);
            }
            else
            {
                Sequence!.ModifyRGBAggregate(aggregate, frm.AggregateName, frm.Red!, frm.Green!, frm.Blue!);
            }

            // The tree is reloaded before the repaint, so an added or renamed aggregate row exists
            // when the grid draws.
            GridTreeReloadMain();
            InvalidateGrid();
        }

        /// <summary>Lists the sequence's RGB aggregates with Edit and Delete.</summary>
        internal void ManageRGBAggregates(Form1 formMain)
        {
            if (Sequence == null)
            {
                return;
            }

            // The dialog comes from CreateRGBAggregateList, which wires its Edit and Delete
            // actions back to this tab.
            using var frm = CreateRGBAggregateList();
            frm.ShowDialog(formMain);
        }

        /// <summary>
        /// The list gets a function rather than a collection, so each call reads
        /// Sequence.RGBAggregates as it is then, or an empty collection with no sequence. Delete
        /// wraps the one aggregate in a single-element collection.
        /// </summary>
        internal FormRGBAggregateList CreateRGBAggregateList() =>
            new(() => Sequence?.RGBAggregates ?? [], EditRGBAggregate, a => DeleteRGBAggregates([a]));

        private void DeleteRGBAggregates(IEnumerable<SeqEventCollectionChannel> aggregates)
        {
            // The protection check runs once for the whole batch, not once per aggregate.
            if (Sequence == null || CheckProtected("Delete RGB Aggregate"))
            {
                return;
            }

            foreach (SeqEventCollectionChannel aggregate in aggregates)
            {
                Sequence.DeleteRGBAggregate(aggregate);
            }
            // Set even when the collection was empty and nothing was deleted.
            Sequence.UnsavedChanges = true;
            GridTreeReloadMain();
            InvalidateGrid();
        }

        /// <summary>
        /// The text before the bar is shown in the file dialog, and the pattern after it filters
        /// the listed files.
        /// </summary>
        private const string GridConfigFilter = "Grid configuration (*.xml)|*.xml";

        /// <summary>
        /// Writes the user grid views (names and tree layouts) to a file, for use in other
        /// sequences: &lt;gridViews&gt;&lt;view name&gt;&lt;node id category expanded&gt;... .
        /// </summary>
        internal void ExportGridConfig()
        {
            if (Sequence == null)
            {
                return;
            }

            // The current view is passed to GridViewPopulate before any view's TreeRootMain is
            // read below. This also happens when the save dialog is then cancelled.
            GridViewPopulate(CurrentGridView);
            string path;
            using (var dlg = new SaveFileDialog { Filter = GridConfigFilter, DefaultExt = ".xml", Title = "Export Grid Configuration", OverwritePrompt = true })
            {
                if (dlg.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }
                path = dlg.FileName;
            }

            // Indent only affects layout. ImportGridConfig reads the same elements either way.
            var settings = new System.Xml.XmlWriterSettings { Indent = true };
            using (var w = System.Xml.XmlWriter.Create(path, settings))
            {
                w.WriteStartElement("gridViews");
                // System views are not exported. A view with a null TreeRootMain is written as a
                // named view element with no node inside.
                foreach (GridView view in Sequence.GridViews.Views.Where(v => !v.IsSystemView))
                {
                    w.WriteStartElement("view");
                    w.WriteAttributeString("name", view.Name);
                    if (view.TreeRootMain != null)
                    {
                        WriteGridConfigNode(w, view.TreeRootMain);
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the node depth-first, with each child's element nested inside its parent's. A
        /// null Id becomes an empty string. The category is written with the enum's ToString, so
        /// Enum.TryParse in ReadGridConfigNode can read the name back.
        /// </summary>
        private static void WriteGridConfigNode(System.Xml.XmlWriter w, TreeState state)
        {
            w.WriteStartElement("node");
            w.WriteAttributeString("id", state.Id ?? string.Empty);
            w.WriteAttributeString("category", state.Category.ToString());
            w.WriteAttributeString("expanded", state.Expanded ? "true" : "false");
            foreach (TreeState child in state.Children)
            {
                WriteGridConfigNode(w, child);
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// The inverse of WriteGridConfigNode. A missing or unknown category falls back to Group.
        /// Only the exact text "true" counts as expanded, so "True" or a missing attribute gives
        /// false. A missing id reads as an empty string.
        /// </summary>
        private static TreeState ReadGridConfigNode(System.Xml.XmlElement e)
        {
            var state = new TreeState(e.GetAttribute("id"),
                Enum.TryParse(e.GetAttribute("category"), out GridItemCategory category) ? category : GridItemCategory.Group,
                e.GetAttribute("expanded") == "true");
            // SelectNodes("node") matches only direct child node elements, so deeper nodes are
            // picked up by the recursive calls, not twice here.
            foreach (System.Xml.XmlElement child in e.SelectNodes("node"))
            {
                state.AddChild(ReadGridConfigNode(child));
            }
            return state;
        }

        /// <summary>
        /// Reads grid views written by ExportGridConfig into this sequence; a view with the name of
        /// an existing one replaces its layout. Rows the sequence does not have are left out when
        /// the view is shown.
        /// </summary>
        internal void ImportGridConfig()
        {
            if (Sequence == null || CheckProtected("Import Grid Configuration"))
            {
                return;
            }

            string path;
            using (var dlg = new OpenFileDialog { Filter = GridConfigFilter, Title = "Import Grid Configuration" })
            {
                if (dlg.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }
                path = dlg.FileName;
            }

            var doc = new System.Xml.XmlDocument();
            try
            {
                // Only XML parse errors and I/O errors are caught and shown. Any other exception
                // leaves the method.
                doc.Load(path);
            }
            catch (Exception ex) when (ex is System.Xml.XmlException or System.IO.IOException)
            {
                ShowMessage("The grid configuration could not be read:\n\n" + ex.Message, "Import Grid Configuration");
                return;
            }

            int count = 0;
            // Only view elements directly under a gridViews root are read. A file with another
            // root imports nothing.
            foreach (System.Xml.XmlElement viewElement in doc.SelectNodes("/gridViews/view"))
            {
                string name = viewElement.GetAttribute("name");
                // Views without a name are skipped, and so are new names once LimitReached is
                // true. For example, at the limit a file with an existing "A" and a new "B"
                // replaces A and skips B.
                if (string.IsNullOrEmpty(name) || (!Sequence.GridViews.Contains(name) && Sequence.GridViews.LimitReached))
                {
                    continue;
                }

                GridView view = Sequence.GridViews.GetOrCreateView(name);
                // A name matching a system view returns that view here. It is left untouched and
                // is not counted.
                if (view.IsSystemView)
                {
                    continue;
                }
                // The first child node becomes the root layout. A view element with no node sets
                // TreeRootMain to null, and any further sibling nodes are ignored.
                view.TreeRootMain = viewElement.SelectSingleNode("node") is System.Xml.XmlElement root ? ReadGridConfigNode(root) : null;
                count++;
            }

            // When nothing was imported, the sequence stays saved and the grid view control is not
            // refreshed. Otherwise it is refreshed keeping the current view by name.
            if (count > 0)
            {
                Sequence.UnsavedChanges = true;
                UpdateGridViewControl(CurrentGridView?.Name, false);
            }
        }

        /// <summary>
        /// Sequence > Skew All: shifts the events of every row over the whole sequence.
        /// </summary>
        internal void SkewAll()
        {
            if (Sequence == null || CheckProtected("Skew All"))
            {
                return;
            }

            // Passes every event collection and the whole range, from 0 to TotalCentiseconds, to
            // SkewPrompt.
            SkewPrompt("Skew All", Sequence.AllEventCollections.ToArray(), 0, Sequence.TotalCentiseconds);
        }

        /// <summary>
        /// Props kept in the sequence after they left the preview ("archived"); the user can look
        /// at them and remove them.
        /// </summary>
        internal void ManageArchivedProps()
        {
            if (Sequence == null || CheckProtected("Manage Archived Props"))
            {
                return;
            }

            // The dialog gets its own array copy of ArchivedProps. Only the props it reports as
            // selected on OK are removed.
            using var frm = new FormArchivedProps(Sequence.ArchivedProps.ToArray());
            if (frm.ShowDialog(mainForm) == DialogResult.OK)
            {
                RemoveArchivedProps(frm.SelectedProps);
            }
        }

        // Removes the given archived props and their rows; reloads the grid tree when any went.
        internal int RemoveArchivedProps(IEnumerable<SequenceItemProp> props)
        {
            // Adds up the counts RemoveArchiveProps returns for each prop. For example, two props
            // returning 1 and 3 give 5.
            int removed = props.Sum(p => Sequence!.RemoveArchiveProps(p));
            // The tree is reloaded only when something was removed. A count of 0 leaves the grid
            // as it was.
            if (removed > 0)
            {
                GridTreeReloadMain();
                InvalidateGrid();
            }

            return removed;
        }

        /// <summary>
        /// File > Export as FSEQ: the sequence's channel levels, frame by frame, for players that
        /// read FSEQ files; the writing is the sequence's (WriteFseq).
        /// </summary>
        internal void CreateFalconFile(SequenceClass.FseqFormat format)
        {
            if (Sequence == null || CheckProtected("Export FSEQ File"))
            {
                return;
            }

            string path;
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = "FSEQ File (*.fseq)|*.fseq";
                dlg.DefaultExt = ".fseq";
                // Any format other than FSEQ_V1 gets the V2 title.
                dlg.Title = format == SequenceClass.FseqFormat.FSEQ_V1 ? "Export as FSEQ V1 File" : "Export as FSEQ V2 File";
                dlg.OverwritePrompt = true;
                // For a sequence that has been saved, the dialog opens in its folder and suggests
                // its base name with .fseq. For example, song.x in a Shows folder suggests
                // song.fseq there.
                if (!string.IsNullOrEmpty(Sequence.Filepath))
                {
                    dlg.InitialDirectory = System.IO.Path.GetDirectoryName(Sequence.Filepath);
                    dlg.FileName = System.IO.Path.GetFileNameWithoutExtension(Sequence.Filepath) + ".fseq";
                }
                if (dlg.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }
                path = dlg.FileName;
            }

            // The wait cursor shows during the write. The finally block clears it on success, on a
            // caught error and on any exception that escapes.
            UseWaitCursor = true;
            try
            {
                // WriteFseq does the writing and returns the number of channels written, which is
                // logged.
                int channels = Sequence.WriteFseq(path, format);
                logger.LogInformation("CreateFalconFile: {0} channels written to {1}", channels, path);
            }
            catch (Exception ex) when (ex is System.IO.IOException or UnauthorizedAccessException)
            {
                // Only I/O and access errors are shown as a message. Other exceptions pass on
                // after the finally block runs.
                ShowMessage("The FSEQ file could not be written:\n\n" + ex.Message, "Export FSEQ File");
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        #endregion

        #region Tools ribbon

        private void ToolStripButtonGrabHandles_Click(object sender, EventArgs e)
        {
            // ShowEffectHandles follows the checked state of ribbonButtonNudgeDrag.
            ShowEffectHandles = ribbonButtonNudgeDrag.Checked;
        }

        /// <summary>
        /// Sorts the grid tree's top-level nodes. It counts them per SortCategory, lets the user
        /// set the category priorities, then sorts.
        /// </summary>
        private void SortFirstLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormSortItemList frmSort = new FormSortItemList())
            {
                // Count items at first level
                Dictionary<ItemSortCategory, int> counts = new Dictionary<ItemSortCategory, int>();
                foreach (TreeNodeAdv node in treeView1.Root.Children)
                {
                    // Nodes whose Tag is not a SequenceGridItem are not counted, but the comparer
                    // below still places them.
                    if (node.Tag is SequenceGridItem gridItem)
                    {
                        var category = gridItem.SortCategory;
                        // For example, two top-level items of one category and one of another give
                        // counts of 2 and 1.
                        if (counts.TryGetValue(category, out int count))
                        {
                            counts[category] = count + 1;
                        }
                        else
                        {
                            counts[category] = 1;
                        }                        
                    }
                }
                foreach (var kvp in counts)
                {
                    frmSort.SetCount(kvp.Key, kvp.Value);
                }

                // Cancelling leaves the tree as it was. The selection is only cleared after the
                // user confirms.
                if(frmSort.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return; // Cancel sorting
                }

                var sortPriorities = frmSort.GetSortPriorities();

                // Sort main tree by category priority, then by name
                ClearSelection();

                // Null nodes come first, then nodes that aren't grid items, which are compared by
                // ToString. Grid items are ordered by priority, with a missing category treated as
                // 99, and ties are broken by TextNoPrefix. For example, with priorities A=1 and
                // B=2, an item in category C sorts after both.
                treeView1.Root.SortNodes((n1,n2) =>
                    {
                        if (n1 == null && n2 == null) return 0;
                        if (n1 == null) return -1;
                        if (n2 == null) return 1;

                        var i1 = n1.Tag as SequenceGridItem;
                        var i2 = n2.Tag as SequenceGridItem;
                        if (i1 == null && i2 == null) return String.Compare(n1.ToString(), n2.ToString(), StringComparison.CurrentCulture);
                        if (i1 == null) return -1;
                        if (i2 == null) return 1;
                        if (!sortPriorities.TryGetValue(i1.SortCategory, out int p1))
                        {
                            p1 = 99;
                        }
                        if (!sortPriorities.TryGetValue(i2.SortCategory, out int p2))
                        {
                            p2 = 99;
                        }
                        if (p1 != p2)
                        {
                            return p1.CompareTo(p2);
                        }
                        return String.Compare(i1.TextNoPrefix, i2.TextNoPrefix, StringComparison.CurrentCulture);
                    }
                );

                // The tree is reloaded after sorting, so the grid rows follow the new order.
                GridTreeReloadMain();
            }
        }

        private void CategoryButtonChannel_CheckedChanged(object sender, EventArgs e)
        {
            // Acting only on the button that became checked means a change between radio buttons
            // is handled once, not also for the one being unchecked.
            if (sender is ToolStripRadioButton t && t.Checked)
            {
                // When this SeqRegistry option is on, picking an effect type also switches to the
                // create-effect tool.
                if (SeqRegistry.Instance.ClickingEffectTypeSelectsCreateTool)
                    toolStripRadioButtonCreateEffect.Checked = true;

                UpdateButtonVisibility();
                UpdateStatusBar();
            }
        }
        private void UpdateButtonVisibility()
        {
            // Layout is suspended, so the flow panel arranges itself once after all the visibility
            // changes below.
            flowLayoutPanelSelectActions.SuspendLayout();

            bool channel = ChannelToolActive;
            bool color = ColorFadeActive;
            bool motion = MotionToolActive;
            bool superstar = SuperStarToolActive;
            // The channel effect panel serves both the channel tool and the colour fade tool.
            tableLayoutPanelChannelEffect.Visible = channel || color;
            toolStripButtonEffectDmx.Visible = channel && lorActivation.SupportsDMXIntensity;
            // When the DMX button is hidden but still checked, the On effect is checked instead.
            // This runs before the DMX intensity panel below reads the DMX button's Checked state.
            if (!toolStripButtonEffectDmx.Visible && toolStripButtonEffectDmx.Checked)
            {
                // This item got hidden, but it's still checked.
                toolStripButtonEffectOn.Checked = true;
            }

            tableLayoutPanelChannelDmxIntensity.Visible = channel && toolStripButtonEffectDmx.Checked;
            tableLayoutPanelColorStart.Visible = color;
            tableLayoutPanelColorSample.Visible = color;
            tableLayoutPanelColorEnd.Visible = color;
            tableLayoutPanelColorBoth.Visible = color;
            tableLayoutPanelColorFav.Visible = color;
            tableLayoutPanelColorClick.Visible = color;
            tableLayoutPanelSourceMotion.Visible = motion;
            // Each tool shows only its own option panel. The colour panels appear only for the
            // colour fade tool.
            tableLayoutPanelSourceSuperStar.Visible = superstar;

            flowLayoutPanelSelectActions.ResumeLayout();
        }

        private void EnableMotionTools(bool enabled)
        {
            // Without license support for intensity files, the motion and SuperStar tools stay
            // disabled whatever the argument is.
            enabled &= lorActivation.SupportsIntensityFiles;
            if (!enabled)
            {
                // We are disabling it, make sure it isn't the active tool
                if ((toolStripRadioButtonMotion.Checked || toolStripRadioButtonSuperStar.Checked))
                {
                    toolStripRadioButtonChannel.Checked = true;
                }
            }
            toolStripRadioButtonMotion.Enabled = enabled;
            toolStripRadioButtonSuperStar.Enabled = enabled;
        }

        /// <summary>
        /// Sorts the two DMX spin boxes into a range. For example, 200 and 50 give a minimum of 50
        /// and a maximum of 200, in whichever order they were entered.
        /// </summary>
        private void GetIntensityRangeDMX(out int minIntensity, out int maxIntensity)
        {
            int intensity1 = (int)toolStripNumericUpDownDmx1.Value;
            int intensity2 = (int)toolStripNumericUpDownDmx2.Value;
            minIntensity = Math.Min(intensity1, intensity2);
            maxIntensity = Math.Max(intensity1, intensity2);
        }

        /// <summary>
        /// The sample panel is always updated. Only with updateMode does the ignore-end-colour
        /// checkbox follow whether the two colours match, and the transition buttons are enabled
        /// only for differing colours.
        /// </summary>
        private void SetColors(SKColor newStartColor, SKColor newEndColor, bool updateMode)
        {
            colorTransitionPanelSample.SetColors(newStartColor.ToColor(), newEndColor.ToColor());
            if (updateMode)
            {
                // For example, SetColors(S, S, true) finds a match, ticks the checkbox and
                // disables the transition buttons.
                bool ignore = ColorUtils.RgbMatch(newStartColor, newEndColor);
                toolStripCheckboxIgnoreEndColor.Checked = ignore;
                EnableColorTransitionButtons(!ignore);
            }
        }
        private void SetStartColor(SKColor newStartColor)
        {
            // While the end colour is ignored, the end follows the new start, so the sample shows
            // one colour. Otherwise the current EndColor is kept.
            var newEndColor = toolStripCheckboxIgnoreEndColor.Checked ? newStartColor : EndColor;
            SetColors(newStartColor, newEndColor, false);
        }
        /// <summary>
        /// The six buttons here only matter when there is a separate end colour. Layout is
        /// suspended so the panel arranges itself once.
        /// </summary>
        private void EnableColorTransitionButtons(bool enabled)
        {
            flowLayoutPanelSelectActions.SuspendLayout();

            toolStripButtonColorBothRandom.Enabled = enabled; 
            toolStripButtonColorBothSwap.Enabled = enabled;
            toolStripButtonColorEndChoose.Enabled = enabled;
            toolStripButtonColorEndCopy.Enabled = enabled;
            toolStripButtonColorEndRandom.Enabled = enabled;
            toolStripButtonColorStartCopy.Enabled = enabled;
            
            flowLayoutPanelSelectActions.ResumeLayout();
        }

        private void RibbonButtonColorCopyFromStart_Click(object sender, EventArgs e)
        {
            // Copies the start colour to the end with updateMode, so the matching colours tick the
            // ignore checkbox and disable the transition buttons.
            SetColors(StartColor, StartColor, true);
        }

        /// <summary>
        /// The dialog opens on the current start colour with the custom colour section open. Cancel
        /// changes nothing. The colour goes through SetStartColor, so the ignore-end rule still
        /// holds.
        /// </summary>
        private void ChooseStartColor()
        {
            using (ColorDialogWithTitle colorDialog = new ColorDialogWithTitle())
            {
                colorDialog.Title = "Start Color";
                colorDialog.Color = StartColor.ToColor();
                colorDialog.FullOpen = true;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    SetStartColor(colorDialog.Color.ToSKColor());
                }
            }
        }
        private void ChooseEndColor()
        {
            using (ColorDialogWithTitle colorDialog = new ColorDialogWithTitle())
            {
                colorDialog.Title = "End Color";
                colorDialog.Color = EndColor.ToColor();
                colorDialog.FullOpen = true;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Sets the end colour without updateMode, so the ignore checkbox keeps its
                    // state.
                    SetColors( StartColor, colorDialog.Color.ToSKColor(), false);
                }
            }
        }

        private void RibbonButtonColorStartChoose_Click(object sender, EventArgs e)
        {
            ChooseStartColor();
        }

        private void RibbonButtonColorEndChoose_Click(object sender, EventArgs e)
        {
            ChooseEndColor();
        }

        private void RibbonButtonColorEndRandom_Click(object sender, EventArgs e)
        {
            // NextDouble gives a value from 0 up to but not including 1, which is passed to
            // HSV.Hue2Color as the hue.
            SetColors(StartColor, HSV.Hue2Color(random.NextDouble()), false);
        }

        private void RibbonButtonColorFromEnd_Click(object sender, EventArgs e)
        {
            // Copies the end colour to the start with updateMode, which gives the same checkbox
            // and button result as copying from the start.
            SetColors(EndColor, EndColor, true);
        }

        private void RibbonButtonColorRandomBoth_Click(object sender, EventArgs e)
        {
            // The two hues are drawn independently, so the colours usually differ. The checkbox is
            // not changed, because updateMode is false.
            SetColors(HSV.Hue2Color(random.NextDouble()), HSV.Hue2Color(random.NextDouble()), false);
        }

        private void RibbonButtonColorSave_Click(object sender, EventArgs e)
        {
            // With the end colour ignored, only the start colour is saved as a single colour.
            // Otherwise the start and end colours are saved as a transition.
            if (toolStripCheckboxIgnoreEndColor.Checked)
            {
                SequenceCollections.ColorTransitions.AddColor(StartColor);
            }
            else
            {
                SequenceCollections.ColorTransitions.AddTransition(StartColor, EndColor);
            }
        }

        private void RibbonButtonColorStartRandom_Click(object sender, EventArgs e)
        {
            SetStartColor(HSV.Hue2Color(random.NextDouble()));
        }

        private void RibbonButtonColorSwap_Click(object sender, EventArgs e)
        {
            // Swaps the colours without updateMode. Swapping doesn't change whether they match.
            SetColors(EndColor, StartColor, false);
        }

        private void ToolStripButtonEffectDmx_CheckedChanged(object sender, EventArgs e)
        {
            // The DMX intensity panel follows the DMX button directly, without waiting for
            // UpdateButtonVisibility.
            tableLayoutPanelChannelDmxIntensity.Visible = toolStripButtonEffectDmx.Checked;
        }

        private void ToolStripRadioButtonSelect_DropDownOpening(object sender, EventArgs e)
        {
            // The check marks are set from selectionMode1 each time the menu opens, so they show
            // the current mode however it was last set.
            selectCellsToolStripMenuItem.Checked = this.selectionMode1 == SelectionMode.cells;
            selectEffectsToolStripMenuItem.Checked = this.selectionMode1 == SelectionMode.effect;
            selectRowsToolStripMenuItem.Checked = this.selectionMode1 == SelectionMode.rows;
            selectFreeformToolStripMenuItem.Checked = this.selectionMode1 == SelectionMode.freeform;
            effectSegmentsToolStripMenuItem.Checked = this.selectionMode1 == SelectionMode.EffectSegment;
        }

        private void SelectCellsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each primary mode handler sets selectionMode1, the Select button's tooltip and the
            // status bar, which shows this mode.
            this.selectionMode1 = SelectionMode.cells;
            toolStripRadioButtonSelect.ToolTipText = "Select grid cells";
            UpdateStatusBar();
        }

        private void SelectEffectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.selectionMode1 = SelectionMode.effect;
            toolStripRadioButtonSelect.ToolTipText = "Select existing effects";
            UpdateStatusBar();
        }

        private void SelectEffectSegementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.selectionMode1 = SelectionMode.EffectSegment;
            toolStripRadioButtonSelect.ToolTipText = "Select effect segments";
            UpdateStatusBar();
        }

        private void SelectRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.selectionMode1 = SelectionMode.rows;
            toolStripRadioButtonSelect.ToolTipText = "Select rows";
            UpdateStatusBar();
        }

        private void SelectFreeformToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.selectionMode1 = SelectionMode.freeform;
            toolStripRadioButtonSelect.ToolTipText = "Select freeform";
            UpdateStatusBar();
        }

        private void WithCTRLKeyToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The same sync for selectionMode2. Its handlers below set neither a tooltip nor the
            // status bar, because UpdateStatusBar shows selectionMode1 only.
            selectCellsToolStripMenuItem2.Checked = this.selectionMode2 == SelectionMode.cells;
            selectEffectsToolStripMenuItem2.Checked = this.selectionMode2 == SelectionMode.effect;
            selectRowsToolStripMenuItem2.Checked = this.selectionMode2 == SelectionMode.rows;
            selectFreeformToolStripMenuItem2.Checked = this.selectionMode2 == SelectionMode.freeform;
            effectSegmentsToolStripMenuItem2.Checked = this.selectionMode2 == SelectionMode.EffectSegment;
        }

        private void SelectCellsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.selectionMode2 = SelectionMode.cells;
        }

        private void SelectEffectsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.selectionMode2 = SelectionMode.effect;
        }
        private void SelectEffectSegmentToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.selectionMode2 = SelectionMode.EffectSegment;
        }

        private void SelectRowsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.selectionMode2 = SelectionMode.rows;
        }

        private void SelectFreeformToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.selectionMode2 = SelectionMode.freeform;
        }

        private void SelectModeSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores both selection modes in SeqRegistry.Instance. Until this is chosen, mode
            // changes only affect this tab.
            SeqRegistry.Instance.SelectionMode1 = selectionMode1;
            SeqRegistry.Instance.SelectionMode2 = selectionMode2;
        }

        private void ColorTransitionPanelSample_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the left half picks the start colour and one on the right half picks the
            // end colour. For example, on a 200-pixel panel a click at x=120 picks the end. While
            // the end colour is ignored, the whole panel picks the start.
            if(toolStripCheckboxIgnoreEndColor.Checked || e.X < colorTransitionPanelSample.Width / 2)
            {
                ChooseStartColor();
            }
            else
            {
                ChooseEndColor();
            }
        }

        /// <summary>
        /// Ticking the checkbox sets the end colour to the start. Unticking only re-enables the
        /// buttons, so the end stays equal to the start until it is changed.
        /// </summary>
        private void ToolStripCheckboxIgnoreEndColor_Click(object sender, EventArgs e)
        {
            EnableColorTransitionButtons(!toolStripCheckboxIgnoreEndColor.Checked);
            if(toolStripCheckboxIgnoreEndColor.Checked)
            {
                SetColors(StartColor, StartColor, false);
            }
        }

        /// <summary>
        /// Takes the colours of the dock panel's theme for the tab, its tool strips and its menus.
        /// </summary>
        internal void UpdateTheme()
        {
            // Without a dock panel there is no theme to read, and the colours stay as they are.
            if (DockPanel is null)
            {
                return;
            }

            var theme = DockPanel.Theme;
            Color background = theme.ColorPalette.CommandBarToolbarDefault.Background;
            Color text = theme.ColorPalette.CommandBarMenuDefault.Text;
            BackColor = background;
            ForeColor = text;
            flowLayoutPanelSelectActions.BackColor = background;

            // Walks every nested control with an explicit stack rather than recursion, so tool
            // strips at any depth get the theme.
            var pending = new Stack<Control>(Controls.Cast<Control>());
            while (pending.Count > 0)
            {
                Control control = pending.Pop();
                if (control is ToolStrip strip)
                {
                    theme.ApplyTo(strip);
                }
                foreach (Control child in control.Controls)
                {
                    pending.Push(child);
                }
            }

            // Context menus are not part of the Controls tree walked above, so the contextMenus
            // list is themed separately.
            foreach (ContextMenuStrip menu in contextMenus)
            {
                theme.ApplyTo(menu);
            }
        }

        private void SetMaxRibbonItemSize(RibbonElementSizeMode sizeMode)
        {
            ribbon1.SuspendLayout();

            // Large, Medium and Compact set heights of 90, 72 and 50. Any other mode leaves the
            // ribbon height unchanged.
            switch(sizeMode)
            {
                case RibbonElementSizeMode.Large: ribbon1.Height = 90; break;
                case RibbonElementSizeMode.Medium: ribbon1.Height = 72; break;
                case RibbonElementSizeMode.Compact: ribbon1.Height = 50; break;
            }

            foreach (RibbonPanel panel in ribbonTab1.Panels)
            {
                // Items in ribbonPanelPasteMode keep their own size mode.
                if(panel != ribbonPanelPasteMode)
                {
                    foreach(RibbonItem item in panel.Items)
                    {
                        item.MaxSizeMode = sizeMode;
                    }
                }
            }
            ribbon1.ResumeLayout(true);
        }

        private void LargeRibbonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Applies the size to the ribbon now and stores it in SeqRegistry.Instance.
            SetMaxRibbonItemSize(RibbonElementSizeMode.Large);
            SeqRegistry.Instance.MaxRibbonItemSize = RibbonElementSizeMode.Large;
        }

        private void MediumRibbonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMaxRibbonItemSize(RibbonElementSizeMode.Medium);
            SeqRegistry.Instance.MaxRibbonItemSize = RibbonElementSizeMode.Medium;
        }

        private void CompactRibbonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMaxRibbonItemSize(RibbonElementSizeMode.Compact);
            SeqRegistry.Instance.MaxRibbonItemSize = RibbonElementSizeMode.Compact;
        }

        private void ContextMenuStripRibbon_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check marks are read from ribbonButtonSave's MaxSizeMode alone, as the sample
            // for the whole ribbon.
            largeRibbonToolStripMenuItem.Checked = this.ribbonButtonSave.MaxSizeMode == RibbonElementSizeMode.Large;
            mediumRibbonToolStripMenuItem.Checked = this.ribbonButtonSave.MaxSizeMode == RibbonElementSizeMode.Medium;
            compactRibbonToolStripMenuItem.Checked = this.ribbonButtonSave.MaxSizeMode == RibbonElementSizeMode.Compact;
        }

        private void ToolStripButtonSourceSamples_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the button shows the effect samples. Unchecking it does nothing here.
            if (toolStripButtonSourceSamples.Checked)
            {
                mainForm?.MakeVisibleEffectSamples();
            }
        }
        internal void UpdateStatusBar()
        {
            // The status bar is left alone with no main form or sequence, during playback, when
            // the tab is protected, or when this tab is not mainForm's current one.
            if (this.mainForm == null || this.Sequence == null || this.PlayState != PlayStateEnum.Stopped || IsProtected)
                return;

            if (mainForm.CurrentSeqCtl != this)
                return;

            ToolbarAction action = this.CurrentToolbarAction;
            String text = action.ToString();
            // The text is the action's enum name plus a detail. For example, Select in rows mode
            // gives "Select - rows", and Create_Effect with colour fade active gives
            // "Create_Effect - Color". Other actions show just the name.
            switch(action )
            {
                case ToolbarAction.Select:
                        text += " - " + selectionMode1.ToString();
                    break;
                case ToolbarAction.Create_Effect:
                    if (ChannelToolActive)
                    {
                        text += " - Channel";
                    }
                    else if (ColorFadeActive)
                    {
                        text += " - Color";
                    }
                    else if (MotionToolActive)
                    {
                        text += " - Motion";
                    }
                    else if (SuperStarToolActive)
                    {
                        text += " - SuperStar";
                    }
                    break;
            }

            // The selection's start and end are sent when there is a selection, and -1, -1
            // otherwise. The tracking positions are not used.
            if (GetSelectionParms(out int start, out int end, out int startTrackingPosition, out int endTrackingPosition))
            {
                mainForm.UpdateStatusBar(Sequence.TotalCentiseconds,
                    start,
                    end, 
                    text, 
                    false);
            }
            else
                mainForm.UpdateStatusBar(Sequence.TotalCentiseconds,
                    -1,
                    -1, 
                    text, 
                    false);
        }

        private void ToolStripRadioButtonSelectAction_CheckedChanged(object sender, EventArgs e)
        {
            // As with the tool buttons, only the newly checked button updates the status bar.
            if (sender is CommonControls.IToolStripRadioButton t && t.Checked)
            {
                UpdateStatusBar();
            }
        }

        private void ToolStripPictureBoxPreviewCalc_Click(object sender, EventArgs e)
        {
            if (this.Sequence == null) return;
            // Clicking toggles between calculating and paused. Any other intensity state is
            // ignored.
            switch (this.Sequence.IntensityDataState)
            {
                    // User paused us before we had a chance to actually start up.
                    // toggle our state manually.
                case IntensityDataStateEnum.CalculatingIntensities:
                    this.Sequence.IntensityDataState = IntensityDataStateEnum.CalculatingIntensitiesPaused;
                    break;

                    // Same here.
                case IntensityDataStateEnum.CalculatingIntensitiesPaused:
                    this.Sequence.IntensityDataState = IntensityDataStateEnum.CalculatingIntensities;
                    // The state is switched back to calculating before the background calculation
                    // restarts.
                    this.StartBackgroundCalcIntensities();
                    break;
            }
        }

        #endregion

        #region Menus ribbon 

        private void HighlightTimingsOnTheSecondToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The setting is stored, then the grid is repainted so the second marks appear or
            // disappear.
            SeqRegistry.Instance.HighlightSecondMarks = highlightTimingsOnTheSecondToolStripMenuItem.Checked;
            InvalidateGrid();
        }

        private void SeqRegistry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to EssentialColorButtonsOnly matters here. Other SeqRegistry
            // properties are ignored.
            if (e.PropertyName == nameof(SeqRegistry.EssentialColorButtonsOnly))
            {
                UpdateColorButtonVisibility();
            }
        }

        private void LORRegistry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to MotionRowOrder rebuilds the grid tree, so the motion rows appear in the
            // new order.
            if(e.PropertyName == nameof(LORRegistry.MotionRowOrder))
            {
                GridTreeReloadMain();
            }
        }

        #endregion

        #region Playback Context Menu

        private void ZoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The playback context menu's zoom, play range and selection items hand the work to
            // the timeline control.
            timeline_Control1.ZoomIn();
        }

        private void ZoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.ZoomOut();
        }

        private void Zoom5SecondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.ZoomSeconds(5);
        }

        private void Zoom10SecondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.ZoomSeconds(10);
        }

        private void Zoom15SecondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.ZoomSeconds(15);
        }

        private void ZoomToPlayRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.ZoomPlayRange();
        }

        private void SetPlayRangeStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.SetPlayRangeStart();
        }

        private void SetPlayRangeEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.SetPlayRangeEnd();
        }

        private void ClearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeline_Control1.ClearSelectedRange(true);
        }

        private void ShowAudioSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainForm?.ShowAudioSettingsWindow();
        }

        private void ToolStripMenuItemPlaybackMarker_Click(object sender, EventArgs e)
        {
            if(  sender is ToolStripMenuItem item)
            {
                string name = item.Name ?? string.Empty;
                // The style number comes from the last character of the menu item's Name. For
                // example, a name ending in 2 sets style 2, and a last character that isn't a
                // digit changes nothing.
                if( int.TryParse(name[name.Length-1].ToString(), out int ipmStyle))
                {
                    SeqRegistry.Instance.PlaybackProgressIndicator = ipmStyle;
                }
            }
        }
        #endregion

        private void ToolStripNumericUpDownIntensity_Enter(object sender, EventArgs e)
        {
            if (sender is ToolStripNumericUpDown t)
            {
                // Focuses the spin box, then selects its whole text, so typing replaces the value
                // instead of adding to it.
                t.Select();
                t.NumericUpDownControl.Select(0,t.NumericUpDownControl.Text.Length);
            }
        }

    }
}
