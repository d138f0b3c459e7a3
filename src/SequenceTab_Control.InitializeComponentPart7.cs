/*
 * Finishes designer setup of the sequence tab by wiring menu, toolbar, timer and background-worker
 * handlers, setting docking options and resuming layout.
 */
using ZenriVel.Telemetry;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resources = ZenriVel.Sequencer.Properties.Resources;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        /// <summary>
        /// ResumeLayout(false) skips an immediate relayout, so panels that need one get an explicit
        /// PerformLayout call.
        /// </summary>
        private void InitializeComponentPart7()
        {
            addNewFixedGridToolStripMenuItem.Text = "Add New Fixed Grid";
            addNewFixedGridToolStripMenuItem.Click += AddNewFixedGridToolStripMenuItem_Click;

            addNewFreeformGridToolStripMenuItem.Name = "addNewFreeformGridToolStripMenuItem";
            addNewFreeformGridToolStripMenuItem.Size = new Size(248, 22);
            addNewFreeformGridToolStripMenuItem.Text = "Add New Freeform Grid";
            addNewFreeformGridToolStripMenuItem.Click += AddNewFreeformGridToolStripMenuItem_Click;

            duplicateToNewFreeformGridToolStripMenuItem.Name = "duplicateToNewFreeformGridToolStripMenuItem";
            duplicateToNewFreeformGridToolStripMenuItem.Size = new Size(248, 22);
            duplicateToNewFreeformGridToolStripMenuItem.Text = "Duplicate to New Freeform Grid";
            duplicateToNewFreeformGridToolStripMenuItem.Click += DuplicateToNewFreeformGridToolStripMenuItem_Click;

            importTimingsToolStripMenuItem.Name = "importTimingsToolStripMenuItem";
            importTimingsToolStripMenuItem.Size = new Size(248, 22);
            importTimingsToolStripMenuItem.Text = "Import Timings";
            importTimingsToolStripMenuItem.Click += ImportTimingsToolStripMenuItem_Click;

            exportTimingsToolStripMenuItem.Name = "exportTimingsToolStripMenuItem";
            exportTimingsToolStripMenuItem.Size = new Size(248, 22);
            exportTimingsToolStripMenuItem.Text = "Export Timings";
            exportTimingsToolStripMenuItem.Click += ExportTimingsToolStripMenuItem_Click;

            deleteTimingGridToolStripMenuItem.Name = "deleteTimingGridToolStripMenuItem";
            deleteTimingGridToolStripMenuItem.Size = new Size(248, 22);
            deleteTimingGridToolStripMenuItem.Text = "Delete Timing Grid";
            deleteTimingGridToolStripMenuItem.Click += DeleteTimingGridToolStripMenuItem_Click;

            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(245, 6);

            dragEventsWithTimingsToolStripMenuItem1.CheckOnClick = true;
            dragEventsWithTimingsToolStripMenuItem1.Name = "dragEventsWithTimingsToolStripMenuItem1";
            dragEventsWithTimingsToolStripMenuItem1.Size = new Size(248, 22);
            dragEventsWithTimingsToolStripMenuItem1.Text = "Drag Events with Timings";
            dragEventsWithTimingsToolStripMenuItem1.Click += DragEventsWithTimingsToolStripMenuItem_Click;

            highlightTimingsOnTheSecondToolStripMenuItem.CheckOnClick = true;
            highlightTimingsOnTheSecondToolStripMenuItem.Name = "highlightTimingsOnTheSecondToolStripMenuItem";
            highlightTimingsOnTheSecondToolStripMenuItem.Size = new Size(248, 22);
            highlightTimingsOnTheSecondToolStripMenuItem.Text = "Highlight Timings on the Second";
            highlightTimingsOnTheSecondToolStripMenuItem.Click += HighlightTimingsOnTheSecondToolStripMenuItem_Click;

            // 
            // toolStripButtonTimingLocked
            // 
            toolStripButtonTimingLocked.AutoToolTip = false;
            toolStripButtonTimingLocked.Checked = true;
            toolStripButtonTimingLocked.CheckOnClick = true;
            toolStripButtonTimingLocked.CheckState = CheckState.Checked;
            toolStripButtonTimingLocked.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonTimingLocked.Enabled = false;
            toolStripButtonTimingLocked.Image = Resources.lock16;
            toolStripButtonTimingLocked.ImageTransparentColor = Color.Magenta;
            toolStripButtonTimingLocked.Name = "toolStripButtonTimingLocked";
            toolStripButtonTimingLocked.Size = new Size(23, 20);
            toolStripButtonTimingLocked.ToolTipText = "Timing marks are locked";
            toolStripButtonTimingLocked.CheckedChanged += ToolStripButtonTimingLocked_CheckedChanged;

            toolStripComboBoxTimingGrid.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxTimingGrid.Name = "toolStripComboBoxTimingGrid";
            toolStripComboBoxTimingGrid.Size = new Size(128, 23);
            toolStripComboBoxTimingGrid.Sorted = true;

            timerDrag.Tick += TimerDrag_Tick;
            timerGridTip.Tick += TimerGridTip_Tick;

            backgroundWorkerUpdateLights.WorkerSupportsCancellation = true;
            backgroundWorkerUpdateLights.DoWork += BackgroundWorkerUpdateLights_DoWork;

            backgroundWorkerCutCopy.WorkerReportsProgress = true;
            backgroundWorkerCutCopy.DoWork += BackgroundWorkerCutCopy_DoWork;

            backgroundWorkerPaste.WorkerReportsProgress = true;
            backgroundWorkerPaste.DoWork += BackgroundWorkerPaste_DoWork;
            backgroundWorkerPaste.RunWorkerCompleted += BackgroundWorkerPaste_RunWorkerCompleted;

            timerPlayRepeat.Interval = 250;
            timerPlayRepeat.Tick += TimerPlayRepeat_Tick;

            timerPlayback.Interval = ZenriVel.Sequence.MotionEffects.EffectConstants.TimerMilliseconds;
            timerPlayback.Tick += TimerPlayback_Tick;

            contextMenuStripTiming.Name = "contextMenuStripTiming";
            contextMenuStripTiming.Size = new Size(61, 4);
            contextMenuStripTiming.Opening += ContextMenuStripTiming_Opening;

            timerMouse.Tick += TimerMouse_Tick;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1710, 864);
            Controls.Add(tableLayoutPanelOuter);
            DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            Margin = new Padding(4, 3, 4, 3);
            Name = "SequenceTab_Control";
            ShowIcon = false;
            tableLayoutPanelOuter.ResumeLayout(false);
            tableLayoutPanelOuter.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            tableLayoutPanelLeft.ResumeLayout(false);
            tableLayoutPanelLeft.PerformLayout();
            toolStripGridView.ResumeLayout(false);
            toolStripGridView.PerformLayout();
            contextMenuStripProps.ResumeLayout(false);
            contextMenuStripMetaChannels.ResumeLayout(false);
            tableLayoutPanelRight.ResumeLayout(false);
            tableLayoutPanelGrid.ResumeLayout(false);
            tableLayoutPanelGrid.PerformLayout();
            contextMenuStripTimeline.ResumeLayout(false);
            tableLayoutPanelScroll.ResumeLayout(false);
            contextMenuStripGrid.ResumeLayout(false);
            flowLayoutPanelSelectActions.ResumeLayout(false);
            flowLayoutPanelSelectActions.PerformLayout();
            contextMenuStripToolbar3.ResumeLayout(false);
            tableLayoutPanelAction.ResumeLayout(false);
            tableLayoutPanelAction.PerformLayout();
            toolStripSelectAction.ResumeLayout(false);
            toolStripSelectAction.PerformLayout();
            tableLayoutPanelRange.ResumeLayout(false);
            tableLayoutPanelRange.PerformLayout();
            toolStripIntensity.ResumeLayout(false);
            toolStripIntensity.PerformLayout();
            tableLayoutPanelEffectCategory.ResumeLayout(false);
            tableLayoutPanelEffectCategory.PerformLayout();
            toolStripEffectType.ResumeLayout(false);
            toolStripEffectType.PerformLayout();
            tableLayoutPanelChannelEffect.ResumeLayout(false);
            tableLayoutPanelChannelEffect.PerformLayout();
            toolStripChannelEffect.ResumeLayout(false);
            toolStripChannelEffect.PerformLayout();
            tableLayoutPanelChannelDmxIntensity.ResumeLayout(false);
            tableLayoutPanelChannelDmxIntensity.PerformLayout();
            toolStripDmxIntensity.ResumeLayout(false);
            toolStripDmxIntensity.PerformLayout();
            tableLayoutPanelColorStart.ResumeLayout(false);
            tableLayoutPanelColorStart.PerformLayout();
            toolStripColorStart.ResumeLayout(false);
            toolStripColorStart.PerformLayout();
            tableLayoutPanelColorSample.ResumeLayout(false);
            tableLayoutPanelColorSample.PerformLayout();
            tableLayoutPanelColorEnd.ResumeLayout(false);
            tableLayoutPanelColorEnd.PerformLayout();
            toolStripColorEnd.ResumeLayout(false);
            toolStripColorEnd.PerformLayout();
            tableLayoutPanelColorBoth.ResumeLayout(false);
            tableLayoutPanelColorBoth.PerformLayout();
            toolStripColorBoth.ResumeLayout(false);
            toolStripColorBoth.PerformLayout();
            tableLayoutPanelColorFav.ResumeLayout(false);
            tableLayoutPanelColorFav.PerformLayout();
            toolStripColorFav.ResumeLayout(false);
            toolStripColorFav.PerformLayout();
            tableLayoutPanelColorClick.ResumeLayout(false);
            tableLayoutPanelColorClick.PerformLayout();
            toolStripColorClick.ResumeLayout(false);
            toolStripColorClick.PerformLayout();
            tableLayoutPanelSourceMotion.ResumeLayout(false);
            tableLayoutPanelSourceMotion.PerformLayout();
            toolStripSourceMotion.ResumeLayout(false);
            toolStripSourceMotion.PerformLayout();
            tableLayoutPanelSourceSuperStar.ResumeLayout(false);
            tableLayoutPanelSourceSuperStar.PerformLayout();
            toolStripSourceSuperStar.ResumeLayout(false);
            toolStripSourceSuperStar.PerformLayout();
            contextMenuStripToolbar2.ResumeLayout(false);
            tableLayoutPanelToolbarTop.ResumeLayout(false);
            tableLayoutPanelToolbarTop.PerformLayout();
            toolStripPreview.ResumeLayout(false);
            toolStripPreview.PerformLayout();
            contextMenuStripToolbar1.ResumeLayout(false);
            toolStripTimingGrid.ResumeLayout(false);
            toolStripTimingGrid.PerformLayout();
            ResumeLayout(false);
        }
    }
}
