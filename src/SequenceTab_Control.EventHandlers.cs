/*
 * Drives the sequence tab's row tree and grid: it maps grid rows to tree items, shows a hover
 * tooltip for the effect under the cursor, and decides which items of the row context menu are
 * enabled. It also runs the editors for beat channels, subsequences, archived props, props and
 * groups, and motion-effect rows. A row's meaning comes from SequenceGridItem through its Source,
 * Category and event collections. The context menu reads the row from treeView1 after clearing
 * treeView0's selection. It clears canChangeSelectedTreeNode while open, and each menu action, or
 * a close without a click, sets it back so the selection follows the mouse again.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;
using SkiaSharp;

// ReSharper disable LocalizableElement
namespace ZenriVel.Sequencer;

#region SequenceTab_Control : UserControl
public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
{
   #region Methods

   /// <summary>
   /// Maps a grid row number to its tree node through selectTree.RowMap, then to the item that row
   /// shows; any index outside 0..RowMap.Count-1, or no tree, gives null.
   /// </summary>
   private SequenceGridItem GetDisplayedItem(int nodeIndex)
   {
      return selectTree == null || nodeIndex < 0 || nodeIndex >= selectTree.RowMap.Count ? null : GetDisplayedItem(selectTree.RowMap[nodeIndex]);
   }

   /// <summary>
   /// The item a row shows: its own item, or, for a collapsed row whose item has no events of its
   /// own (a prop or group), the item of its first child (the motion-effect row or channel that
   /// stands for it), followed down while that child is collapsed too.
   /// </summary>
   private static SequenceGridItem GetDisplayedItem(TreeNodeAdv node)
   {
      // Walks down first children while the node is collapsed, has children and carries an item
      // with no events; for example a collapsed group (no events) whose first child is a collapsed
      // prop (no events) whose first child is a channel yields the channel. It stops at an
      // expanded node, a leaf or an item that has events.
      while (node != null && !node.IsExpanded && node.Children.Count > 0 && node.Tag is SequenceGridItem { EventCollection: null })
         node = node.Children[0];

      // A node whose Tag is not a SequenceGridItem gives null, including the node the walk stopped
      // on.
      return node?.Tag as SequenceGridItem;
   }

   private SequenceGridItem GetSelectedTreeItem(bool getDisplayedItem = true)
   {
      // treeView0 wins when both trees have a selection; the props context menu clears treeView0
      // so that its handlers read treeView1.
      var node = treeView0.SelectedNode ?? treeView1.SelectedNode;

      if (node == null) return null;

      // Passing false returns the row's own item (the prop or group) rather than the child that
      // stands in for it; the definition and motion-row editors need that.
      return getDisplayedItem ? GetDisplayedItem(node) : node.Tag as SequenceGridItem;
   }

   private void UpdateGridTip()
   {
      try
      {
         // tooltipLastCursorPosition is only updated at the end of this block, so an exception
         // before then leaves it stale and the next call retries.
         if (Cursor.Position != tooltipLastCursorPosition) // only run when mouse has moved
         {
            var listItem = GetSelectedTreeItem();

            if (listItem == null || listItem.EventCollection == null || tooltipForm == null || Sequence == null)
            {
               HideTooltip();
            }
            else
            {
               tooltipForm.RowType = listItem.EventCollection.SeqGridRowType + ":";
               // Prop and group rows are named after the prop or group; other rows use the item's
               // own text.
               tooltipForm.RowName = listItem.PropOrGroup == null ? listItem.ToString() : listItem.PropOrGroup.Name;

               var posClient   = glControlGrid.PointToClient(Cursor.Position);
               // Converts the screen cursor to grid coordinates and then to centiseconds; a
               // negative value means the cursor is left of the timeline, and the time fields are
               // then left unchanged.
               var currCentsec = timeline_Control1.Pixel2Centisecond(posClient.X);
               var grid        = CurrentTimingGrid;

               if (currCentsec >= 0 && grid != null) // are we on the timeline
               {
                  // The timing-grid cell containing the cursor gives the GridTime range, whether
                  // or not an effect is under the cursor.
                  var index = SequenceClass.FindTimingIndex(grid, currCentsec);

                  var gridStart = Sequence.StartCentisecond(grid, index);
                  var gridEnd   = Sequence.EndCentisecond(grid, index);
                  tooltipForm.GridTime = LORTime.FormatCSec(gridStart) + " - " + LORTime.FormatCSec(gridEnd);

                  // The index returned is checked against the cursor time below, so an event that
                  // does not span the cursor is shown as n/a rather than described.
                  var eventIndex = listItem.EventCollection.FindEventIndex(currCentsec); // find the effect the tip is pointing at

                  if (eventIndex >= 0) // if it found an effect
                  {
                     listItem.EventCollection.GetEvent(eventIndex, out var start, out var end, out var intens1, out var intens2, out var effect, out var type);

                     if (start <= currCentsec && currCentsec <= end) // it found an effect under the point
                     {
                        tooltipForm.EffectTime = LORTime.FormatCSec(start) + " - " + LORTime.FormatCSec(end); // show the start and end times

                        string prefix = null;

                        // Favourite names are looked up only on motion-effect rows whose effect
                        // text parses as mix parameters; otherwise the raw effect type is shown.
                        if (listItem.EventCollectionEffects != null && EffectMixParms.TryParse(effect, false, out var effectParms)) // parse it
                           prefix = mainForm?.EffectFavorites?.GetFavName(effectParms);

                        tooltipForm.EffectType = string.IsNullOrEmpty(prefix) ? type : "Fav: " + prefix;

                        // Loop rows carry no meaningful intensity, so n/a is shown regardless of
                        // the values.
                        if (listItem.EventCollectionLoops != null)
                        {
                           tooltipForm.EffectIntensity = "n/a";
                        }
                        else if (intens1 < 0 || intens2 < 0)
                        {
                           if (intens1 == intens2)
                              tooltipForm.EffectIntensity = TooltipRGBString(intens1);
                           else
                              tooltipForm.EffectIntensity = "From: " + TooltipRGBString(intens1) + Environment.NewLine + "To: " + TooltipRGBString(intens2);
                        }
                        else
                        {
                           // Number effects show the raw values without a percent sign, e.g. "From
                           // 3 to 7".
                           if (effect == ChannelEffectEnum.Number.ToString())
                           {
                              if (intens1 == intens2)
                                 tooltipForm.EffectIntensity = intens1.ToString();
                              else
                                 tooltipForm.EffectIntensity = "From " + intens1 + " to " + intens2;
                           }
                           else if (intens1 > intens2)
                           {
                              // Example: intens1 100 and intens2 20 give "Fade down from 100% to
                              // 20%"; equal values fall through to the on/off/percent cases below.
                              tooltipForm.EffectIntensity = "Fade down from " + intens1 + "% to " + intens2 + "%";
                           }
                           else if (intens1 < intens2)
                              tooltipForm.EffectIntensity = "Fade up from " + intens1 + "% to " + intens2 + "%";
                           else if (intens1 == SequenceClass.MaxIntensity)
                              tooltipForm.EffectIntensity = "completely on";
                           else if (intens1 == 0)
                              tooltipForm.EffectIntensity = "completely off";
                           else
                              tooltipForm.EffectIntensity = intens1 + "%";
                        }
                     }
                     else // then it didn't find an effect under the point
                     {
                        // The cursor sits between events; the row is reported as off at this time.
                        tooltipForm.EffectTime      = "n/a";
                        tooltipForm.EffectIntensity = "completely off";
                        tooltipForm.EffectType      = "n/a";
                     }
                  }
                  else
                  {
                     tooltipForm.EffectTime      = "n/a";
                     tooltipForm.EffectIntensity = "completely off";
                     tooltipForm.EffectType      = "n/a";
                  }
               }
            }

            // Recorded even when the tooltip was hidden, so an unmoved mouse skips all of the work
            // above.
            tooltipLastCursorPosition = Cursor.Position;
         }
      }
      catch (Exception e)
      {
         // Errors are logged and swallowed, so a failure never escapes to the caller.
         LogUtils.Instance.SendErrorToLOR(logger, e, "UpdateGridTip");
      }
   }

   /// <summary>
   /// Color.FromArgb(int) unpacks the value as ARGB and the alpha byte is ignored; for example
   /// -16711936 (0xFF00FF00) gives R=0, G=255, B=0. The ToolTipRgbPct setting switches to
   /// percentages through MathUtils.ByteToPct.
   /// </summary>
   private static string TooltipRGBString(int intensity)
   {
      var color = Color.FromArgb(intensity);

      if (!SequenceTooltipSettings.ToolTipRgbPct)
         return $"R={color.R}, G={color.G}, B={color.B}";

      return $"R={MathUtils.ByteToPct(color.R)}%, G={MathUtils.ByteToPct(color.G)}%, B={MathUtils.ByteToPct(color.B)}%";
   }

   private void UpdatePreviewName()
   {
      // A missing preview or one with an empty name is flagged in red on the toolbar button.
      if (Sequence == null || Sequence.Preview == null || string.IsNullOrEmpty(Sequence.Preview.Name))
      {
         toolStripButtonPreview.ForeColor = Color.Red;
         toolStripButtonPreview.Text      = "No Preview Selected";
      }
      else
      {
         toolStripButtonPreview.ForeColor = SystemColors.ControlText;
         toolStripButtonPreview.Text      = Sequence.Preview.Name;
      }
   }

   /// <summary>
   /// Opens the editor that fits the selected row's own item: beat, subsequence and RGB-aggregate
   /// rows have their own dialogs, motion rows do nothing, and all other rows edit their prop or
   /// group.
   /// </summary>
   private void DisplayListItemDefinition()
   {
      var listItem = GetSelectedTreeItem(false);

      if (Sequence != null && mainForm != null && listItem != null)
      {
         switch (listItem.Source)
         {
            case CollectionSource.Motion:
               break;

            case CollectionSource.Beat:
               EditBeatChannel();
               break;

            case CollectionSource.Subsequence:
               ModifySubsequence();
               break;

            case CollectionSource.RgbAggregate:
               EditRGBAggregate(listItem.EventCollectionChannel);
               break;

            default:

               var changed = false;

               if (listItem.PropOrGroup is PropClass prop)
               {
                  // Archived props are edited without the current preview.
                  var preview = listItem.Source == CollectionSource.PropArchive ? null : Sequence.Preview;
                  changed = CommonDialogs.ModifyProp(this, preview, prop);
               }
               else if (listItem.PropOrGroup is PropGroup group && Sequence.Preview != null)
               {
                  // Groups can only be edited when a preview exists.
                  changed = CommonDialogs.ModifyGroup(this, Sequence.Preview, group);
               }

               if (changed)
               {
                  // The revision is bumped before saving so the saved preview file carries the new
                  // revision.
                  if (Sequence.Preview != null)
                     Sequence.Preview.Revision++;

                  mainForm.SavePreviewFile();
                  // The rows and the trees take the prop's or group's new name and channels.
                  Sequence.Preview = Sequence.Preview;
               }

               break;
         }
      }

      // Releases the selection lock set when the context menu opened, including when nothing was
      // edited.
      canChangeSelectedTreeNode = true;
   }

   private void ViewPropDefinitionToolStripMenuItem_Click(object sender, EventArgs e)
   {
      DisplayListItemDefinition();
   }

   /// <summary>
   /// Counts only rows that fit completely: a 205-pixel tree with 20-pixel rows gives 10. A hidden
   /// tree or a zero row height gives 0, which also avoids dividing by zero.
   /// </summary>
   private int VisibleGridRowCount()
   {
      if (selectTree == null || !selectTree.Visible || selectTree.RowHeight <= 0)
         return 0;

      return selectTree.Height / selectTree.RowHeight;
   }

   private void DeleteBeatChannel()
   {
      var listItem = GetSelectedTreeItem();

      // Only beat rows that own a channel can be deleted here.
      if (Sequence != null && listItem is { Source: CollectionSource.Beat, EventCollectionChannel: not null })
      {
         var msg = "Are you sure you want to delete " + listItem + "?";

         if (FlexibleMessageBox.Show(mainForm, msg, "Delete Beat Channel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            // The channel is removed from the sequence first, then its node is detached from the
            // tree and the tree height is recalculated to match.
            Sequence.DeleteBeatChannel(listItem.EventCollectionChannel);
            listItem.Parent?.Nodes.Remove(listItem);
            UpdateMetaTreeViewHeight();
            InvalidateGrid();
         }
      }
   }

   private void RemoveArchivePropToolStripMenuItem_Click(object sender, EventArgs e)
   {
      var listItem = GetSelectedTreeItem();

      if (Sequence != null && listItem is { Source: CollectionSource.PropArchive, SeqItemProp: not null })
      {
         var msg = "Are you sure you want to delete " + listItem.SeqItemProp.ItemName + "?";

         // The grid and tree are reloaded only when RemoveArchiveProps reports that at least one
         // prop was removed.
         if (FlexibleMessageBox.Show(mainForm, msg, "Delete Archived Prop", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            if (Sequence.RemoveArchiveProps(listItem.SeqItemProp) > 0)
               GridTreeReloadMain();
      }

      canChangeSelectedTreeNode = true;
   }

   private void ContextMenuStripProps_Opening(object sender, CancelEventArgs e)
   {
      // The menu is suppressed while playback runs or when no sequence is loaded.
      if (Sequence == null || PlayState != PlayStateEnum.Stop)
      {
         e.Cancel = true;
         return;
      }

      var posClient = glControlGrid.PointToClient(Control.MousePosition);

      // audioHeight is subtracted because the grid's client area starts with the audio strip above
      // the first row.
      UpdateSelectedTreeNode(posClient.Y - audioHeight);

      // we're always looking at treeView1 here regardless of type of menu
      var node = treeView1.SelectedNode;

      if (node == null)
      {
         e.Cancel = true;
         return;
      }

      // With treeView0 cleared, GetSelectedTreeItem falls through to treeView1, so the menu's
      // handlers act on this row.
      treeView0.SelectedNode = null; // clear this grid

      if (node.Tag is not SequenceGridItem listItem)
      {
         e.Cancel = true;
         return;
      }

      // Stops the selection from following the mouse while the menu is open;
      // ContextMenuStrip_Closing or the chosen handler sets it back.
      canChangeSelectedTreeNode = false;

      var gridView    = CurrentGridView;
      // A grid view of null counts as not editable, like a system view.
      var isEditable  = gridView is { IsSystemView: false }; // insert, & hide options are only enabled on user tabs, not always-on system tabs
      var isFromArch  = listItem.Source == CollectionSource.PropArchive;
      var hasMotions  = listItem.EventCollectionEffects != null;
      var hasChannels = listItem.EventCollectionChannel != null;
      var isSubsequence = listItem.Source == CollectionSource.Subsequence;
      var isRGBAggregate = listItem.Source == CollectionSource.RgbAggregate;
      // Mix sequences block the motion-row, pixel-channel, subsequence and aggregate actions
      // below.
      var seqTypeBlock  = Sequence.IntensityDataState == IntensityDataStateEnum.Mix;
      var isProp      = listItem.PropOrGroup != null && !isSubsequence;
      var isNotProtected = !IsProtected;

      // is item part of an aggregate?
      var isWithinAggregate = hasChannels && (listItem.Parent as SequenceGridItem)?.Category == GridItemCategory.Aggregate;

      // only enable prop definition and 'use this prop in sample defs' if nodeTag is a prop or group and has just a single selection
      if (isProp)
      {
         var type = listItem.PropOrGroup is PropGroup ? "Group" : "Prop";
         viewPropDefinitionToolStripMenuItem.Text              = type + " Definition";
         displayThumbnailsUsingThisPropToolStripMenuItem.Text  = "Use This " + type + " in the Effect Samples Window";
      }

      viewPropDefinitionToolStripMenuItem.Enabled = isProp;
      displayThumbnailsUsingThisPropToolStripMenuItem.Enabled = isNotProtected && !listItem.IsGroupNone && isProp;

      // A row with hidden parents can also be expanded or collapsed even when it has no children
      // of its own.
      var canExpand = node.CanExpand || node.HiddenParents > 0;
      expandAllToolStripMenuItem.Enabled   = canExpand;
      collapseAllToolStripMenuItem.Enabled = canExpand;

      convertToGroupToolStripMenuItem.Enabled              = isNotProtected && listItem.CanGroup;
      duplicateChildrenToNewGroupToolStripMenuItem.Enabled = isNotProtected && listItem.Category == GridItemCategory.Group;
      degroupToolStripMenuItem.Enabled                     = isNotProtected && listItem.Category == GridItemCategory.Group;
      changeGroupNameToolStripMenuItem.Enabled             = isNotProtected && listItem.CanChangeName;

      copyToOtherGridViewToolStripMenuItemProps.Enabled      = isNotProtected && listItem.CanCopyRemoveInsert;
      insertPropsToolStripMenuItem.Enabled                   = isNotProtected && listItem.CanCopyRemoveInsert && isEditable;
      hideItemToolStripMenuItem.Enabled                      = isNotProtected && listItem.CanCopyRemoveInsert && isEditable; 

      // Requires an unprotected prop, group or motion-effect row whose sequence item is a group
      // that already has motion rows; the menu text then names the opposite of the current
      // DisplayGroupMembers state.
      var hideShowEnabled = (isNotProtected && (listItem.Category is GridItemCategory.Prop or GridItemCategory.Group || hasMotions)) &&
                            listItem.SeqItemProp is { IsGroup: true, MotionRowCount: > 0 };

      hideShowGroupMembersToolStripMenuItem.Enabled = hideShowEnabled;

      if (hideShowEnabled)
         hideShowGroupMembersToolStripMenuItem.Text = (listItem.SeqItemProp.DisplayGroupMembers ? "Hide" : "Show") + " group members";

      sortChannelsToolStripMenuItem.Enabled = isNotProtected && !listItem.IsRgbChild && listItem.CanDrag && (hasChannels || hasMotions);

      setChannelNameToolStripMenuItem.Enabled    = isNotProtected && hasChannels && listItem.PropOrGroup is PropClass { NodeCount: > 1 };
      removeArchivePropToolStripMenuItem.Enabled = isFromArch && isNotProtected;

      // disabled if pixel channels, is none or is subsequence groups
      var canAddMotion = isNotProtected && listItem.PropOrGroup is { CanHaveMotionRows: true } && !isSubsequence 
                         && lorActivation.SupportsIntensityFiles && !listItem.IsRgbChild  && !isWithinAggregate && !seqTypeBlock;

      motionEffectRowPropertiesToolStripMenuItem.Enabled  = canAddMotion;
      addMotionEffectRowToolStripMenuItem.Enabled         = canAddMotion;
      subdivideIntoSectionsToolStripMenuItem.Enabled      = canAddMotion;
      removeMotionEffectRowToolStripMenuItem.Enabled      = hasMotions && isNotProtected && !seqTypeBlock;

      // Pixel channel levels apply only to non-group RGB pixel props outside archives and
      // aggregates; exactly one of add or remove is enabled, chosen by EnablePixelChannels.
      var rgbPixelOps = isNotProtected && !isFromArch && listItem.SeqItemProp is { IsGroup: false, IsRgbPixels: true } && !isWithinAggregate && !seqTypeBlock;

      addChannelLevelToolStripMenuItem.Enabled    = rgbPixelOps && !listItem.SeqItemProp.EnablePixelChannels;
      removeChannelLevelToolStripMenuItem.Enabled = rgbPixelOps && listItem.SeqItemProp.EnablePixelChannels && lorActivation.SupportsIntensityFiles && !seqTypeBlock;

      modifySubsequenceToolStripMenuItem.Enabled       = isSubsequence && !seqTypeBlock;
      removeSubsequenceToolStripMenuItem.Enabled       = isSubsequence && !seqTypeBlock;

      modifyRGBAggregateToolStripMenuItem.Enabled      = isRGBAggregate && !seqTypeBlock;
      deleteRGBAggregateToolStripMenuItem.Enabled       = isRGBAggregate && !seqTypeBlock;

      // Sorting by colour is hidden for RGB channels; sorting by physical channel is shown for any
      // channel row.
      byColorToolStripMenuItem.Visible = hasChannels && !listItem.EventCollectionChannel.IsRgbChannel;
      byPhysicalChannelToolStripMenuItem.Visible = hasChannels;

      // When RemoveDupSeparators returns 0 the menu is cancelled instead of opening.
      if (contextMenuStripProps.Items.RemoveDupSeparators() == 0)
      {
         e.Cancel = true;
         return;
      }

      // Lays the menu out again after the texts and visibility changes above.
      contextMenuStripProps.PerformLayout();
   }

   private void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
   {
      // When an item was clicked, its handler releases the lock itself once it has finished.
      if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
         canChangeSelectedTreeNode = true;
   }

   /// <summary>
   /// Asks for a beat channel (name and colour; several comma-separated names give several
   /// channels) and adds empty beat channels to the sequence. name is the suggested name.
   /// </summary>
   internal void AddBeatChannels(string name)
   {
      // CheckProtected returning true stops the action for protected sequences.
      if (Sequence == null || CheckProtected("Add Beat Channel"))
         return;

      using (var frm = new FormBeatChannel())
      {
         frm.ChannelName = name ?? string.Empty;
         frm.AllowMultipleNames = true;

         if (frm.ShowDialog(mainForm) != DialogResult.OK)
            return;

         var color = frm.ChannelColor.ToSKColor();
         // Beats are populated into the grid view before the new channels are added.
         GridViewPopulateBeats();
         // Several names can be typed at once: "Kick, Snare,,Hat" adds three channels, named Kick,
         // Snare and Hat, all in the same colour; blank entries are skipped.
         foreach (var channelName in frm.ChannelName.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0))
            Sequence.AddBeatChannel(Sequence.ImportBeatChannel(channelName, color, false));
      }

      // Marked unsaved and reloaded even when every name was blank and no channel was added.
      Sequence.UnsavedChanges = true;
      LoadTree0();
      InvalidateGrid();
   }

   private void EditBeatChannel()
   {
      var listItem = GetSelectedTreeItem();

      if (Sequence == null || listItem == null || listItem.Source != CollectionSource.Beat || listItem.EventCollectionChannel == null)
         return;

      // Only a single name is accepted when editing an existing beat channel.
      using (var frm = new FormBeatChannel())
      {
         frm.ChannelName       = listItem.EventCollectionChannel.GridDisplayName;
         frm.ChannelColor      = listItem.EventCollectionChannel.ChannelColor.ToColor();
         frm.AllowMultipleNames = false;

         if (frm.ShowDialog(mainForm) != DialogResult.OK)
            return;

         listItem.EventCollectionChannel.SetChannelName(frm.ChannelName);
         listItem.EventCollectionChannel.ChannelColor = frm.ChannelColor.ToSKColor();
         // Beat rows are shown in treeView0, so only that tree's text is refreshed.
         RefreshText(treeView0);

         Sequence.UnsavedChanges = true;
         InvalidateGrid();
      }
   }

   private void ModifySubsequence()
   {
      var listItem = GetSelectedTreeItem();

      if (Sequence == null || listItem == null || listItem.Source != CollectionSource.Subsequence || listItem.EventCollectionChannel == null || listItem.SeqItemProp == null || listItem.SeqItemProp.Subsequence == null)
         return;

      var reload = false;

      using (var frm = new FormSubsequence())
      {
         frm.ChannelName  = listItem.EventCollectionChannel.GridDisplayName;
         frm.ChannelColor = listItem.EventCollectionChannel.ChannelColor.ToColor();
         frm.Filename     = listItem.SeqItemProp.Subsequence.Path ?? string.Empty;

         // For group rows the dialog is given the group's props to list.
         if(listItem.PropOrGroup is PropGroup group)
         {
            frm.LoadPropList(group.PropList.OfType<object>().ToArray());
         }


         if (frm.ShowDialog(mainForm) == DialogResult.OK)
         {
            listItem.EventCollectionChannel.SetChannelName(frm.ChannelName);
            listItem.EventCollectionChannel.ChannelColor = frm.ChannelColor.ToSKColor();
            // The reload decision compares the old path with the new one before the path is
            // overwritten; an unchanged path skips reloading.
            reload                                       = !FileUtils.PathsMatch(listItem.SeqItemProp.Subsequence.Path, frm.Filename);
            listItem.SeqItemProp.Subsequence.Path        = frm.Filename;
           
            RefreshText(treeView1);

            Sequence.UnsavedChanges = true;
            InvalidateGrid();
         }
      }

      // Loading runs after the dialog has been disposed, so the progress form opens on its own.
      if (reload)
         LoadSubsequences(listItem.SeqItemProp);
   }

   private void LoadSubsequences(params SequenceItemProp[] subsequences)
   {
      if (Sequence == null || subsequences == null || subsequences.Length == 0)
         return;

      string message = null;

      // Sequence.LoadSubsequences_DoWork does the loading; the modal FormRunBackgroundWorker runs
      // the worker with the subsequences as its argument and hands back its result.
      var bw = new BackgroundWorker { WorkerReportsProgress = false };
      bw.DoWork += Sequence.LoadSubsequences_DoWork;

      using (var frm = new FormRunBackgroundWorker("Loading subsequences...", bw, subsequences))
      {
         frm.ShowDialog(mainForm);
         // A string result is taken as an error message; anything else, or an empty string, means
         // the load went through.
         message = frm.Result as string;
      }

      if (!string.IsNullOrEmpty(message))
      {
         var warn = "A problem occurred while loading the subsequence(s):\n\n" + message;
         FlexibleMessageBox.Show(mainForm, warn, "Subsequence Load");
      }
   }

   private void RemoveSubsequence()
   {
      var listItem = GetSelectedTreeItem();

      // Only subsequence rows that own both a channel and a sequence item can be deleted; the
      // deletion does not reload the tree here.
      if (Sequence != null && listItem is {Source: CollectionSource.Subsequence, EventCollectionChannel: not null, SeqItemProp: not null})
      {
         var msg = "Are you sure you want to delete '" + listItem.EventCollectionChannel.GridDisplayName + "'?";

         if (FlexibleMessageBox.Show(mainForm, msg, "Delete Subsequence", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            Sequence.DeleteSubsequence(listItem.SeqItemProp);
      }
   }

   private void RemoveMotionEffectRowToolStripMenuItem_Click(object sender, EventArgs e)
   {
      var listItem = GetSelectedTreeItem();

      if (!IsProtected && Sequence != null && listItem is { EventCollectionEffects: not null })
      {
         var numEffects = listItem.EventCollectionEffects.EventCount;
         var msg        = "The motion effects row you are about to delete contains " + numEffects.Pluralize("effect") + ".";

         // An empty row is deleted without asking; otherwise the user confirms after seeing the
         // effect count.
         if (numEffects == 0 || FormQuestionBox.Show(mainForm, SystemIcons.Question, "Delete Motion Row", "Are you sure you want to proceed?", msg, MessageBoxButtons.YesNo) == DialogResult.Yes)
         {
            // The tree is reloaded and the sequence marked unsaved only when the sequence item
            // confirms the row was removed.
            if (listItem.EventCollectionEffects.SeqItem.RemoveMotionRow(listItem.EventCollectionEffects))
            {
               Sequence.UnsavedChanges = true;
               GridTreeReloadMain();
            }
         }
      }

      canChangeSelectedTreeNode = true;
   }

   private void AddMotionRowWithNoSections(SequenceItemProp seqItemProp, string caption)
   {
      // A null result means no more motion rows can be added to this item.
      if (seqItemProp.AddMotionRow() == null)
      {
         ShowMessage("Cannot add any more motion rows.", caption);
         return;
      }

      seqItemProp.Sequence.UnsavedChanges = true;
      GridTreeReloadMain();
   }

   private void AddMotionEffectRowToolStripMenuItem_Click(object sender, EventArgs e)
   {
      var listItem = GetMotionRowEditItem("Add Motion Row");

      if (listItem?.SeqItemProp != null)
      {
         // Set before the reload so that the reload sees the motion rows as expanded.
         listItem.SeqItemProp.ExpandMotionRows = true;
         AddMotionRowWithNoSections(listItem.SeqItemProp, "Add Motion Row");
      }

      canChangeSelectedTreeNode = true;
   }

   private SequenceGridItem GetMotionRowEditItem(string caption)
   {
      var listItem = GetSelectedTreeItem(false);

      // Each check after this one shows its own message before returning null; a row without a
      // prop or group returns silently.
      if (listItem?.SeqItemProp == null || listItem.PropOrGroup == null)
         return null;

      if (CheckProtected(caption))
         return null;

      if (!lorActivation.SupportsIntensityFiles)
      {
         ShowMessage("Motion effects require a Pro level license.", caption);
         return null;
      }

      if (!listItem.PropOrGroup.CanHaveMotionRows)
      {
         ShowMessage("Motion rows not allowed on:\n\n" + listItem.PropOrGroup.DebugInfo, caption);
         return null;
      }

      return listItem;
   }

   [SuppressMessage("ReSharper", "SuggestVarOrType_Elsewhere")]
   private void SubdividePropIntoMotionRows(SequenceGridItem listItem, string caption)
   {
      if (listItem.SeqItemProp == null || listItem.SeqItemProp.PropOrGroup == null)
         return;

      // MotionRowAddLimit is how many more rows may be added; a buffer size of 0 is refused with
      // the same message.
      var buffersLeft = listItem.SeqItemProp.MotionRowAddLimit;

      if (buffersLeft <= 0 || listItem.SeqItemProp.BufferSize == 0)
      {
         ShowMessage("This item already has the maximum number of motion effect rows.", caption);
         return;
      }

      using (var frm = new FormMotionEffectRowSubdivide(listItem.SeqItemProp.PropOrGroup, buffersLeft))
      {
         if (frm.ShowDialog(this) != DialogResult.OK)
            return;

         var sectionRows    = frm.SectionRows;
         var sectionColumns = frm.SectionColumns;

         // Sections cannot outnumber the prop's buffer cells: a 10x4 buffer allows at most 4
         // section rows and 10 columns.
         if (sectionRows > listItem.SeqItemProp.PropOrGroup.BufferHt || sectionColumns > listItem.SeqItemProp.PropOrGroup.BufferWi)
         {
            ShowMessage("Too many rows or columns", caption);
            return;
         }

         if (sectionRows <= 0 || sectionColumns <= 0)
            return;

         // Exactly one row and one column is added as a plain motion row without sections.
         if (sectionRows == 1 && sectionColumns == 1) // exactly one row & column makes no sense so we just add a typical motion row
         {
            AddMotionRowWithNoSections(listItem.SeqItemProp, caption);
            return;
         }

         // we need to create an aggregate item so we can group the rows

         var parent = listItem.Category == GridItemCategory.Channel ? listItem : listItem.Parent as SequenceGridItem;

         // Builds the group label: 3 columns and 2 rows give "Subdivide: 3 columns x 2 rows",
         // while 1 column and 4 rows give "Subdivide: 4 rows".
         List<string> labelInfo = new List<string>();

         if (sectionColumns > 1)
            labelInfo.Add(sectionColumns + " columns");

         if (sectionRows > 1)
            labelInfo.Add(sectionRows + " rows");

         // don't bother creating a group if we are not displaying in SequenceLayout, otherwise the user will see that they can expand the group.
         var aggregate = settings != null && settings.MotionRowOrder == MotionRowOrder.SequenceLayout && parent != null && parent.Category == GridItemCategory.Channel ? SequenceGridItem.CreateGroup("Subdivide: " + string.Join(" x ", labelInfo)) : null;

         // Subregions are fractions of the prop: with 4 columns and 2 rows a section at column 2,
         // row 1 covers x 0.5, y 0.5, width 0.25, height 0.5.
         var columnWidth = 1f / sectionColumns;
         var rowHeight = 1f / sectionRows;

         foreach (var sec in frm.Sections)
         {
            var x = sec.Column * columnWidth;
            var y = sec.Row * rowHeight;

            // A null motion row means the limit was reached; that section is skipped without a
            // message.
            var mr = listItem.SeqItemProp.AddMotionRow(sec.Name);

            if (mr != null)
            {
               mr.Subregion.SetRectangle(SKRect.Create(x, y, columnWidth, rowHeight));
               aggregate?.Nodes.Add(SequenceGridItem.CreateEventCollection(mr, false));
            }
         }

         listItem.SeqItemProp.Sequence.UnsavedChanges = true;

         // The aggregate is attached only when it received at least one row, and it starts
         // expanded.
         if (aggregate != null && parent != null && aggregate.Nodes.Count != 0)
         {
            aggregate.Expand = true;
            parent.Nodes.Add(aggregate);
         }

         GridTreeReloadMain();
      }
   }

   private void SubdivideIntoSectionsToolStripMenuItem_Click(object sender, EventArgs e)
   {
      var listItem = GetMotionRowEditItem("Subdivide Into Motion Rows");

      if (listItem != null)
         SubdividePropIntoMotionRows(listItem, "Subdivide Into Motion Rows");

      canChangeSelectedTreeNode = true;
   }

   private void MatchingFillToolStripMenuItem_Click(object sender, EventArgs e)
   {
      FillEffect();
   }

   private void ChaseToolStripMenuItem_Click(object sender, EventArgs e)
   {
      CreateChase(false);
   }

   private void CustomChaseToolStripMenuItem_Click(object sender, EventArgs e)
   {
      CreateChase(true);
   }

   private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
   {
      DeleteEffects();
   }

   /// <summary>
   /// Inserting On and Twinkle both go through ApplyChannelEffect and differ only in the effect
   /// value passed.
   /// </summary>
   private void InsertOnEffectToolStripMenuItem_Click(object sender, EventArgs e)
   {
      ApplyChannelEffect(ChannelEffectEnum.On);
   }

   private void TwinkleToolStripMenuItem_Click(object sender, EventArgs e)
   {
      ApplyChannelEffect(ChannelEffectEnum.Twinkle);
   }

   #endregion
}
#endregion
