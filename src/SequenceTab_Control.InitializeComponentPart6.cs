/*
 * Sets up ribbon clipboard, paste-mode, playback, nudge, zoom and visibility buttons, then the top
 * preview and timing toolbars.
 */
namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        private void InitializeComponentPart6()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceTab_Control));

			this.ribbonPanelClipboard.Items.Add(this.ribbonButtonPasteSpecial);
			this.ribbonPanelClipboard.Items.Add(this.ribbonButtonRepeat);
			this.ribbonPanelClipboard.Name = "ribbonPanelClipboard";
			this.ribbonPanelClipboard.Text = "Clipboard";
			// 
			// ribbonButtonCut
			// 
			this.ribbonButtonCut.Image = Properties.Resources.cut32;
			this.ribbonButtonCut.LargeImage = Properties.Resources.cut32;
			this.ribbonButtonCut.Name = "ribbonButtonCut";
			this.ribbonButtonCut.SmallImage = Properties.Resources.tsCut;
			this.ribbonButtonCut.Tag = "Cut";
			this.ribbonButtonCut.Text = "Cut";
			this.ribbonButtonCut.ToolTip = "Cut selection to clipboard (ctrl+X)";
			this.ribbonButtonCut.Click += new System.EventHandler(this.CutToolStripButton_Click);
			// 
			// ribbonButtonCopy
			// 
			this.ribbonButtonCopy.Image = Properties.Resources.Copy32;
			this.ribbonButtonCopy.LargeImage = Properties.Resources.Copy32;
			this.ribbonButtonCopy.Name = "ribbonButtonCopy";
			this.ribbonButtonCopy.SmallImage = Properties.Resources.tsCopy;
			this.ribbonButtonCopy.Tag = "Copy";
			this.ribbonButtonCopy.Text = "Copy";
			this.ribbonButtonCopy.ToolTip = "Copy selection to clipboard (ctrl+C)";
			this.ribbonButtonCopy.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// ribbonButtonPaste
			// 
			this.ribbonButtonPaste.Image = Properties.Resources.paste_plain32;
			this.ribbonButtonPaste.LargeImage = Properties.Resources.paste_plain32;
			this.ribbonButtonPaste.Name = "ribbonButtonPaste";
			this.ribbonButtonPaste.SmallImage = Properties.Resources.paste_plain;
			this.ribbonButtonPaste.Tag = "Paste";
			this.ribbonButtonPaste.Text = "Paste";
			this.ribbonButtonPaste.ToolTip = "Paste clipboard into selection (ctrl+V)";
			this.ribbonButtonPaste.Click += new System.EventHandler(this.ToolStripButtonPaste_ButtonClick);
			// 
			// ribbonButtonPasteSpecial
			// 
			this.ribbonButtonPasteSpecial.Image = Properties.Resources.paste_star32;
			this.ribbonButtonPasteSpecial.LargeImage = Properties.Resources.paste_star32;
			this.ribbonButtonPasteSpecial.Name = "ribbonButtonPasteSpecial";
			this.ribbonButtonPasteSpecial.SmallImage = Properties.Resources.paste_star;
			this.ribbonButtonPasteSpecial.Tag = "Paste_Special";
			this.ribbonButtonPasteSpecial.Text = "Paste Special";
			this.ribbonButtonPasteSpecial.ToolTip = "Open a dialog with more paste options (ctrl+alt+V)";
			this.ribbonButtonPasteSpecial.Click += new System.EventHandler(this.ToolStripButtonPasteSpecial_Click);
			// 
			// ribbonButtonRepeat
			// 
			this.ribbonButtonRepeat.Image = Properties.Resources.Repeat32;
			this.ribbonButtonRepeat.LargeImage = Properties.Resources.Repeat32;
			this.ribbonButtonRepeat.Name = "ribbonButtonRepeat";
			this.ribbonButtonRepeat.SmallImage = Properties.Resources.Repeat;
			this.ribbonButtonRepeat.Tag = "Repeat";
			this.ribbonButtonRepeat.Text = "Repeat";
			this.ribbonButtonRepeat.ToolTip = "Move and repeat paste";
			this.ribbonButtonRepeat.Click += new System.EventHandler(this.ToolStripButtonRepeat_Click);
			// 
			// ribbonPanelPasteMode
			// 
			this.ribbonPanelPasteMode.ButtonMoreVisible = false;
			this.ribbonPanelPasteMode.Items.Add(this.ribbonButtonClipboardName);
			this.ribbonPanelPasteMode.Items.Add(this.ribbonComboBoxPasteMode);
			this.ribbonPanelPasteMode.Name = "ribbonPanelPasteMode";
			this.ribbonPanelPasteMode.Text = "Paste Mode";
			// 
			// ribbonButtonClipboardName
			// 
			this.ribbonButtonClipboardName.Image = Properties.Resources.unlock32;
			this.ribbonButtonClipboardName.LargeImage = Properties.Resources.unlock32;
			this.ribbonButtonClipboardName.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.ribbonButtonClipboardName.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.ribbonButtonClipboardName.Name = "ribbonButtonClipboardName";
			this.ribbonButtonClipboardName.SmallImage = Properties.Resources.unlock16;
			this.ribbonButtonClipboardName.Text = "Std Clipboard";
			this.ribbonButtonClipboardName.ToolTip = "Open clipboard management";
			this.ribbonButtonClipboardName.Click += new System.EventHandler(this.ToolStripButtonClipboard_Click);
			// 
			// ribbonComboBoxPasteMode
			// 
			this.ribbonComboBoxPasteMode.AllowTextEdit = false;
			this.ribbonComboBoxPasteMode.DrawIconsBar = false;
			this.ribbonComboBoxPasteMode.DropDownItems.Add(this.ribbonButtonPasteByCell);
			this.ribbonComboBoxPasteMode.DropDownItems.Add(this.ribbonButtonPasteByTime);
			this.ribbonComboBoxPasteMode.DropDownItems.Add(this.ribbonButtonPasteStretch);
			this.ribbonComboBoxPasteMode.DropDownItems.Add(this.ribbonButtonPasteRepeat);
			this.ribbonComboBoxPasteMode.Name = "ribbonComboBoxPasteMode";
			this.ribbonComboBoxPasteMode.SelectedIndex = -1;
			this.ribbonComboBoxPasteMode.TextBoxText = "";
			this.ribbonComboBoxPasteMode.ToolTip = "Paste mode";
			// 
			// ribbonButtonPasteByCell
			// 
			this.ribbonButtonPasteByCell.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteByCell.Image");
			this.ribbonButtonPasteByCell.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteByCell.LargeImage");
			this.ribbonButtonPasteByCell.Name = "ribbonButtonPasteByCell";
			this.ribbonButtonPasteByCell.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteByCell.SmallImage");
			this.ribbonButtonPasteByCell.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonPasteByCell.Text = "Paste By Cell";
			// 
			// ribbonButtonPasteByTime
			// 
			this.ribbonButtonPasteByTime.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteByTime.Image");
			this.ribbonButtonPasteByTime.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteByTime.LargeImage");
			this.ribbonButtonPasteByTime.Name = "ribbonButtonPasteByTime";
			this.ribbonButtonPasteByTime.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteByTime.SmallImage");
			this.ribbonButtonPasteByTime.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonPasteByTime.Text = "Paste By Time";
			// 
			// ribbonButtonPasteStretch
			// 
			this.ribbonButtonPasteStretch.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteStretch.Image");
			this.ribbonButtonPasteStretch.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteStretch.LargeImage");
			this.ribbonButtonPasteStretch.Name = "ribbonButtonPasteStretch";
			this.ribbonButtonPasteStretch.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteStretch.SmallImage");
			this.ribbonButtonPasteStretch.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonPasteStretch.Text = "Stretch To Fit";
			// 
			// ribbonButtonPasteRepeat
			// 
			this.ribbonButtonPasteRepeat.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteRepeat.Image");
			this.ribbonButtonPasteRepeat.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteRepeat.LargeImage");
			this.ribbonButtonPasteRepeat.Name = "ribbonButtonPasteRepeat";
			this.ribbonButtonPasteRepeat.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonPasteRepeat.SmallImage");
			this.ribbonButtonPasteRepeat.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonPasteRepeat.Text = "Repeat To Fit";
			// 
			// ribbonPanelPlay
			// 
			this.ribbonPanelPlay.ButtonMoreVisible = false;
			this.ribbonPanelPlay.Image = Properties.Resources.play_all;
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPlayAll);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPlayHereToEnd);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPlayStartToHere);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPlayVisible);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPlaySelection);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPause);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonStop);
			this.ribbonPanelPlay.Items.Add(this.ribbonButtonPlayLoop);
			this.ribbonPanelPlay.Items.Add(this.ribbonComboBoxPlaySpeed);
			this.ribbonPanelPlay.Name = "ribbonPanelPlay";
			this.ribbonPanelPlay.Text = "Play";
			// 
			// ribbonButtonPlayAll
			// 
			this.ribbonButtonPlayAll.Image = Properties.Resources.play_all32;
			this.ribbonButtonPlayAll.LargeImage = Properties.Resources.play_all32;
			this.ribbonButtonPlayAll.Name = "ribbonButtonPlayAll";
			this.ribbonButtonPlayAll.SmallImage = Properties.Resources.play_all;
			this.ribbonButtonPlayAll.Text = "All";
			this.ribbonButtonPlayAll.ToolTip = "Play the entire sequence";
			this.ribbonButtonPlayAll.Click += new System.EventHandler(this.ToolStripButtonPlayAll_Click);
			// 
			// ribbonButtonPlayHereToEnd
			// 
			this.ribbonButtonPlayHereToEnd.Image = Properties.Resources.play_from_here32;
			this.ribbonButtonPlayHereToEnd.LargeImage = Properties.Resources.play_from_here32;
			this.ribbonButtonPlayHereToEnd.Name = "ribbonButtonPlayHereToEnd";
			this.ribbonButtonPlayHereToEnd.SmallImage = Properties.Resources.play_from_here;
			this.ribbonButtonPlayHereToEnd.Text = "Here-to End";
			this.ribbonButtonPlayHereToEnd.ToolTip = "Play from the left edge of the screen to the end";
			this.ribbonButtonPlayHereToEnd.Click += new System.EventHandler(this.ToolStripButtonPlayFromHere_Click);
			// 
			// ribbonButtonPlayStartToHere
			// 
			this.ribbonButtonPlayStartToHere.Image = Properties.Resources.play_to_here32;
			this.ribbonButtonPlayStartToHere.LargeImage = Properties.Resources.play_to_here32;
			this.ribbonButtonPlayStartToHere.Name = "ribbonButtonPlayStartToHere";
			this.ribbonButtonPlayStartToHere.SmallImage = Properties.Resources.play_to_here;
			this.ribbonButtonPlayStartToHere.Text = "Start-to Here";
			this.ribbonButtonPlayStartToHere.ToolTip = "Play from the beginning to the right edge of the screen";
			this.ribbonButtonPlayStartToHere.Click += new System.EventHandler(this.ToolStripButtonPlayToHere_Click);
			// 
			// ribbonButtonPlayVisible
			// 
			this.ribbonButtonPlayVisible.Image = Properties.Resources.play_visible32;
			this.ribbonButtonPlayVisible.LargeImage = Properties.Resources.play_visible32;
			this.ribbonButtonPlayVisible.Name = "ribbonButtonPlayVisible";
			this.ribbonButtonPlayVisible.SmallImage = Properties.Resources.play_visible;
			this.ribbonButtonPlayVisible.Text = "Visible";
			this.ribbonButtonPlayVisible.ToolTip = "Play the region that is on the screen";
			this.ribbonButtonPlayVisible.Click += new System.EventHandler(this.ToolStripButtonPlayVisible_Click);
			// 
			// ribbonButtonPlaySelection
			// 
			this.ribbonButtonPlaySelection.Image = Properties.Resources.play_selection32;
			this.ribbonButtonPlaySelection.LargeImage = Properties.Resources.play_selection32;
			this.ribbonButtonPlaySelection.Name = "ribbonButtonPlaySelection";
			this.ribbonButtonPlaySelection.SmallImage = Properties.Resources.play_selection;
			this.ribbonButtonPlaySelection.Text = "Selection";
			this.ribbonButtonPlaySelection.ToolTip = "Play the selected region";
			this.ribbonButtonPlaySelection.Click += new System.EventHandler(this.ToolStripButtonPlaySelection_Click);
			// 
			// ribbonButtonPause
			// 
			this.ribbonButtonPause.Enabled = false;
			this.ribbonButtonPause.Image = Properties.Resources.pause32;
			this.ribbonButtonPause.LargeImage = Properties.Resources.pause32;
			this.ribbonButtonPause.Name = "ribbonButtonPause";
			this.ribbonButtonPause.SmallImage = Properties.Resources.pause;
			this.ribbonButtonPause.Text = "Pause";
			this.ribbonButtonPause.ToolTip = "Pause playback";
			this.ribbonButtonPause.Click += new System.EventHandler(this.ToolStripButtonPause_Click);
			// 
			// ribbonButtonStop
			// 
			this.ribbonButtonStop.Image = Properties.Resources.stop32;
			this.ribbonButtonStop.LargeImage = Properties.Resources.stop32;
			this.ribbonButtonStop.Name = "ribbonButtonStop";
			this.ribbonButtonStop.SmallImage = Properties.Resources.stop;
			this.ribbonButtonStop.Tag = "Playback_Stop";
			this.ribbonButtonStop.Text = "Stop";
			this.ribbonButtonStop.ToolTip = "Stop playback";
			this.ribbonButtonStop.Click += new System.EventHandler(this.ToolStripButtonStop_Click);
			// 
			// ribbonButtonPlayLoop
			// 
			this.ribbonButtonPlayLoop.CheckOnClick = true;
			this.ribbonButtonPlayLoop.Image = Properties.Resources.media_repeat_off32;
			this.ribbonButtonPlayLoop.LargeImage = Properties.Resources.media_repeat_off32;
			this.ribbonButtonPlayLoop.Name = "ribbonButtonPlayLoop";
			this.ribbonButtonPlayLoop.SmallImage = Properties.Resources.media_repeat_off;
			this.ribbonButtonPlayLoop.Tag = "Toggle_Play_Loops";
			this.ribbonButtonPlayLoop.Text = "Loop";
			this.ribbonButtonPlayLoop.ToolTip = "Upon reaching the end, restart at the beginning";
			this.ribbonButtonPlayLoop.Click += new System.EventHandler(this.ToolStripButtonPlayRepeat_CheckedChanged);
			// 
			// ribbonComboBoxPlaySpeed
			// 
			this.ribbonComboBoxPlaySpeed.AllowTextEdit = false;
			this.ribbonComboBoxPlaySpeed.DrawIconsBar = false;
			this.ribbonComboBoxPlaySpeed.DropDownItems.Add(this.ribbonButtonSpeed1_2x);
			this.ribbonComboBoxPlaySpeed.DropDownItems.Add(this.ribbonButtonSpeed3_4x);
			this.ribbonComboBoxPlaySpeed.DropDownItems.Add(this.ribbonButtonSpeedNormal);
			this.ribbonComboBoxPlaySpeed.DropDownItems.Add(this.ribbonButtonSpeed2x);
			this.ribbonComboBoxPlaySpeed.Name = "ribbonComboBoxPlaySpeed";
			this.ribbonComboBoxPlaySpeed.SelectedIndex = -1;
			this.ribbonComboBoxPlaySpeed.TextBoxText = "";
			this.ribbonComboBoxPlaySpeed.TextBoxWidth = 75;
			this.ribbonComboBoxPlaySpeed.ToolTip = "Playback speed";
			this.ribbonComboBoxPlaySpeed.DropDownItemClicked += new System.Windows.Forms.RibbonComboBox.RibbonItemEventHandler(this.RibbonComboBoxPlaySpeed_DropDownItemClicked);
			// 
			// ribbonButtonSpeed1_2x
			// 
			this.ribbonButtonSpeed1_2x.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed1_2x.Image");
			this.ribbonButtonSpeed1_2x.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed1_2x.LargeImage");
			this.ribbonButtonSpeed1_2x.Name = "ribbonButtonSpeed1_2x";
			this.ribbonButtonSpeed1_2x.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed1_2x.SmallImage");
			this.ribbonButtonSpeed1_2x.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonSpeed1_2x.Text = "1/2x";
			// 
			// ribbonButtonSpeed3_4x
			// 
			this.ribbonButtonSpeed3_4x.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed3_4x.Image");
			this.ribbonButtonSpeed3_4x.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed3_4x.LargeImage");
			this.ribbonButtonSpeed3_4x.Name = "ribbonButtonSpeed3_4x";
			this.ribbonButtonSpeed3_4x.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed3_4x.SmallImage");
			this.ribbonButtonSpeed3_4x.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonSpeed3_4x.Text = "3/4x";
			// 
			// ribbonButtonSpeedNormal
			// 
			this.ribbonButtonSpeedNormal.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeedNormal.Image");
			this.ribbonButtonSpeedNormal.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeedNormal.LargeImage");
			this.ribbonButtonSpeedNormal.Name = "ribbonButtonSpeedNormal";
			this.ribbonButtonSpeedNormal.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeedNormal.SmallImage");
			this.ribbonButtonSpeedNormal.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonSpeedNormal.Text = "Normal";
			// 
			// ribbonButtonSpeed2x
			// 
			this.ribbonButtonSpeed2x.Image = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed2x.Image");
			this.ribbonButtonSpeed2x.LargeImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed2x.LargeImage");
			this.ribbonButtonSpeed2x.Name = "ribbonButtonSpeed2x";
			this.ribbonButtonSpeed2x.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButtonSpeed2x.SmallImage");
			this.ribbonButtonSpeed2x.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
			this.ribbonButtonSpeed2x.Text = "2x";
			// 
			// ribbonPanelNudge
			// 
			this.ribbonPanelNudge.ButtonMoreVisible = false;
			this.ribbonPanelNudge.Image = Properties.Resources.nudge_left;
			this.ribbonPanelNudge.Items.Add(this.ribbonButtonNudgeLeft);
			this.ribbonPanelNudge.Items.Add(this.ribbonButtonNudgeRight);
			this.ribbonPanelNudge.Items.Add(this.ribbonButtonNudgeShorten);
			this.ribbonPanelNudge.Items.Add(this.ribbonButtonNudgeLengthen);
			this.ribbonPanelNudge.Items.Add(this.ribbonButtonNudgeDrag);
			this.ribbonPanelNudge.Name = "ribbonPanelNudge";
			this.ribbonPanelNudge.Text = "Nudge";
			// 
			// ribbonButtonNudgeLeft
			// 
			this.ribbonButtonNudgeLeft.Image = Properties.Resources.nudge_left32;
			this.ribbonButtonNudgeLeft.LargeImage = Properties.Resources.nudge_left32;
			this.ribbonButtonNudgeLeft.Name = "ribbonButtonNudgeLeft";
			this.ribbonButtonNudgeLeft.SmallImage = Properties.Resources.nudge_left;
			this.ribbonButtonNudgeLeft.Text = "Left";
			this.ribbonButtonNudgeLeft.ToolTip = "Nudge selected effect to the left";
			this.ribbonButtonNudgeLeft.Click += new System.EventHandler(this.ToolStripButtonNudgeLeft_Click);
			// 
			// ribbonButtonNudgeRight
			// 
			this.ribbonButtonNudgeRight.Image = Properties.Resources.nudge_right32;
			this.ribbonButtonNudgeRight.LargeImage = Properties.Resources.nudge_right32;
			this.ribbonButtonNudgeRight.Name = "ribbonButtonNudgeRight";
			this.ribbonButtonNudgeRight.SmallImage = Properties.Resources.nudge_right;
			this.ribbonButtonNudgeRight.Text = "Right";
			this.ribbonButtonNudgeRight.ToolTip = "Nudge selected effect to the right";
			this.ribbonButtonNudgeRight.Click += new System.EventHandler(this.ToolStripButtonNudgeRight_Click);
			// 
			// ribbonButtonNudgeShorten
			// 
			this.ribbonButtonNudgeShorten.Image = Properties.Resources.nudge_length_left32;
			this.ribbonButtonNudgeShorten.LargeImage = Properties.Resources.nudge_length_left32;
			this.ribbonButtonNudgeShorten.Name = "ribbonButtonNudgeShorten";
			this.ribbonButtonNudgeShorten.SmallImage = Properties.Resources.nudge_length_left;
			this.ribbonButtonNudgeShorten.Text = "Shorten";
			this.ribbonButtonNudgeShorten.ToolTip = "Shorten the selected effect";
			this.ribbonButtonNudgeShorten.Click += new System.EventHandler(this.ToolStripButtonShorten_Click);
			// 
			// ribbonButtonNudgeLengthen
			// 
			this.ribbonButtonNudgeLengthen.Image = Properties.Resources.nudge_length_right32;
			this.ribbonButtonNudgeLengthen.LargeImage = Properties.Resources.nudge_length_right32;
			this.ribbonButtonNudgeLengthen.Name = "ribbonButtonNudgeLengthen";
			this.ribbonButtonNudgeLengthen.SmallImage = Properties.Resources.nudge_length_right;
			this.ribbonButtonNudgeLengthen.Text = "Lengthen";
			this.ribbonButtonNudgeLengthen.ToolTip = "Lengthen the selected effect";
			this.ribbonButtonNudgeLengthen.Click += new System.EventHandler(this.ToolStripButtonLengthen_Click);
			// 
			// ribbonButtonNudgeDrag
			// 
			this.ribbonButtonNudgeDrag.CheckOnClick = true;
			this.ribbonButtonNudgeDrag.Image = Properties.Resources.GrabHandleToggle32;
			this.ribbonButtonNudgeDrag.LargeImage = Properties.Resources.GrabHandleToggle32;
			this.ribbonButtonNudgeDrag.Name = "ribbonButtonNudgeDrag";
			this.ribbonButtonNudgeDrag.SmallImage = Properties.Resources.GrabHandleToggle16;
			this.ribbonButtonNudgeDrag.Tag = "Toggle_Drag_Edges";
			this.ribbonButtonNudgeDrag.Text = "Drag Edges";
			this.ribbonButtonNudgeDrag.ToolTip = "Toggle effect edge dragging mode";
			this.ribbonButtonNudgeDrag.Click += new System.EventHandler(this.ToolStripButtonGrabHandles_Click);
			// 
			// ribbonPanelZoom
			// 
			this.ribbonPanelZoom.ButtonMoreVisible = false;
			this.ribbonPanelZoom.Items.Add(this.ribbonButtonZoomShorter);
			this.ribbonPanelZoom.Items.Add(this.ribbonButtonZoomTaller);
			this.ribbonPanelZoom.Items.Add(this.ribbonButtonZoomTimeOut);
			this.ribbonPanelZoom.Items.Add(this.ribbonButtonZoomTimeIn);
			this.ribbonPanelZoom.Name = "ribbonPanelZoom";
			this.ribbonPanelZoom.Text = "Zoom";
			// 
			// ribbonButtonZoomShorter
			// 
			this.ribbonButtonZoomShorter.Image = Properties.Resources.zoom_channels_in32;
			this.ribbonButtonZoomShorter.LargeImage = Properties.Resources.zoom_channels_in32;
			this.ribbonButtonZoomShorter.Name = "ribbonButtonZoomShorter";
			this.ribbonButtonZoomShorter.SmallImage = Properties.Resources.zoom_channels_in;
			this.ribbonButtonZoomShorter.Tag = "Zoom_Rows_Out";
			this.ribbonButtonZoomShorter.Text = "Shorter";
			this.ribbonButtonZoomShorter.ToolTip = "Channel height shorter";
			this.ribbonButtonZoomShorter.Click += new System.EventHandler(this.RibbonButtonZoomShorter_Click);
			// 
			// ribbonButtonZoomTaller
			// 
			this.ribbonButtonZoomTaller.Image = Properties.Resources.zoom_channels_out32;
			this.ribbonButtonZoomTaller.LargeImage = Properties.Resources.zoom_channels_out32;
			this.ribbonButtonZoomTaller.Name = "ribbonButtonZoomTaller";
			this.ribbonButtonZoomTaller.SmallImage = Properties.Resources.zoom_channels_out;
			this.ribbonButtonZoomTaller.Tag = "Zoom_Rows_In";
			this.ribbonButtonZoomTaller.Text = "Taller";
			this.ribbonButtonZoomTaller.ToolTip = "Channel height taller";
			this.ribbonButtonZoomTaller.Click += new System.EventHandler(this.RibbonButtonZoomTaller_Click);
			// 
			// ribbonButtonZoomTimeOut
			// 
			this.ribbonButtonZoomTimeOut.Image = Properties.Resources.zoom_time_in32;
			this.ribbonButtonZoomTimeOut.LargeImage = Properties.Resources.zoom_time_in32;
			this.ribbonButtonZoomTimeOut.Name = "ribbonButtonZoomTimeOut";
			this.ribbonButtonZoomTimeOut.SmallImage = Properties.Resources.zoom_time_in;
			this.ribbonButtonZoomTimeOut.Tag = "Zoom_Time_Out";
			this.ribbonButtonZoomTimeOut.Text = "Time Out";
			this.ribbonButtonZoomTimeOut.ToolTip = "Show a wider span of time on the screen";
			this.ribbonButtonZoomTimeOut.Click += new System.EventHandler(this.ToolStripButtonZoomOut_Click);
			// 
			// ribbonButtonZoomTimeIn
			// 
			this.ribbonButtonZoomTimeIn.Image = Properties.Resources.zoom_time_out32;
			this.ribbonButtonZoomTimeIn.LargeImage = Properties.Resources.zoom_time_out32;
			this.ribbonButtonZoomTimeIn.Name = "ribbonButtonZoomTimeIn";
			this.ribbonButtonZoomTimeIn.SmallImage = Properties.Resources.zoom_time_out;
			this.ribbonButtonZoomTimeIn.Tag = "Zoom_Time_In";
			this.ribbonButtonZoomTimeIn.Text = "Time In";
			this.ribbonButtonZoomTimeIn.ToolTip = "Show a narrower span of time on the screen";
			this.ribbonButtonZoomTimeIn.Click += new System.EventHandler(this.ToolStripButtonZoomIn_Click);
			// 
			// ribbonPanelVisibility
			// 
			this.ribbonPanelVisibility.ButtonMoreVisible = false;
			this.ribbonPanelVisibility.Items.Add(this.ribbonButtonPlaybackWindow);
			this.ribbonPanelVisibility.Items.Add(this.ribbonButtonWaveform);
			this.ribbonPanelVisibility.Name = "ribbonPanelVisibility";
			this.ribbonPanelVisibility.Text = "Visibility";
			// 
			// ribbonButtonPlaybackWindow
			// 
			this.ribbonButtonPlaybackWindow.Image = Properties.Resources.animation32;
			this.ribbonButtonPlaybackWindow.LargeImage = Properties.Resources.animation32;
			this.ribbonButtonPlaybackWindow.Name = "ribbonButtonPlaybackWindow";
			this.ribbonButtonPlaybackWindow.SmallImage = Properties.Resources.animation;
			this.ribbonButtonPlaybackWindow.Tag = "Toggle_Playback_Window";
			this.ribbonButtonPlaybackWindow.Text = "Playback Window";
			this.ribbonButtonPlaybackWindow.ToolTip = "Show/hide playback window";
			this.ribbonButtonPlaybackWindow.Click += new System.EventHandler(this.ToolStripButtonPlaybackWindow_Click);
			// 
			// ribbonButtonWaveform
			// 
			this.ribbonButtonWaveform.Image = Properties.Resources.WaveForm32;
			this.ribbonButtonWaveform.LargeImage = Properties.Resources.WaveForm32;
			this.ribbonButtonWaveform.Name = "ribbonButtonWaveform";
			this.ribbonButtonWaveform.SmallImage = Properties.Resources.WaveForm;
			this.ribbonButtonWaveform.Text = "Waveform";
			this.ribbonButtonWaveform.ToolTip = "Show/hide waveform";
			this.ribbonButtonWaveform.Click += new System.EventHandler(this.ToolStripButtonWaveform_Click);
			// 
			// tableLayoutPanelToolbarTop
			// 
			this.tableLayoutPanelToolbarTop.AutoSize = true;
			this.tableLayoutPanelToolbarTop.ColumnCount = 2;
			this.tableLayoutPanelToolbarTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelToolbarTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelToolbarTop.Controls.Add(this.toolStripPreview, 0, 0);
			this.tableLayoutPanelToolbarTop.Controls.Add(this.toolStripTimingGrid, 1, 0);
			this.tableLayoutPanelToolbarTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelToolbarTop.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelToolbarTop.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelToolbarTop.Name = "tableLayoutPanelToolbarTop";
			this.tableLayoutPanelToolbarTop.RowCount = 1;
			this.tableLayoutPanelToolbarTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelToolbarTop.Size = new System.Drawing.Size(1710, 23);
			this.tableLayoutPanelToolbarTop.TabIndex = 5;
			// 
			// toolStripPreview
			// 
			this.toolStripPreview.ClickThrough = true;
			this.toolStripPreview.ContextMenuStrip = this.contextMenuStripToolbar1;
			this.toolStripPreview.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.toolStripPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPictureBoxPreviewCalc,
            this.toolStripButtonPreview});
			this.toolStripPreview.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStripPreview.Location = new System.Drawing.Point(0, 0);
			this.toolStripPreview.Name = "toolStripPreview";
			this.toolStripPreview.Size = new System.Drawing.Size(1499, 23);
			this.toolStripPreview.TabIndex = 0;
			this.toolStripPreview.Text = "toolStripPreview";
			// 
			// contextMenuStripToolbar1
			// 
			this.contextMenuStripToolbar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timingToolbarLeftToolStripMenuItem,
            this.timingToolbarRightToolStripMenuItem});
			this.contextMenuStripToolbar1.Name = "contextMenuStripToolbar1";
			this.contextMenuStripToolbar1.Size = new System.Drawing.Size(193, 48);
			this.contextMenuStripToolbar1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripToolbar1_Opening);
			// 
			// timingToolbarLeftToolStripMenuItem
			// 
			this.timingToolbarLeftToolStripMenuItem.Name = "timingToolbarLeftToolStripMenuItem";
			this.timingToolbarLeftToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.timingToolbarLeftToolStripMenuItem.Text = "Timing Toolbar - Left";
			this.timingToolbarLeftToolStripMenuItem.Click += new System.EventHandler(this.TimingToolbarLeftToolStripMenuItem_Click);
			// 
			// timingToolbarRightToolStripMenuItem
			// 
			this.timingToolbarRightToolStripMenuItem.Name = "timingToolbarRightToolStripMenuItem";
			this.timingToolbarRightToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.timingToolbarRightToolStripMenuItem.Text = "Timing Toolbar - Right";
			this.timingToolbarRightToolStripMenuItem.Click += new System.EventHandler(this.TimingToolbarRightToolStripMenuItem_Click);
			// 
			// toolStripPictureBoxPreviewCalc
			// 
			this.toolStripPictureBoxPreviewCalc.AutoSize = false;
			this.toolStripPictureBoxPreviewCalc.CausesValidation = false;
			this.toolStripPictureBoxPreviewCalc.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripPictureBoxPreviewCalc.Name = "toolStripPictureBoxPreviewCalc";
			this.toolStripPictureBoxPreviewCalc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripPictureBoxPreviewCalc.PictureBoxImage = null;
			this.toolStripPictureBoxPreviewCalc.Size = new System.Drawing.Size(23, 23);
			this.toolStripPictureBoxPreviewCalc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.toolStripPictureBoxPreviewCalc.ToolTipText = "Preview calculation status";
			this.toolStripPictureBoxPreviewCalc.Click += new System.EventHandler(this.ToolStripPictureBoxPreviewCalc_Click);
			// 
			// toolStripButtonPreview
			// 
			this.toolStripButtonPreview.AutoToolTip = false;
			this.toolStripButtonPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonPreview.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonPreview.Image");
			this.toolStripButtonPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonPreview.Name = "toolStripButtonPreview";
			this.toolStripButtonPreview.Size = new System.Drawing.Size(142, 19);
			this.toolStripButtonPreview.Text = "No     Preview     Selected";
			this.toolStripButtonPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripButtonPreview.ToolTipText = "Open Preview Design";
			this.toolStripButtonPreview.Click += new System.EventHandler(this.ToolStripButtonPreview_Click);
			// 
			// toolStripTimingGrid
			// 
			this.toolStripTimingGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.toolStripTimingGrid.ClickThrough = true;
			this.toolStripTimingGrid.ContextMenuStrip = this.contextMenuStripToolbar1;
			this.toolStripTimingGrid.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripTimingGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.toolStripTimingGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonTimingGrid,
            this.toolStripButtonTimingLocked,
            this.toolStripComboBoxTimingGrid});
			this.toolStripTimingGrid.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStripTimingGrid.Location = new System.Drawing.Point(1499, 0);
			this.toolStripTimingGrid.Name = "toolStripTimingGrid";
			this.toolStripTimingGrid.Size = new System.Drawing.Size(211, 23);
			this.toolStripTimingGrid.TabIndex = 1;
			// 
			// toolStripDropDownButtonTimingGrid
			// 
			this.toolStripDropDownButtonTimingGrid.AutoToolTip = false;
			this.toolStripDropDownButtonTimingGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButtonTimingGrid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeTimingGridNameToolStripMenuItem,
            this.addNewFixedGridToolStripMenuItem,
            this.addNewFreeformGridToolStripMenuItem,
            this.duplicateToNewFreeformGridToolStripMenuItem,
            this.importTimingsToolStripMenuItem,
            this.exportTimingsToolStripMenuItem,
            this.deleteTimingGridToolStripMenuItem,
            this.toolStripSeparator3,
            this.dragEventsWithTimingsToolStripMenuItem1,
            this.highlightTimingsOnTheSecondToolStripMenuItem});
			this.toolStripDropDownButtonTimingGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonTimingGrid.Name = "toolStripDropDownButtonTimingGrid";
			this.toolStripDropDownButtonTimingGrid.Size = new System.Drawing.Size(57, 19);
			this.toolStripDropDownButtonTimingGrid.Text = "Timing";
			this.toolStripDropDownButtonTimingGrid.DropDownOpening += new System.EventHandler(this.ToolStripDropDownButtonTimingGrid_DropDownOpening);
			// 
			// changeTimingGridNameToolStripMenuItem
			// 
			this.changeTimingGridNameToolStripMenuItem.Name = "changeTimingGridNameToolStripMenuItem";
			this.changeTimingGridNameToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
			this.changeTimingGridNameToolStripMenuItem.Text = "Change Timing Grid Name";
			this.changeTimingGridNameToolStripMenuItem.Click += new System.EventHandler(this.ChangeTimingGridNameToolStripMenuItem_Click);
			// 
			// addNewFixedGridToolStripMenuItem
			// 
			this.addNewFixedGridToolStripMenuItem.Name = "addNewFixedGridToolStripMenuItem";
			this.addNewFixedGridToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
        }
    }
}
