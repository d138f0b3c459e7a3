
/*
 * Configures menu items, submenus, handlers and the select-action toolbar layout.
 */
namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        /// <summary>
        /// Needs every referenced field already constructed, since it only assigns properties.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.shimmerToolStripMenuItem.Click += new System.EventHandler(this.ShimmerToolStripMenuItem_Click);
            // 
            // insertMotionEffectToolStripMenuItem
            // 
            this.insertMotionEffectToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.MotionEffect;
            this.insertMotionEffectToolStripMenuItem.Name = "insertMotionEffectToolStripMenuItem";
            this.insertMotionEffectToolStripMenuItem.ShortcutKeyDisplayString = "Shift-A";
            this.insertMotionEffectToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.insertMotionEffectToolStripMenuItem.Tag = "Prompt_Effect_Maximum";
            this.insertMotionEffectToolStripMenuItem.Text = "Insert Motion Effect...";
            this.insertMotionEffectToolStripMenuItem.Click += new System.EventHandler(this.MaxIntensityToolStripMenuItem_Click);
            // 
            // superStarToolStripMenuItem
            // 
            this.superStarToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.SuperStar;
            this.superStarToolStripMenuItem.Name = "superStarToolStripMenuItem";
            this.superStarToolStripMenuItem.ShortcutKeyDisplayString = "Shift-S";
            this.superStarToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.superStarToolStripMenuItem.Tag = "Apply_Superstar";
            this.superStarToolStripMenuItem.Text = "Insert SuperStar Effect...";
            this.superStarToolStripMenuItem.Click += new System.EventHandler(this.SuperStarToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFadeDown
            // 
            this.toolStripMenuItemFadeDown.Image = global::ZenriVel.Sequencer.Properties.Resources.fade_down;
            this.toolStripMenuItemFadeDown.Name = "toolStripMenuItemFadeDown";
            this.toolStripMenuItemFadeDown.ShortcutKeyDisplayString = "D key";
            this.toolStripMenuItemFadeDown.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemFadeDown.Tag = "Apply_Fade_Down";
            this.toolStripMenuItemFadeDown.Text = "Insert Toolbar Effect as Fade Down";
            this.toolStripMenuItemFadeDown.Click += new System.EventHandler(this.ToolStripMenuItemFadeDown_Click);
            // 
            // toolStripMenuItemFadeUp
            // 
            this.toolStripMenuItemFadeUp.Image = global::ZenriVel.Sequencer.Properties.Resources.fade_up;
            this.toolStripMenuItemFadeUp.Name = "toolStripMenuItemFadeUp";
            this.toolStripMenuItemFadeUp.ShortcutKeyDisplayString = "U key";
            this.toolStripMenuItemFadeUp.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemFadeUp.Tag = "Apply_Fade_Up";
            this.toolStripMenuItemFadeUp.Text = "Insert Toolbar Effect as Fade Up";
            this.toolStripMenuItemFadeUp.Click += new System.EventHandler(this.ToolStripMenuItemFadeUp_Click);
            // 
            // toolStripMenuItemMax
            // 
            this.toolStripMenuItemMax.Image = global::ZenriVel.Sequencer.Properties.Resources.max_intensity;
            this.toolStripMenuItemMax.Name = "toolStripMenuItemMax";
            this.toolStripMenuItemMax.ShortcutKeyDisplayString = "A key";
            this.toolStripMenuItemMax.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemMax.Tag = "Apply_Maximum";
            this.toolStripMenuItemMax.Text = "Insert Toolbar Effect at Max Toolbar Intensity";
            this.toolStripMenuItemMax.Click += new System.EventHandler(this.ToolStripMenuItemMax_Click);
            // 
            // toolStripMenuItemMin
            // 
            this.toolStripMenuItemMin.Image = global::ZenriVel.Sequencer.Properties.Resources.min_intensity;
            this.toolStripMenuItemMin.Name = "toolStripMenuItemMin";
            this.toolStripMenuItemMin.ShortcutKeyDisplayString = "I key";
            this.toolStripMenuItemMin.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemMin.Tag = "Apply_Minimum";
            this.toolStripMenuItemMin.Text = "Insert Toolbar Effect at Min Toolbar Intensity";
            this.toolStripMenuItemMin.Click += new System.EventHandler(this.ToolStripMenuItemMin_Click);
            // 
            // chaseToolStripMenuItem
            // 
            this.chaseToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.chase;
            this.chaseToolStripMenuItem.Name = "chaseToolStripMenuItem";
            this.chaseToolStripMenuItem.ShortcutKeyDisplayString = "H key";
            this.chaseToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.chaseToolStripMenuItem.Tag = "Apply_Chase";
            this.chaseToolStripMenuItem.Text = "Chase";
            this.chaseToolStripMenuItem.Click += new System.EventHandler(this.ChaseToolStripMenuItem_Click);
            // 
            // customChaseToolStripMenuItem
            // 
            this.customChaseToolStripMenuItem.Name = "customChaseToolStripMenuItem";
            this.customChaseToolStripMenuItem.ShortcutKeyDisplayString = "Shift+H";
            this.customChaseToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.customChaseToolStripMenuItem.Tag = "Apply_Chase_Custom";
            this.customChaseToolStripMenuItem.Text = "Custom Chase...";
            this.customChaseToolStripMenuItem.Click += new System.EventHandler(this.CustomChaseToolStripMenuItem_Click);
            // 
            // matchingFillToolStripMenuItem
            // 
            this.matchingFillToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.fill;
            this.matchingFillToolStripMenuItem.Name = "matchingFillToolStripMenuItem";
            this.matchingFillToolStripMenuItem.ShortcutKeyDisplayString = "F key";
            this.matchingFillToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.matchingFillToolStripMenuItem.Tag = "Apply_Fill";
            this.matchingFillToolStripMenuItem.Text = "Matching Fill";
            this.matchingFillToolStripMenuItem.Click += new System.EventHandler(this.MatchingFillToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.clearToolStripMenuItem.Tag = "Apply_Off";
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
            // 
            // promptForNewEffectToolStripMenuItem
            // 
            this.promptForNewEffectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fadeDownToolStripMenuItem,
            this.fadeUpToolStripMenuItem,
            this.maxIntensityToolStripMenuItem,
            this.minIntensityToolStripMenuItem,
            this.modifyExistingEffectsToolStripMenuItem1});
            this.promptForNewEffectToolStripMenuItem.Name = "promptForNewEffectToolStripMenuItem";
            this.promptForNewEffectToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.promptForNewEffectToolStripMenuItem.Text = "Prompt For New Effect";
            // 
            // fadeDownToolStripMenuItem
            // 
            this.fadeDownToolStripMenuItem.Name = "fadeDownToolStripMenuItem";
            this.fadeDownToolStripMenuItem.ShortcutKeyDisplayString = "Shift+D";
            this.fadeDownToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.fadeDownToolStripMenuItem.Tag = "Prompt_Effect_FadeDown";
            this.fadeDownToolStripMenuItem.Text = "Fade Down...";
            this.fadeDownToolStripMenuItem.Click += new System.EventHandler(this.FadeDownToolStripMenuItem_Click);
            // 
            // fadeUpToolStripMenuItem
            // 
            this.fadeUpToolStripMenuItem.Name = "fadeUpToolStripMenuItem";
            this.fadeUpToolStripMenuItem.ShortcutKeyDisplayString = "Shift+U";
            this.fadeUpToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.fadeUpToolStripMenuItem.Tag = "Prompt_Effect_FadeUp";
            this.fadeUpToolStripMenuItem.Text = "Fade Up...";
            this.fadeUpToolStripMenuItem.Click += new System.EventHandler(this.FadeUpToolStripMenuItem_Click);
            // 
            // maxIntensityToolStripMenuItem
            // 
            this.maxIntensityToolStripMenuItem.Name = "maxIntensityToolStripMenuItem";
            this.maxIntensityToolStripMenuItem.ShortcutKeyDisplayString = "Shift+A";
            this.maxIntensityToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.maxIntensityToolStripMenuItem.Tag = "Prompt_Effect_Maximum";
            this.maxIntensityToolStripMenuItem.Text = "Max Intensity...";
            this.maxIntensityToolStripMenuItem.Click += new System.EventHandler(this.MaxIntensityToolStripMenuItem_Click);
            // 
            // minIntensityToolStripMenuItem
            // 
            this.minIntensityToolStripMenuItem.Name = "minIntensityToolStripMenuItem";
            this.minIntensityToolStripMenuItem.ShortcutKeyDisplayString = "Shift+I";
            this.minIntensityToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.minIntensityToolStripMenuItem.Tag = "Prompt_Effect_Minimum";
            this.minIntensityToolStripMenuItem.Text = "Min Intensity...";
            this.minIntensityToolStripMenuItem.Click += new System.EventHandler(this.MinIntensityToolStripMenuItem_Click);
            // 
            // modifyExistingEffectsToolStripMenuItem1
            // 
            this.modifyExistingEffectsToolStripMenuItem1.Name = "modifyExistingEffectsToolStripMenuItem1";
            this.modifyExistingEffectsToolStripMenuItem1.ShortcutKeyDisplayString = "Shift+M";
            this.modifyExistingEffectsToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            this.modifyExistingEffectsToolStripMenuItem1.Tag = "Prompt_Effect_Modify";
            this.modifyExistingEffectsToolStripMenuItem1.Text = "Modify Existing Effects...";
            this.modifyExistingEffectsToolStripMenuItem1.Click += new System.EventHandler(this.ModifyExistingEffectsToolStripMenuItem1_Click);
            // 
            // backgroundEffectsToolStripMenuItem
            // 
            this.backgroundEffectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolbarEffectAsFadeDownToolStripMenuItem,
            this.insertToolbarEffectAsFadeUpToolStripMenuItem,
            this.insertToolbarEffectAtMaxIntensityToolStripMenuItem,
            this.insertToolbarEffectAtMinIntensityToolStripMenuItem});
            this.backgroundEffectsToolStripMenuItem.Name = "backgroundEffectsToolStripMenuItem";
            this.backgroundEffectsToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.backgroundEffectsToolStripMenuItem.Text = "Empty Areas (background)";
            // 
            // insertToolbarEffectAsFadeDownToolStripMenuItem
            // 
            this.insertToolbarEffectAsFadeDownToolStripMenuItem.Name = "insertToolbarEffectAsFadeDownToolStripMenuItem";
            this.insertToolbarEffectAsFadeDownToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.insertToolbarEffectAsFadeDownToolStripMenuItem.Text = "Insert Toolbar Effect as Fade Down";
            this.insertToolbarEffectAsFadeDownToolStripMenuItem.Click += new System.EventHandler(this.BackgroundFadeDownToolStripMenuItem_Click);
            // 
            // insertToolbarEffectAsFadeUpToolStripMenuItem
            // 
            this.insertToolbarEffectAsFadeUpToolStripMenuItem.Name = "insertToolbarEffectAsFadeUpToolStripMenuItem";
            this.insertToolbarEffectAsFadeUpToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.insertToolbarEffectAsFadeUpToolStripMenuItem.Text = "Insert Toolbar Effect as Fade Up";
            this.insertToolbarEffectAsFadeUpToolStripMenuItem.Click += new System.EventHandler(this.BackgroundFadeUpToolStripMenuItem_Click);
            // 
            // insertToolbarEffectAtMaxIntensityToolStripMenuItem
            // 
            this.insertToolbarEffectAtMaxIntensityToolStripMenuItem.Name = "insertToolbarEffectAtMaxIntensityToolStripMenuItem";
            this.insertToolbarEffectAtMaxIntensityToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.insertToolbarEffectAtMaxIntensityToolStripMenuItem.Text = "Insert Toolbar Effect at Max Intensity";
            this.insertToolbarEffectAtMaxIntensityToolStripMenuItem.Click += new System.EventHandler(this.BackgroundMaxToolStripMenuItem_Click);
            // 
            // insertToolbarEffectAtMinIntensityToolStripMenuItem
            // 
            this.insertToolbarEffectAtMinIntensityToolStripMenuItem.Name = "insertToolbarEffectAtMinIntensityToolStripMenuItem";
            this.insertToolbarEffectAtMinIntensityToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.insertToolbarEffectAtMinIntensityToolStripMenuItem.Text = "Insert Toolbar Effect at Min Intensity";
            this.insertToolbarEffectAtMinIntensityToolStripMenuItem.Click += new System.EventHandler(this.BackgroundMinToolStripMenuItem_Click);
            // 
            // foregroundEffectsToolStripMenuItem
            // 
            this.foregroundEffectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyMaxIntensityToolStripMenuItem1,
            this.modifyMinIntensityToolStripMenuItem1,
            this.modifyFadeUpToolStripMenuItem1,
            this.modifyFadeDownToolStripMenuItem1,
            this.changeToFadeDownToolStripMenuItem,
            this.changeToFadeUpToolStripMenuItem,
            this.modifyExistingEffectsToolStripMenuItem,
            this.applyColorToolStripMenuItem,
            this.applyHueToolStripMenuItem,
            this.capAtMaxIntensityToolStripMenuItem,
            this.floorAtMinIntensityToolStripMenuItem,
            this.increaseIntensityToolStripMenuItem,
            this.decreaseIntensityToolStripMenuItem,
            this.scaleIntensityToolStripMenuItem});
            this.foregroundEffectsToolStripMenuItem.Name = "foregroundEffectsToolStripMenuItem";
            this.foregroundEffectsToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.foregroundEffectsToolStripMenuItem.Text = "Existing Effects (foreground)";
            // 
            // modifyMaxIntensityToolStripMenuItem1
            // 
            this.modifyMaxIntensityToolStripMenuItem1.Name = "modifyMaxIntensityToolStripMenuItem1";
            this.modifyMaxIntensityToolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl-A";
            this.modifyMaxIntensityToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.modifyMaxIntensityToolStripMenuItem1.Tag = "Modify_Maximum";
            this.modifyMaxIntensityToolStripMenuItem1.Text = "Set To Max Intensity";
            this.modifyMaxIntensityToolStripMenuItem1.Click += new System.EventHandler(this.ForegroundMaxToolStripMenuItem_Click);
            // 
            // modifyMinIntensityToolStripMenuItem1
            // 
            this.modifyMinIntensityToolStripMenuItem1.Name = "modifyMinIntensityToolStripMenuItem1";
            this.modifyMinIntensityToolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl-I";
            this.modifyMinIntensityToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.modifyMinIntensityToolStripMenuItem1.Tag = "Modify_Minimum";
            this.modifyMinIntensityToolStripMenuItem1.Text = "Set To Min Intensity";
            this.modifyMinIntensityToolStripMenuItem1.Click += new System.EventHandler(this.ForegroundMinToolStripMenuItem_Click);
            // 
            // modifyFadeUpToolStripMenuItem1
            // 
            this.modifyFadeUpToolStripMenuItem1.Name = "modifyFadeUpToolStripMenuItem1";
            this.modifyFadeUpToolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl-U";
            this.modifyFadeUpToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.modifyFadeUpToolStripMenuItem1.Tag = "Modify_FadeUp";
            this.modifyFadeUpToolStripMenuItem1.Text = "Fade Up Across Selection";
            this.modifyFadeUpToolStripMenuItem1.Click += new System.EventHandler(this.ForegroundFadeUpToolStripMenuItem_Click);
            // 
            // modifyFadeDownToolStripMenuItem1
            // 
            this.modifyFadeDownToolStripMenuItem1.Name = "modifyFadeDownToolStripMenuItem1";
            this.modifyFadeDownToolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl-D";
            this.modifyFadeDownToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.modifyFadeDownToolStripMenuItem1.Tag = "Modify_FadeDown";
            this.modifyFadeDownToolStripMenuItem1.Text = "Fade Down Across Selection";
            this.modifyFadeDownToolStripMenuItem1.Click += new System.EventHandler(this.ForegroundFadeDownToolStripMenuItem_Click);
            // 
            // changeToFadeDownToolStripMenuItem
            // 
            this.changeToFadeDownToolStripMenuItem.Name = "changeToFadeDownToolStripMenuItem";
            this.changeToFadeDownToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.changeToFadeDownToolStripMenuItem.Text = "Fade Down Each Effect";
            this.changeToFadeDownToolStripMenuItem.Click += new System.EventHandler(this.ChangeToFadeDownToolStripMenuItem_Click);
            // 
            // changeToFadeUpToolStripMenuItem
            // 
            this.changeToFadeUpToolStripMenuItem.Name = "changeToFadeUpToolStripMenuItem";
            this.changeToFadeUpToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.changeToFadeUpToolStripMenuItem.Text = "Fade Up Each Effect";
            this.changeToFadeUpToolStripMenuItem.Click += new System.EventHandler(this.ChangeToFadeUpToolStripMenuItem_Click);
            // 
            // modifyExistingEffectsToolStripMenuItem
            // 
            this.modifyExistingEffectsToolStripMenuItem.Name = "modifyExistingEffectsToolStripMenuItem";
            this.modifyExistingEffectsToolStripMenuItem.ShortcutKeyDisplayString = "M key";
            this.modifyExistingEffectsToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.modifyExistingEffectsToolStripMenuItem.Tag = "Modify_Effect";
            this.modifyExistingEffectsToolStripMenuItem.Text = "Apply Toolbar Effect";
            this.modifyExistingEffectsToolStripMenuItem.Click += new System.EventHandler(this.ModifyExistingEffectsToolStripMenuItem_Click);
            // 
            // applyColorToolStripMenuItem
            // 
            this.applyColorToolStripMenuItem.Name = "applyColorToolStripMenuItem";
            this.applyColorToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.applyColorToolStripMenuItem.Text = "Apply Toolbar Color";
            this.applyColorToolStripMenuItem.Click += new System.EventHandler(this.ApplyColorToolStripMenuItem_Click);
            // 
            // applyHueToolStripMenuItem
            // 
            this.applyHueToolStripMenuItem.Name = "applyHueToolStripMenuItem";
            this.applyHueToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.applyHueToolStripMenuItem.Text = "Apply Toolbar Hue";
            this.applyHueToolStripMenuItem.Click += new System.EventHandler(this.ApplyHueToolStripMenuItem_Click);
            // 
            // capAtMaxIntensityToolStripMenuItem
            // 
            this.capAtMaxIntensityToolStripMenuItem.Name = "capAtMaxIntensityToolStripMenuItem";
            this.capAtMaxIntensityToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.capAtMaxIntensityToolStripMenuItem.Text = "Lower to Max Intensity (cap)";
            this.capAtMaxIntensityToolStripMenuItem.Click += new System.EventHandler(this.CapAtMaxIntensityToolStripMenuItem_Click);
            // 
            // floorAtMinIntensityToolStripMenuItem
            // 
            this.floorAtMinIntensityToolStripMenuItem.Name = "floorAtMinIntensityToolStripMenuItem";
            this.floorAtMinIntensityToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.floorAtMinIntensityToolStripMenuItem.Text = "Raise to Min Intensity (floor)";
            this.floorAtMinIntensityToolStripMenuItem.Click += new System.EventHandler(this.FloorAtMinIntensityToolStripMenuItem_Click);
            // 
            // increaseIntensityToolStripMenuItem
            // 
            this.increaseIntensityToolStripMenuItem.Name = "increaseIntensityToolStripMenuItem";
            this.increaseIntensityToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.increaseIntensityToolStripMenuItem.Text = "Increase Intensity...";
            this.increaseIntensityToolStripMenuItem.Click += new System.EventHandler(this.IncreaseIntensityToolStripMenuItem_Click);
            // 
            // decreaseIntensityToolStripMenuItem
            // 
            this.decreaseIntensityToolStripMenuItem.Name = "decreaseIntensityToolStripMenuItem";
            this.decreaseIntensityToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.decreaseIntensityToolStripMenuItem.Text = "Decrease Intensity...";
            this.decreaseIntensityToolStripMenuItem.Click += new System.EventHandler(this.DecreaseIntensityToolStripMenuItem_Click);
            // 
            // scaleIntensityToolStripMenuItem
            // 
            this.scaleIntensityToolStripMenuItem.Name = "scaleIntensityToolStripMenuItem";
            this.scaleIntensityToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.scaleIntensityToolStripMenuItem.Text = "Scale Intensity...";
            this.scaleIntensityToolStripMenuItem.Click += new System.EventHandler(this.ScaleIntensityToolStripMenuItem_Click);
            // 
            // advancedToolsToolStripMenuItem
            // 
            this.advancedToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soundLevelToolStripMenuItem,
            this.skewRowsToolStripMenuItem,
            this.toggleToolStripMenuItem,
            this.fadeDownEachCellToolStripMenuItem,
            this.fadeUpEachCellToolStripMenuItem});
            this.advancedToolsToolStripMenuItem.Name = "advancedToolsToolStripMenuItem";
            this.advancedToolsToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.advancedToolsToolStripMenuItem.Text = "Advanced Tools";
            // 
            // soundLevelToolStripMenuItem
            // 
            this.soundLevelToolStripMenuItem.Name = "soundLevelToolStripMenuItem";
            this.soundLevelToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.soundLevelToolStripMenuItem.Text = "Insert at Sound Level";
            this.soundLevelToolStripMenuItem.Click += new System.EventHandler(this.SoundLevelToolStripMenuItem_Click);
            // 
            // skewRowsToolStripMenuItem
            // 
            this.skewRowsToolStripMenuItem.Name = "skewRowsToolStripMenuItem";
            this.skewRowsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.skewRowsToolStripMenuItem.Text = "Skew Selection";
            this.skewRowsToolStripMenuItem.Click += new System.EventHandler(this.SkewRowsToolStripMenuItem_Click);
            // 
            // toggleToolStripMenuItem
            // 
            this.toggleToolStripMenuItem.Name = "toggleToolStripMenuItem";
            this.toggleToolStripMenuItem.ShortcutKeyDisplayString = "G key";
            this.toggleToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.toggleToolStripMenuItem.Tag = "Apply_Toggle";
            this.toggleToolStripMenuItem.Text = "Toggle";
            this.toggleToolStripMenuItem.Click += new System.EventHandler(this.ToggleToolStripMenuItem_Click);
            // 
            // fadeDownEachCellToolStripMenuItem
            // 
            this.fadeDownEachCellToolStripMenuItem.Name = "fadeDownEachCellToolStripMenuItem";
            this.fadeDownEachCellToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.fadeDownEachCellToolStripMenuItem.Text = "Fade Down Each Cell";
            this.fadeDownEachCellToolStripMenuItem.Click += new System.EventHandler(this.FadeDownEachCellToolStripMenuItem_Click);
            // 
            // fadeUpEachCellToolStripMenuItem
            // 
            this.fadeUpEachCellToolStripMenuItem.Name = "fadeUpEachCellToolStripMenuItem";
            this.fadeUpEachCellToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.fadeUpEachCellToolStripMenuItem.Text = "Fade Up Each Cell";
            this.fadeUpEachCellToolStripMenuItem.Click += new System.EventHandler(this.FadeUpEachCellToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(340, 6);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.effectToolStripMenuItem,
            this.rowToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.allToolStripMenuItem});
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.selectToolStripMenuItem.Text = "Select";
            // 
            // effectToolStripMenuItem
            // 
            this.effectToolStripMenuItem.Name = "effectToolStripMenuItem";
            this.effectToolStripMenuItem.ShortcutKeyDisplayString = "E key";
            this.effectToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.effectToolStripMenuItem.Tag = "Expand_Effect";
            this.effectToolStripMenuItem.Text = "Effect";
            this.effectToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemSelectEffect_Click);
            // 
            // rowToolStripMenuItem
            // 
            this.rowToolStripMenuItem.Name = "rowToolStripMenuItem";
            this.rowToolStripMenuItem.ShortcutKeyDisplayString = "R key";
            this.rowToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.rowToolStripMenuItem.Tag = "Expand_Row";
            this.rowToolStripMenuItem.Text = "Row";
            this.rowToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemSelectRow_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.ShortcutKeyDisplayString = "C key";
            this.columnToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.columnToolStripMenuItem.Tag = "Expand_Column";
            this.columnToolStripMenuItem.Text = "Column";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemSelectCol_Click);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.ShortcutKeyDisplayString = "R, C";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.allToolStripMenuItem.Tag = "Expand_All";
            this.allToolStripMenuItem.Text = "All";
            this.allToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemSelectAll_Click);
            // 
            // toolStripMenuItemCut
            // 
            this.toolStripMenuItemCut.Image = global::ZenriVel.Sequencer.Properties.Resources.tsCut;
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.ShortcutKeyDisplayString = "Ctrl+X";
            this.toolStripMenuItemCut.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemCut.Tag = "Cut";
            this.toolStripMenuItemCut.Text = "Cut";
            this.toolStripMenuItemCut.Click += new System.EventHandler(this.ToolStripMenuItemCut_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Image = global::ZenriVel.Sequencer.Properties.Resources.tsCopy;
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemCopy.Tag = "Copy";
            this.toolStripMenuItemCopy.Text = "Copy";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.ToolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Image = global::ZenriVel.Sequencer.Properties.Resources.paste_plain;
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.ShortcutKeyDisplayString = "Ctrl+V";
            this.toolStripMenuItemPaste.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemPaste.Tag = "Paste";
            this.toolStripMenuItemPaste.Text = "Paste";
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.ToolStripMenuItemPaste_Click);
            // 
            // pasteSpecialToolStripMenuItem1
            // 
            this.pasteSpecialToolStripMenuItem1.Image = global::ZenriVel.Sequencer.Properties.Resources.paste_star;
            this.pasteSpecialToolStripMenuItem1.Name = "pasteSpecialToolStripMenuItem1";
            this.pasteSpecialToolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl+Alt+V";
            this.pasteSpecialToolStripMenuItem1.Size = new System.Drawing.Size(343, 22);
            this.pasteSpecialToolStripMenuItem1.Tag = "Paste_Special";
            this.pasteSpecialToolStripMenuItem1.Text = "Paste Special...";
            this.pasteSpecialToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripButtonPasteSpecial_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(340, 6);
            // 
            // timingMarkToolStripMenuItem
            // 
            this.timingMarkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.insertTimingAtToolStripMenuItem,
            this.insertTimingAtSelectionToolStripMenuItem,
            this.insertMultipleTimingsToolStripMenuItem,
            this.subdivideTimingsToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.deleteSelectedTimingsToolStripMenuItem,
            this.resizeTimingsToToolStripMenuItem,
            this.resizeTimingsToEqualTimesToolStripMenuItem,
            this.toolStripSeparator11,
            this.copyTimingToolStripMenuItem,
            this.pasteTimingAt0ToolStripMenuItem,
            this.pasteTimingAtToolStripMenuItem,
            this.pasteMultipleTimingsToolStripMenuItem});
            this.timingMarkToolStripMenuItem.Name = "timingMarkToolStripMenuItem";
            this.timingMarkToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.timingMarkToolStripMenuItem.Text = "Timing Mark";
            this.timingMarkToolStripMenuItem.DropDownOpening += new System.EventHandler(this.TimingMarkToolStripMenuItem_DropDownOpening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.addToolStripMenuItem.Text = "Insert Timing at 0";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemTimingMarkAdd_Click);
            // 
            // insertTimingAtToolStripMenuItem
            // 
            this.insertTimingAtToolStripMenuItem.Name = "insertTimingAtToolStripMenuItem";
            this.insertTimingAtToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.insertTimingAtToolStripMenuItem.Text = "Insert Timing at ...";
            this.insertTimingAtToolStripMenuItem.Click += new System.EventHandler(this.InsertTimingAtToolStripMenuItem_Click);
            // 
            // insertTimingAtSelectionToolStripMenuItem
            // 
            this.insertTimingAtSelectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftToolStripMenuItem,
            this.rightToolStripMenuItem,
            this.bothToolStripMenuItem});
            this.insertTimingAtSelectionToolStripMenuItem.Name = "insertTimingAtSelectionToolStripMenuItem";
            this.insertTimingAtSelectionToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.insertTimingAtSelectionToolStripMenuItem.Text = "Insert Timing at Selection";
            // 
            // leftToolStripMenuItem
            // 
            this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            this.leftToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.leftToolStripMenuItem.Text = "Left";
            this.leftToolStripMenuItem.Click += new System.EventHandler(this.InsertTimingAtSelectionLeftToolStripMenuItem_Click);
            // 
            // rightToolStripMenuItem
            // 
            this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            this.rightToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.rightToolStripMenuItem.Text = "Right";
            this.rightToolStripMenuItem.Click += new System.EventHandler(this.InsertTimingAtSelectionRightToolStripMenuItem_Click);
            // 
            // bothToolStripMenuItem
            // 
            this.bothToolStripMenuItem.Name = "bothToolStripMenuItem";
            this.bothToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.bothToolStripMenuItem.Text = "Both";
            this.bothToolStripMenuItem.Click += new System.EventHandler(this.InsertTimingAtSelectionBothToolStripMenuItem_Click);
            // 
            // insertMultipleTimingsToolStripMenuItem
            // 
            this.insertMultipleTimingsToolStripMenuItem.Name = "insertMultipleTimingsToolStripMenuItem";
            this.insertMultipleTimingsToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.insertMultipleTimingsToolStripMenuItem.Text = "Insert Multiple Timings";
            this.insertMultipleTimingsToolStripMenuItem.Click += new System.EventHandler(this.InsertMultipleTimingsToolStripMenuItem_Click);
            // 
            // subdivideTimingsToolStripMenuItem
            // 
            this.subdivideTimingsToolStripMenuItem.Name = "subdivideTimingsToolStripMenuItem";
            this.subdivideTimingsToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.subdivideTimingsToolStripMenuItem.Tag = "Subdivide_Timing";
            this.subdivideTimingsToolStripMenuItem.Text = "Subdivide Timings";
            this.subdivideTimingsToolStripMenuItem.Click += new System.EventHandler(this.SubdivideTimingsToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.deleteToolStripMenuItem.Text = "Delete Timing near 0";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemTimingMarkDelete_Click);
            // 
            // deleteSelectedTimingsToolStripMenuItem
            // 
            this.deleteSelectedTimingsToolStripMenuItem.Name = "deleteSelectedTimingsToolStripMenuItem";
            this.deleteSelectedTimingsToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.deleteSelectedTimingsToolStripMenuItem.Tag = "Delete_Selected_Timings";
            this.deleteSelectedTimingsToolStripMenuItem.Text = "Delete Selected Timings";
            this.deleteSelectedTimingsToolStripMenuItem.Click += new System.EventHandler(this.DeleteSelectedTimingsToolStripMenuItem_Click);
            // 
            // resizeTimingsToToolStripMenuItem
            // 
            this.resizeTimingsToToolStripMenuItem.Name = "resizeTimingsToToolStripMenuItem";
            this.resizeTimingsToToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.resizeTimingsToToolStripMenuItem.Text = "Resize Timing(s) to...";
            this.resizeTimingsToToolStripMenuItem.Click += new System.EventHandler(this.ResizeTimingsToToolStripMenuItem_Click);
            // 
            // resizeTimingsToEqualTimesToolStripMenuItem
            // 
            this.resizeTimingsToEqualTimesToolStripMenuItem.Name = "resizeTimingsToEqualTimesToolStripMenuItem";
            this.resizeTimingsToEqualTimesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.resizeTimingsToEqualTimesToolStripMenuItem.Text = "Resize Timings to Equal Times";
            this.resizeTimingsToEqualTimesToolStripMenuItem.Click += new System.EventHandler(this.ResizeTimingsToEqualTimesToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(228, 6);
            // 
            // copyTimingToolStripMenuItem
            // 
            this.copyTimingToolStripMenuItem.Name = "copyTimingToolStripMenuItem";
            this.copyTimingToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.copyTimingToolStripMenuItem.Text = "Copy Timing";
            this.copyTimingToolStripMenuItem.Click += new System.EventHandler(this.CopyTimingToolStripMenuItem_Click);
            // 
            // pasteTimingAt0ToolStripMenuItem
            // 
            this.pasteTimingAt0ToolStripMenuItem.Name = "pasteTimingAt0ToolStripMenuItem";
            this.pasteTimingAt0ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pasteTimingAt0ToolStripMenuItem.Text = "Paste Timing at 0";
            this.pasteTimingAt0ToolStripMenuItem.Click += new System.EventHandler(this.PasteTimingAt0ToolStripMenuItem_Click);
            // 
            // pasteTimingAtToolStripMenuItem
            // 
            this.pasteTimingAtToolStripMenuItem.Name = "pasteTimingAtToolStripMenuItem";
            this.pasteTimingAtToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pasteTimingAtToolStripMenuItem.Text = "Paste Timing at ...";
            this.pasteTimingAtToolStripMenuItem.Click += new System.EventHandler(this.PasteTimingAtToolStripMenuItem_Click);
            // 
            // pasteMultipleTimingsToolStripMenuItem
            // 
            this.pasteMultipleTimingsToolStripMenuItem.Name = "pasteMultipleTimingsToolStripMenuItem";
            this.pasteMultipleTimingsToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pasteMultipleTimingsToolStripMenuItem.Text = "Paste Multiple Timings";
            this.pasteMultipleTimingsToolStripMenuItem.Click += new System.EventHandler(this.PasteMultipleTimingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(340, 6);
            // 
            // toolStripMenuItemUndo
            // 
            this.toolStripMenuItemUndo.Enabled = false;
            this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
            this.toolStripMenuItemUndo.ShortcutKeyDisplayString = "Ctrl+Z";
            this.toolStripMenuItemUndo.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemUndo.Tag = "Undo";
            this.toolStripMenuItemUndo.Text = "Undo";
            this.toolStripMenuItemUndo.Click += new System.EventHandler(this.ToolStripMenuItemUndo_Click);
            // 
            // toolStripMenuItemRedo
            // 
            this.toolStripMenuItemRedo.Enabled = false;
            this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
            this.toolStripMenuItemRedo.ShortcutKeyDisplayString = "Ctrl+Y";
            this.toolStripMenuItemRedo.Size = new System.Drawing.Size(343, 22);
            this.toolStripMenuItemRedo.Tag = "Redo";
            this.toolStripMenuItemRedo.Text = "Redo";
            this.toolStripMenuItemRedo.Click += new System.EventHandler(this.ToolStripMenuItemRedo_Click);
            // 
            // flowLayoutPanelSelectActions
            // 
            this.flowLayoutPanelSelectActions.AutoSize = true;
            this.flowLayoutPanelSelectActions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelSelectActions.ContextMenuStrip = this.contextMenuStripToolbar3;
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelAction);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelRange);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelEffectCategory);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelChannelEffect);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelChannelDmxIntensity);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelColorStart);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelColorSample);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelColorEnd);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelColorBoth);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelColorFav);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelColorClick);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelSourceMotion);
            this.flowLayoutPanelSelectActions.Controls.Add(this.tableLayoutPanelSourceSuperStar);
            this.flowLayoutPanelSelectActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelSelectActions.Location = new System.Drawing.Point(0, 127);
            this.flowLayoutPanelSelectActions.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelSelectActions.Name = "flowLayoutPanelSelectActions";
            this.flowLayoutPanelSelectActions.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanelSelectActions.Size = new System.Drawing.Size(1710, 124);
            this.flowLayoutPanelSelectActions.TabIndex = 9;
            this.flowLayoutPanelSelectActions.Layout += new System.Windows.Forms.LayoutEventHandler(this.FlowLayoutPanelSelectActions_Layout);
            // 
            // contextMenuStripToolbar3
            // 
            this.contextMenuStripToolbar3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iconAndTextToolStripMenuItem,
            this.iconOnlyToolStripMenuItem,
            this.textOnlyToolStripMenuItem,
            this.toolStripSeparator1,
            this.clickingEffectTypeSelectsCreateToolStripMenuItem,
            this.essentialColorButtonsOnlyToolStripMenuItem});
            this.contextMenuStripToolbar3.Name = "contextMenuStripSelectActions";
            this.contextMenuStripToolbar3.Size = new System.Drawing.Size(254, 120);
            this.contextMenuStripToolbar3.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripToolbar3_Opening);
            // 
            // iconAndTextToolStripMenuItem
            // 
            this.iconAndTextToolStripMenuItem.Name = "iconAndTextToolStripMenuItem";
            this.iconAndTextToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.iconAndTextToolStripMenuItem.Text = "Icon and text";
            this.iconAndTextToolStripMenuItem.Click += new System.EventHandler(this.IconAndTextToolStripMenuItem_Click);
            // 
            // iconOnlyToolStripMenuItem
            // 
            this.iconOnlyToolStripMenuItem.Name = "iconOnlyToolStripMenuItem";
            this.iconOnlyToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.iconOnlyToolStripMenuItem.Text = "Icon only";
            this.iconOnlyToolStripMenuItem.Click += new System.EventHandler(this.IconOnlyToolStripMenuItem_Click);
            // 
            // textOnlyToolStripMenuItem
            // 
            this.textOnlyToolStripMenuItem.Name = "textOnlyToolStripMenuItem";
            this.textOnlyToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.textOnlyToolStripMenuItem.Text = "Text only";
            this.textOnlyToolStripMenuItem.Click += new System.EventHandler(this.TextOnlyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(250, 6);
            // 
            // clickingEffectTypeSelectsCreateToolStripMenuItem
            // 
            this.clickingEffectTypeSelectsCreateToolStripMenuItem.CheckOnClick = true;
            this.clickingEffectTypeSelectsCreateToolStripMenuItem.Name = "clickingEffectTypeSelectsCreateToolStripMenuItem";
            this.clickingEffectTypeSelectsCreateToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.clickingEffectTypeSelectsCreateToolStripMenuItem.Text = "Clicking Effect Type Selects Create";
            this.clickingEffectTypeSelectsCreateToolStripMenuItem.Click += new System.EventHandler(this.ClickingEffectTypeSelectsCreateToolStripMenuItem_Click);
            // 
            // essentialColorButtonsOnlyToolStripMenuItem
            // 
            this.essentialColorButtonsOnlyToolStripMenuItem.CheckOnClick = true;
            this.essentialColorButtonsOnlyToolStripMenuItem.Name = "essentialColorButtonsOnlyToolStripMenuItem";
            this.essentialColorButtonsOnlyToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.essentialColorButtonsOnlyToolStripMenuItem.Text = "Essential Color Buttons Only";
            this.essentialColorButtonsOnlyToolStripMenuItem.Click += new System.EventHandler(this.EssentialColorButtonsOnlyToolStripMenuItem_Click);
            // 
            // tableLayoutPanelAction
            // 
            this.tableLayoutPanelAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanelAction.AutoSize = true;
            this.tableLayoutPanelAction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelAction.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAction.ColumnCount = 1;
            this.tableLayoutPanelAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAction.Controls.Add(this.toolStripSelectAction, 0, 1);
            this.tableLayoutPanelAction.Controls.Add(this.labelSelectAction, 0, 0);
            this.tableLayoutPanelAction.Location = new System.Drawing.Point(5, 4);
            this.tableLayoutPanelAction.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tableLayoutPanelAction.Name = "tableLayoutPanelAction";
            this.tableLayoutPanelAction.RowCount = 2;
            this.tableLayoutPanelAction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAction.Size = new System.Drawing.Size(325, 55);
            this.tableLayoutPanelAction.TabIndex = 11;
            // 
            // toolStripSelectAction
            // 
            this.toolStripSelectAction.CanOverflow = false;
            this.toolStripSelectAction.ClickThrough = true;
            this.toolStripSelectAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripSelectAction.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSelectAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRadioButtonSelect,
            this.toolStripRadioButtonCreateEffect,
            this.toolStripRadioButtonToggle,
            this.toolStripRadioButtonFill,
            this.toolStripRadioButtonSplitChase,
            this.toolStripRadioButtonChangeIntensity});
            this.toolStripSelectAction.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripSelectAction.Location = new System.Drawing.Point(5, 17);
            this.toolStripSelectAction.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripSelectAction.Name = "toolStripSelectAction";
            this.toolStripSelectAction.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripSelectAction.Size = new System.Drawing.Size(315, 37);
            this.toolStripSelectAction.TabIndex = 6;
            // 
            // toolStripRadioButtonSelect
            // 
            this.toolStripRadioButtonSelect.AutoToolTip = false;
            this.toolStripRadioButtonSelect.Checked = true;
            this.toolStripRadioButtonSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectCellsToolStripMenuItem,
            this.selectEffectsToolStripMenuItem,
            this.effectSegmentsToolStripMenuItem,
            this.selectRowsToolStripMenuItem,
            this.selectFreeformToolStripMenuItem,
            this.toolStripSeparator8,
            this.withCTRLKeyToolStripMenuItem,
            this.selectModeSaveToolStripMenuItem});
            this.toolStripRadioButtonSelect.Image = global::ZenriVel.Sequencer.Properties.Resources.select;
            this.toolStripRadioButtonSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripRadioButtonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRadioButtonSelect.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripRadioButtonSelect.Name = "toolStripRadioButtonSelect";
            this.toolStripRadioButtonSelect.RadioButtonGroupId = ((byte)(0));
            this.toolStripRadioButtonSelect.Size = new System.Drawing.Size(54, 35);
            this.toolStripRadioButtonSelect.Tag = "Select_Select";
            this.toolStripRadioButtonSelect.Text = "Select";
            this.toolStripRadioButtonSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripRadioButtonSelect.ToolTipText = "Select a region of the grid (shift+L)";
            this.toolStripRadioButtonSelect.CheckedChanged += new System.EventHandler(this.ToolStripRadioButtonSelectAction_CheckedChanged);
            this.toolStripRadioButtonSelect.DropDownOpening += new System.EventHandler(this.ToolStripRadioButtonSelect_DropDownOpening);
            // 
            // selectCellsToolStripMenuItem
            // 
            this.selectCellsToolStripMenuItem.Name = "selectCellsToolStripMenuItem";
            this.selectCellsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectCellsToolStripMenuItem.Text = "Cells";
            this.selectCellsToolStripMenuItem.Click += new System.EventHandler(this.SelectCellsToolStripMenuItem_Click);
            // 
            // selectEffectsToolStripMenuItem
            // 
            this.selectEffectsToolStripMenuItem.Name = "selectEffectsToolStripMenuItem";
            this.selectEffectsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectEffectsToolStripMenuItem.Text = "Effects";
            this.selectEffectsToolStripMenuItem.Click += new System.EventHandler(this.SelectEffectsToolStripMenuItem_Click);
            // 
            // effectSegmentsToolStripMenuItem
            // 
            this.effectSegmentsToolStripMenuItem.Name = "effectSegmentsToolStripMenuItem";
            this.effectSegmentsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.effectSegmentsToolStripMenuItem.Text = "Effect Segments";
            this.effectSegmentsToolStripMenuItem.Click += new System.EventHandler(this.SelectEffectSegementsToolStripMenuItem_Click);
            // 
            // selectRowsToolStripMenuItem
            // 
            this.selectRowsToolStripMenuItem.Name = "selectRowsToolStripMenuItem";
        }
    }
}
