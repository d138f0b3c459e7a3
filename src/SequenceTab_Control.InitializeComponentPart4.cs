/*
 * Sets layout, text, icons and event handlers for the selection, intensity and effect toolbars.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer {

	public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl {

		private void InitializeComponentPart4() {
			// 
			// selectRowsToolStripMenuItem
			// 
			selectRowsToolStripMenuItem.Size = new Size(180, 22);
			selectRowsToolStripMenuItem.Text = "Rows";
			selectRowsToolStripMenuItem.Click += SelectRowsToolStripMenuItem_Click;
			// 
			// selectFreeformToolStripMenuItem
			// 
			selectFreeformToolStripMenuItem.Name = "selectFreeformToolStripMenuItem";
			selectFreeformToolStripMenuItem.Size = new Size(180, 22);
			selectFreeformToolStripMenuItem.Text = "Freeform";
			selectFreeformToolStripMenuItem.Click += SelectFreeformToolStripMenuItem_Click;
			// 
			// toolStripSeparator8
			// 
			toolStripSeparator8.Name = "toolStripSeparator8";
			toolStripSeparator8.Size = new Size(177, 6);
			// 
			// withCTRLKeyToolStripMenuItem
			// 
			withCTRLKeyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { selectCellsToolStripMenuItem2, selectEffectsToolStripMenuItem2, effectSegmentsToolStripMenuItem2, selectRowsToolStripMenuItem2, selectFreeformToolStripMenuItem2 });
			withCTRLKeyToolStripMenuItem.Name = "withCTRLKeyToolStripMenuItem";
			withCTRLKeyToolStripMenuItem.Size = new Size(180, 22);
			withCTRLKeyToolStripMenuItem.Text = "With CTRL key";
			withCTRLKeyToolStripMenuItem.DropDownOpening += WithCTRLKeyToolStripMenuItem_DropDownOpening;
			// 
			// selectCellsToolStripMenuItem2
			// 
			selectCellsToolStripMenuItem2.Name = "selectCellsToolStripMenuItem2";
			selectCellsToolStripMenuItem2.Size = new Size(180, 22);
			selectCellsToolStripMenuItem2.Text = "Cells";
			selectCellsToolStripMenuItem2.Click += SelectCellsToolStripMenuItem2_Click;
			// 
			// selectEffectsToolStripMenuItem2
			// 
			selectEffectsToolStripMenuItem2.Name = "selectEffectsToolStripMenuItem2";
			selectEffectsToolStripMenuItem2.Size = new Size(180, 22);
			selectEffectsToolStripMenuItem2.Text = "Effects";
			selectEffectsToolStripMenuItem2.Click += SelectEffectsToolStripMenuItem2_Click;
			// 
			// effectSegmentsToolStripMenuItem2
			// 
			effectSegmentsToolStripMenuItem2.Name = "effectSegmentsToolStripMenuItem1";
			effectSegmentsToolStripMenuItem2.Size = new Size(180, 22);
			effectSegmentsToolStripMenuItem2.Text = "Effect Segments";
			effectSegmentsToolStripMenuItem2.Click += SelectEffectSegmentToolStripMenuItem2_Click;
			// 
			// selectRowsToolStripMenuItem2
			// 
			selectRowsToolStripMenuItem2.Name = "selectRowsToolStripMenuItem2";
			selectRowsToolStripMenuItem2.Size = new Size(180, 22);
			selectRowsToolStripMenuItem2.Text = "Rows";
			selectRowsToolStripMenuItem2.Click += SelectRowsToolStripMenuItem2_Click;
			// 
			// selectFreeformToolStripMenuItem2
			// 
			selectFreeformToolStripMenuItem2.Name = "selectFreeformToolStripMenuItem2";
			selectFreeformToolStripMenuItem2.Size = new Size(180, 22);
			selectFreeformToolStripMenuItem2.Text = "Freeform";
			selectFreeformToolStripMenuItem2.Click += SelectFreeformToolStripMenuItem2_Click;
			// 
			// selectModeSaveToolStripMenuItem
			// 
			selectModeSaveToolStripMenuItem.Name = "selectModeSaveToolStripMenuItem";
			selectModeSaveToolStripMenuItem.Size = new Size(180, 22);
			selectModeSaveToolStripMenuItem.Text = "Save as defaults";
			selectModeSaveToolStripMenuItem.Click += SelectModeSaveToolStripMenuItem_Click;
			// 
			// toolStripRadioButtonCreateEffect
			// 
			toolStripRadioButtonCreateEffect.AutoToolTip = false;
			toolStripRadioButtonCreateEffect.CheckOnClick = true;
			toolStripRadioButtonCreateEffect.Image = Properties.Resources.seqgrid16;
			toolStripRadioButtonCreateEffect.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonCreateEffect.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonCreateEffect.Margin = new Padding(0);
			toolStripRadioButtonCreateEffect.Name = "toolStripRadioButtonCreateEffect";
			toolStripRadioButtonCreateEffect.RadioButtonGroupId = 0;
			toolStripRadioButtonCreateEffect.Size = new Size(45, 35);
			toolStripRadioButtonCreateEffect.Tag = "Select_Create";
			toolStripRadioButtonCreateEffect.Text = "Create";
			toolStripRadioButtonCreateEffect.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonCreateEffect.ToolTipText = "Place the current effect in the selected region";
			toolStripRadioButtonCreateEffect.CheckedChanged += ToolStripRadioButtonSelectAction_CheckedChanged;
			// 
			// toolStripRadioButtonToggle
			// 
			toolStripRadioButtonToggle.AutoToolTip = false;
			toolStripRadioButtonToggle.CheckOnClick = true;
			toolStripRadioButtonToggle.Image = Properties.Resources.toggle;
			toolStripRadioButtonToggle.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonToggle.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonToggle.Margin = new Padding(0);
			toolStripRadioButtonToggle.Name = "toolStripRadioButtonToggle";
			toolStripRadioButtonToggle.RadioButtonGroupId = 0;
			toolStripRadioButtonToggle.Size = new Size(46, 35);
			toolStripRadioButtonToggle.Tag = "Select_Toggle";
			toolStripRadioButtonToggle.Text = "Toggle";
			toolStripRadioButtonToggle.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonToggle.ToolTipText = "Toggle effects in the selected region (G key)";
			toolStripRadioButtonToggle.CheckedChanged += ToolStripRadioButtonSelectAction_CheckedChanged;
			// 
			// toolStripRadioButtonFill
			// 
			toolStripRadioButtonFill.AutoToolTip = false;
			toolStripRadioButtonFill.CheckOnClick = true;
			toolStripRadioButtonFill.Image = Properties.Resources.fill;
			toolStripRadioButtonFill.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonFill.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonFill.Margin = new Padding(0);
			toolStripRadioButtonFill.Name = "toolStripRadioButtonFill";
			toolStripRadioButtonFill.RadioButtonGroupId = 0;
			toolStripRadioButtonFill.Size = new Size(26, 35);
			toolStripRadioButtonFill.Tag = "Select_Fill";
			toolStripRadioButtonFill.Text = "Fill";
			toolStripRadioButtonFill.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonFill.ToolTipText = "Create a matching fill in the selected region (F key)";
			toolStripRadioButtonFill.CheckedChanged += ToolStripRadioButtonSelectAction_CheckedChanged;
			// 
			// toolStripRadioButtonSplitChase
			// 
			toolStripRadioButtonSplitChase.AutoToolTip = false;
			toolStripRadioButtonSplitChase.Checked = false;
			toolStripRadioButtonSplitChase.DropDownItems.AddRange(new ToolStripItem[] { rowModeToolStripMenuItem, clearSelectionFirstToolStripMenuItem, sameRowTypeToolStripMenuItem });
			toolStripRadioButtonSplitChase.Image = Properties.Resources.chase;
			toolStripRadioButtonSplitChase.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonSplitChase.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonSplitChase.Margin = new Padding(0);
			toolStripRadioButtonSplitChase.Name = "toolStripRadioButtonSplitChase";
			toolStripRadioButtonSplitChase.RadioButtonGroupId = 0;
			toolStripRadioButtonSplitChase.Size = new Size(55, 35);
			toolStripRadioButtonSplitChase.Tag = "Select_Chase";
			toolStripRadioButtonSplitChase.Text = "Chase";
			toolStripRadioButtonSplitChase.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonSplitChase.ToolTipText = "Create a chase in the selected region (H key)";
			toolStripRadioButtonSplitChase.CheckedChanged += ToolStripRadioButtonSelectAction_CheckedChanged;
			toolStripRadioButtonSplitChase.DropDownOpening += ToolStripRadioButtonSplitChase_DropDownOpening;
			// 
			// rowModeToolStripMenuItem
			// 
			rowModeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { chaseAutomaticToolStripMenuItem, chaseEachRowToolStripMenuItem, chaseEachPropToolStripMenuItem });
			rowModeToolStripMenuItem.Name = "rowModeToolStripMenuItem";
			rowModeToolStripMenuItem.Size = new Size(174, 22);
			rowModeToolStripMenuItem.Text = "Row mode";
			// 
			// chaseAutomaticToolStripMenuItem
			// 
			chaseAutomaticToolStripMenuItem.Name = "chaseAutomaticToolStripMenuItem";
			chaseAutomaticToolStripMenuItem.Size = new Size(162, 22);
			chaseAutomaticToolStripMenuItem.Text = "Automatic";
			chaseAutomaticToolStripMenuItem.Click += ChaseAutomaticToolStripMenuItem_Click;
			// 
			// chaseEachRowToolStripMenuItem
			// 
			chaseEachRowToolStripMenuItem.Name = "chaseEachRowToolStripMenuItem";
			chaseEachRowToolStripMenuItem.Size = new Size(162, 22);
			chaseEachRowToolStripMenuItem.Text = "Chase each row";
			chaseEachRowToolStripMenuItem.Click += ChaseEachRowToolStripMenuItem_Click;
			// 
			// chaseEachPropToolStripMenuItem
			// 
			chaseEachPropToolStripMenuItem.Name = "chaseEachPropToolStripMenuItem";
			chaseEachPropToolStripMenuItem.Size = new Size(162, 22);
			chaseEachPropToolStripMenuItem.Text = "Chase each prop";
			chaseEachPropToolStripMenuItem.Click += ChaseEachPropToolStripMenuItem_Click;
			// 
			// clearSelectionFirstToolStripMenuItem
			// 
			clearSelectionFirstToolStripMenuItem.CheckOnClick = true;
			clearSelectionFirstToolStripMenuItem.Name = "clearSelectionFirstToolStripMenuItem";
			clearSelectionFirstToolStripMenuItem.Size = new Size(174, 22);
			clearSelectionFirstToolStripMenuItem.Text = "Clear selection first";
			clearSelectionFirstToolStripMenuItem.Click += ClearSelectionFirstToolStripMenuItem_Click;
			// 
			// sameRowTypeToolStripMenuItem
			// 
			sameRowTypeToolStripMenuItem.CheckOnClick = true;
			sameRowTypeToolStripMenuItem.Name = "sameRowTypeToolStripMenuItem";
			sameRowTypeToolStripMenuItem.Size = new Size(174, 22);
			sameRowTypeToolStripMenuItem.Text = "Same row type";
			sameRowTypeToolStripMenuItem.Click += SameRowTypeToolStripMenuItem_Click;
			// 
			// toolStripRadioButtonChangeIntensity
			// 
			toolStripRadioButtonChangeIntensity.AutoToolTip = false;
			toolStripRadioButtonChangeIntensity.CheckOnClick = true;
			toolStripRadioButtonChangeIntensity.Image = Properties.Resources.foreground;
			toolStripRadioButtonChangeIntensity.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonChangeIntensity.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonChangeIntensity.Margin = new Padding(0);
			toolStripRadioButtonChangeIntensity.Name = "toolStripRadioButtonChangeIntensity";
			toolStripRadioButtonChangeIntensity.RadioButtonGroupId = 0;
			toolStripRadioButtonChangeIntensity.Size = new Size(56, 35);
			toolStripRadioButtonChangeIntensity.Tag = "Select_Change_Intensity";
			toolStripRadioButtonChangeIntensity.Text = "Intensity";
			toolStripRadioButtonChangeIntensity.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonChangeIntensity.ToolTipText = "Change intensity of selected effects";
			toolStripRadioButtonChangeIntensity.CheckedChanged += ToolStripRadioButtonSelectAction_CheckedChanged;
			// 
			// labelSelectAction
			// 
			labelSelectAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelSelectAction.AutoSize = true;
			labelSelectAction.BackColor = SystemColors.GradientInactiveCaption;
			labelSelectAction.Location = new Point(1, 1);
			labelSelectAction.Margin = new Padding(0);
			labelSelectAction.Name = "labelSelectAction";
			labelSelectAction.Size = new Size(323, 15);
			labelSelectAction.TabIndex = 2;
			labelSelectAction.Text = "On Mouse Click";
			labelSelectAction.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanelRange
			// 
			tableLayoutPanelRange.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			tableLayoutPanelRange.AutoSize = true;
			tableLayoutPanelRange.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelRange.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			tableLayoutPanelRange.ColumnCount = 1;
			tableLayoutPanelRange.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tableLayoutPanelRange.Controls.Add(label3, 0, 0);
			tableLayoutPanelRange.Controls.Add(toolStripIntensity, 0, 1);
			tableLayoutPanelRange.Location = new Point(338, 4);
			tableLayoutPanelRange.Margin = new Padding(4, 3, 4, 3);
			tableLayoutPanelRange.Name = "tableLayoutPanelRange";
			tableLayoutPanelRange.RowCount = 2;
			tableLayoutPanelRange.RowStyles.Add(new RowStyle());
			tableLayoutPanelRange.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanelRange.Size = new Size(349, 55);
			tableLayoutPanelRange.TabIndex = 12;
			// 
			// label3
			// 
			label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			label3.AutoSize = true;
			label3.BackColor = SystemColors.GradientInactiveCaption;
			label3.Location = new Point(1, 1);
			label3.Margin = new Padding(0);
			label3.Name = "label3";
			label3.Size = new Size(347, 15);
			label3.TabIndex = 2;
			label3.Text = "Intensity Range && Slope";
			label3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// toolStripIntensity
			// 
			toolStripIntensity.CanOverflow = false;
			toolStripIntensity.ClickThrough = true;
			toolStripIntensity.Dock = DockStyle.Fill;
			toolStripIntensity.GripStyle = ToolStripGripStyle.Hidden;
			toolStripIntensity.Items.AddRange(new ToolStripItem[] { toolStripNumericUpDown1, toolStripNumericUpDown2, toolStripDropDownButtonIntensityPresets, toolStripRadioButtonMax, toolStripRadioButtonMin, toolStripRadioButtonFadeUp, toolStripRadioButtonFadeDown, toolStripRadioButtonDragFade });
			toolStripIntensity.LayoutStyle = ToolStripLayoutStyle.Flow;
			toolStripIntensity.Location = new Point(5, 17);
			toolStripIntensity.Margin = new Padding(4, 0, 4, 0);
			toolStripIntensity.Name = "toolStripIntensity";
			toolStripIntensity.Padding = new Padding(1);
			toolStripIntensity.Size = new Size(339, 37);
			toolStripIntensity.TabIndex = 9;
			toolStripIntensity.Text = "toolStrip2";
			// 
			// toolStripNumericUpDown1
			// 
			toolStripNumericUpDown1.Margin = new Padding(0, 0, 0, 2);
			toolStripNumericUpDown1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			toolStripNumericUpDown1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			toolStripNumericUpDown1.Name = "toolStripNumericUpDown1";
			toolStripNumericUpDown1.Size = new Size(41, 23);
			toolStripNumericUpDown1.Text = "0";
			toolStripNumericUpDown1.ToolTipText = "Intensity #1";
			toolStripNumericUpDown1.Value = new decimal(new int[] { 0, 0, 0, 0 });
			toolStripNumericUpDown1.Enter += ToolStripNumericUpDownIntensity_Enter;
			// 
			// toolStripNumericUpDown2
			// 
			toolStripNumericUpDown2.Margin = new Padding(0);
			toolStripNumericUpDown2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			toolStripNumericUpDown2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			toolStripNumericUpDown2.Name = "toolStripNumericUpDown2";
			toolStripNumericUpDown2.Size = new Size(41, 23);
			toolStripNumericUpDown2.Text = "100";
			toolStripNumericUpDown2.ToolTipText = "Intensity #2";
			toolStripNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
			toolStripNumericUpDown2.Enter += ToolStripNumericUpDownIntensity_Enter;
			// 
			// toolStripDropDownButtonIntensityPresets
			// 
			toolStripDropDownButtonIntensityPresets.DropDownItems.AddRange(new ToolStripItem[] { fullScale0100ToolStripMenuItem, toolStripSeparator5, lowerHalf050ToolStripMenuItem, upperHalf50100ToolStripMenuItem, toolStripSeparator6, toolStripSeparator13, manageIntensityPresetsToolStripMenuItem });
			toolStripDropDownButtonIntensityPresets.Image = Properties.Resources.intensity_options;
			toolStripDropDownButtonIntensityPresets.ImageAlign = ContentAlignment.TopCenter;
			toolStripDropDownButtonIntensityPresets.ImageTransparentColor = Color.Magenta;
			toolStripDropDownButtonIntensityPresets.Margin = new Padding(0);
			toolStripDropDownButtonIntensityPresets.Name = "toolStripDropDownButtonIntensityPresets";
			toolStripDropDownButtonIntensityPresets.Size = new Size(57, 35);
			toolStripDropDownButtonIntensityPresets.Text = "Presets";
			toolStripDropDownButtonIntensityPresets.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripDropDownButtonIntensityPresets.ToolTipText = "Intensity Range Presets";
			// 
			// fullScale0100ToolStripMenuItem
			// 
			fullScale0100ToolStripMenuItem.Name = "fullScale0100ToolStripMenuItem";
			fullScale0100ToolStripMenuItem.Size = new Size(205, 22);
			fullScale0100ToolStripMenuItem.Tag = "0,100";
			fullScale0100ToolStripMenuItem.Text = "Full scale (0-100%)";
			fullScale0100ToolStripMenuItem.Click += SetIntensityRange_Click;
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(202, 6);
			// 
			// lowerHalf050ToolStripMenuItem
			// 
			lowerHalf050ToolStripMenuItem.Name = "lowerHalf050ToolStripMenuItem";
			lowerHalf050ToolStripMenuItem.Size = new Size(205, 22);
			lowerHalf050ToolStripMenuItem.Tag = "0,50";
			lowerHalf050ToolStripMenuItem.Text = "Lower Half (0-50%)";
			lowerHalf050ToolStripMenuItem.Click += SetIntensityRange_Click;
			// 
			// upperHalf50100ToolStripMenuItem
			// 
			upperHalf50100ToolStripMenuItem.Name = "upperHalf50100ToolStripMenuItem";
			upperHalf50100ToolStripMenuItem.Size = new Size(205, 22);
			upperHalf50100ToolStripMenuItem.Tag = "50,100";
			upperHalf50100ToolStripMenuItem.Text = "Upper half (50-100%)";
			upperHalf50100ToolStripMenuItem.Click += SetIntensityRange_Click;
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new Size(202, 6);
			// 
			// toolStripSeparator13
			// 
			toolStripSeparator13.Name = "toolStripSeparator13";
			toolStripSeparator13.Size = new Size(202, 6);
			// 
			// manageIntensityPresetsToolStripMenuItem
			// 
			manageIntensityPresetsToolStripMenuItem.Name = "manageIntensityPresetsToolStripMenuItem";
			manageIntensityPresetsToolStripMenuItem.Size = new Size(205, 22);
			manageIntensityPresetsToolStripMenuItem.Text = "Manage Intensity Presets";
			manageIntensityPresetsToolStripMenuItem.Click += ManageIntensityPresetsToolStripMenuItem_Click;
			// 
			// toolStripRadioButtonMax
			// 
			toolStripRadioButtonMax.AutoToolTip = false;
			toolStripRadioButtonMax.Checked = true;
			toolStripRadioButtonMax.CheckOnClick = true;
			toolStripRadioButtonMax.CheckState = CheckState.Checked;
			toolStripRadioButtonMax.Image = Properties.Resources.max_intensity;
			toolStripRadioButtonMax.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonMax.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonMax.Margin = new Padding(0);
			toolStripRadioButtonMax.Name = "toolStripRadioButtonMax";
			toolStripRadioButtonMax.RadioButtonGroupId = 0;
			toolStripRadioButtonMax.Size = new Size(34, 35);
			toolStripRadioButtonMax.Tag = "Select_Maximum";
			toolStripRadioButtonMax.Text = "Max";
			toolStripRadioButtonMax.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonMax.ToolTipText = "Create effects at maximum intensity (A key)";
			// 
			// toolStripRadioButtonMin
			// 
			toolStripRadioButtonMin.AutoToolTip = false;
			toolStripRadioButtonMin.CheckOnClick = true;
			toolStripRadioButtonMin.Image = Properties.Resources.min_intensity;
			toolStripRadioButtonMin.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonMin.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonMin.Margin = new Padding(0);
			toolStripRadioButtonMin.Name = "toolStripRadioButtonMin";
			toolStripRadioButtonMin.RadioButtonGroupId = 0;
			toolStripRadioButtonMin.Size = new Size(32, 35);
			toolStripRadioButtonMin.Tag = "Select_Minimum";
			toolStripRadioButtonMin.Text = "Min";
			toolStripRadioButtonMin.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonMin.ToolTipText = "Create effects at minimum intensity (I Key)";
			// 
			// toolStripRadioButtonFadeUp
			// 
			toolStripRadioButtonFadeUp.AutoToolTip = false;
			toolStripRadioButtonFadeUp.CheckOnClick = true;
			toolStripRadioButtonFadeUp.Image = Properties.Resources.fade_up;
			toolStripRadioButtonFadeUp.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonFadeUp.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonFadeUp.Margin = new Padding(0);
			toolStripRadioButtonFadeUp.Name = "toolStripRadioButtonFadeUp";
			toolStripRadioButtonFadeUp.RadioButtonGroupId = 0;
			toolStripRadioButtonFadeUp.Size = new Size(26, 35);
			toolStripRadioButtonFadeUp.Tag = "Select_Fade_Up";
			toolStripRadioButtonFadeUp.Text = "Up";
			toolStripRadioButtonFadeUp.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonFadeUp.ToolTipText = "Fade up from minimum to maximum intensity (U key)";
			// 
			// toolStripRadioButtonFadeDown
			// 
			toolStripRadioButtonFadeDown.AutoToolTip = false;
			toolStripRadioButtonFadeDown.CheckOnClick = true;
			toolStripRadioButtonFadeDown.Image = Properties.Resources.fade_down;
			toolStripRadioButtonFadeDown.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonFadeDown.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonFadeDown.Margin = new Padding(0);
			toolStripRadioButtonFadeDown.Name = "toolStripRadioButtonFadeDown";
			toolStripRadioButtonFadeDown.RadioButtonGroupId = 0;
			toolStripRadioButtonFadeDown.Size = new Size(42, 35);
			toolStripRadioButtonFadeDown.Tag = "Select_Fade_Down";
			toolStripRadioButtonFadeDown.Text = "Down";
			toolStripRadioButtonFadeDown.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonFadeDown.ToolTipText = "Fade down from maximum to minimum intensity (D key)";
			// 
			// toolStripRadioButtonDragFade
			// 
			toolStripRadioButtonDragFade.CheckOnClick = true;
			toolStripRadioButtonDragFade.Image = Properties.Resources.IntelligentFade;
			toolStripRadioButtonDragFade.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonDragFade.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonDragFade.Margin = new Padding(0);
			toolStripRadioButtonDragFade.Name = "toolStripRadioButtonDragFade";
			toolStripRadioButtonDragFade.RadioButtonGroupId = 0;
			toolStripRadioButtonDragFade.Size = new Size(64, 35);
			toolStripRadioButtonDragFade.Tag = "Select_Intelligent_Fade";
			toolStripRadioButtonDragFade.Text = "Drag Fade";
			toolStripRadioButtonDragFade.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonDragFade.ToolTipText = "Drag right to fade up, drag left to fade down";
			// 
			// tableLayoutPanelEffectCategory
			// 
			tableLayoutPanelEffectCategory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			tableLayoutPanelEffectCategory.AutoSize = true;
			tableLayoutPanelEffectCategory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelEffectCategory.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			tableLayoutPanelEffectCategory.ColumnCount = 1;
			tableLayoutPanelEffectCategory.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelEffectCategory.Controls.Add(labelCurrentEffect, 0, 0);
			tableLayoutPanelEffectCategory.Controls.Add(toolStripEffectType, 0, 1);
			tableLayoutPanelEffectCategory.Location = new Point(695, 4);
			tableLayoutPanelEffectCategory.Margin = new Padding(4, 3, 4, 3);
			tableLayoutPanelEffectCategory.Name = "tableLayoutPanelEffectCategory";
			tableLayoutPanelEffectCategory.RowCount = 2;
			tableLayoutPanelEffectCategory.RowStyles.Add(new RowStyle());
			tableLayoutPanelEffectCategory.RowStyles.Add(new RowStyle());
			tableLayoutPanelEffectCategory.Size = new Size(210, 55);
			tableLayoutPanelEffectCategory.TabIndex = 14;
			// 
			// labelCurrentEffect
			// 
			labelCurrentEffect.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelCurrentEffect.AutoSize = true;
			labelCurrentEffect.BackColor = SystemColors.GradientInactiveCaption;
			labelCurrentEffect.ForeColor = SystemColors.ControlText;
			labelCurrentEffect.Location = new Point(1, 1);
			labelCurrentEffect.Margin = new Padding(0);
			labelCurrentEffect.Name = "labelCurrentEffect";
			labelCurrentEffect.Size = new Size(208, 15);
			labelCurrentEffect.TabIndex = 7;
			labelCurrentEffect.Text = "Effect Type";
			labelCurrentEffect.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// toolStripEffectType
			// 
			toolStripEffectType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			toolStripEffectType.CanOverflow = false;
			toolStripEffectType.ClickThrough = true;
			toolStripEffectType.Dock = DockStyle.None;
			toolStripEffectType.GripMargin = new Padding(0);
			toolStripEffectType.GripStyle = ToolStripGripStyle.Hidden;
			toolStripEffectType.Items.AddRange(new ToolStripItem[] { toolStripRadioButtonChannel, toolStripRadioButtonColor, toolStripRadioButtonMotion, toolStripRadioButtonSuperStar });
			toolStripEffectType.LayoutStyle = ToolStripLayoutStyle.Flow;
			toolStripEffectType.Location = new Point(1, 17);
			toolStripEffectType.Name = "toolStripEffectType";
			toolStripEffectType.Padding = new Padding(1);
			toolStripEffectType.Size = new Size(208, 37);
			toolStripEffectType.TabIndex = 6;
			// 
			// toolStripRadioButtonChannel
			// 
			toolStripRadioButtonChannel.AutoToolTip = false;
			toolStripRadioButtonChannel.Checked = true;
			toolStripRadioButtonChannel.CheckOnClick = true;
			toolStripRadioButtonChannel.CheckState = CheckState.Checked;
			toolStripRadioButtonChannel.Image = Properties.Resources.ChannelEffect;
			toolStripRadioButtonChannel.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonChannel.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonChannel.Margin = new Padding(0);
			toolStripRadioButtonChannel.Name = "toolStripRadioButtonChannel";
			toolStripRadioButtonChannel.RadioButtonGroupId = 0;
			toolStripRadioButtonChannel.Size = new Size(55, 35);
			toolStripRadioButtonChannel.Tag = "Select_Channel_Effect";
			toolStripRadioButtonChannel.Text = "Channel";
			toolStripRadioButtonChannel.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonChannel.ToolTipText = "Create a channel effect in the selected area";
			toolStripRadioButtonChannel.CheckedChanged += CategoryButtonChannel_CheckedChanged;
			// 
			// toolStripRadioButtonColor
			// 
			toolStripRadioButtonColor.AutoToolTip = false;
			toolStripRadioButtonColor.CheckOnClick = true;
			toolStripRadioButtonColor.Image = Properties.Resources.color_fade;
			toolStripRadioButtonColor.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonColor.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonColor.Margin = new Padding(0);
			toolStripRadioButtonColor.Name = "toolStripRadioButtonColor";
			toolStripRadioButtonColor.RadioButtonGroupId = 0;
			toolStripRadioButtonColor.Size = new Size(51, 35);
			toolStripRadioButtonColor.Tag = "Select_Color_Fade";
			toolStripRadioButtonColor.Text = "Color";
			toolStripRadioButtonColor.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonColor.ToolTipText = "Create a color or color fade in the selected area (O key)";
			toolStripRadioButtonColor.CheckedChanged += CategoryButtonChannel_CheckedChanged;
			// 
			// toolStripRadioButtonMotion
			// 
			toolStripRadioButtonMotion.AutoToolTip = false;
			toolStripRadioButtonMotion.CheckOnClick = true;
			toolStripRadioButtonMotion.Image = Properties.Resources.MotionEffect;
			toolStripRadioButtonMotion.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonMotion.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonMotion.Margin = new Padding(0);
			toolStripRadioButtonMotion.Name = "toolStripRadioButtonMotion";
			toolStripRadioButtonMotion.RadioButtonGroupId = 0;
			toolStripRadioButtonMotion.Size = new Size(50, 35);
			toolStripRadioButtonMotion.Tag = "Select_Motion_Effect";
			toolStripRadioButtonMotion.Text = "Motion";
			toolStripRadioButtonMotion.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonMotion.ToolTipText = "Create a motion effect in the selected area";
			toolStripRadioButtonMotion.CheckedChanged += CategoryButtonChannel_CheckedChanged;
			// 
			// toolStripRadioButtonSuperStar
			// 
			toolStripRadioButtonSuperStar.AutoToolTip = false;
			toolStripRadioButtonSuperStar.CheckOnClick = true;
			toolStripRadioButtonSuperStar.Image = Properties.Resources.SuperStar;
			toolStripRadioButtonSuperStar.ImageAlign = ContentAlignment.TopCenter;
			toolStripRadioButtonSuperStar.ImageTransparentColor = Color.Magenta;
			toolStripRadioButtonSuperStar.Margin = new Padding(0);
			toolStripRadioButtonSuperStar.Name = "toolStripRadioButtonSuperStar";
			toolStripRadioButtonSuperStar.RadioButtonGroupId = 0;
			toolStripRadioButtonSuperStar.Size = new Size(61, 35);
			toolStripRadioButtonSuperStar.Tag = "Select_Superstar_Effect";
			toolStripRadioButtonSuperStar.Text = "SuperStar";
			toolStripRadioButtonSuperStar.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripRadioButtonSuperStar.ToolTipText = "Create a SuperStar effect in the selected area";
			toolStripRadioButtonSuperStar.CheckedChanged += CategoryButtonChannel_CheckedChanged;
			// 
			// tableLayoutPanelChannelEffect
			// 
			tableLayoutPanelChannelEffect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			tableLayoutPanelChannelEffect.AutoSize = true;
			tableLayoutPanelChannelEffect.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			tableLayoutPanelChannelEffect.ColumnCount = 1;
			tableLayoutPanelChannelEffect.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelChannelEffect.Controls.Add(toolStripChannelEffect, 0, 1);
			tableLayoutPanelChannelEffect.Controls.Add(label4, 0, 0);
			tableLayoutPanelChannelEffect.Location = new Point(913, 4);
			tableLayoutPanelChannelEffect.Margin = new Padding(4, 3, 4, 3);
			tableLayoutPanelChannelEffect.Name = "tableLayoutPanelChannelEffect";
			tableLayoutPanelChannelEffect.RowCount = 2;
			tableLayoutPanelChannelEffect.RowStyles.Add(new RowStyle());
			tableLayoutPanelChannelEffect.RowStyles.Add(new RowStyle());
			tableLayoutPanelChannelEffect.Size = new Size(177, 55);
			tableLayoutPanelChannelEffect.TabIndex = 8;
			// 
			// toolStripChannelEffect
			// 
			toolStripChannelEffect.CanOverflow = false;
			toolStripChannelEffect.Dock = DockStyle.Fill;
			toolStripChannelEffect.GripStyle = ToolStripGripStyle.Hidden;
			toolStripChannelEffect.Items.AddRange(new ToolStripItem[] { toolStripButtonEffectOn, toolStripButtonEffectShimmer, toolStripButtonEffectTwinkle, toolStripButtonEffectDmx });
			toolStripChannelEffect.LayoutStyle = ToolStripLayoutStyle.Flow;
			toolStripChannelEffect.Location = new Point(1, 17);
			toolStripChannelEffect.Name = "toolStripChannelEffect";
			toolStripChannelEffect.Padding = new Padding(1);
			toolStripChannelEffect.Size = new Size(175, 37);
			toolStripChannelEffect.TabIndex = 1;
			toolStripChannelEffect.Text = "toolStrip2";
			// 
			// toolStripButtonEffectOn
			// 
			toolStripButtonEffectOn.Checked = true;
			toolStripButtonEffectOn.CheckOnClick = true;
			toolStripButtonEffectOn.CheckState = CheckState.Checked;
			toolStripButtonEffectOn.Image = Properties.Resources.turn_on;
			toolStripButtonEffectOn.ImageAlign = ContentAlignment.TopCenter;
			toolStripButtonEffectOn.ImageTransparentColor = Color.Magenta;
			toolStripButtonEffectOn.Margin = new Padding(0);
			toolStripButtonEffectOn.Name = "toolStripButtonEffectOn";
			toolStripButtonEffectOn.RadioButtonGroupId = 0;
			toolStripButtonEffectOn.Size = new Size(27, 35);
			toolStripButtonEffectOn.Tag = "Select_Intensity";
			toolStripButtonEffectOn.Text = "On";
			toolStripButtonEffectOn.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// toolStripButtonEffectShimmer
			// 
			toolStripButtonEffectShimmer.CheckOnClick = true;
			toolStripButtonEffectShimmer.Image = Properties.Resources.shimmer;
			toolStripButtonEffectShimmer.ImageAlign = ContentAlignment.TopCenter;
			toolStripButtonEffectShimmer.ImageTransparentColor = Color.Magenta;
			toolStripButtonEffectShimmer.Margin = new Padding(0);
			toolStripButtonEffectShimmer.Name = "toolStripButtonEffectShimmer";
			toolStripButtonEffectShimmer.RadioButtonGroupId = 0;
			toolStripButtonEffectShimmer.Size = new Size(59, 35);
			toolStripButtonEffectShimmer.Tag = "Select_Shimmer";
			toolStripButtonEffectShimmer.Text = "Shimmer";
			toolStripButtonEffectShimmer.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// toolStripButtonEffectTwinkle
			// 
			toolStripButtonEffectTwinkle.CheckOnClick = true;
			toolStripButtonEffectTwinkle.Image = Properties.Resources.twinkle;
			toolStripButtonEffectTwinkle.ImageAlign = ContentAlignment.TopCenter;
			toolStripButtonEffectTwinkle.ImageTransparentColor = Color.Magenta;
			toolStripButtonEffectTwinkle.Margin = new Padding(0);
			toolStripButtonEffectTwinkle.Name = "toolStripButtonEffectTwinkle";
			toolStripButtonEffectTwinkle.RadioButtonGroupId = 0;
			toolStripButtonEffectTwinkle.Size = new Size(50, 35);
			toolStripButtonEffectTwinkle.Tag = "Select_Twinkle";
			toolStripButtonEffectTwinkle.Text = "Twinkle";
			toolStripButtonEffectTwinkle.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// toolStripButtonEffectDmx
			// 
			toolStripButtonEffectDmx.AutoToolTip = false;
			toolStripButtonEffectDmx.CheckOnClick = true;
			toolStripButtonEffectDmx.Image = Properties.Resources.dmx_intensity;
			toolStripButtonEffectDmx.ImageAlign = ContentAlignment.TopCenter;
			toolStripButtonEffectDmx.ImageTransparentColor = Color.Magenta;
			toolStripButtonEffectDmx.Margin = new Padding(0);
			toolStripButtonEffectDmx.Name = "toolStripButtonEffectDmx";
			toolStripButtonEffectDmx.RadioButtonGroupId = 0;
			toolStripButtonEffectDmx.Size = new Size(37, 35);
			toolStripButtonEffectDmx.Tag = "Select_DMX_Intensity";
			toolStripButtonEffectDmx.Text = "DMX";
			toolStripButtonEffectDmx.TextImageRelation = TextImageRelation.ImageAboveText;
			toolStripButtonEffectDmx.ToolTipText = "DMX Intensity";
			toolStripButtonEffectDmx.CheckedChanged += ToolStripButtonEffectDmx_CheckedChanged;
			// 
			// label4
			// 
			label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			label4.AutoSize = true;
			label4.BackColor = SystemColors.GradientInactiveCaption;
			label4.Location = new Point(1, 1);
			label4.Margin = new Padding(0);
			label4.Name = "label4";
			label4.Size = new Size(175, 15);
			label4.TabIndex = 0;
			label4.Text = "Channel Effect";
			label4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanelChannelDmxIntensity
			// 
			tableLayoutPanelChannelDmxIntensity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			tableLayoutPanelChannelDmxIntensity.AutoSize = true;
			tableLayoutPanelChannelDmxIntensity.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			tableLayoutPanelChannelDmxIntensity.ColumnCount = 1;
			tableLayoutPanelChannelDmxIntensity.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelChannelDmxIntensity.Controls.Add(toolStripDmxIntensity, 0, 1);
			tableLayoutPanelChannelDmxIntensity.Controls.Add(label5, 0, 0);
			tableLayoutPanelChannelDmxIntensity.Location = new Point(1098, 4);
			tableLayoutPanelChannelDmxIntensity.Margin = new Padding(4, 3, 4, 3);
			tableLayoutPanelChannelDmxIntensity.Name = "tableLayoutPanelChannelDmxIntensity";
			tableLayoutPanelChannelDmxIntensity.RowCount = 2;
			tableLayoutPanelChannelDmxIntensity.RowStyles.Add(new RowStyle());
			tableLayoutPanelChannelDmxIntensity.RowStyles.Add(new RowStyle());
			tableLayoutPanelChannelDmxIntensity.Size = new Size(85, 55);
			tableLayoutPanelChannelDmxIntensity.TabIndex = 9;
			// 
			// toolStripDmxIntensity
			// 
			toolStripDmxIntensity.Dock = DockStyle.Fill;
			toolStripDmxIntensity.GripStyle = ToolStripGripStyle.Hidden;
			toolStripDmxIntensity.Items.AddRange(new ToolStripItem[] { toolStripNumericUpDownDmx1, toolStripNumericUpDownDmx2 });
			toolStripDmxIntensity.LayoutStyle = ToolStripLayoutStyle.Flow;
			toolStripDmxIntensity.Location = new Point(1, 17);
			toolStripDmxIntensity.Name = "toolStripDmxIntensity";
			toolStripDmxIntensity.Size = new Size(83, 37);
			toolStripDmxIntensity.TabIndex = 2;
			toolStripDmxIntensity.Text = "toolStrip1";
		}
	}
}
