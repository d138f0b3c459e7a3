/*
 * Lets the user pair props and groups saved in a sequence with those in a preview, all held in one
 * PreviewChangeMap. The constructor fills the header labels. The four trees are filled only when
 * the form is shown. Every action changes the map and then calls UpdateAll. Those actions are
 * auto-match, double-click manual matching, loading a map file, reverting the preview and
 * importing the sequence's preview. UpdateAll throws away the four tree models and rebuilds them
 * from entries still unmatched, so matched items leave the lists. The "Updated" trees list preview
 * entries, and the "Unmatched" trees list sequence entries.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.CommonControls.TreeViewAdv.NodeControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.NameIdCollection;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;

using static ZenriVel.Sequence.PreviewChangeMap;

namespace ZenriVel.Sequencer
{
    public partial class FormPreviewMapping : FormBaseSequencer
    {
        #region Private Fields
        /// <summary>
        /// Used as the save dialog's default extension. It matches the pattern in MapFileFilter, so
        /// saved files show up again in the load dialog.
        /// </summary>
        private const string MapFileExt = ".lorsmap";

        private const string MapFileFilter = "Map Settings (*.lorsmap)|*.lorsmap";

        /// <summary>
        /// The only matching state on the form. Every handler reads or changes it, and UpdateAll
        /// rebuilds all four trees from it.
        /// </summary>
        private readonly PreviewChangeMap map;

        private const bool UpdatedPropsShowMatches = false;

        private const bool UpdatedGroupsShowMatches = false;

        private const bool OriginalPropsShowMatches = false;

        private const bool OriginalGroupsShowMatches = false;

        /// <summary>
        /// Lazy, so the logger is only created when something is first logged: a failed load, a
        /// revert, or an import.
        /// </summary>
        private readonly Lazy<ILogger> logger = new(() => Global.LogFactory.CreateLogger<FormPreviewMapping>());

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The header labels need the map, so they are set here. The trees are filled later, in the
        /// Shown handler.
        /// </summary>
        public FormPreviewMapping(PreviewChangeMap changeMap)
        {
            InitializeComponent();

            map = changeMap;

            UpdatePreviewLabels();
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// The version rows only make sense when the sequence's stored preview has the same Id as
        /// the map's preview, compared ordinally. Example: current revision 5 and sequence revision
        /// 3 show "3 (older)" with a button reading "Revert Preview To Version 3". If the sequence
        /// revision is 7, it shows "7 (newer)" and the button reads "Update Preview To Version 7".
        /// Equal revisions hide the button.
        /// </summary>
        private void UpdatePreviewLabels()
        {
            labelPreviewName.Text = map.Preview.Name;

            var sequencePreview = map.Sequence.Preview;

            if (sequencePreview is not null && sequencePreview.Id.Equals(map.Preview.Id, StringComparison.Ordinal))
            {
                // Turns the designer title "Map New Preview To Sequence" into "Map Updated Preview
                // To Sequence". A second call finds no "New" and changes nothing.
                Text = Text.Replace("New", "Updated");

                labelPreviewFileVersion.Text = map.Preview.Revision.ToString(CultureInfo.CurrentCulture);

                var sequenceRevision = sequencePreview.Revision.ToString(CultureInfo.CurrentCulture);
                var s = string.Empty;
                if (sequencePreview.Revision < map.Preview.Revision)
                {
                    s = " (older)";
                    buttonDowngrade.Text = $@"Revert Preview To Version {sequenceRevision}";
                }
                else if (sequencePreview.Revision > map.Preview.Revision)
                {
                    s = " (newer)";
                    buttonDowngrade.Text = $@"Update Preview To Version {sequenceRevision}";
                }
                else
                {
                    buttonDowngrade.Visible = false;
                }

                labelSeqVersion.Text = sequenceRevision + s;
            }
            else
            {
                // With no stored preview, or a different one, there is nothing to compare. The
                // message, version rows and both preview buttons are hidden.
                labelUpdateMessage.Visible = false;
                labelPreviewFile.Visible = false;
                labelPreviewFileVersion.Visible = false;
                labelSeq.Visible = false;
                labelSeqVersion.Visible = false;
                buttonDowngrade.Visible = false;
                buttonNewPreview.Visible = false;
            }
        }

        private void FormPreviewMapping_Shown(object sender, EventArgs e)
        {
            UpdateAll();
        }

        /// <summary>
        /// Each tree is filled only with entries whose IsMatched is false. They are sorted by name
        /// in the current culture, ignoring case. Preview props with more than one channel get one
        /// child node per channel. Single-channel props have no children. The match counts in the
        /// tool strip labels are refreshed last.
        /// </summary>
        private void UpdateAll()
        {
            //props in preview without matches. add props to list
            var treeModelUnmatchedPreviewProps = new TreeModel();
            foreach (var mapEntryPreviewProp in map.PreviewProps.Where(e => !e.IsMatched).OrderBy(e => e.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                var node = new MappingModelNode(mapEntryPreviewProp);
                treeModelUnmatchedPreviewProps.Nodes.Add(node);
                if (mapEntryPreviewProp.Channels.Count > 1)
                {
                    foreach (var mapEntryPreviewChannel in mapEntryPreviewProp.Channels)
                    {
                        node.Nodes.Add(new MappingModelNode(mapEntryPreviewChannel));
                    }
                }
            }

            SetTreeModel(treeViewUpdatedProps, treeModelUnmatchedPreviewProps);

            var treeModelUnmatchedPreviewGroups = new TreeModel();
            foreach (var mapEntryPreviewGroup in map.PreviewGroups.Where(e => !e.IsMatched).OrderBy(e => e.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                treeModelUnmatchedPreviewGroups.Nodes.Add(new MappingModelNode(mapEntryPreviewGroup));
            }

            SetTreeModel(treeViewUpdatedGroups, treeModelUnmatchedPreviewGroups);

            var treeModelUnmatchedSeqProps = new TreeModel();
            foreach (var mapEntrySequenceProp in
                         map.SequenceProps.Where(m => !m.IsMatched).OrderBy(m => m.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                treeModelUnmatchedSeqProps.Nodes.Add(new MappingModelNode(mapEntrySequenceProp));
            }

            SetTreeModel(treeViewUnmatchedProps, treeModelUnmatchedSeqProps);

            var treeModelUnmatchedSeqGroups = new TreeModel();
            foreach (var mapEntrySequenceGroup in
                         map.SequenceGroups.Where(m => !m.IsMatched).OrderBy(m => m.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                treeModelUnmatchedSeqGroups.Nodes.Add(new MappingModelNode(mapEntrySequenceGroup));
            }

            SetTreeModel(treeViewUnmatchedGroups, treeModelUnmatchedSeqGroups);

            UpdateMatchStats();
        }

        /// <summary>
        /// An empty tree shows a green check as its background, so a list with nothing left to
        /// match reads as done.
        /// </summary>
        private static void SetTreeModel(TreeViewAdv tree, TreeModel model)
        {
            tree.Model = model;
            tree.BackgroundImage = model.Root.Nodes.Count == 0 ? Properties.Resources.GreenCheck100 : null;
        }

        /// <summary>
        /// Counts come from the map, not from the trees, so they include entries already matched
        /// and hidden from the lists.
        /// </summary>
        private void UpdateMatchStats()
        {
            toolStripLabelUpdatedProps.Text = $@"New Unmatched Props ({map.PreviewPropsMatched} of {map.PreviewProps.Count} matched)";
            toolStripLabelUpdatedGroups.Text = $@"New Unmatched Groups ({map.PreviewGroupsMatched} of {map.PreviewGroups.Count} matched)";
            toolStripLabelOriginalProps.Text = $@"Old Unmatched Props ({map.SequencePropsMatched} of {map.SequenceProps.Count()} matched)";
            toolStripLabelOriginalGroups.Text = $@"Old Unmatched Groups ({map.SequenceGroupsMatched} of {map.SequenceGroups.Count()} matched)";
        }

        /// <summary>
        /// Goes through only the top-level nodes of the old sequence props tree. Each one asks the
        /// map to find a physical-settings match, and each success is counted.
        /// </summary>
        private void ButtonMatchByPhys_Click(object sender, EventArgs e)
        {
            if (treeViewUnmatchedProps.Model is not TreeModel treeModel)
            {
                return;
            }

            var matchCount = 0;
            foreach (var mappingModelNode in treeModel.Nodes.OfType<MappingModelNode>())
            {
                var mapEntrySequence = mappingModelNode.MapEntry as MapEntrySequence;

                if (map.MatchByPhysicalSettings(mapEntrySequence))
                {
                    matchCount++;
                }
            }

            var entry = $"Matched {matchCount.Pluralize("new item")}";
            FlexibleMessageBox.Show(this, entry, "Match By Physical Settings");
            if (matchCount > 0)
            {
                // Match flags are refreshed before the rebuild. UpdateAll filters on IsMatched, so
                // without this the new matches would stay listed.
                map.UpdateMatchFlags();

                UpdateAll();
            }

            // The button turns off after one use, even when nothing matched.
            buttonMatchByPhys.Enabled = false;
        }

        /// <summary>
        /// The map does the whole name match and returns how many items it matched. The trees are
        /// only rebuilt if that count is above zero. Like the channel match, the button turns off
        /// after one use.
        /// </summary>
        private void ButtonMatchByName_Click(object sender, EventArgs e)
        {
            var matchCount = map.MatchByName();
            var entry = $"Matched {matchCount.Pluralize("new item")}";

            FlexibleMessageBox.Show(this, entry, "Match By Name");
            if (matchCount > 0)
            {
                UpdateAll();
            }

            buttonMatchByName.Enabled = false;
        }

        private void LinkLabelKeywords1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => HelpFile.ShowHelpTopic(HelpFile.Topics.concept_archived_prop);

        private void PictureBoxHelp_Click(object sender, EventArgs e) => HelpFile.ShowHelpTopic(HelpFile.Topics.map_preview_to_sequence);

        /// <summary>
        /// A double-click on a new preview prop opens the match dialog over the old sequence props.
        /// If the user chooses a sequence prop, the pair is recorded as a manual match. Marking the
        /// event handled keeps the tree from running its own double-click handling.
        /// </summary>
        private void TreeViewUpdatedProps_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            e.Handled = true;

            if (e.Node?.Tag is not MappingModelNode treeNode || treeViewUnmatchedProps.Model is null)
            {
                return;
            }

            if (treeNode.MapEntry is not MapEntryPreviewProp sourceProp)
            {
                return;
            }

            if (ManuallyMatch(treeNode, true, treeViewUnmatchedProps.Model)?.MapEntry is not MapEntrySequence destinationProp)
            {
                return;
            }

            // UpdateProp always takes the sequence entry first and the preview entry second. That
            // is why the handler for the other side passes its arguments in the opposite order.
            PreviewChangeMap.UpdateProp(destinationProp, sourceProp, PreviewChangeMatchMethod.Manual);
            map.UpdateMatchFlags();

            UpdateAll();
        }

        /// <summary>
        /// Mirror of the handler above. The clicked item is an old sequence prop, and the dialog
        /// offers the new preview props.
        /// </summary>
        private void TreeViewUnmatchedProps_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            e.Handled = true;

            if (e.Node?.Tag is not MappingModelNode treeNode || treeViewUpdatedProps.Model is null)
            {
                return;
            }

            if (treeNode.MapEntry is not MapEntrySequence sourceProp)
            {
                return;
            }

            if (ManuallyMatch(treeNode, false, treeViewUpdatedProps.Model)?.MapEntry is not MapEntryPreviewProp destinationProp)
            {
                return;
            }

            PreviewChangeMap.UpdateProp(sourceProp, destinationProp, PreviewChangeMatchMethod.Manual);
            map.UpdateMatchFlags();

            UpdateAll();
        }

        /// <summary>
        /// Same flow for groups: a new preview group is matched against the old sequence groups
        /// through UpdateGroup.
        /// </summary>
        private void TreeViewUpdatedGroups_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            e.Handled = true;

            if (e.Node?.Tag is not MappingModelNode treeNode || treeViewUnmatchedGroups.Model is null)
            {
                return;
            }

            if (treeNode.MapEntry is not MapEntryPreviewGroup sourceGroup)
            {
                return;
            }

            if (ManuallyMatch(treeNode, true, treeViewUnmatchedGroups.Model)?.MapEntry is not MapEntrySequence
                destinationGroup)
            {
                return;
            }

            PreviewChangeMap.UpdateGroup(destinationGroup, sourceGroup, PreviewChangeMatchMethod.Manual);
            map.UpdateMatchFlags();

            UpdateAll();
        }

        /// <summary>
        /// Mirror for groups. An old sequence group is matched against the new preview groups, with
        /// the sequence entry again passed first.
        /// </summary>
        private void TreeViewUnmatchedGroups_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            e.Handled = true;

            if (e.Node?.Tag is not MappingModelNode treeNode || treeViewUpdatedGroups.Model is null)
            {
                return;
            }

            if (treeNode.MapEntry is not MapEntrySequence sourceGroup)
            {
                return;
            }

            if (ManuallyMatch(treeNode, false, treeViewUpdatedGroups.Model)?.MapEntry is not MapEntryPreviewGroup
                destinationGroup)
            {
                return;
            }

            PreviewChangeMap.UpdateGroup(sourceGroup, destinationGroup, PreviewChangeMatchMethod.Manual);
            map.UpdateMatchFlags();

            UpdateAll();
        }

        /// <summary>
        /// Shows the match dialog for one clicked node against the other side's tree model. It
        /// returns the chosen node, or null on cancel, when nothing is chosen, or when the other
        /// model is not a TreeModel. The entry's disposition is seeded into the dialog and copied
        /// back only on OK, even if no match was picked.
        /// </summary>
        private MappingModelNode ManuallyMatch(MappingModelNode treeNode, bool sourceIsNew, ITreeModel otherTree)
        {
            if (treeNode is null || otherTree is not TreeModel treeModel)
            {
                return null;
            }

            var title = $@"Match {treeNode.EntryType}s";

            MappingModelNode result = null;
            using var dialog = new FormPreviewMappingMatchProp();
            dialog.Text = title;
            dialog.Init(treeNode, sourceIsNew, treeModel);
            dialog.Disposition = treeNode.Disposition;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                result = dialog.Match as MappingModelNode;
                treeNode.MapEntry.Disposition = dialog.Disposition;
            }

            return result;
        }

        /// <summary>
        /// Writes the current map to the chosen file. The dialog opens in the sequence folder.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            using var dialog = new SaveFileDialog();
            dialog.Title = @"Save Map";
            dialog.Filter = MapFileFilter;
            dialog.DefaultExt = MapFileExt;
            dialog.InitialDirectory = Global.LORPath.GetDirectory(PathIds.Sequence);

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                map.Save(dialog.FileName);
            }
        }

        /// <summary>
        /// The load catches every exception type, so that a bad map file is reported to the user
        /// instead of closing the form.
        /// </summary>
        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "<Pending>")]
        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            string fileName;

            // The dialog is disposed before loading. Only the chosen file name is kept.
            using (var dialog = new OpenFileDialog())
            {
                dialog.Title = @"Load Map";
                dialog.Filter = MapFileFilter;
                dialog.InitialDirectory = Global.LORPath.GetDirectory(PathIds.Sequence);

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                fileName = dialog.FileName;
            }

            // UpdateAll runs whether or not the load succeeded, so the trees always show what the
            // map now holds.
            try
            {
                map.Load(fileName);
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR(logger.Value, ex, Text);
                FlexibleMessageBox.Show(this, @$"A problem occurred while loading the map file:{'\n'}{'\n'}{ex.Message}");
            }

            UpdateAll();
        }

        /// <summary>
        /// Replaces the current preview with the copy stored in the sequence. Going by the button
        /// text set earlier, this can move the preview to an older or a newer revision. The user is
        /// asked first, because the preview is shared by other sequences.
        /// </summary>
        private void ButtonDowngrade_Click(object sender, EventArgs e)
        {
            var message = $"This will affect all sequences associated with the preview:{"\n"}{"\n"}    {map.Preview.Name}{"\n"}{"\n"}Are you sure you want to proceed?";

            if (FlexibleMessageBox.Show(this, message, buttonDowngrade.Text,
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            logger.Value.LogInformation($"FormPreviewMapping: {buttonDowngrade.Text}");

            // Both preview buttons are disabled, so only one of revert or import can be applied
            // per dialog.
            buttonDowngrade.Enabled = false;
            buttonNewPreview.Enabled = false;

            map.Preview.UpdateFrom(map.Sequence.Preview);

            // The preview itself was changed, so the preview collection is flagged as needing a
            // save.
            PreviewCollections.Previews.UnsavedChanges = true;

            // The map is reset after the preview changes, and the trees are then rebuilt from the
            // reset map.
            map.Reset();

            UpdateAll();
        }

        /// <summary>
        /// Hands the sequence's own preview to the map, then recomputes the header labels and
        /// rebuilds the trees for that preview.
        /// </summary>
        private void ButtonNewPreview_Click(object sender, EventArgs e)
        {
            logger.Value.LogInformation("FormPreviewMapping: import preview");

            buttonDowngrade.Enabled = false;
            buttonNewPreview.Enabled = false;

            map.UseSequencePreview();

            UpdatePreviewLabels();

            UpdateAll();
        }

        /// <summary>
        /// The tree node wrapped around one map entry. The designer's node controls bind by
        /// property name to Text, FirstChannel, MatchMethod, Disposition, MemberCount and
        /// StringDescription. Text is copied from the entry once, when the node is built. The other
        /// properties read the entry live each time.
        /// </summary>
        public sealed class MappingModelNode : ModelNode
        {
            #region Public Constructors

            public MappingModelNode(IPreviewChangeMapEntry entry)
            {
                MapEntry = entry;

                Text = entry.Name;
            }

            #endregion Public Constructors

            #region Public Properties

            public IPreviewChangeMapEntry MapEntry { get; }

            public string FirstChannel => MapEntry.FirstChannel;

            public PreviewChangeMatchMethod MatchMethod => MapEntry.MatchMethod;

            public PreviewChangeDisposition Disposition => MapEntry.Disposition;

            public bool IsMatched => MapEntry.IsMatched;

            public int MemberCount => MapEntry.MemberCount;

            public string StringDescription => MapEntry.StringDescription;

            public PreviewChangeEntryType EntryType => MapEntry.EntryType;

            #endregion Public Properties
        }

        #endregion Private Methods
    }
}
