using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Microsoft.Extensions.Logging;

using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.CommonControls.TreeViewAdv;

namespace ZenriVel.Sequencer {
    public sealed partial class SequenceTab_Control {
        #region Init

        /// <summary>
        /// Called when this sequence tab is first shown.
        /// </summary>
        internal void Init(AudioWizards audioWizard)
        {
            this.logger.LogInformation("SequenceTab_Control.Init()");
            if (Sequence == null || !Sequence.IsLoaded || Sequence.Preview == null)
            {
                // Init needs a loaded sequence with a preview. Everything below reads from
                // Sequence.Preview or from its items.
                throw new Exception("Init: no sequence!");
            }

            this.initAudioWizard = audioWizard;
            StartTime = DateTime.UtcNow;
            SaveCount = 0;
            PlayCount = 0;

            // DoEvents is called between setup steps to keep the window painting during a long
            // Init. Event handlers can run here, before setup is complete.
            Application.DoEvents();
            Sequence.IntensityDataStateChanged += Sequence_IntensityDataStateChanged;

            this.Sequence.AudioChanged += Audio_DataChanged;

            if (Sequence.NameAreaWidth > 0)
            {
                // The saved splitter width may not fit the current window. An invalid distance is
                // ignored, and the designer default is kept.
                try
                {
                    this.splitContainer1.SplitterDistance = Sequence.NameAreaWidth;
                }
                catch (Exception)
                {
                }
            }
            if (Sequence.SavedZoomHeight > 0)
            {
                GridItemRowHeight = Sequence.SavedZoomHeight;
            }

            UpdatePreviewName();

            // these are not part of the designer
            treeView0.UseExternalVScroll(vScrollBar0);
            treeView1.UseExternalVScroll(vScrollBar1);

            Application.DoEvents();
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            timeline_Control1.InitTimeline(Sequence.TotalCentiseconds);
            Application.DoEvents();


            #region License Stuff

            // A protected sequence hides the editing panels and turns off the grid context menu.
            // The motion license check is also skipped.
            if (IsProtected)
            {
                this.ribbonPanelNudge.Visible = false;
                this.ribbonPanelClipboard.Visible = false;
                this.ribbonPanelPasteMode.Visible = false;
                this.toolStripTimingGrid.Visible = false;
                this.contextMenuStripGrid.Enabled = false;
                this.flowLayoutPanelSelectActions.Visible = false;
            }
            else
            {
                int tmp_motionCnt, tmp_pixelCnt, tmp_cnt;
                this.Sequence.GetStats(out tmp_motionCnt, out tmp_pixelCnt, out tmp_cnt);
                // check for motion effects
                if (tmp_motionCnt > 0 && !lorActivation.SupportsIntensityFiles)
                {
                    this.UseWaitCursor = false;
                    // missing motion features! they can remove the items or continue as an unsaveable documemnt 
                    if (FormQuestionBox.Show(mainForm, SystemIcons.Warning, "License Check", "What should be done with the motion effects?", "This sequence contains Motion Effects, however your license does not support this feature.\n\nIf you choose to REMOVE all Motion Effects, you will be able to make changes to this sequence and save those changes.\n\nIf you choose to KEEP the Motion Effects, you will be able to make changes, but you will NOT be able to save them.", "Remove Them", "Keep Them") == DialogResult.Yes)
                    {
                        foreach (SequenceItemProp seqItem in Sequence.PreviewItems)
                        {
                            if (seqItem.MotionRowCount > 0)
                            {
                                // The motion rows are removed, and pixel channels are turned back
                                // on, so the item is edited through its separate channels again.
                                seqItem.RemoveAllMotionRows();
                                // n.b., motion effects are only on single nodes
                                seqItem.EnablePixelChannels = true;
                            }
                        }
                        // changed sequence, so reset undo/redo stacks
                        Sequence.UndoRedo.ClearUndoRedo();
                    }
                    else
                    {
                        DemoFeatureUsed = true;
                    }
                }

                this.UseWaitCursor = false;
            }
            #endregion

            // When audio loads in the background, the waveform settings and the first intensity
            // pass are left to that loading path. Only MIDI media or sequences with no media are
            // set up here.
            bool waitForWaveform = Sequence.MediaFileExists && !Sequence.IsMidiMedia;

            if (waitForWaveform)
            {
                LoadAudioInBackground();
            }
            else
            {
                // Load Waveform Settings
                this.WaveformHeight = Sequence.WaveformHeightUnassigned ? 0 : Sequence.WaveformHeight;
                timeline_Control1.UserMessage = string.Empty;
                timeline_Control1.ZoomSeconds(Sequence.SavedZoomWidth);
            }

            // long running calls

            LoadTimingGrids(null); // no event to pass

            // must happen after loading operates
            if (Sequence.SavedTimingGridIdx >= 0 && Sequence.SavedTimingGridIdx < toolStripComboBoxTimingGrid.Items.Count)
            {
                toolStripComboBoxTimingGrid.SelectedIndex = this.Sequence.SavedTimingGridIdx;
            }

            EnableTimingLock();

            this.treeView1.HideOpenParents = this.condensedViewToolStripMenuItem.Checked = SeqRegistry.Instance.SeqGridTreeCondensed;
            this.treeView0.HideOpenParents = SeqRegistry.Instance.SeqGridTreeCondensed;


            this.treeView0.ShowLines = this.treeView1.ShowLines = this.showLinesToolStripMenuItem.Checked = SeqRegistry.Instance.SeqGridTreeShowLines;

            this.Sequence.UpdateAllItemsGridView();

            UpdateGridViewControl(Sequence.InitGridView, true);

            this.ribbonComboBoxPlaySpeed.SelectedItem = this.ribbonButtonSpeedNormal;
            this.showEffectHandles = this.ribbonButtonNudgeDrag.Checked = SeqRegistry.Instance.DragEdgesDefault;

            this.UpdateMenuShortcuts();

            if (!waitForWaveform)
            {
                StartBackgroundCalcIntensities();
            }

            LoadCustomIntensityRanges();
            IntensityRangeCollection.DataUpdated += IntensityRangeCollection_DataUpdated;

            // restart these events, since the loads above may have locally fired them to disable toolbar and undo/redo icons
            Sequence.UndoRedo.UndoStackStatusChanged += Sequence_UndoStackStatusChanged;
            Sequence.UndoRedo.RedoStackStatusChanged += Sequence_RedoStackStatusChanged;


            Sequence.PropListUpdated += Sequence_PropListUpdated;
            Sequence.TimingGridsChanged += Sequence_TimingGridsChanged;

            // This handler is attached after SelectedIndex has been restored, so restoring the
            // saved grid does not count as a user change.
            toolStripComboBoxTimingGrid.SelectedIndexChanged += ToolStripComboBoxTimingGrid_SelectedIndexChanged;

            this.treeView0.Collapsed += TreeView_ExpandedCollapsed;
            this.treeView0.Expanded += TreeView_ExpandedCollapsed;
            this.treeView1.Collapsed += TreeView_ExpandedCollapsed;
            this.treeView1.Expanded += TreeView_ExpandedCollapsed;

            this.splitContainer1.SplitterMoved += SplitContainer1_SplitterMoved;

            NetworkPreferences.Instance.Updated += LORNetworks_OnRegistryUpdated;
            MouseWheelHandler.MemorySafeAdd(this.glControlGrid, HandleMouseWheelVertical, HandleMouseWheelHorizontal);

            SeqRegistry.Instance.PropertyChanged += SeqRegistry_PropertyChanged;
            if (this.settings != null)
            {
                this.settings.PropertyChanged += LORRegistry_PropertyChanged;
            }

            this.toolStripGridView.Enabled = true;

            // The light update worker starts only after every handler is attached and all the data
            // is loaded.
            this.backgroundWorkerUpdateLights.RunWorkerAsync();

            // MIDI media goes straight to the media player and the audio wizard. Other media uses
            // the background waveform load above.
            if (!string.IsNullOrEmpty(Sequence.MediaFilename) && File.Exists(Sequence.MediaFilename) && Sequence.IsMidiMedia)
            {
                LoadMediaPlayerAndStartAudioWizard(Sequence.MediaFilename);
            }


        }

        /// <summary>
        /// Marks the tab as closing first, so calls from other threads are dropped; then stops the
        /// background work, drops the handlers Init put on long-lived objects and releases the
        /// designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeStarted = true;
            if (disposing && components != null)
            {
                CancelCalculations();
                backgroundWorkerUpdateLights.CancelAsync();
                sendPreviewFrameToLightsSignal.Set();

                TaskScheduler.UnobservedTaskException -= TaskScheduler_UnobservedTaskException;
                IntensityRangeCollection.DataUpdated -= IntensityRangeCollection_DataUpdated;
                SeqRegistry.Instance.PropertyChanged -= SeqRegistry_PropertyChanged;
                NetworkPreferences.Instance.Updated -= LORNetworks_OnRegistryUpdated;
                if (settings != null)
                {
                    settings.PropertyChanged -= LORRegistry_PropertyChanged;
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Tools the licence level does not include are disabled: the motion and SuperStar tools
        /// need intensity-file support. (The DMX button follows the licence in
        /// UpdateButtonVisibility.)
        /// </summary>
        private void EnableItemsPerLicense()
        {
            EnableMotionTools(true);
        }

        /// <summary>
        /// Menu items carry their KeyAction's name in Tag; their shortcut text is taken from the
        /// current key map, so a remapped key shows on the menus. Items whose action has no key of
        /// its own keep the text they have.
        /// </summary>
        private void UpdateMenuShortcuts()
        {
            KeyMap map = KeyMaps.Instance.CurrentMap ?? KeyMaps.Instance.DefaultMap;
            foreach (ContextMenuStrip menu in contextMenus)
            {
                UpdateMenuShortcuts(menu.Items, map);
            }
        }

        private static void UpdateMenuShortcuts(ToolStripItemCollection items, KeyMap map)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is not ToolStripMenuItem menuItem)
                {
                    continue;
                }

                if (menuItem.Tag is string tag && Enum.TryParse(tag, out KeyAction action))
                {
                    Keys key = map.FindOnlyAction(action);
                    if (key != Keys.None)
                    {
                        menuItem.ShortcutKeyDisplayString = new KeyMap.Entry(key).KeyDescription;
                    }
                }

                UpdateMenuShortcuts(menuItem.DropDownItems, map);
            }
        }

        /// <summary>
        /// The LOR network settings changed: the rows show network names, so their texts are
        /// rebuilt, and the networks are checked again.
        /// </summary>
        private void LORNetworks_OnRegistryUpdated(object? sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => LORNetworks_OnRegistryUpdated(sender, e)));
                return;
            }

            lorNetworksChecked = false;
            RepaintGridTree();
            InvalidateGrid();
        }

        /// <summary>
        /// The wheel over the grid scrolls the rows; with Ctrl it zooms the time axis, with Shift
        /// it scrolls the time like the horizontal wheel.
        /// </summary>
        private void HandleMouseWheelVertical(object? sender, MouseEventArgs e)
        {
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                if (e.Delta > 0)
                    timeline_Control1.ZoomIn();
                else
                    timeline_Control1.ZoomOut();
                return;
            }

            if (ModifierKeys.HasFlag(Keys.Shift))
            {
                HandleMouseWheelHorizontal(sender, e);
                return;
            }

            // The tree moves its first row and its scroll bar with it; the grid follows the tree.
            int rows = -e.Delta * SystemInformation.MouseWheelScrollLines / 120;
            treeView1.FirstVisibleRow += rows;
            InvalidateGrid();
        }

        /// <summary>
        /// The horizontal wheel moves the visible time by a tenth of the visible span per notch.
        /// </summary>
        private void HandleMouseWheelHorizontal(object? sender, MouseEventArgs e)
        {
            timeline_Control1.MovePercent(e.Delta / 1200.0);
            UpdateHorizontalPosition();
        }

        private void Audio_DataChanged(object sender, EventArgs e)
        {
            AudioDataChanged?.Invoke(sender, e);
        }
    }
}
