/*
 * Configures the two tree views, their context menus and the grid layout, wiring each control and
 * menu item to its event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using ZenriVel.Sequencer.Properties;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        /// <summary>
        /// Both trees share the drag-over, scroll and mouse handlers, but each has its own DragDrop
        /// handler, and only treeView0 handles expand and collapse.
        /// </summary>
        private void InitializeComponentPart2()
        {
            treeView1.GridLineStyle = GridLineStyle.Horizontal;
            treeView1.HorizontalScroll = ScrollMode.Hidden;
            treeView1.LineColor = SystemColors.ControlDark;
            treeView1.Location = new Point(0, 53);
            treeView1.Margin = new Padding(0);
            treeView1.Model = null;
            treeView1.Name = "treeView1";
            treeView1.NodeControls.Add(nodeTextBox1);
            treeView1.SelectedIndex = -1;
            treeView1.SelectedNode = null;
            treeView1.SeparatorColor = SystemColors.InactiveBorder;
            treeView1.ShowLines = false;
            treeView1.Size = new Size(160, 560);
            treeView1.TabIndex = 1;
            treeView1.VerticalScroll = ScrollMode.Hidden;
            treeView1.ItemDrag += TreeView_ItemDrag;
            treeView1.NodeMouseDoubleClick += TreeView_NodeMouseDoubleClick;
            treeView1.Scroll += TreeView_Scroll;
            treeView1.DragDrop += TreeView1_DragDrop;
            treeView1.DragOver += TreeView_DragOver;
            treeView1.MouseLeave += TreeView_MouseLeave;
            treeView1.MouseMove += TreeView_MouseMove;
            contextMenuStripProps.Items.AddRange(new ToolStripItem[]
            {
                viewPropDefinitionToolStripMenuItem, toolStripSeparatorPropDef, expandAllToolStripMenuItem,
                collapseAllToolStripMenuItem, toolStripSeparatorExpandCollapse, insertPropsToolStripMenuItem,
                convertToGroupToolStripMenuItem, duplicateChildrenToNewGroupToolStripMenuItem, degroupToolStripMenuItem,
                changeGroupNameToolStripMenuItem, hideItemToolStripMenuItem, hideShowGroupMembersToolStripMenuItem,
                copyToOtherGridViewToolStripMenuItemProps, toolStripSeparator10, sortChannelsToolStripMenuItem,
                setChannelNameToolStripMenuItem, motionEffectRowPropertiesToolStripMenuItem,
                addMotionEffectRowToolStripMenuItem, subdivideIntoSectionsToolStripMenuItem,
                removeMotionEffectRowToolStripMenuItem, removeArchivePropToolStripMenuItem,
                modifySubsequenceToolStripMenuItem,
                removeSubsequenceToolStripMenuItem, modifyRGBAggregateToolStripMenuItem, deleteRGBAggregateToolStripMenuItem,
                toolStripSeparator17, addChannelLevelToolStripMenuItem, removeChannelLevelToolStripMenuItem, displayThumbnailsUsingThisPropToolStripMenuItem
            });
            contextMenuStripProps.Name = "contextMenuStripProps";
            contextMenuStripProps.ShowImageMargin = false;
            contextMenuStripProps.Size = new Size(281, 578);
            contextMenuStripProps.Closing += ContextMenuStrip_Closing;
            contextMenuStripProps.Opening += ContextMenuStripProps_Opening;
            viewPropDefinitionToolStripMenuItem.Name = "viewPropDefinitionToolStripMenuItem";
            viewPropDefinitionToolStripMenuItem.Size = new Size(280, 22);
            viewPropDefinitionToolStripMenuItem.Text = "Prop Definition";
            viewPropDefinitionToolStripMenuItem.Click += ViewPropDefinitionToolStripMenuItem_Click;
            toolStripSeparatorPropDef.Name = "toolStripSeparatorPropDef";
            toolStripSeparatorPropDef.Size = new Size(277, 6);
            expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            expandAllToolStripMenuItem.Size = new Size(280, 22);
            expandAllToolStripMenuItem.Text = "Expand";
            expandAllToolStripMenuItem.Click += ExpandAllToolStripMenuItem_Click;
            collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            collapseAllToolStripMenuItem.Size = new Size(280, 22);
            collapseAllToolStripMenuItem.Text = "Collapse";
            collapseAllToolStripMenuItem.Click += CollapseAllToolStripMenuItem_Click;
            toolStripSeparatorExpandCollapse.Name = "toolStripSeparatorExpandCollapse";
            toolStripSeparatorExpandCollapse.Size = new Size(277, 6);
            insertPropsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                {insertPropsAboveToolStripMenuItem, insertPropsBelowToolStripMenuItem});
            insertPropsToolStripMenuItem.Name = "insertPropsToolStripMenuItem";
            insertPropsToolStripMenuItem.Size = new Size(280, 22);
            insertPropsToolStripMenuItem.Text = "Insert Preview Props and Groups";
            insertPropsAboveToolStripMenuItem.Name = "insertPropsAboveToolStripMenuItem";
            insertPropsAboveToolStripMenuItem.Size = new Size(172, 22);
            insertPropsAboveToolStripMenuItem.Text = "Insert Items Above";
            insertPropsAboveToolStripMenuItem.Click += InsertPropsAboveToolStripMenuItem_Click;
            insertPropsBelowToolStripMenuItem.Name = "insertPropsBelowToolStripMenuItem";
            insertPropsBelowToolStripMenuItem.Size = new Size(172, 22);
            insertPropsBelowToolStripMenuItem.Text = "Insert Items Below";
            insertPropsBelowToolStripMenuItem.Click += InsertPropsBelowToolStripMenuItem_Click;
            convertToGroupToolStripMenuItem.Name = "convertToGroupToolStripMenuItem";
            convertToGroupToolStripMenuItem.Size = new Size(280, 22);
            convertToGroupToolStripMenuItem.Text = "Convert to Grid View Group";
            convertToGroupToolStripMenuItem.Click += ConvertToGroupToolStripMenuItem_Click;
            duplicateChildrenToNewGroupToolStripMenuItem.Name = "duplicateChildrenToNewGroupToolStripMenuItem";
            duplicateChildrenToNewGroupToolStripMenuItem.Size = new Size(280, 22);
            duplicateChildrenToNewGroupToolStripMenuItem.Text = "Duplicate Children to New Group";
            duplicateChildrenToNewGroupToolStripMenuItem.Click += DuplicateChildrenToNewGroupToolStripMenuItem_Click;
            degroupToolStripMenuItem.Name = "degroupToolStripMenuItem";
            degroupToolStripMenuItem.Size = new Size(280, 22);
            degroupToolStripMenuItem.Text = "Degroup";
            degroupToolStripMenuItem.Click += DegroupToolStripMenuItem_Click;
            changeGroupNameToolStripMenuItem.Name = "changeGroupNameToolStripMenuItem";
            changeGroupNameToolStripMenuItem.Size = new Size(280, 22);
            changeGroupNameToolStripMenuItem.Text = "Change Grid View Group Name";
            changeGroupNameToolStripMenuItem.Click += ChangeGroupNameToolStripMenuItem_Click;
            hideItemToolStripMenuItem.Name = "hideItemToolStripMenuItem";
            hideItemToolStripMenuItem.Size = new Size(280, 22);
            hideItemToolStripMenuItem.Text = "Remove Item\u00A0from This Grid View";
            hideItemToolStripMenuItem.Click += HideItemToolStripMenuItem_Click;
            hideShowGroupMembersToolStripMenuItem.Name = "hideShowGroupMembersToolStripMenuItem";
            hideShowGroupMembersToolStripMenuItem.Size = new Size(280, 22);
            hideShowGroupMembersToolStripMenuItem.Text = "Hide/Show Group Members";
            hideShowGroupMembersToolStripMenuItem.Click += HideShowGroupMembersToolStripMenuItem_Click;
            copyToOtherGridViewToolStripMenuItemProps.Name = "copyToOtherGridViewToolStripMenuItemProps";
            copyToOtherGridViewToolStripMenuItemProps.Size = new Size(280, 22);
            copyToOtherGridViewToolStripMenuItemProps.Text = "Copy Item to Another Grid View";
            copyToOtherGridViewToolStripMenuItemProps.Click += CopyToOtherGridViewToolStripMenuItemProps_Click;
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(277, 6);
            sortChannelsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                byNameToolStripMenuItem, byColorToolStripMenuItem, byRowToolStripMenuItem, byColumnToolStripMenuItem,
                byPhysicalChannelToolStripMenuItem, reverseToolStripMenuItem
            });
            sortChannelsToolStripMenuItem.Name = "sortChannelsToolStripMenuItem";
            sortChannelsToolStripMenuItem.Size = new Size(280, 22);
            sortChannelsToolStripMenuItem.Text = "Sort Channels";
            byNameToolStripMenuItem.Name = "byNameToolStripMenuItem";
            byNameToolStripMenuItem.Size = new Size(180, 22);
            byNameToolStripMenuItem.Text = "By Name";
            byNameToolStripMenuItem.Click += SortByNameToolStripMenuItem_Click;
            byColorToolStripMenuItem.Name = "byColorToolStripMenuItem";
            byColorToolStripMenuItem.Size = new Size(180, 22);
            byColorToolStripMenuItem.Text = "By Color";
            byColorToolStripMenuItem.Click += SortByColorToolStripMenuItem_Click;
            byRowToolStripMenuItem.Name = "byRowToolStripMenuItem";
            byRowToolStripMenuItem.Size = new Size(180, 22);
            byRowToolStripMenuItem.Text = "By Row #";
            byRowToolStripMenuItem.Click += SortByRowToolStripMenuItem_Click;
            byColumnToolStripMenuItem.Name = "byColumnToolStripMenuItem";
            byColumnToolStripMenuItem.Size = new Size(180, 22);
            byColumnToolStripMenuItem.Text = "By Column #";
            byColumnToolStripMenuItem.Click += SortByColumnToolStripMenuItem_Click;
            byPhysicalChannelToolStripMenuItem.Name = "byPhysicalChannelToolStripMenuItem";
            byPhysicalChannelToolStripMenuItem.Size = new Size(180, 22);
            byPhysicalChannelToolStripMenuItem.Text = "By Physical Channel";
            byPhysicalChannelToolStripMenuItem.Click += SortByPhysicalChannelToolStripMenuItem_Click;
            reverseToolStripMenuItem.Name = "reverseToolStripMenuItem";
            reverseToolStripMenuItem.Size = new Size(180, 22);
            reverseToolStripMenuItem.Text = "Reverse";
            reverseToolStripMenuItem.Click += ReverseToolStripMenuItem_Click;
            setChannelNameToolStripMenuItem.Name = "setChannelNameToolStripMenuItem";
            setChannelNameToolStripMenuItem.Size = new Size(280, 22);
            setChannelNameToolStripMenuItem.Text = "Set Channel Name";
            setChannelNameToolStripMenuItem.Click += SetChannelNameToolStripMenuItem_Click;
            motionEffectRowPropertiesToolStripMenuItem.Name = "motionEffectRowPropertiesToolStripMenuItem";
            motionEffectRowPropertiesToolStripMenuItem.Size = new Size(280, 22);
            motionEffectRowPropertiesToolStripMenuItem.Text = "Manage Motion Effect Rows";
            motionEffectRowPropertiesToolStripMenuItem.Click += MotionEffectRowPropertiesToolStripMenuItem_Click;
            addMotionEffectRowToolStripMenuItem.Name = "addMotionEffectRowToolStripMenuItem";
            addMotionEffectRowToolStripMenuItem.Size = new Size(280, 22);
            addMotionEffectRowToolStripMenuItem.Text = "Add Motion Effect Row";
            addMotionEffectRowToolStripMenuItem.Click += AddMotionEffectRowToolStripMenuItem_Click;
            subdivideIntoSectionsToolStripMenuItem.Name = "subdivideIntoSectionsToolStripMenuItem";
            subdivideIntoSectionsToolStripMenuItem.Size = new Size(280, 22);
            subdivideIntoSectionsToolStripMenuItem.Text = "Subdivide into Sections";
            subdivideIntoSectionsToolStripMenuItem.Click += SubdivideIntoSectionsToolStripMenuItem_Click;
            removeMotionEffectRowToolStripMenuItem.Name = "removeMotionEffectRowToolStripMenuItem";
            removeMotionEffectRowToolStripMenuItem.Size = new Size(280, 22);
            removeMotionEffectRowToolStripMenuItem.Text = "Delete Motion Effect Row";
            removeMotionEffectRowToolStripMenuItem.Click += RemoveMotionEffectRowToolStripMenuItem_Click;
            removeArchivePropToolStripMenuItem.Name = "removeArchivePropToolStripMenuItem";
            removeArchivePropToolStripMenuItem.Size = new Size(280, 22);
            removeArchivePropToolStripMenuItem.Text = "Delete Archived Prop";
            removeArchivePropToolStripMenuItem.Click += RemoveArchivePropToolStripMenuItem_Click;
            modifySubsequenceToolStripMenuItem.Name = "modifySubsequenceToolStripMenuItem";
            modifySubsequenceToolStripMenuItem.Size = new Size(280, 22);
            modifySubsequenceToolStripMenuItem.Text = "Modify Subsequence";
            modifySubsequenceToolStripMenuItem.Click += ModifySubsequenceToolStripMenuItem_Click;
            removeSubsequenceToolStripMenuItem.Name = "removeSubsequenceToolStripMenuItem";
            removeSubsequenceToolStripMenuItem.Size = new Size(280, 22);
            removeSubsequenceToolStripMenuItem.Text = "Delete Subsequence";
            removeSubsequenceToolStripMenuItem.Click += RemoveSubsequenceToolStripMenuItem_Click;
            modifyRGBAggregateToolStripMenuItem.Name = "modifyRGBAggregateToolStripMenuItem";
            modifyRGBAggregateToolStripMenuItem.Size = new Size(280, 22);
            modifyRGBAggregateToolStripMenuItem.Text = "Modify RGB Aggregate";
            modifyRGBAggregateToolStripMenuItem.Click += ModifyRGBAggregateToolStripMenuItem_Click;
            deleteRGBAggregateToolStripMenuItem.Name = "deleteRGBAggregateToolStripMenuItem";
            deleteRGBAggregateToolStripMenuItem.Size = new Size(280, 22);
            deleteRGBAggregateToolStripMenuItem.Text = "Delete RGB Aggregate";
            deleteRGBAggregateToolStripMenuItem.Click += DeleteRGBAggregateToolStripMenuItem_Click;
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new Size(277, 6);
            addChannelLevelToolStripMenuItem.Name = "addChannelLevelToolStripMenuItem";
            addChannelLevelToolStripMenuItem.Size = new Size(280, 22);
            addChannelLevelToolStripMenuItem.Text = "Enable Channel Level on Pixel Prop";
            addChannelLevelToolStripMenuItem.Click += AddChannelLevelToolStripMenuItem_Click;
            removeChannelLevelToolStripMenuItem.Name = "removeChannelLevelToolStripMenuItem";
            removeChannelLevelToolStripMenuItem.Size = new Size(280, 22);
            removeChannelLevelToolStripMenuItem.Text = "Remove Channel Level from Pixel Prop";
            removeChannelLevelToolStripMenuItem.Click += RemoveChannelLevelToolStripMenuItem_Click;
            displayThumbnailsUsingThisPropToolStripMenuItem.Name = "displayThumbnailsUsingThisPropToolStripMenuItem";
            displayThumbnailsUsingThisPropToolStripMenuItem.Size = new Size(280, 22);
            displayThumbnailsUsingThisPropToolStripMenuItem.Text = "Use This Prop in the Effect Samples Window";
            displayThumbnailsUsingThisPropToolStripMenuItem.Click +=
                DisplayThumbnailsUsingThisPropToolStripMenuItem_Click;
            nodeTextBox1.DataPropertyName = "Text";
            nodeTextBox1.IncrementalSearchEnabled = true;
            nodeTextBox1.LeftMargin = 3;
            nodeTextBox1.ParentColumn = null;
            treeView0.AllowDrop = true;
            treeView0.BackColor = Color.LightGray;
            treeView0.BorderStyle = BorderStyle.FixedSingle;
            treeView0.ContextMenuStrip = contextMenuStripMetaChannels;
            treeView0.DefaultToolTipProvider = null;
            treeView0.DisplayDraggingNodes = true;
            treeView0.Dock = DockStyle.Fill;
            treeView0.DragDropMarkColor = Color.Black;
            treeView0.GridLineStyle = GridLineStyle.Horizontal;
            treeView0.HorizontalScroll = ScrollMode.Automatic;
            treeView0.LineColor = SystemColors.ControlDark;
            treeView0.Location = new Point(0, 30);
            treeView0.Margin = new Padding(0);
            treeView0.Model = null;
            treeView0.Name = "treeView0";
            treeView0.NodeControls.Add(nodeTextBox0);
            treeView0.SelectedIndex = -1;
            treeView0.SelectedNode = null;
            treeView0.SeparatorColor = SystemColors.InactiveBorder;
            treeView0.ShowLines = false;
            treeView0.Size = new Size(160, 23);
            treeView0.TabIndex = 0;
            treeView0.VerticalScroll = ScrollMode.Hidden;
            treeView0.Collapsed += TreeView0_Collapsed;
            treeView0.Expanded += TreeView0_Expanded;
            treeView0.ItemDrag += TreeView_ItemDrag;
            treeView0.NodeMouseDoubleClick += TreeView_NodeMouseDoubleClick;
            treeView0.Scroll += TreeView_Scroll;
            treeView0.DragDrop += TreeView0_DragDrop;
            treeView0.DragOver += TreeView_DragOver;
            treeView0.MouseLeave += TreeView_MouseLeave;
            treeView0.MouseMove += TreeView_MouseMove;
            contextMenuStripMetaChannels.Items.AddRange(new ToolStripItem[]
            {
                addBeatChannelToolStripMenuItem, modifyBeatChannelToolStripMenuItem, removeBeatChannelToolStripMenuItem,
                beatWizardToolStripMenuItem, mIDIWizardToolStripMenuItem, tapperWizardToolStripMenuItem,
                vUWizardToolStripMenuItem, addLoopRowAboveToolStripMenuItem, addLoopLevelBelowToolStripMenuItem,
                removeLoopLevelToolStripMenuItem, removeAllLoopsOnLevelToolStripMenuItem, toolStripSeparatorBeats,
                convertToGroupToolStripMenuItemBeats, duplicateChildrenToNewGroupToolStripMenuItemBeats,
                degroupToolStripMenuItemBeats, changeGroupNameToolStripMenuItemBeats, removeChannelFromGridViewToolStripMenuItem
            });
            contextMenuStripMetaChannels.Name = "contextMenuStripMetaChannels";
            contextMenuStripMetaChannels.Size = new Size(250, 362);
            contextMenuStripMetaChannels.Closing += ContextMenuStrip_Closing;
            contextMenuStripMetaChannels.Opening += ContextMenuStripMetaChannels_Opening;
            addBeatChannelToolStripMenuItem.Name = "addBeatChannelToolStripMenuItem";
            addBeatChannelToolStripMenuItem.Size = new Size(249, 22);
            addBeatChannelToolStripMenuItem.Text = "Add Beat Channel";
            addBeatChannelToolStripMenuItem.Click += AddBeatChannelToolStripMenuItem_Click;
            modifyBeatChannelToolStripMenuItem.Name = "modifyBeatChannelToolStripMenuItem";
            modifyBeatChannelToolStripMenuItem.Size = new Size(249, 22);
            modifyBeatChannelToolStripMenuItem.Text = "Modify Beat Channel";
            modifyBeatChannelToolStripMenuItem.Click += ModifyBeatChannelToolStripMenuItem_Click;
            removeBeatChannelToolStripMenuItem.Name = "removeBeatChannelToolStripMenuItem";
            removeBeatChannelToolStripMenuItem.Size = new Size(249, 22);
            removeBeatChannelToolStripMenuItem.Text = "Delete Beat Channel";
            removeBeatChannelToolStripMenuItem.Click += DeleteBeatChannelToolStripMenuItem_Click;
            beatWizardToolStripMenuItem.Name = "beatWizardToolStripMenuItem";
            beatWizardToolStripMenuItem.Size = new Size(249, 22);
            beatWizardToolStripMenuItem.Text = "Beat Wizard";
            beatWizardToolStripMenuItem.Click += BeatWizardToolStripMenuItem_Click;
            mIDIWizardToolStripMenuItem.Name = "mIDIWizardToolStripMenuItem";
            mIDIWizardToolStripMenuItem.Size = new Size(249, 22);
            mIDIWizardToolStripMenuItem.Text = "MIDI File Wizard";
            mIDIWizardToolStripMenuItem.Click += MidiWizardToolStripMenuItem_Click;
            tapperWizardToolStripMenuItem.Name = "tapperWizardToolStripMenuItem";
            tapperWizardToolStripMenuItem.Size = new Size(249, 22);
            tapperWizardToolStripMenuItem.Text = "Tapper Wizard";
            tapperWizardToolStripMenuItem.Click += TapperWizardToolStripMenuItem_Click;
            vUWizardToolStripMenuItem.Name = "vUWizardToolStripMenuItem";
            vUWizardToolStripMenuItem.Size = new Size(249, 22);
            vUWizardToolStripMenuItem.Text = "VU Wizard";
            vUWizardToolStripMenuItem.Click += VuWizardToolStripMenuItem_Click;
            addLoopRowAboveToolStripMenuItem.Name = "addLoopRowAboveToolStripMenuItem";
            addLoopRowAboveToolStripMenuItem.Size = new Size(249, 22);
            addLoopRowAboveToolStripMenuItem.Text = "Add Loop Level Above";
            addLoopRowAboveToolStripMenuItem.Click += AddLoopRowAboveToolStripMenuItem_Click;
            addLoopLevelBelowToolStripMenuItem.Name = "addLoopLevelBelowToolStripMenuItem";
            addLoopLevelBelowToolStripMenuItem.Size = new Size(249, 22);
            addLoopLevelBelowToolStripMenuItem.Text = "Add Loop Level Below";
            addLoopLevelBelowToolStripMenuItem.Click += AddLoopLevelBelowToolStripMenuItem_Click;
            removeLoopLevelToolStripMenuItem.Name = "removeLoopLevelToolStripMenuItem";
            removeLoopLevelToolStripMenuItem.Size = new Size(249, 22);
            removeLoopLevelToolStripMenuItem.Text = "Remove Loop Level";
            removeLoopLevelToolStripMenuItem.Click += RemoveLoopLevelToolStripMenuItem_Click;
            removeAllLoopsOnLevelToolStripMenuItem.Name = "removeAllLoopsOnLevelToolStripMenuItem";
            removeAllLoopsOnLevelToolStripMenuItem.Size = new Size(249, 22);
            removeAllLoopsOnLevelToolStripMenuItem.Text = "Remove All Loops on Level";
            removeAllLoopsOnLevelToolStripMenuItem.Click += RemoveAllLoopsOnLevelToolStripMenuItem_Click;
            toolStripSeparatorBeats.Name = "toolStripSeparatorBeats";
            toolStripSeparatorBeats.Size = new Size(246, 6);
            convertToGroupToolStripMenuItemBeats.Name = "convertToGroupToolStripMenuItemBeats";
            convertToGroupToolStripMenuItemBeats.Size = new Size(249, 22);
            convertToGroupToolStripMenuItemBeats.Text = "Convert to Grid View Group";
            convertToGroupToolStripMenuItemBeats.Click += ConvertToGroupToolStripMenuItem_Click;
            duplicateChildrenToNewGroupToolStripMenuItemBeats.Name = "duplicateChildrenToNewGroupToolStripMenuItemBeats";
            duplicateChildrenToNewGroupToolStripMenuItemBeats.Size = new Size(249, 22);
            duplicateChildrenToNewGroupToolStripMenuItemBeats.Text = "Duplicate Children to New Group";
            duplicateChildrenToNewGroupToolStripMenuItemBeats.Click += DuplicateChildrenToNewGroupToolStripMenuItem_Click;
            degroupToolStripMenuItemBeats.Name = "degroupToolStripMenuItemBeats";
            degroupToolStripMenuItemBeats.Size = new Size(249, 22);
            degroupToolStripMenuItemBeats.Text = "Degroup";
            degroupToolStripMenuItemBeats.Click += DegroupToolStripMenuItem_Click;
            changeGroupNameToolStripMenuItemBeats.Name = "changeGroupNameToolStripMenuItemBeats";
            changeGroupNameToolStripMenuItemBeats.Size = new Size(249, 22);
            changeGroupNameToolStripMenuItemBeats.Text = "Change Grid View Group Name";
            changeGroupNameToolStripMenuItemBeats.Click += ChangeGroupNameToolStripMenuItem_Click;
            removeChannelFromGridViewToolStripMenuItem.Name = "removeChannelFromGridViewToolStripMenuItem";
            removeChannelFromGridViewToolStripMenuItem.Size = new Size(249, 22);
            removeChannelFromGridViewToolStripMenuItem.Text = "Hide Item";
            removeChannelFromGridViewToolStripMenuItem.Click += HideItemToolStripMenuItem_Click;
            nodeTextBox0.DataPropertyName = "Text";
            nodeTextBox0.IncrementalSearchEnabled = true;
            nodeTextBox0.LeftMargin = 3;
            nodeTextBox0.ParentColumn = null;
            tableLayoutPanelRight.ColumnCount = 1;
            tableLayoutPanelRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelRight.Controls.Add(tableLayoutPanelGrid, 0, 0);
            tableLayoutPanelRight.Dock = DockStyle.Fill;
            tableLayoutPanelRight.Location = new Point(0, 0);
            tableLayoutPanelRight.Margin = new Padding(0);
            tableLayoutPanelRight.Name = "tableLayoutPanelRight";
            tableLayoutPanelRight.RowCount = 1;
            tableLayoutPanelRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelRight.Size = new Size(1545, 613);
            tableLayoutPanelRight.TabIndex = 0;


            //
            // tableLayoutPanelGrid
            //
            tableLayoutPanelGrid.ColumnCount = 2;
            tableLayoutPanelGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelGrid.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelGrid.Controls.Add(timeline_Control1, 0, 0);
            tableLayoutPanelGrid.Controls.Add(hScrollBar1, 0, 2);
            tableLayoutPanelGrid.Controls.Add(tableLayoutPanelScroll, 1, 1);
            tableLayoutPanelGrid.Controls.Add(glControlGrid, 0, 1);
            tableLayoutPanelGrid.Dock = DockStyle.Fill;
            tableLayoutPanelGrid.Font = new Font("Segoe UI", 9F);
            tableLayoutPanelGrid.Location = new Point(0, 0);
            tableLayoutPanelGrid.Margin = new Padding(0);
            tableLayoutPanelGrid.Name = "tableLayoutPanelGrid";
            tableLayoutPanelGrid.RowCount = 3;
            tableLayoutPanelGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tableLayoutPanelGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelGrid.RowStyles.Add(new RowStyle());
            tableLayoutPanelGrid.Size = new Size(1545, 613);
            tableLayoutPanelGrid.TabIndex = 10;
            //
            // timeline_Control1
            //
            timeline_Control1.BackColor = Color.FromArgb(240, 240, 128);
            timeline_Control1.ContextMenuStrip = contextMenuStripTimeline;
            timeline_Control1.Dock = DockStyle.Fill;
            timeline_Control1.Location = new Point(0, 0);
            timeline_Control1.Margin = new Padding(0);
            timeline_Control1.Name = "timeline_Control1";
            timeline_Control1.Size = new Size(1528, 23);
            timeline_Control1.TabIndex = 0;
            timeline_Control1.UserMessage = "";
            timeline_Control1.SelectedRangeUpdated += Timeline_Control1_SelectedRangeUpdated;
            timeline_Control1.ZoomChanged += TimelineControl_ZoomChanged;
            //
            // contextMenuStripTimeline
            //
            contextMenuStripTimeline.Items.AddRange(new ToolStripItem[]
            {
                zoomInToolStripMenuItem, zoomOutToolStripMenuItem, zoom5SecondsToolStripMenuItem,
                zoom10SecondsToolStripMenuItem, zoom15SecondsToolStripMenuItem, zoomToPlayRangeToolStripMenuItem,
                toolStripSeparator15, setPlayRangeStartToolStripMenuItem, setPlayRangeEndToolStripMenuItem,
                clearSelectionToolStripMenuItem, toolStripSeparator16, showAudioSettingsToolStripMenuItem,
                playbackMarkerToolStripMenuItem
            });
            contextMenuStripTimeline.Name = "contextMenuStrip1";
            contextMenuStripTimeline.ShowImageMargin = false;
            contextMenuStripTimeline.Size = new Size(189, 258);
            contextMenuStripTimeline.Opening += ContextMenuStripTimeline_Opening;
            //
            // zoomInToolStripMenuItem
            //
            zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            zoomInToolStripMenuItem.Size = new Size(188, 22);
            zoomInToolStripMenuItem.Text = "Zoom In";
            zoomInToolStripMenuItem.Click += ZoomInToolStripMenuItem_Click;
            //
            // zoomOutToolStripMenuItem
            //
            zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            zoomOutToolStripMenuItem.Size = new Size(188, 22);
            zoomOutToolStripMenuItem.Text = "Zoom Out";
            zoomOutToolStripMenuItem.Click += ZoomOutToolStripMenuItem_Click;
            //
            // zoom5SecondsToolStripMenuItem
            //
            zoom5SecondsToolStripMenuItem.Name = "zoom5SecondsToolStripMenuItem";
            zoom5SecondsToolStripMenuItem.Size = new Size(188, 22);
            zoom5SecondsToolStripMenuItem.Text = "Zoom 5 seconds";
            zoom5SecondsToolStripMenuItem.Click += Zoom5SecondsToolStripMenuItem_Click;
            //
            // zoom10SecondsToolStripMenuItem
            //
            zoom10SecondsToolStripMenuItem.Name = "zoom10SecondsToolStripMenuItem";
            zoom10SecondsToolStripMenuItem.Size = new Size(188, 22);
            zoom10SecondsToolStripMenuItem.Text = "Zoom 10 seconds";
            zoom10SecondsToolStripMenuItem.Click += Zoom10SecondsToolStripMenuItem_Click;
            //
            // zoom15SecondsToolStripMenuItem
            //
            zoom15SecondsToolStripMenuItem.Name = "zoom15SecondsToolStripMenuItem";
            zoom15SecondsToolStripMenuItem.Size = new Size(188, 22);
            zoom15SecondsToolStripMenuItem.Text = "Zoom 15 seconds";
            zoom15SecondsToolStripMenuItem.Click += Zoom15SecondsToolStripMenuItem_Click;
            //
            // zoomToPlayRangeToolStripMenuItem
            //
            zoomToPlayRangeToolStripMenuItem.Name = "zoomToPlayRangeToolStripMenuItem";
            zoomToPlayRangeToolStripMenuItem.Size = new Size(188, 22);
            zoomToPlayRangeToolStripMenuItem.Text = "Zoom To Play Range";
            zoomToPlayRangeToolStripMenuItem.Click += ZoomToPlayRangeToolStripMenuItem_Click;
            //
            // toolStripSeparator15
            //
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new Size(185, 6);
            //
            // setPlayRangeStartToolStripMenuItem
            //
            setPlayRangeStartToolStripMenuItem.Name = "setPlayRangeStartToolStripMenuItem";
            setPlayRangeStartToolStripMenuItem.Size = new Size(188, 22);
            setPlayRangeStartToolStripMenuItem.Text = "Set Play Range Start";
            setPlayRangeStartToolStripMenuItem.Click += SetPlayRangeStartToolStripMenuItem_Click;
            //
            // setPlayRangeEndToolStripMenuItem
            //
            setPlayRangeEndToolStripMenuItem.Name = "setPlayRangeEndToolStripMenuItem";
            setPlayRangeEndToolStripMenuItem.Size = new Size(188, 22);
            setPlayRangeEndToolStripMenuItem.Text = "Set Play Range End";
            setPlayRangeEndToolStripMenuItem.Click += SetPlayRangeEndToolStripMenuItem_Click;
            //
            // clearSelectionToolStripMenuItem
            //
            clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
            clearSelectionToolStripMenuItem.Size = new Size(188, 22);
            clearSelectionToolStripMenuItem.Text = "Clear Freeform Play Range";
            clearSelectionToolStripMenuItem.Click += ClearSelectionToolStripMenuItem_Click;
            //
            // toolStripSeparator16
            //
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new Size(185, 6);
            //
            // showAudioSettingsToolStripMenuItem
            //
            showAudioSettingsToolStripMenuItem.Name = "showAudioSettingsToolStripMenuItem";
            showAudioSettingsToolStripMenuItem.Size = new Size(188, 22);
            showAudioSettingsToolStripMenuItem.Text = "Show Audio Settings";
            showAudioSettingsToolStripMenuItem.Click += ShowAudioSettingsToolStripMenuItem_Click;
            //
            // playbackMarkerToolStripMenuItem
            //
            playbackMarkerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                toolStripMenuItemMarker0, toolStripMenuItemMarker1, toolStripMenuItemMarker2, toolStripMenuItemMarker3,
                toolStripMenuItemMarker4
            });
            playbackMarkerToolStripMenuItem.Name = "playbackMarkerToolStripMenuItem";
            playbackMarkerToolStripMenuItem.Size = new Size(188, 22);
            playbackMarkerToolStripMenuItem.Text = "Playback Marker";
            //
            // toolStripMenuItemMarker0
            //
            toolStripMenuItemMarker0.Name = "toolStripMenuItemMarker0";
            toolStripMenuItemMarker0.Size = new Size(358, 22);
            toolStripMenuItemMarker0.Tag = "0";
            toolStripMenuItemMarker0.Text = "Moving marker";
            toolStripMenuItemMarker0.Click += ToolStripMenuItemPlaybackMarker_Click;
            //
            // toolStripMenuItemMarker1
            //
            toolStripMenuItemMarker1.Name = "toolStripMenuItemMarker1";
            toolStripMenuItemMarker1.Size = new Size(358, 22);
            toolStripMenuItemMarker1.Tag = "1";
            toolStripMenuItemMarker1.Text = "Highlight the current column";
            toolStripMenuItemMarker1.Click += ToolStripMenuItemPlaybackMarker_Click;
            //
            // toolStripMenuItemMarker2
            //
            toolStripMenuItemMarker2.Name = "toolStripMenuItemMarker2";
            toolStripMenuItemMarker2.Size = new Size(358, 22);
            toolStripMenuItemMarker2.Tag = "2";
            toolStripMenuItemMarker2.Text = "Highlight the current timing mark";
            toolStripMenuItemMarker2.Click += ToolStripMenuItemPlaybackMarker_Click;
            //
            // toolStripMenuItemMarker3
            //
            toolStripMenuItemMarker3.Name = "toolStripMenuItemMarker3";
            toolStripMenuItemMarker3.Size = new Size(358, 22);
            toolStripMenuItemMarker3.Tag = "3";
            toolStripMenuItemMarker3.Text = "Moving marker and highlight the current timing mark";
            toolStripMenuItemMarker3.Click += ToolStripMenuItemPlaybackMarker_Click;
            //
            // toolStripMenuItemMarker4
            //
            toolStripMenuItemMarker4.Name = "toolStripMenuItemMarker4";
            toolStripMenuItemMarker4.Size = new Size(358, 22);
            toolStripMenuItemMarker4.Tag = "4";
            toolStripMenuItemMarker4.Text = "Moving marker and highlight the current column";
            toolStripMenuItemMarker4.Click += ToolStripMenuItemPlaybackMarker_Click;
            //
            // hScrollBar1
            //
            hScrollBar1.Dock = DockStyle.Bottom;
            hScrollBar1.LargeChange = 100;
            hScrollBar1.Location = new Point(0, 596);
            hScrollBar1.Maximum = 2000;
            hScrollBar1.Name = "hScrollBar1";
            hScrollBar1.Size = new Size(1528, 17);
            hScrollBar1.TabIndex = 2;
            hScrollBar1.Scroll += HScrollBar1_Scroll;
            //
            // tableLayoutPanelScroll
            //
            tableLayoutPanelScroll.AutoSize = true;
            tableLayoutPanelScroll.ColumnCount = 1;
            tableLayoutPanelScroll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelScroll.Controls.Add(vScrollBar1, 0, 1);
            tableLayoutPanelScroll.Controls.Add(vScrollBar0, 0, 0);
            tableLayoutPanelScroll.Dock = DockStyle.Right;
            tableLayoutPanelScroll.Location = new Point(1528, 23);
            tableLayoutPanelScroll.Margin = new Padding(0);
            tableLayoutPanelScroll.Name = "tableLayoutPanelScroll";
            tableLayoutPanelScroll.RowCount = 2;
            tableLayoutPanelScroll.RowStyles.Add(new RowStyle());
            tableLayoutPanelScroll.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelScroll.Size = new Size(17, 573);
            tableLayoutPanelScroll.TabIndex = 6;
            //
            // vScrollBar1
            //
            vScrollBar1.Dock = DockStyle.Right;
            vScrollBar1.Location = new Point(0, 23);
            vScrollBar1.Name = "vScrollBar1";
            vScrollBar1.Size = new Size(17, 550);
            vScrollBar1.TabIndex = 1;
            //
            // vScrollBar0
            //
            vScrollBar0.Dock = DockStyle.Right;
            vScrollBar0.Location = new Point(0, 0);
            vScrollBar0.Name = "vScrollBar0";
            vScrollBar0.Size = new Size(17, 23);
            vScrollBar0.TabIndex = 0;
            //
            // glControlGrid
            //
            glControlGrid.AllowDrop = true;
            glControlGrid.BackColor = Color.Black;
            glControlGrid.ContextMenuStrip = contextMenuStripGrid;
            glControlGrid.Dock = DockStyle.Fill;
            glControlGrid.Location = new Point(0, 23);
            glControlGrid.Margin = new Padding(0);
            glControlGrid.Name = "glControlGrid";
            glControlGrid.Size = new Size(1528, 573);
            glControlGrid.TabIndex = 1;
            glControlGrid.VSync = true;
            glControlGrid.Load += GLControlGrid_Load;
            glControlGrid.Paint += GLControlGrid_Paint;
            glControlGrid.DoubleClick += GlControlGrid_DoubleClick;
            glControlGrid.MouseDown += GLControlGrid_MouseDown;
            glControlGrid.MouseEnter += GLControlGrid_MouseEnter;
            glControlGrid.MouseLeave += GLControlGrid_MouseLeave;
            glControlGrid.MouseMove += GLControlGrid_MouseMove;
            glControlGrid.MouseUp += GLControlGrid_MouseUp;
            glControlGrid.Resize += GLControlGrid_Resize;

            contextMenuStripGrid.Items.AddRange(new ToolStripItem[]
            {
                insertLoopToolStripMenuItem, insertOnEffectToolStripMenuItem, twinkleToolStripMenuItem,
                shimmerToolStripMenuItem, insertMotionEffectToolStripMenuItem, superStarToolStripMenuItem,
                toolStripMenuItemFadeDown, toolStripMenuItemFadeUp, toolStripMenuItemMax, toolStripMenuItemMin,
                chaseToolStripMenuItem, customChaseToolStripMenuItem, matchingFillToolStripMenuItem,
                clearToolStripMenuItem, promptForNewEffectToolStripMenuItem, backgroundEffectsToolStripMenuItem,
                foregroundEffectsToolStripMenuItem, advancedToolsToolStripMenuItem, toolStripSeparator9, selectToolStripMenuItem, toolStripMenuItemCut,
                toolStripMenuItemCopy, toolStripMenuItemPaste, pasteSpecialToolStripMenuItem1, toolStripSeparator4, timingMarkToolStripMenuItem,
                toolStripSeparator2, toolStripMenuItemUndo, toolStripMenuItemRedo
            });
            contextMenuStripGrid.Name = "contextMenuStripGrid";
            contextMenuStripGrid.ShowItemToolTips = false;
            contextMenuStripGrid.Size = new Size(344, 594);
            contextMenuStripGrid.Opening += ContextMenuStripGrid_Opening;
            insertLoopToolStripMenuItem.Name = "insertLoopToolStripMenuItem";
            insertLoopToolStripMenuItem.ShortcutKeyDisplayString = "Shift-A";
            insertLoopToolStripMenuItem.Size = new Size(343, 22);
            insertLoopToolStripMenuItem.Tag = "Prompt_Effect_Maximum";
            insertLoopToolStripMenuItem.Text = "Insert Loop";
            insertLoopToolStripMenuItem.Click += InsertLoopToolStripMenuItem_Click;
            insertOnEffectToolStripMenuItem.Image = Resources.turn_on;
            insertOnEffectToolStripMenuItem.Name = "insertOnEffectToolStripMenuItem";
            insertOnEffectToolStripMenuItem.ShortcutKeyDisplayString = "N key";
            insertOnEffectToolStripMenuItem.Size = new Size(343, 22);
            insertOnEffectToolStripMenuItem.Tag = "Apply_On";
            insertOnEffectToolStripMenuItem.Text = "Insert On Effect";
            insertOnEffectToolStripMenuItem.Click += InsertOnEffectToolStripMenuItem_Click;
            //
            // twinkleToolStripMenuItem
            //
            twinkleToolStripMenuItem.Image = Resources.twinkle;
            twinkleToolStripMenuItem.Name = "twinkleToolStripMenuItem";
            twinkleToolStripMenuItem.ShortcutKeyDisplayString = "T key";
            twinkleToolStripMenuItem.Size = new Size(343, 22);
            twinkleToolStripMenuItem.Tag = "Apply_Twinkle";
            twinkleToolStripMenuItem.Text = "Insert Twinkle Effect";
            twinkleToolStripMenuItem.Click += TwinkleToolStripMenuItem_Click;
            //
            // shimmerToolStripMenuItem
            //
            shimmerToolStripMenuItem.Image = Resources.shimmer;
            shimmerToolStripMenuItem.Name = "shimmerToolStripMenuItem";
            shimmerToolStripMenuItem.ShortcutKeyDisplayString = "S key";
            shimmerToolStripMenuItem.Size = new Size(343, 22);
            shimmerToolStripMenuItem.Tag = "Apply_Shimmer";
            shimmerToolStripMenuItem.Text = "Insert Shimmer Effect";

        }
    }
}
