using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.ColorPicker;
using ZenriVel.DotNetShared;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer
{
    partial class FormPreferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreferences));
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tabControl1 = new TabControl();
            tabPageToolTips = new TabPage();
            tableLayoutPanel12 = new TableLayoutPanel();
            radioButtonCloseOnClick = new RadioButton();
            numericUpDownCloseWaitTime = new NumericUpDown();
            numericUpDownOpeningWaitTime = new NumericUpDown();
            radioButtonCloseOnMouseOver = new RadioButton();
            checkBoxEnableTooltips = new CheckBox();
            labelClosingTooltips = new Label();
            labelTooltip = new Label();
            checkBoxCloseWaitFlag = new CheckBox();
            checkBoxToolTipRgbPct = new CheckBox();
            tabPagePlayback = new TabPage();
            tableLayoutPanel11 = new TableLayoutPanel();
            label2 = new Label();
            comboBoxPlaybackSampleSize = new ComboBox();
            label3 = new Label();
            comboBoxPlaybackProgress = new ComboBox();
            radioButtonSeqWindowsCommandsOn = new RadioButton();
            radioButtonSeqWindowsCommandsOff = new RadioButton();
            linkLabelWindowsCommands = new LinkLabel();
            tabPageMotionEffects = new TabPage();
            tableLayoutPanel6 = new TableLayoutPanel();
            groupBox7 = new GroupBox();
            tableLayoutPanel8 = new TableLayoutPanel();
            label7 = new Label();
            tableLayoutPanel16 = new TableLayoutPanel();
            label6 = new Label();
            colorPickerMotion1 = new ColorPicker();
            label5 = new Label();
            colorPickerMotion2 = new ColorPicker();
            radioButtonMotionIcons = new RadioButton();
            radioButtonMotionLetters = new RadioButton();
            radioButtonMotionAlt = new RadioButton();
            groupBoxMotionRowOrder = new GroupBox();
            tableLayoutPanel21 = new TableLayoutPanel();
            radioButtonMotionRowsForeTop = new RadioButton();
            radioButtonMotionRowsForeBottom = new RadioButton();
            radioButtonMotionRowsUnstructured = new RadioButton();
            tabPageChannelEffects = new TabPage();
            tableLayoutPanel10 = new TableLayoutPanel();
            tableLayoutPanel24 = new TableLayoutPanel();
            trackBarChannelBackground = new TrackBarShort();
            label9 = new Label();
            label10 = new Label();
            panelChannelBackground = new Panel();
            label8 = new Label();
            checkBoxViewRamps = new CheckBox();
            checkBoxSplitRGB = new CheckBox();
            tabPagePreviews = new TabPage();
            tableLayoutPanel13 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            radioButtonImageFixed = new RadioButton();
            radioButtonImageStretch = new RadioButton();
            groupBox2 = new GroupBox();
            tableLayoutPanel14 = new TableLayoutPanel();
            radioButtonBulbQualityGood = new RadioButton();
            radioButtonBulbQualityBetter = new RadioButton();
            radioButtonBulbQualityBest = new RadioButton();
            tabPageSaveCopy = new TabPage();
            tableLayoutPanel18 = new TableLayoutPanel();
            label1 = new Label();
            checkBoxSaveCopyOnSave = new CheckBox();
            groupBox9 = new GroupBox();
            tableLayoutPanel19 = new TableLayoutPanel();
            radioButtonSaveCopySeqFolder = new RadioButton();
            radioButtonSaveCopyAltFolder = new RadioButton();
            tableLayoutPanel20 = new TableLayoutPanel();
            textBoxSaveCopyAltFolder = new TextBox();
            buttonChooseSaveCopyFolder = new Button();
            groupBox10 = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            radioButtonSaveCopyText = new RadioButton();
            radioButtonSaveCopyDate = new RadioButton();
            radioButtonSaveCopyPrompt = new RadioButton();
            textBoxSaveCopyText = new TextBox();
            label4 = new Label();
            tabPageVideo = new TabPage();
            tableLayoutPanel7 = new TableLayoutPanel();
            groupBox5 = new GroupBox();
            tableLayoutPanel15 = new TableLayoutPanel();
            radioButtonVideoNoneSequence = new RadioButton();
            radioButtonVideoFullSequence = new RadioButton();
            radioButtonVideoWindowSequence = new RadioButton();
            labelVideo = new Label();
            tabPageCursor = new TabPage();
            tableLayoutPanelEditingPage = new TableLayoutPanel();
            groupBoxEditingDoubleClick = new GroupBox();
            tableLayoutPanel17 = new TableLayoutPanel();
            radioButtonDoubleClickAlways = new RadioButton();
            radioButtonDoubleClickSelect = new RadioButton();
            groupBoxEditingCursor = new GroupBox();
            tableLayoutPanel22 = new TableLayoutPanel();
            radioButtonCursorYellow = new RadioButton();
            radioButtonCursorWhite = new RadioButton();
            radioButtonCursorUp = new RadioButton();
            pictureBoxPencilYellow = new PictureBox();
            pictureBoxPencilWhite = new PictureBox();
            pictureBoxUpArrow = new PictureBox();
            groupBoxEditingDragEdges = new GroupBox();
            tableLayoutPanelEditingDragEdges = new TableLayoutPanel();
            checkBoxDragEdges = new CheckBox();
            checkBoxEffectTypeSelectsCreate = new CheckBox();
            checkBoxEssentialColorButtons = new CheckBox();
            tabPageStartup = new TabPage();
            tableLayoutPanel4 = new TableLayoutPanel();
            checkBoxControlLights = new CheckBox();
            label11 = new Label();
            comboBoxPasteMode = new ComboBox();
            label12 = new Label();
            numericUpDownStartPageMaxFiles = new NumericUpDown();
            checkBoxDefaultWindows = new CheckBox();
            checkBoxUseAcceleratedGraphics = new CheckBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            buttonCancel = new Button();
            buttonOK = new Button();
            errorProviderSaveCopy = new ErrorProvider(this.components);
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPageToolTips.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCloseWaitTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownOpeningWaitTime).BeginInit();
            tabPagePlayback.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            tabPageMotionEffects.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            groupBox7.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel16.SuspendLayout();
            groupBoxMotionRowOrder.SuspendLayout();
            tableLayoutPanel21.SuspendLayout();
            tabPageChannelEffects.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            tableLayoutPanel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarChannelBackground).BeginInit();
            tabPagePreviews.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            groupBox2.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            tabPageSaveCopy.SuspendLayout();
            tableLayoutPanel18.SuspendLayout();
            groupBox9.SuspendLayout();
            tableLayoutPanel19.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            groupBox10.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tabPageVideo.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            groupBox5.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            tabPageCursor.SuspendLayout();
            tableLayoutPanelEditingPage.SuspendLayout();
            groupBoxEditingDoubleClick.SuspendLayout();
            tableLayoutPanel17.SuspendLayout();
            groupBoxEditingCursor.SuspendLayout();
            tableLayoutPanel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPencilYellow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPencilWhite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxUpArrow).BeginInit();
            groupBoxEditingDragEdges.SuspendLayout();
            tableLayoutPanelEditingDragEdges.SuspendLayout();
            tabPageStartup.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownStartPageMaxFiles).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProviderSaveCopy).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(668, 437);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(tabControl1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(662, 378);
            tableLayoutPanel2.TabIndex = 4;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPageToolTips);
            tabControl1.Controls.Add(tabPagePlayback);
            tabControl1.Controls.Add(tabPageMotionEffects);
            tabControl1.Controls.Add(tabPageChannelEffects);
            tabControl1.Controls.Add(tabPagePreviews);
            tabControl1.Controls.Add(tabPageSaveCopy);
            tabControl1.Controls.Add(tabPageVideo);
            tabControl1.Controls.Add(tabPageCursor);
            tabControl1.Controls.Add(tabPageStartup);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(656, 372);
            tabControl1.TabIndex = 3;
            // 
            // tabPageToolTips
            // 
            tabPageToolTips.Controls.Add(tableLayoutPanel12);
            tabPageToolTips.Location = new System.Drawing.Point(4, 24);
            tabPageToolTips.Name = "tabPageToolTips";
            tabPageToolTips.Size = new System.Drawing.Size(648, 344);
            tabPageToolTips.TabIndex = 3;
            tabPageToolTips.Text = "Tooltips";
            tabPageToolTips.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.ColumnCount = 2;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Controls.Add(radioButtonCloseOnClick, 0, 6);
            tableLayoutPanel12.Controls.Add(numericUpDownCloseWaitTime, 1, 4);
            tableLayoutPanel12.Controls.Add(numericUpDownOpeningWaitTime, 1, 1);
            tableLayoutPanel12.Controls.Add(radioButtonCloseOnMouseOver, 0, 5);
            tableLayoutPanel12.Controls.Add(checkBoxEnableTooltips, 0, 0);
            tableLayoutPanel12.Controls.Add(labelClosingTooltips, 0, 3);
            tableLayoutPanel12.Controls.Add(labelTooltip, 0, 1);
            tableLayoutPanel12.Controls.Add(checkBoxCloseWaitFlag, 0, 4);
            tableLayoutPanel12.Controls.Add(checkBoxToolTipRgbPct, 0, 2);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 8;
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel12.Size = new System.Drawing.Size(648, 344);
            tableLayoutPanel12.TabIndex = 2;
            // 
            // radioButtonCloseOnClick
            // 
            radioButtonCloseOnClick.AutoSize = true;
            tableLayoutPanel12.SetColumnSpan(radioButtonCloseOnClick, 2);
            radioButtonCloseOnClick.Location = new System.Drawing.Point(29, 257);
            radioButtonCloseOnClick.Margin = new Padding(29, 7, 7, 7);
            radioButtonCloseOnClick.Name = "radioButtonCloseOnClick";
            radioButtonCloseOnClick.Size = new System.Drawing.Size(191, 19);
            radioButtonCloseOnClick.TabIndex = 5;
            radioButtonCloseOnClick.Text = "Manually close tooltips on click";
            radioButtonCloseOnClick.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCloseWaitTime
            // 
            numericUpDownCloseWaitTime.Anchor = AnchorStyles.Left;
            numericUpDownCloseWaitTime.DecimalPlaces = 1;
            numericUpDownCloseWaitTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDownCloseWaitTime.Location = new System.Drawing.Point(179, 184);
            numericUpDownCloseWaitTime.Margin = new Padding(0);
            numericUpDownCloseWaitTime.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numericUpDownCloseWaitTime.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            numericUpDownCloseWaitTime.Name = "numericUpDownCloseWaitTime";
            numericUpDownCloseWaitTime.Size = new System.Drawing.Size(80, 23);
            numericUpDownCloseWaitTime.TabIndex = 1;
            numericUpDownCloseWaitTime.Value = new decimal(new int[] { 30, 0, 0, 65536 });
            // 
            // numericUpDownOpeningWaitTime
            // 
            numericUpDownOpeningWaitTime.Anchor = AnchorStyles.Left;
            numericUpDownOpeningWaitTime.DecimalPlaces = 1;
            numericUpDownOpeningWaitTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDownOpeningWaitTime.Location = new System.Drawing.Point(179, 51);
            numericUpDownOpeningWaitTime.Margin = new Padding(0);
            numericUpDownOpeningWaitTime.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownOpeningWaitTime.Name = "numericUpDownOpeningWaitTime";
            numericUpDownOpeningWaitTime.Size = new System.Drawing.Size(80, 23);
            numericUpDownOpeningWaitTime.TabIndex = 1;
            numericUpDownOpeningWaitTime.Value = new decimal(new int[] { 8, 0, 0, 65536 });
            // 
            // radioButtonCloseOnMouseOver
            // 
            radioButtonCloseOnMouseOver.AutoSize = true;
            radioButtonCloseOnMouseOver.Checked = true;
            tableLayoutPanel12.SetColumnSpan(radioButtonCloseOnMouseOver, 2);
            radioButtonCloseOnMouseOver.Location = new System.Drawing.Point(29, 224);
            radioButtonCloseOnMouseOver.Margin = new Padding(29, 7, 7, 7);
            radioButtonCloseOnMouseOver.Name = "radioButtonCloseOnMouseOver";
            radioButtonCloseOnMouseOver.Size = new System.Drawing.Size(226, 19);
            radioButtonCloseOnMouseOver.TabIndex = 4;
            radioButtonCloseOnMouseOver.TabStop = true;
            radioButtonCloseOnMouseOver.Text = "Manually close tooltips on mouseover";
            radioButtonCloseOnMouseOver.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableTooltips
            // 
            checkBoxEnableTooltips.AutoSize = true;
            checkBoxEnableTooltips.Checked = true;
            checkBoxEnableTooltips.CheckState = CheckState.Checked;
            checkBoxEnableTooltips.Location = new System.Drawing.Point(12, 12);
            checkBoxEnableTooltips.Margin = new Padding(12);
            checkBoxEnableTooltips.Name = "checkBoxEnableTooltips";
            checkBoxEnableTooltips.Size = new System.Drawing.Size(105, 19);
            checkBoxEnableTooltips.TabIndex = 0;
            checkBoxEnableTooltips.Text = "Enable Tooltips";
            checkBoxEnableTooltips.UseVisualStyleBackColor = true;
            checkBoxEnableTooltips.CheckedChanged += CheckBoxEnableTooltips_CheckedChanged;
            // 
            // labelClosingTooltips
            // 
            labelClosingTooltips.AutoSize = true;
            labelClosingTooltips.Location = new System.Drawing.Point(12, 154);
            labelClosingTooltips.Margin = new Padding(12, 29, 12, 6);
            labelClosingTooltips.Name = "labelClosingTooltips";
            labelClosingTooltips.Size = new System.Drawing.Size(97, 15);
            labelClosingTooltips.TabIndex = 2;
            labelClosingTooltips.Text = "Closing Tooltips  ";
            // 
            // labelTooltip
            // 
            labelTooltip.AutoSize = true;
            labelTooltip.Location = new System.Drawing.Point(29, 55);
            labelTooltip.Margin = new Padding(29, 12, 12, 12);
            labelTooltip.Name = "labelTooltip";
            labelTooltip.Size = new System.Drawing.Size(138, 15);
            labelTooltip.TabIndex = 0;
            labelTooltip.Text = "Seconds before opening:";
            // 
            // checkBoxCloseWaitFlag
            // 
            checkBoxCloseWaitFlag.Location = new System.Drawing.Point(29, 180);
            checkBoxCloseWaitFlag.Margin = new Padding(29, 5, 3, 3);
            checkBoxCloseWaitFlag.Name = "checkBoxCloseWaitFlag";
            checkBoxCloseWaitFlag.Size = new System.Drawing.Size(142, 34);
            checkBoxCloseWaitFlag.TabIndex = 0;
            checkBoxCloseWaitFlag.Text = "Seconds before \r\nclosing automatically:";
            checkBoxCloseWaitFlag.UseVisualStyleBackColor = true;
            // 
            // checkBoxToolTipRgbPct
            // 
            checkBoxToolTipRgbPct.AutoSize = true;
            tableLayoutPanel12.SetColumnSpan(checkBoxToolTipRgbPct, 2);
            checkBoxToolTipRgbPct.Location = new System.Drawing.Point(29, 94);
            checkBoxToolTipRgbPct.Margin = new Padding(29, 12, 12, 12);
            checkBoxToolTipRgbPct.Name = "checkBoxToolTipRgbPct";
            checkBoxToolTipRgbPct.Size = new System.Drawing.Size(220, 19);
            checkBoxToolTipRgbPct.TabIndex = 6;
            checkBoxToolTipRgbPct.Text = "Display RGB channels as percentages";
            checkBoxToolTipRgbPct.UseVisualStyleBackColor = true;
            // 
            // tabPagePlayback
            // 
            tabPagePlayback.Controls.Add(tableLayoutPanel11);
            tabPagePlayback.Location = new System.Drawing.Point(4, 24);
            tabPagePlayback.Name = "tabPagePlayback";
            tabPagePlayback.Size = new System.Drawing.Size(648, 344);
            tabPagePlayback.TabIndex = 8;
            tabPagePlayback.Text = "Playback";
            tabPagePlayback.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.AutoSize = true;
            tableLayoutPanel11.ColumnCount = 1;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Controls.Add(label2, 0, 0);
            tableLayoutPanel11.Controls.Add(comboBoxPlaybackSampleSize, 0, 1);
            tableLayoutPanel11.Controls.Add(label3, 0, 2);
            tableLayoutPanel11.Controls.Add(comboBoxPlaybackProgress, 0, 3);
            tableLayoutPanel11.Controls.Add(radioButtonSeqWindowsCommandsOn, 0, 5);
            tableLayoutPanel11.Controls.Add(radioButtonSeqWindowsCommandsOff, 0, 6);
            tableLayoutPanel11.Controls.Add(linkLabelWindowsCommands, 0, 4);
            tableLayoutPanel11.Dock = DockStyle.Top;
            tableLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 7;
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.Size = new System.Drawing.Size(648, 231);
            tableLayoutPanel11.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 12);
            label2.Margin = new Padding(12, 12, 12, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(439, 15);
            label2.TabIndex = 0;
            label2.Text = "Show a color sample during sequence playback to the right of the channel names.";
            // 
            // comboBoxPlaybackSampleSize
            // 
            comboBoxPlaybackSampleSize.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPlaybackSampleSize.FormattingEnabled = true;
            comboBoxPlaybackSampleSize.Items.AddRange(new object[] { "No color sample", "Small color sample", "Medium color sample", "Large color sample" });
            comboBoxPlaybackSampleSize.Location = new System.Drawing.Point(25, 39);
            comboBoxPlaybackSampleSize.Margin = new Padding(25, 6, 12, 12);
            comboBoxPlaybackSampleSize.Name = "comboBoxPlaybackSampleSize";
            comboBoxPlaybackSampleSize.Size = new System.Drawing.Size(192, 23);
            comboBoxPlaybackSampleSize.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 86);
            label3.Margin = new Padding(12, 12, 12, 6);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(150, 15);
            label3.TabIndex = 2;
            label3.Text = "Indicate playback progress:";
            // 
            // comboBoxPlaybackProgress
            // 
            comboBoxPlaybackProgress.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPlaybackProgress.FormattingEnabled = true;
            comboBoxPlaybackProgress.Items.AddRange(new object[] { "With a moving marker", "By highlighting the current column", "By highlighting the current timing mark", "With a moving marker and highlighting the current timing mark", "With a moving marker and highlighting the current column" });
            comboBoxPlaybackProgress.Location = new System.Drawing.Point(25, 113);
            comboBoxPlaybackProgress.Margin = new Padding(25, 6, 12, 12);
            comboBoxPlaybackProgress.Name = "comboBoxPlaybackProgress";
            comboBoxPlaybackProgress.Size = new System.Drawing.Size(384, 23);
            comboBoxPlaybackProgress.TabIndex = 3;
            // 
            // radioButtonSeqWindowsCommandsOn
            // 
            radioButtonSeqWindowsCommandsOn.AutoSize = true;
            radioButtonSeqWindowsCommandsOn.Checked = true;
            radioButtonSeqWindowsCommandsOn.Location = new System.Drawing.Point(25, 184);
            radioButtonSeqWindowsCommandsOn.Margin = new Padding(25, 3, 3, 3);
            radioButtonSeqWindowsCommandsOn.Name = "radioButtonSeqWindowsCommandsOn";
            radioButtonSeqWindowsCommandsOn.Size = new System.Drawing.Size(364, 19);
            radioButtonSeqWindowsCommandsOn.TabIndex = 5;
            radioButtonSeqWindowsCommandsOn.TabStop = true;
            radioButtonSeqWindowsCommandsOn.Text = "Run Windows Commands in the Sequencer and the Show Player";
            radioButtonSeqWindowsCommandsOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonSeqWindowsCommandsOff
            // 
            radioButtonSeqWindowsCommandsOff.AutoSize = true;
            radioButtonSeqWindowsCommandsOff.Location = new System.Drawing.Point(25, 209);
            radioButtonSeqWindowsCommandsOff.Margin = new Padding(25, 3, 3, 3);
            radioButtonSeqWindowsCommandsOff.Name = "radioButtonSeqWindowsCommandsOff";
            radioButtonSeqWindowsCommandsOff.Size = new System.Drawing.Size(289, 19);
            radioButtonSeqWindowsCommandsOff.TabIndex = 6;
            radioButtonSeqWindowsCommandsOff.Text = "Run Windows Commands in the Show Player only";
            radioButtonSeqWindowsCommandsOff.UseVisualStyleBackColor = true;
            // 
            // linkLabelWindowsCommands
            // 
            linkLabelWindowsCommands.AutoSize = true;
            linkLabelWindowsCommands.Location = new System.Drawing.Point(12, 160);
            linkLabelWindowsCommands.Margin = new Padding(12, 12, 12, 6);
            linkLabelWindowsCommands.Name = "linkLabelWindowsCommands";
            linkLabelWindowsCommands.Size = new System.Drawing.Size(149, 15);
            linkLabelWindowsCommands.TabIndex = 7;
            linkLabelWindowsCommands.TabStop = true;
            linkLabelWindowsCommands.Text = "Windows Shell Commands";
            linkLabelWindowsCommands.LinkClicked += LinkLabelWindowsCommand_LinkClicked;
            // 
            // tabPageMotionEffects
            // 
            tabPageMotionEffects.Controls.Add(tableLayoutPanel6);
            tabPageMotionEffects.Location = new System.Drawing.Point(4, 24);
            tabPageMotionEffects.Name = "tabPageMotionEffects";
            tabPageMotionEffects.Size = new System.Drawing.Size(648, 344);
            tabPageMotionEffects.TabIndex = 2;
            tabPageMotionEffects.Text = "Motion Effects";
            tabPageMotionEffects.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.AutoSize = true;
            tableLayoutPanel6.ColumnCount = 1;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(groupBox7, 0, 0);
            tableLayoutPanel6.Controls.Add(groupBoxMotionRowOrder, 0, 1);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 2;
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.Size = new System.Drawing.Size(648, 344);
            tableLayoutPanel6.TabIndex = 1;
            // 
            // groupBox7
            // 
            groupBox7.AutoSize = true;
            groupBox7.Controls.Add(tableLayoutPanel8);
            groupBox7.Dock = DockStyle.Top;
            groupBox7.Location = new System.Drawing.Point(6, 6);
            groupBox7.Margin = new Padding(6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(636, 205);
            groupBox7.TabIndex = 1;
            groupBox7.TabStop = false;
            groupBox7.Text = "Grid Display";
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.AutoSize = true;
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel8.Controls.Add(label7, 0, 0);
            tableLayoutPanel8.Controls.Add(tableLayoutPanel16, 0, 1);
            tableLayoutPanel8.Controls.Add(radioButtonMotionIcons, 0, 2);
            tableLayoutPanel8.Controls.Add(radioButtonMotionLetters, 0, 3);
            tableLayoutPanel8.Controls.Add(radioButtonMotionAlt, 0, 4);
            tableLayoutPanel8.Dock = DockStyle.Top;
            tableLayoutPanel8.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 5;
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.Size = new System.Drawing.Size(630, 183);
            tableLayoutPanel8.TabIndex = 0;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(12, 12);
            label7.Margin = new Padding(12);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(485, 45);
            label7.TabIndex = 0;
            label7.Text = resources.GetString("label7.Text");
            // 
            // tableLayoutPanel16
            // 
            tableLayoutPanel16.ColumnCount = 4;
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel16.Controls.Add(label6, 2, 0);
            tableLayoutPanel16.Controls.Add(colorPickerMotion1, 1, 0);
            tableLayoutPanel16.Controls.Add(label5, 0, 0);
            tableLayoutPanel16.Controls.Add(colorPickerMotion2, 3, 0);
            tableLayoutPanel16.Dock = DockStyle.Top;
            tableLayoutPanel16.Location = new System.Drawing.Point(3, 72);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 1;
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel16.Size = new System.Drawing.Size(624, 33);
            tableLayoutPanel16.TabIndex = 6;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(199, 9);
            label6.Margin = new Padding(20, 3, 3, 3);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(73, 15);
            label6.TabIndex = 3;
            label6.Text = "Grid Color 2:";
            // 
            // colorPickerMotion1
            // 
            colorPickerMotion1.Location = new System.Drawing.Point(89, 3);
            colorPickerMotion1.Name = "colorPickerMotion1";
            colorPickerMotion1.Size = new System.Drawing.Size(87, 27);
            colorPickerMotion1.TabIndex = 2;
            colorPickerMotion1.Text = "colorPicker1";
            colorPickerMotion1.Value = System.Drawing.Color.White;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 9);
            label5.Margin = new Padding(12, 3, 3, 3);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(71, 15);
            label5.TabIndex = 1;
            label5.Text = "Grid color 1:";
            // 
            // colorPickerMotion2
            // 
            colorPickerMotion2.Location = new System.Drawing.Point(278, 3);
            colorPickerMotion2.Name = "colorPickerMotion2";
            colorPickerMotion2.Size = new System.Drawing.Size(87, 27);
            colorPickerMotion2.TabIndex = 4;
            colorPickerMotion2.Text = "colorPicker2";
            colorPickerMotion2.Value = System.Drawing.Color.White;
            // 
            // radioButtonMotionIcons
            // 
            radioButtonMotionIcons.AutoSize = true;
            radioButtonMotionIcons.Checked = true;
            radioButtonMotionIcons.Location = new System.Drawing.Point(12, 111);
            radioButtonMotionIcons.Margin = new Padding(12, 3, 3, 3);
            radioButtonMotionIcons.Name = "radioButtonMotionIcons";
            radioButtonMotionIcons.Size = new System.Drawing.Size(211, 19);
            radioButtonMotionIcons.TabIndex = 7;
            radioButtonMotionIcons.TabStop = true;
            radioButtonMotionIcons.Text = "Display motion effects with an icon";
            radioButtonMotionIcons.UseVisualStyleBackColor = true;
            // 
            // radioButtonMotionLetters
            // 
            radioButtonMotionLetters.AutoSize = true;
            radioButtonMotionLetters.Location = new System.Drawing.Point(12, 136);
            radioButtonMotionLetters.Margin = new Padding(12, 3, 3, 3);
            radioButtonMotionLetters.Name = "radioButtonMotionLetters";
            radioButtonMotionLetters.Size = new System.Drawing.Size(317, 19);
            radioButtonMotionLetters.TabIndex = 8;
            radioButtonMotionLetters.Text = "Show the first 4 letters in each effect's name on the grid";
            radioButtonMotionLetters.UseVisualStyleBackColor = true;
            // 
            // radioButtonMotionAlt
            // 
            radioButtonMotionAlt.AutoSize = true;
            radioButtonMotionAlt.Location = new System.Drawing.Point(12, 161);
            radioButtonMotionAlt.Margin = new Padding(12, 3, 3, 3);
            radioButtonMotionAlt.Name = "radioButtonMotionAlt";
            radioButtonMotionAlt.Size = new System.Drawing.Size(161, 19);
            radioButtonMotionAlt.TabIndex = 9;
            radioButtonMotionAlt.Text = "Just use alternating colors";
            radioButtonMotionAlt.UseVisualStyleBackColor = true;
            // 
            // groupBoxMotionRowOrder
            // 
            groupBoxMotionRowOrder.AutoSize = true;
            groupBoxMotionRowOrder.Controls.Add(tableLayoutPanel21);
            groupBoxMotionRowOrder.Dock = DockStyle.Top;
            groupBoxMotionRowOrder.Location = new System.Drawing.Point(6, 223);
            groupBoxMotionRowOrder.Margin = new Padding(6);
            groupBoxMotionRowOrder.Name = "groupBoxMotionRowOrder";
            groupBoxMotionRowOrder.Size = new System.Drawing.Size(636, 97);
            groupBoxMotionRowOrder.TabIndex = 2;
            groupBoxMotionRowOrder.TabStop = false;
            groupBoxMotionRowOrder.Text = "Motion Row Order";
            // 
            // tableLayoutPanel21
            // 
            tableLayoutPanel21.AutoSize = true;
            tableLayoutPanel21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel21.ColumnCount = 1;
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel21.Controls.Add(radioButtonMotionRowsForeTop, 0, 0);
            tableLayoutPanel21.Controls.Add(radioButtonMotionRowsForeBottom, 0, 1);
            tableLayoutPanel21.Controls.Add(radioButtonMotionRowsUnstructured, 0, 2);
            tableLayoutPanel21.Dock = DockStyle.Top;
            tableLayoutPanel21.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel21.Name = "tableLayoutPanel21";
            tableLayoutPanel21.RowCount = 3;
            tableLayoutPanel21.RowStyles.Add(new RowStyle());
            tableLayoutPanel21.RowStyles.Add(new RowStyle());
            tableLayoutPanel21.RowStyles.Add(new RowStyle());
            tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel21.Size = new System.Drawing.Size(630, 75);
            tableLayoutPanel21.TabIndex = 0;
            // 
            // radioButtonMotionRowsForeTop
            // 
            radioButtonMotionRowsForeTop.AutoSize = true;
            radioButtonMotionRowsForeTop.Checked = true;
            radioButtonMotionRowsForeTop.Location = new System.Drawing.Point(12, 3);
            radioButtonMotionRowsForeTop.Margin = new Padding(12, 3, 3, 3);
            radioButtonMotionRowsForeTop.Name = "radioButtonMotionRowsForeTop";
            radioButtonMotionRowsForeTop.Size = new System.Drawing.Size(242, 19);
            radioButtonMotionRowsForeTop.TabIndex = 1;
            radioButtonMotionRowsForeTop.TabStop = true;
            radioButtonMotionRowsForeTop.Text = "Foreground layer on top (recommended)";
            radioButtonMotionRowsForeTop.UseVisualStyleBackColor = true;
            // 
            // radioButtonMotionRowsForeBottom
            // 
            radioButtonMotionRowsForeBottom.AutoSize = true;
            radioButtonMotionRowsForeBottom.Location = new System.Drawing.Point(12, 28);
            radioButtonMotionRowsForeBottom.Margin = new Padding(12, 3, 3, 3);
            radioButtonMotionRowsForeBottom.Name = "radioButtonMotionRowsForeBottom";
            radioButtonMotionRowsForeBottom.Size = new System.Drawing.Size(175, 19);
            radioButtonMotionRowsForeBottom.TabIndex = 0;
            radioButtonMotionRowsForeBottom.Text = "Foreground layer on bottom";
            radioButtonMotionRowsForeBottom.UseVisualStyleBackColor = true;
            // 
            // radioButtonMotionRowsUnstructured
            // 
            radioButtonMotionRowsUnstructured.AutoSize = true;
            radioButtonMotionRowsUnstructured.Location = new System.Drawing.Point(12, 53);
            radioButtonMotionRowsUnstructured.Margin = new Padding(12, 3, 3, 3);
            radioButtonMotionRowsUnstructured.Name = "radioButtonMotionRowsUnstructured";
            radioButtonMotionRowsUnstructured.Size = new System.Drawing.Size(544, 19);
            radioButtonMotionRowsUnstructured.TabIndex = 2;
            radioButtonMotionRowsUnstructured.TabStop = true;
            radioButtonMotionRowsUnstructured.Text = "Unstructured (experts only, order displayed in the sequence grid can differ from the layering order)";
            radioButtonMotionRowsUnstructured.UseVisualStyleBackColor = true;
            // 
            // tabPageChannelEffects
            // 
            tabPageChannelEffects.Controls.Add(tableLayoutPanel10);
            tabPageChannelEffects.Location = new System.Drawing.Point(4, 24);
            tabPageChannelEffects.Name = "tabPageChannelEffects";
            tabPageChannelEffects.Size = new System.Drawing.Size(648, 344);
            tabPageChannelEffects.TabIndex = 9;
            tabPageChannelEffects.Text = "Channel Effects";
            tabPageChannelEffects.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.AutoSize = true;
            tableLayoutPanel10.ColumnCount = 1;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Controls.Add(tableLayoutPanel24, 0, 3);
            tableLayoutPanel10.Controls.Add(label8, 0, 2);
            tableLayoutPanel10.Controls.Add(checkBoxViewRamps, 0, 0);
            tableLayoutPanel10.Controls.Add(checkBoxSplitRGB, 0, 1);
            tableLayoutPanel10.Dock = DockStyle.Top;
            tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel10.Margin = new Padding(20, 0, 0, 0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 4;
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new System.Drawing.Size(648, 174);
            tableLayoutPanel10.TabIndex = 0;
            // 
            // tableLayoutPanel24
            // 
            tableLayoutPanel24.ColumnCount = 3;
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel24.Controls.Add(trackBarChannelBackground, 0, 0);
            tableLayoutPanel24.Controls.Add(label9, 0, 1);
            tableLayoutPanel24.Controls.Add(label10, 1, 1);
            tableLayoutPanel24.Controls.Add(panelChannelBackground, 2, 0);
            tableLayoutPanel24.Location = new System.Drawing.Point(25, 119);
            tableLayoutPanel24.Margin = new Padding(25, 3, 3, 3);
            tableLayoutPanel24.Name = "tableLayoutPanel24";
            tableLayoutPanel24.RowCount = 2;
            tableLayoutPanel24.RowStyles.Add(new RowStyle());
            tableLayoutPanel24.RowStyles.Add(new RowStyle());
            tableLayoutPanel24.Size = new System.Drawing.Size(322, 52);
            tableLayoutPanel24.TabIndex = 2;
            // 
            // trackBarChannelBackground
            // 
            trackBarChannelBackground.AutoSize = false;
            trackBarChannelBackground.BackColor = System.Drawing.Color.White;
            tableLayoutPanel24.SetColumnSpan(trackBarChannelBackground, 2);
            trackBarChannelBackground.Dock = DockStyle.Top;
            trackBarChannelBackground.Location = new System.Drawing.Point(0, 0);
            trackBarChannelBackground.Margin = new Padding(0);
            trackBarChannelBackground.Name = "trackBarChannelBackground";
            trackBarChannelBackground.Size = new System.Drawing.Size(214, 37);
            trackBarChannelBackground.TabIndex = 1;
            trackBarChannelBackground.Scroll += TrackBarChannelBackground_Scroll;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(3, 37);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(31, 15);
            label9.TabIndex = 2;
            label9.Text = "Dark";
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(177, 37);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(34, 15);
            label10.TabIndex = 3;
            label10.Text = "Light";
            // 
            // panelChannelBackground
            // 
            panelChannelBackground.BorderStyle = BorderStyle.FixedSingle;
            panelChannelBackground.Dock = DockStyle.Fill;
            panelChannelBackground.Location = new System.Drawing.Point(234, 0);
            panelChannelBackground.Margin = new Padding(20, 0, 0, 0);
            panelChannelBackground.Name = "panelChannelBackground";
            panelChannelBackground.Size = new System.Drawing.Size(88, 37);
            panelChannelBackground.TabIndex = 4;
            // 
            // label8
            // 
            label8.AutoSize = true;
            tableLayoutPanel10.SetColumnSpan(label8, 2);
            label8.Location = new System.Drawing.Point(12, 98);
            label8.Margin = new Padding(12, 12, 12, 3);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(214, 15);
            label8.TabIndex = 2;
            label8.Text = "Background color in the sequence grid:";
            // 
            // checkBoxViewRamps
            // 
            checkBoxViewRamps.AutoSize = true;
            checkBoxViewRamps.Location = new System.Drawing.Point(12, 12);
            checkBoxViewRamps.Margin = new Padding(12);
            checkBoxViewRamps.Name = "checkBoxViewRamps";
            checkBoxViewRamps.Size = new System.Drawing.Size(132, 19);
            checkBoxViewRamps.TabIndex = 0;
            checkBoxViewRamps.Text = "View fades as ramps";
            checkBoxViewRamps.UseVisualStyleBackColor = true;
            // 
            // checkBoxSplitRGB
            // 
            checkBoxSplitRGB.AutoSize = true;
            checkBoxSplitRGB.Checked = true;
            checkBoxSplitRGB.CheckState = CheckState.Checked;
            checkBoxSplitRGB.Location = new System.Drawing.Point(12, 55);
            checkBoxSplitRGB.Margin = new Padding(12);
            checkBoxSplitRGB.Name = "checkBoxSplitRGB";
            checkBoxSplitRGB.Size = new System.Drawing.Size(465, 19);
            checkBoxSplitRGB.TabIndex = 3;
            checkBoxSplitRGB.Text = "Split RGB channels into red / green / blue  (takes effect when a sequence is opened)";
            checkBoxSplitRGB.UseVisualStyleBackColor = true;
            // 
            // tabPagePreviews
            // 
            tabPagePreviews.Controls.Add(tableLayoutPanel13);
            tabPagePreviews.Location = new System.Drawing.Point(4, 24);
            tabPagePreviews.Name = "tabPagePreviews";
            tabPagePreviews.Padding = new Padding(3);
            tabPagePreviews.Size = new System.Drawing.Size(648, 344);
            tabPagePreviews.TabIndex = 1;
            tabPagePreviews.Text = "Previews";
            tabPagePreviews.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 1;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel13.Controls.Add(groupBox2, 0, 1);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 2;
            tableLayoutPanel13.RowStyles.Add(new RowStyle());
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.Size = new System.Drawing.Size(642, 338);
            tableLayoutPanel13.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.AutoSize = true;
            groupBox1.Controls.Add(tableLayoutPanel9);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(6, 6);
            groupBox1.Margin = new Padding(6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(630, 92);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Background Image";
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.AutoSize = true;
            tableLayoutPanel9.ColumnCount = 1;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.Controls.Add(radioButtonImageFixed, 0, 1);
            tableLayoutPanel9.Controls.Add(radioButtonImageStretch, 0, 0);
            tableLayoutPanel9.Dock = DockStyle.Top;
            tableLayoutPanel9.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle());
            tableLayoutPanel9.RowStyles.Add(new RowStyle());
            tableLayoutPanel9.Size = new System.Drawing.Size(624, 70);
            tableLayoutPanel9.TabIndex = 0;
            // 
            // radioButtonImageFixed
            // 
            radioButtonImageFixed.AutoSize = true;
            radioButtonImageFixed.Location = new System.Drawing.Point(12, 43);
            radioButtonImageFixed.Margin = new Padding(12, 8, 12, 8);
            radioButtonImageFixed.Name = "radioButtonImageFixed";
            radioButtonImageFixed.Size = new System.Drawing.Size(417, 19);
            radioButtonImageFixed.TabIndex = 3;
            radioButtonImageFixed.TabStop = true;
            radioButtonImageFixed.Text = "Maintain the image's aspect ratio, so it always looks like the original image";
            radioButtonImageFixed.UseVisualStyleBackColor = true;
            // 
            // radioButtonImageStretch
            // 
            radioButtonImageStretch.AutoSize = true;
            radioButtonImageStretch.Checked = true;
            radioButtonImageStretch.Location = new System.Drawing.Point(12, 8);
            radioButtonImageStretch.Margin = new Padding(12, 8, 12, 8);
            radioButtonImageStretch.Name = "radioButtonImageStretch";
            radioButtonImageStretch.Size = new System.Drawing.Size(257, 19);
            radioButtonImageStretch.TabIndex = 2;
            radioButtonImageStretch.TabStop = true;
            radioButtonImageStretch.Text = "Stretch the image to fill the preview window";
            radioButtonImageStretch.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.AutoSize = true;
            groupBox2.Controls.Add(tableLayoutPanel14);
            groupBox2.Dock = DockStyle.Top;
            groupBox2.Location = new System.Drawing.Point(6, 119);
            groupBox2.Margin = new Padding(6, 15, 6, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(630, 127);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            groupBox2.Text = "Bulb Drawing Quality";
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.AutoSize = true;
            tableLayoutPanel14.ColumnCount = 1;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.Controls.Add(radioButtonBulbQualityGood, 0, 0);
            tableLayoutPanel14.Controls.Add(radioButtonBulbQualityBetter, 0, 1);
            tableLayoutPanel14.Controls.Add(radioButtonBulbQualityBest, 0, 2);
            tableLayoutPanel14.Dock = DockStyle.Top;
            tableLayoutPanel14.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 3;
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.Size = new System.Drawing.Size(624, 105);
            tableLayoutPanel14.TabIndex = 0;
            // 
            // radioButtonBulbQualityGood
            // 
            radioButtonBulbQualityGood.AutoSize = true;
            radioButtonBulbQualityGood.Checked = true;
            radioButtonBulbQualityGood.Location = new System.Drawing.Point(12, 8);
            radioButtonBulbQualityGood.Margin = new Padding(12, 8, 12, 8);
            radioButtonBulbQualityGood.Name = "radioButtonBulbQualityGood";
            radioButtonBulbQualityGood.Size = new System.Drawing.Size(192, 19);
            radioButtonBulbQualityGood.TabIndex = 0;
            radioButtonBulbQualityGood.TabStop = true;
            radioButtonBulbQualityGood.Text = "Good quality, best performance";
            radioButtonBulbQualityGood.UseVisualStyleBackColor = true;
            // 
            // radioButtonBulbQualityBetter
            // 
            radioButtonBulbQualityBetter.AutoSize = true;
            radioButtonBulbQualityBetter.Location = new System.Drawing.Point(12, 43);
            radioButtonBulbQualityBetter.Margin = new Padding(12, 8, 12, 8);
            radioButtonBulbQualityBetter.Name = "radioButtonBulbQualityBetter";
            radioButtonBulbQualityBetter.Size = new System.Drawing.Size(327, 19);
            radioButtonBulbQualityBetter.TabIndex = 1;
            radioButtonBulbQualityBetter.Text = "Better quality, graphics card recommended (4x anti-alias)";
            radioButtonBulbQualityBetter.UseVisualStyleBackColor = true;
            // 
            // radioButtonBulbQualityBest
            // 
            radioButtonBulbQualityBest.AutoSize = true;
            radioButtonBulbQualityBest.Location = new System.Drawing.Point(12, 78);
            radioButtonBulbQualityBest.Margin = new Padding(12, 8, 12, 8);
            radioButtonBulbQualityBest.Name = "radioButtonBulbQualityBest";
            radioButtonBulbQualityBest.Size = new System.Drawing.Size(318, 19);
            radioButtonBulbQualityBest.TabIndex = 2;
            radioButtonBulbQualityBest.Text = "Best quality, graphics card recommended (8x anti-alias)";
            radioButtonBulbQualityBest.UseVisualStyleBackColor = true;
            // 
            // tabPageSaveCopy
            // 
            tabPageSaveCopy.Controls.Add(tableLayoutPanel18);
            tabPageSaveCopy.Location = new System.Drawing.Point(4, 24);
            tabPageSaveCopy.Name = "tabPageSaveCopy";
            tabPageSaveCopy.Padding = new Padding(3);
            tabPageSaveCopy.Size = new System.Drawing.Size(648, 344);
            tabPageSaveCopy.TabIndex = 4;
            tabPageSaveCopy.Text = "Save Copy";
            tabPageSaveCopy.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel18
            // 
            tableLayoutPanel18.ColumnCount = 1;
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.Controls.Add(label1, 0, 0);
            tableLayoutPanel18.Controls.Add(checkBoxSaveCopyOnSave, 0, 1);
            tableLayoutPanel18.Controls.Add(groupBox9, 0, 2);
            tableLayoutPanel18.Controls.Add(groupBox10, 0, 3);
            tableLayoutPanel18.Dock = DockStyle.Fill;
            tableLayoutPanel18.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel18.Name = "tableLayoutPanel18";
            tableLayoutPanel18.RowCount = 4;
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.Size = new System.Drawing.Size(642, 338);
            tableLayoutPanel18.TabIndex = 3;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Margin = new Padding(12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(413, 15);
            label1.TabIndex = 0;
            label1.Text = "Options for File > Save A Copy   (which creates a backup copy of a sequence)";
            // 
            // checkBoxSaveCopyOnSave
            // 
            checkBoxSaveCopyOnSave.AutoSize = true;
            checkBoxSaveCopyOnSave.Location = new System.Drawing.Point(16, 45);
            checkBoxSaveCopyOnSave.Margin = new Padding(16, 6, 6, 6);
            checkBoxSaveCopyOnSave.Name = "checkBoxSaveCopyOnSave";
            checkBoxSaveCopyOnSave.Size = new System.Drawing.Size(326, 19);
            checkBoxSaveCopyOnSave.TabIndex = 1;
            checkBoxSaveCopyOnSave.Text = "Save a copy whenever the regular Save command is used";
            checkBoxSaveCopyOnSave.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            groupBox9.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            groupBox9.AutoSize = true;
            groupBox9.Controls.Add(tableLayoutPanel19);
            groupBox9.Location = new System.Drawing.Point(3, 78);
            groupBox9.Margin = new Padding(3, 8, 3, 3);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(636, 115);
            groupBox9.TabIndex = 2;
            groupBox9.TabStop = false;
            groupBox9.Text = "Save A Copy - Location";
            // 
            // tableLayoutPanel19
            // 
            tableLayoutPanel19.AutoSize = true;
            tableLayoutPanel19.ColumnCount = 1;
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel19.Controls.Add(radioButtonSaveCopySeqFolder, 0, 0);
            tableLayoutPanel19.Controls.Add(radioButtonSaveCopyAltFolder, 0, 1);
            tableLayoutPanel19.Controls.Add(tableLayoutPanel20, 0, 2);
            tableLayoutPanel19.Dock = DockStyle.Top;
            tableLayoutPanel19.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel19.Name = "tableLayoutPanel19";
            tableLayoutPanel19.RowCount = 3;
            tableLayoutPanel19.RowStyles.Add(new RowStyle());
            tableLayoutPanel19.RowStyles.Add(new RowStyle());
            tableLayoutPanel19.RowStyles.Add(new RowStyle());
            tableLayoutPanel19.Size = new System.Drawing.Size(630, 93);
            tableLayoutPanel19.TabIndex = 0;
            // 
            // radioButtonSaveCopySeqFolder
            // 
            radioButtonSaveCopySeqFolder.AutoSize = true;
            radioButtonSaveCopySeqFolder.Location = new System.Drawing.Point(12, 6);
            radioButtonSaveCopySeqFolder.Margin = new Padding(12, 6, 6, 6);
            radioButtonSaveCopySeqFolder.Name = "radioButtonSaveCopySeqFolder";
            radioButtonSaveCopySeqFolder.Size = new System.Drawing.Size(238, 19);
            radioButtonSaveCopySeqFolder.TabIndex = 0;
            radioButtonSaveCopySeqFolder.TabStop = true;
            radioButtonSaveCopySeqFolder.Text = "Save to folder where sequence is located";
            radioButtonSaveCopySeqFolder.UseVisualStyleBackColor = true;
            // 
            // radioButtonSaveCopyAltFolder
            // 
            radioButtonSaveCopyAltFolder.AutoSize = true;
            radioButtonSaveCopyAltFolder.Location = new System.Drawing.Point(12, 37);
            radioButtonSaveCopyAltFolder.Margin = new Padding(12, 6, 6, 6);
            radioButtonSaveCopyAltFolder.Name = "radioButtonSaveCopyAltFolder";
            radioButtonSaveCopyAltFolder.Size = new System.Drawing.Size(154, 19);
            radioButtonSaveCopyAltFolder.TabIndex = 1;
            radioButtonSaveCopyAltFolder.TabStop = true;
            radioButtonSaveCopyAltFolder.Text = "Save to a different folder";
            radioButtonSaveCopyAltFolder.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel20
            // 
            tableLayoutPanel20.AutoSize = true;
            tableLayoutPanel20.ColumnCount = 3;
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel20.Controls.Add(textBoxSaveCopyAltFolder, 1, 0);
            tableLayoutPanel20.Controls.Add(buttonChooseSaveCopyFolder, 2, 0);
            tableLayoutPanel20.Dock = DockStyle.Top;
            tableLayoutPanel20.Location = new System.Drawing.Point(0, 62);
            tableLayoutPanel20.Margin = new Padding(0);
            tableLayoutPanel20.Name = "tableLayoutPanel20";
            tableLayoutPanel20.RowCount = 1;
            tableLayoutPanel20.RowStyles.Add(new RowStyle());
            tableLayoutPanel20.Size = new System.Drawing.Size(630, 31);
            tableLayoutPanel20.TabIndex = 2;
            // 
            // textBoxSaveCopyAltFolder
            // 
            textBoxSaveCopyAltFolder.Dock = DockStyle.Top;
            textBoxSaveCopyAltFolder.Location = new System.Drawing.Point(33, 3);
            textBoxSaveCopyAltFolder.MaxLength = 500;
            textBoxSaveCopyAltFolder.Name = "textBoxSaveCopyAltFolder";
            textBoxSaveCopyAltFolder.ReadOnly = true;
            textBoxSaveCopyAltFolder.Size = new System.Drawing.Size(486, 23);
            textBoxSaveCopyAltFolder.TabIndex = 0;
            // 
            // buttonChooseSaveCopyFolder
            // 
            buttonChooseSaveCopyFolder.AutoSize = true;
            buttonChooseSaveCopyFolder.Location = new System.Drawing.Point(525, 3);
            buttonChooseSaveCopyFolder.Name = "buttonChooseSaveCopyFolder";
            buttonChooseSaveCopyFolder.Size = new System.Drawing.Size(102, 25);
            buttonChooseSaveCopyFolder.TabIndex = 1;
            buttonChooseSaveCopyFolder.Text = "Choose Folder...";
            buttonChooseSaveCopyFolder.UseVisualStyleBackColor = true;
            buttonChooseSaveCopyFolder.Click += ButtonChooseSaveCopyFolder_Click;
            // 
            // groupBox10
            // 
            groupBox10.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            groupBox10.AutoSize = true;
            groupBox10.Controls.Add(tableLayoutPanel5);
            groupBox10.Location = new System.Drawing.Point(3, 204);
            groupBox10.Margin = new Padding(3, 8, 3, 3);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(636, 115);
            groupBox10.TabIndex = 3;
            groupBox10.TabStop = false;
            groupBox10.Text = "Save A Copy - Text to append to the file name";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(radioButtonSaveCopyText, 0, 0);
            tableLayoutPanel5.Controls.Add(radioButtonSaveCopyDate, 0, 1);
            tableLayoutPanel5.Controls.Add(radioButtonSaveCopyPrompt, 0, 2);
            tableLayoutPanel5.Controls.Add(textBoxSaveCopyText, 1, 0);
            tableLayoutPanel5.Controls.Add(label4, 1, 1);
            tableLayoutPanel5.Dock = DockStyle.Top;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.Size = new System.Drawing.Size(630, 93);
            tableLayoutPanel5.TabIndex = 2;
            // 
            // radioButtonSaveCopyText
            // 
            radioButtonSaveCopyText.AutoSize = true;
            radioButtonSaveCopyText.Location = new System.Drawing.Point(12, 6);
            radioButtonSaveCopyText.Margin = new Padding(12, 6, 6, 6);
            radioButtonSaveCopyText.Name = "radioButtonSaveCopyText";
            radioButtonSaveCopyText.Size = new System.Drawing.Size(91, 19);
            radioButtonSaveCopyText.TabIndex = 1;
            radioButtonSaveCopyText.Text = "Custom Text";
            radioButtonSaveCopyText.UseVisualStyleBackColor = true;
            // 
            // radioButtonSaveCopyDate
            // 
            radioButtonSaveCopyDate.Anchor = AnchorStyles.Left;
            radioButtonSaveCopyDate.AutoSize = true;
            radioButtonSaveCopyDate.Checked = true;
            radioButtonSaveCopyDate.Location = new System.Drawing.Point(12, 37);
            radioButtonSaveCopyDate.Margin = new Padding(12, 6, 17, 6);
            radioButtonSaveCopyDate.Name = "radioButtonSaveCopyDate";
            radioButtonSaveCopyDate.Size = new System.Drawing.Size(101, 19);
            radioButtonSaveCopyDate.TabIndex = 3;
            radioButtonSaveCopyDate.TabStop = true;
            radioButtonSaveCopyDate.Text = "Date and Time";
            radioButtonSaveCopyDate.UseVisualStyleBackColor = true;
            // 
            // radioButtonSaveCopyPrompt
            // 
            radioButtonSaveCopyPrompt.AutoSize = true;
            radioButtonSaveCopyPrompt.Location = new System.Drawing.Point(12, 68);
            radioButtonSaveCopyPrompt.Margin = new Padding(12, 6, 6, 6);
            radioButtonSaveCopyPrompt.Name = "radioButtonSaveCopyPrompt";
            radioButtonSaveCopyPrompt.Size = new System.Drawing.Size(116, 19);
            radioButtonSaveCopyPrompt.TabIndex = 5;
            radioButtonSaveCopyPrompt.Text = "Prompt for name";
            radioButtonSaveCopyPrompt.UseVisualStyleBackColor = true;
            // 
            // textBoxSaveCopyText
            // 
            textBoxSaveCopyText.Anchor = AnchorStyles.Left;
            textBoxSaveCopyText.Location = new System.Drawing.Point(137, 4);
            textBoxSaveCopyText.MaxLength = 50;
            textBoxSaveCopyText.Name = "textBoxSaveCopyText";
            textBoxSaveCopyText.Size = new System.Drawing.Size(116, 23);
            textBoxSaveCopyText.TabIndex = 2;
            textBoxSaveCopyText.Text = " - Copy";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(137, 39);
            label4.Margin = new Padding(3);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(135, 15);
            label4.TabIndex = 4;
            label4.Text = "-YYYYMMDD-HHMMSS";
            // 
            // tabPageVideo
            // 
            tabPageVideo.Controls.Add(tableLayoutPanel7);
            tabPageVideo.Location = new System.Drawing.Point(4, 24);
            tabPageVideo.Name = "tabPageVideo";
            tabPageVideo.Padding = new Padding(3);
            tabPageVideo.Size = new System.Drawing.Size(648, 344);
            tabPageVideo.TabIndex = 5;
            tabPageVideo.Text = "Video";
            tabPageVideo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 1;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(groupBox5, 0, 1);
            tableLayoutPanel7.Controls.Add(labelVideo, 0, 0);
            tableLayoutPanel7.Dock = DockStyle.Top;
            tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 38.46154F));
            tableLayoutPanel7.Size = new System.Drawing.Size(642, 249);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(tableLayoutPanel15);
            groupBox5.Dock = DockStyle.Fill;
            groupBox5.Location = new System.Drawing.Point(3, 72);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(636, 174);
            groupBox5.TabIndex = 4;
            groupBox5.TabStop = false;
            groupBox5.Text = "While Sequencing";
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.ColumnCount = 1;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.Controls.Add(radioButtonVideoNoneSequence, 0, 2);
            tableLayoutPanel15.Controls.Add(radioButtonVideoFullSequence, 0, 1);
            tableLayoutPanel15.Controls.Add(radioButtonVideoWindowSequence, 0, 0);
            tableLayoutPanel15.Dock = DockStyle.Fill;
            tableLayoutPanel15.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 3;
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.Size = new System.Drawing.Size(630, 152);
            tableLayoutPanel15.TabIndex = 0;
            // 
            // radioButtonVideoNoneSequence
            // 
            radioButtonVideoNoneSequence.AutoSize = true;
            radioButtonVideoNoneSequence.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonVideoNoneSequence.Dock = DockStyle.Fill;
            radioButtonVideoNoneSequence.Location = new System.Drawing.Point(12, 103);
            radioButtonVideoNoneSequence.Margin = new Padding(12, 3, 3, 3);
            radioButtonVideoNoneSequence.Name = "radioButtonVideoNoneSequence";
            radioButtonVideoNoneSequence.Size = new System.Drawing.Size(615, 46);
            radioButtonVideoNoneSequence.TabIndex = 3;
            radioButtonVideoNoneSequence.Tag = "audio";
            radioButtonVideoNoneSequence.Text = "Use audio track only when sequencing with video media (no video display)";
            radioButtonVideoNoneSequence.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonVideoNoneSequence.UseVisualStyleBackColor = true;
            // 
            // radioButtonVideoFullSequence
            // 
            radioButtonVideoFullSequence.AutoSize = true;
            radioButtonVideoFullSequence.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonVideoFullSequence.Dock = DockStyle.Fill;
            radioButtonVideoFullSequence.Location = new System.Drawing.Point(12, 53);
            radioButtonVideoFullSequence.Margin = new Padding(12, 3, 3, 3);
            radioButtonVideoFullSequence.Name = "radioButtonVideoFullSequence";
            radioButtonVideoFullSequence.Size = new System.Drawing.Size(615, 44);
            radioButtonVideoFullSequence.TabIndex = 2;
            radioButtonVideoFullSequence.Tag = "full";
            radioButtonVideoFullSequence.Text = "Display videos full screen. If you have multiple monitors, use the mode above to first place the window on the desired monitor.";
            radioButtonVideoFullSequence.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonVideoFullSequence.UseVisualStyleBackColor = true;
            // 
            // radioButtonVideoWindowSequence
            // 
            radioButtonVideoWindowSequence.AutoSize = true;
            radioButtonVideoWindowSequence.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonVideoWindowSequence.Checked = true;
            radioButtonVideoWindowSequence.Dock = DockStyle.Fill;
            radioButtonVideoWindowSequence.Location = new System.Drawing.Point(12, 3);
            radioButtonVideoWindowSequence.Margin = new Padding(12, 3, 3, 3);
            radioButtonVideoWindowSequence.Name = "radioButtonVideoWindowSequence";
            radioButtonVideoWindowSequence.Size = new System.Drawing.Size(615, 44);
            radioButtonVideoWindowSequence.TabIndex = 1;
            radioButtonVideoWindowSequence.TabStop = true;
            radioButtonVideoWindowSequence.Tag = "window";
            radioButtonVideoWindowSequence.Text = "Display videos in a window. You control the size and placement of the window.";
            radioButtonVideoWindowSequence.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonVideoWindowSequence.UseVisualStyleBackColor = true;
            // 
            // labelVideo
            // 
            labelVideo.Anchor = AnchorStyles.Left;
            labelVideo.AutoSize = true;
            labelVideo.Location = new System.Drawing.Point(12, 12);
            labelVideo.Margin = new Padding(12);
            labelVideo.Name = "labelVideo";
            labelVideo.Size = new System.Drawing.Size(546, 45);
            labelVideo.TabIndex = 0;
            labelVideo.Text = "When sequencing with video media (e.g. AVI, WMV, or MP4 files), how should the video be displayed? \r\n\r\nSetting video playback for shows is done in the Control Panel.";
            // 
            // tabPageCursor
            // 
            tabPageCursor.Controls.Add(tableLayoutPanelEditingPage);
            tabPageCursor.Location = new System.Drawing.Point(4, 24);
            tabPageCursor.Name = "tabPageCursor";
            tabPageCursor.Padding = new Padding(3);
            tabPageCursor.Size = new System.Drawing.Size(648, 344);
            tabPageCursor.TabIndex = 7;
            tabPageCursor.Text = "Editing";
            tabPageCursor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelEditingPage
            // 
            tableLayoutPanelEditingPage.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanelEditingPage.ColumnCount = 3;
            tableLayoutPanelEditingPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanelEditingPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanelEditingPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanelEditingPage.Controls.Add(groupBoxEditingDoubleClick, 0, 0);
            tableLayoutPanelEditingPage.Controls.Add(groupBoxEditingCursor, 1, 0);
            tableLayoutPanelEditingPage.Controls.Add(groupBoxEditingDragEdges, 2, 0);
            tableLayoutPanelEditingPage.Dock = DockStyle.Fill;
            tableLayoutPanelEditingPage.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanelEditingPage.Name = "tableLayoutPanelEditingPage";
            tableLayoutPanelEditingPage.RowCount = 1;
            tableLayoutPanelEditingPage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelEditingPage.Size = new System.Drawing.Size(642, 338);
            tableLayoutPanelEditingPage.TabIndex = 0;
            // 
            // groupBoxEditingDoubleClick
            // 
            groupBoxEditingDoubleClick.Controls.Add(tableLayoutPanel17);
            groupBoxEditingDoubleClick.Location = new System.Drawing.Point(3, 3);
            groupBoxEditingDoubleClick.Name = "groupBoxEditingDoubleClick";
            groupBoxEditingDoubleClick.Size = new System.Drawing.Size(208, 332);
            groupBoxEditingDoubleClick.TabIndex = 1;
            groupBoxEditingDoubleClick.TabStop = false;
            groupBoxEditingDoubleClick.Text = "Double-Click to Edit";
            // 
            // tableLayoutPanel17
            // 
            tableLayoutPanel17.ColumnCount = 1;
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel17.Controls.Add(radioButtonDoubleClickAlways, 0, 0);
            tableLayoutPanel17.Controls.Add(radioButtonDoubleClickSelect, 0, 1);
            tableLayoutPanel17.Dock = DockStyle.Fill;
            tableLayoutPanel17.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 2;
            tableLayoutPanel17.RowStyles.Add(new RowStyle());
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel17.Size = new System.Drawing.Size(202, 310);
            tableLayoutPanel17.TabIndex = 0;
            // 
            // radioButtonDoubleClickAlways
            // 
            radioButtonDoubleClickAlways.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonDoubleClickAlways.Checked = true;
            radioButtonDoubleClickAlways.Dock = DockStyle.Top;
            radioButtonDoubleClickAlways.Location = new System.Drawing.Point(3, 3);
            radioButtonDoubleClickAlways.Name = "radioButtonDoubleClickAlways";
            radioButtonDoubleClickAlways.Size = new System.Drawing.Size(196, 96);
            radioButtonDoubleClickAlways.TabIndex = 0;
            radioButtonDoubleClickAlways.TabStop = true;
            radioButtonDoubleClickAlways.Text = "Double-clicking on an existing effect always opens a dialog that allows you to modify the effect, regardless of the chosen \"Select Action\" on the toolbar.";
            radioButtonDoubleClickAlways.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonDoubleClickAlways.UseVisualStyleBackColor = true;
            // 
            // radioButtonDoubleClickSelect
            // 
            radioButtonDoubleClickSelect.AutoSize = true;
            radioButtonDoubleClickSelect.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonDoubleClickSelect.Dock = DockStyle.Fill;
            radioButtonDoubleClickSelect.Location = new System.Drawing.Point(3, 105);
            radioButtonDoubleClickSelect.Name = "radioButtonDoubleClickSelect";
            radioButtonDoubleClickSelect.Size = new System.Drawing.Size(196, 202);
            radioButtonDoubleClickSelect.TabIndex = 1;
            radioButtonDoubleClickSelect.Text = resources.GetString("radioButtonDoubleClickSelect.Text");
            radioButtonDoubleClickSelect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            radioButtonDoubleClickSelect.UseVisualStyleBackColor = true;
            // 
            // groupBoxEditingCursor
            // 
            groupBoxEditingCursor.AutoSize = true;
            groupBoxEditingCursor.Controls.Add(tableLayoutPanel22);
            groupBoxEditingCursor.Dock = DockStyle.Fill;
            groupBoxEditingCursor.Location = new System.Drawing.Point(217, 3);
            groupBoxEditingCursor.Name = "groupBoxEditingCursor";
            groupBoxEditingCursor.Size = new System.Drawing.Size(208, 332);
            groupBoxEditingCursor.TabIndex = 0;
            groupBoxEditingCursor.TabStop = false;
            groupBoxEditingCursor.Text = "Edit Cursor";
            // 
            // tableLayoutPanel22
            // 
            tableLayoutPanel22.AutoSize = true;
            tableLayoutPanel22.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel22.ColumnCount = 2;
            tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel22.Controls.Add(radioButtonCursorYellow, 0, 0);
            tableLayoutPanel22.Controls.Add(radioButtonCursorWhite, 0, 1);
            tableLayoutPanel22.Controls.Add(radioButtonCursorUp, 0, 2);
            tableLayoutPanel22.Controls.Add(pictureBoxPencilYellow, 1, 0);
            tableLayoutPanel22.Controls.Add(pictureBoxPencilWhite, 1, 1);
            tableLayoutPanel22.Controls.Add(pictureBoxUpArrow, 1, 2);
            tableLayoutPanel22.Dock = DockStyle.Top;
            tableLayoutPanel22.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel22.Name = "tableLayoutPanel22";
            tableLayoutPanel22.RowCount = 3;
            tableLayoutPanel22.RowStyles.Add(new RowStyle());
            tableLayoutPanel22.RowStyles.Add(new RowStyle());
            tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel22.Size = new System.Drawing.Size(202, 117);
            tableLayoutPanel22.TabIndex = 0;
            // 
            // radioButtonCursorYellow
            // 
            radioButtonCursorYellow.Anchor = AnchorStyles.Left;
            radioButtonCursorYellow.AutoSize = true;
            radioButtonCursorYellow.Location = new System.Drawing.Point(10, 10);
            radioButtonCursorYellow.Margin = new Padding(10);
            radioButtonCursorYellow.Name = "radioButtonCursorYellow";
            radioButtonCursorYellow.Size = new System.Drawing.Size(94, 19);
            radioButtonCursorYellow.TabIndex = 0;
            radioButtonCursorYellow.TabStop = true;
            radioButtonCursorYellow.Text = "Yellow Pencil";
            radioButtonCursorYellow.UseVisualStyleBackColor = true;
            // 
            // radioButtonCursorWhite
            // 
            radioButtonCursorWhite.Anchor = AnchorStyles.Left;
            radioButtonCursorWhite.AutoSize = true;
            radioButtonCursorWhite.Location = new System.Drawing.Point(10, 49);
            radioButtonCursorWhite.Margin = new Padding(10);
            radioButtonCursorWhite.Name = "radioButtonCursorWhite";
            radioButtonCursorWhite.Size = new System.Drawing.Size(91, 19);
            radioButtonCursorWhite.TabIndex = 1;
            radioButtonCursorWhite.TabStop = true;
            radioButtonCursorWhite.Text = "White Pencil";
            radioButtonCursorWhite.UseVisualStyleBackColor = true;
            // 
            // radioButtonCursorUp
            // 
            radioButtonCursorUp.Anchor = AnchorStyles.Left;
            radioButtonCursorUp.AutoSize = true;
            radioButtonCursorUp.Location = new System.Drawing.Point(10, 88);
            radioButtonCursorUp.Margin = new Padding(10);
            radioButtonCursorUp.Name = "radioButtonCursorUp";
            radioButtonCursorUp.Size = new System.Drawing.Size(75, 19);
            radioButtonCursorUp.TabIndex = 2;
            radioButtonCursorUp.TabStop = true;
            radioButtonCursorUp.Text = "Up Arrow";
            radioButtonCursorUp.UseVisualStyleBackColor = true;
            // 
            // pictureBoxPencilYellow
            // 
            pictureBoxPencilYellow.Image = Properties.Resources.CursorPencilYellowTr;
            pictureBoxPencilYellow.Location = new System.Drawing.Point(117, 3);
            pictureBoxPencilYellow.Name = "pictureBoxPencilYellow";
            pictureBoxPencilYellow.Size = new System.Drawing.Size(33, 33);
            pictureBoxPencilYellow.TabIndex = 3;
            pictureBoxPencilYellow.TabStop = false;
            // 
            // pictureBoxPencilWhite
            // 
            pictureBoxPencilWhite.Image = Properties.Resources.CursorPencilWhiteTr;
            pictureBoxPencilWhite.Location = new System.Drawing.Point(117, 42);
            pictureBoxPencilWhite.Name = "pictureBoxPencilWhite";
            pictureBoxPencilWhite.Size = new System.Drawing.Size(33, 33);
            pictureBoxPencilWhite.TabIndex = 4;
            pictureBoxPencilWhite.TabStop = false;
            // 
            // pictureBoxUpArrow
            // 
            pictureBoxUpArrow.Image = Properties.Resources.CursorUpArrow;
            pictureBoxUpArrow.Location = new System.Drawing.Point(117, 81);
            pictureBoxUpArrow.Name = "pictureBoxUpArrow";
            pictureBoxUpArrow.Size = new System.Drawing.Size(33, 33);
            pictureBoxUpArrow.TabIndex = 5;
            pictureBoxUpArrow.TabStop = false;
            // 
            // groupBoxEditingDragEdges
            // 
            groupBoxEditingDragEdges.Controls.Add(tableLayoutPanelEditingDragEdges);
            groupBoxEditingDragEdges.Dock = DockStyle.Fill;
            groupBoxEditingDragEdges.Location = new System.Drawing.Point(431, 3);
            groupBoxEditingDragEdges.Name = "groupBoxEditingDragEdges";
            groupBoxEditingDragEdges.Size = new System.Drawing.Size(208, 332);
            groupBoxEditingDragEdges.TabIndex = 2;
            groupBoxEditingDragEdges.TabStop = false;
            groupBoxEditingDragEdges.Text = "Other Options";
            // 
            // tableLayoutPanelEditingDragEdges
            // 
            tableLayoutPanelEditingDragEdges.ColumnCount = 1;
            tableLayoutPanelEditingDragEdges.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelEditingDragEdges.Controls.Add(checkBoxDragEdges, 0, 0);
            tableLayoutPanelEditingDragEdges.Controls.Add(checkBoxEffectTypeSelectsCreate, 0, 1);
            tableLayoutPanelEditingDragEdges.Controls.Add(checkBoxEssentialColorButtons, 0, 2);
            tableLayoutPanelEditingDragEdges.Dock = DockStyle.Fill;
            tableLayoutPanelEditingDragEdges.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanelEditingDragEdges.Name = "tableLayoutPanelEditingDragEdges";
            tableLayoutPanelEditingDragEdges.RowCount = 3;
            tableLayoutPanelEditingDragEdges.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditingDragEdges.RowStyles.Add(new RowStyle());
            tableLayoutPanelEditingDragEdges.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelEditingDragEdges.Size = new System.Drawing.Size(202, 310);
            tableLayoutPanelEditingDragEdges.TabIndex = 0;
            // 
            // checkBoxDragEdges
            // 
            checkBoxDragEdges.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBoxDragEdges.Dock = DockStyle.Top;
            checkBoxDragEdges.Location = new System.Drawing.Point(3, 3);
            checkBoxDragEdges.Name = "checkBoxDragEdges";
            checkBoxDragEdges.Size = new System.Drawing.Size(196, 49);
            checkBoxDragEdges.TabIndex = 0;
            checkBoxDragEdges.Text = "Enable the \"Drag Edges\" tool when a sequence is opened";
            checkBoxDragEdges.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBoxDragEdges.UseVisualStyleBackColor = true;
            // 
            // checkBoxEffectTypeSelectsCreate
            // 
            checkBoxEffectTypeSelectsCreate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkBoxEffectTypeSelectsCreate.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBoxEffectTypeSelectsCreate.Location = new System.Drawing.Point(3, 58);
            checkBoxEffectTypeSelectsCreate.Name = "checkBoxEffectTypeSelectsCreate";
            checkBoxEffectTypeSelectsCreate.Size = new System.Drawing.Size(196, 49);
            checkBoxEffectTypeSelectsCreate.TabIndex = 1;
            checkBoxEffectTypeSelectsCreate.Text = "Clicking an \"Effect Type\" button selects Create";
            checkBoxEffectTypeSelectsCreate.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBoxEffectTypeSelectsCreate.UseVisualStyleBackColor = true;
            // 
            // checkBoxEssentialColorButtons
            // 
            checkBoxEssentialColorButtons.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkBoxEssentialColorButtons.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBoxEssentialColorButtons.Location = new System.Drawing.Point(3, 113);
            checkBoxEssentialColorButtons.Name = "checkBoxEssentialColorButtons";
            checkBoxEssentialColorButtons.Size = new System.Drawing.Size(196, 51);
            checkBoxEssentialColorButtons.TabIndex = 2;
            checkBoxEssentialColorButtons.Text = "Only show essential buttons on the toolbar for color selection";
            checkBoxEssentialColorButtons.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            checkBoxEssentialColorButtons.UseVisualStyleBackColor = true;
            // 
            // tabPageStartup
            // 
            tabPageStartup.Controls.Add(tableLayoutPanel4);
            tabPageStartup.Location = new System.Drawing.Point(4, 24);
            tabPageStartup.Name = "tabPageStartup";
            tabPageStartup.Padding = new Padding(15, 3, 3, 3);
            tabPageStartup.Size = new System.Drawing.Size(648, 344);
            tabPageStartup.TabIndex = 6;
            tabPageStartup.Text = "Start Up";
            tabPageStartup.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(checkBoxControlLights, 0, 0);
            tableLayoutPanel4.Controls.Add(label11, 0, 3);
            tableLayoutPanel4.Controls.Add(comboBoxPasteMode, 0, 4);
            tableLayoutPanel4.Controls.Add(label12, 0, 5);
            tableLayoutPanel4.Controls.Add(numericUpDownStartPageMaxFiles, 0, 6);
            tableLayoutPanel4.Controls.Add(checkBoxDefaultWindows, 0, 1);
            tableLayoutPanel4.Controls.Add(checkBoxUseAcceleratedGraphics, 0, 2);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(15, 3);
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 8;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel4.Size = new System.Drawing.Size(630, 338);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // checkBoxControlLights
            // 
            checkBoxControlLights.AutoSize = true;
            checkBoxControlLights.Location = new System.Drawing.Point(0, 12);
            checkBoxControlLights.Margin = new Padding(0, 12, 12, 12);
            checkBoxControlLights.Name = "checkBoxControlLights";
            checkBoxControlLights.Size = new System.Drawing.Size(525, 19);
            checkBoxControlLights.TabIndex = 0;
            checkBoxControlLights.Text = "When the Sequencer starts, enable Control Lights if the ZenriVel Control Panel is running";
            checkBoxControlLights.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(0, 141);
            label11.Margin = new Padding(0, 12, 12, 2);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(113, 15);
            label11.TabIndex = 1;
            label11.Text = "Default paste mode:";
            // 
            // comboBoxPasteMode
            // 
            comboBoxPasteMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPasteMode.FormattingEnabled = true;
            comboBoxPasteMode.Items.AddRange(new object[] { "Paste By Cell", "Paste By Time", "Stretch To Fit", "Repeat To Fit" });
            comboBoxPasteMode.Location = new System.Drawing.Point(0, 161);
            comboBoxPasteMode.Margin = new Padding(0, 3, 3, 3);
            comboBoxPasteMode.Name = "comboBoxPasteMode";
            comboBoxPasteMode.Size = new System.Drawing.Size(146, 23);
            comboBoxPasteMode.TabIndex = 2;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(0, 199);
            label12.Margin = new Padding(0, 12, 12, 4);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(295, 15);
            label12.TabIndex = 3;
            label12.Text = "Maximum number of files to display on the Start Page:";
            // 
            // numericUpDownStartPageMaxFiles
            // 
            numericUpDownStartPageMaxFiles.Location = new System.Drawing.Point(0, 218);
            numericUpDownStartPageMaxFiles.Margin = new Padding(0);
            numericUpDownStartPageMaxFiles.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            numericUpDownStartPageMaxFiles.Name = "numericUpDownStartPageMaxFiles";
            numericUpDownStartPageMaxFiles.Size = new System.Drawing.Size(75, 23);
            numericUpDownStartPageMaxFiles.TabIndex = 4;
            // 
            // checkBoxDefaultWindows
            // 
            checkBoxDefaultWindows.AutoSize = true;
            checkBoxDefaultWindows.Location = new System.Drawing.Point(0, 55);
            checkBoxDefaultWindows.Margin = new Padding(0, 12, 12, 12);
            checkBoxDefaultWindows.Name = "checkBoxDefaultWindows";
            checkBoxDefaultWindows.Size = new System.Drawing.Size(254, 19);
            checkBoxDefaultWindows.TabIndex = 5;
            checkBoxDefaultWindows.Text = "Use default window arrangement at startup";
            checkBoxDefaultWindows.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseAcceleratedGraphics
            // 
            checkBoxUseAcceleratedGraphics.AutoSize = true;
            checkBoxUseAcceleratedGraphics.Location = new System.Drawing.Point(0, 98);
            checkBoxUseAcceleratedGraphics.Margin = new Padding(0, 12, 12, 12);
            checkBoxUseAcceleratedGraphics.Name = "checkBoxUseAcceleratedGraphics";
            checkBoxUseAcceleratedGraphics.Size = new System.Drawing.Size(156, 19);
            checkBoxUseAcceleratedGraphics.TabIndex = 6;
            checkBoxUseAcceleratedGraphics.Text = "Use accelerated graphics";
            checkBoxUseAcceleratedGraphics.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(buttonCancel, 1, 0);
            tableLayoutPanel3.Controls.Add(buttonOK, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Right;
            tableLayoutPanel3.Location = new System.Drawing.Point(411, 387);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(254, 47);
            tableLayoutPanel3.TabIndex = 5;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.None;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(147, 10);
            buttonCancel.Margin = new Padding(20, 10, 20, 10);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(87, 27);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.None;
            buttonOK.Location = new System.Drawing.Point(20, 10);
            buttonOK.Margin = new Padding(20, 10, 20, 10);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(87, 27);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += ButtonOK_Click;
            // 
            // errorProviderSaveCopy
            // 
            errorProviderSaveCopy.ContainerControl = this;
            // 
            // FormPreferences
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(668, 437);
            Controls.Add(tableLayoutPanel1);
            Name = "FormPreferences";
            Text = "Sequencer Preferences";
            Load += FormPreferences_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPageToolTips.ResumeLayout(false);
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCloseWaitTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownOpeningWaitTime).EndInit();
            tabPagePlayback.ResumeLayout(false);
            tabPagePlayback.PerformLayout();
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel11.PerformLayout();
            tabPageMotionEffects.ResumeLayout(false);
            tabPageMotionEffects.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanel16.ResumeLayout(false);
            tableLayoutPanel16.PerformLayout();
            groupBoxMotionRowOrder.ResumeLayout(false);
            groupBoxMotionRowOrder.PerformLayout();
            tableLayoutPanel21.ResumeLayout(false);
            tableLayoutPanel21.PerformLayout();
            tabPageChannelEffects.ResumeLayout(false);
            tabPageChannelEffects.PerformLayout();
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            tableLayoutPanel24.ResumeLayout(false);
            tableLayoutPanel24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarChannelBackground).EndInit();
            tabPagePreviews.ResumeLayout(false);
            tableLayoutPanel13.ResumeLayout(false);
            tableLayoutPanel13.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel14.PerformLayout();
            tabPageSaveCopy.ResumeLayout(false);
            tableLayoutPanel18.ResumeLayout(false);
            tableLayoutPanel18.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            tableLayoutPanel19.ResumeLayout(false);
            tableLayoutPanel19.PerformLayout();
            tableLayoutPanel20.ResumeLayout(false);
            tableLayoutPanel20.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tabPageVideo.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            groupBox5.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel15.PerformLayout();
            tabPageCursor.ResumeLayout(false);
            tableLayoutPanelEditingPage.ResumeLayout(false);
            tableLayoutPanelEditingPage.PerformLayout();
            groupBoxEditingDoubleClick.ResumeLayout(false);
            tableLayoutPanel17.ResumeLayout(false);
            tableLayoutPanel17.PerformLayout();
            groupBoxEditingCursor.ResumeLayout(false);
            groupBoxEditingCursor.PerformLayout();
            tableLayoutPanel22.ResumeLayout(false);
            tableLayoutPanel22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPencilYellow).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPencilWhite).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxUpArrow).EndInit();
            groupBoxEditingDragEdges.ResumeLayout(false);
            tableLayoutPanelEditingDragEdges.ResumeLayout(false);
            tabPageStartup.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownStartPageMaxFiles).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProviderSaveCopy).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TabControl tabControl1;
        private TableLayoutPanel tableLayoutPanel3;
        private Button buttonOK;
        private Button buttonCancel;
        private TabPage tabPagePreviews;
        private TabPage tabPageMotionEffects;
        private TabPage tabPageToolTips;
        private TabPage tabPageSaveCopy;
        private TableLayoutPanel tableLayoutPanel5;
        private RadioButton radioButtonSaveCopyText;
        private RadioButton radioButtonSaveCopyDate;
        private RadioButton radioButtonSaveCopyPrompt;
        private Label label1;
        private TextBox textBoxSaveCopyText;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label6;
        private Label label7;
        private ColorPicker colorPickerMotion1;
        private ColorPicker colorPickerMotion2;
        private TabPage tabPageVideo;
        private TableLayoutPanel tableLayoutPanel7;
        private RadioButton radioButtonVideoWindowSequence;
        private RadioButton radioButtonVideoFullSequence;
        private RadioButton radioButtonVideoNoneSequence;
        private Label labelVideo;
        private TableLayoutPanel tableLayoutPanel13;
        private ErrorProvider errorProviderSaveCopy;
        private RadioButton radioButtonImageStretch;
        private RadioButton radioButtonImageFixed;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel9;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel14;
        private RadioButton radioButtonBulbQualityGood;
        private RadioButton radioButtonBulbQualityBetter;
        private RadioButton radioButtonBulbQualityBest;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel15;
        private TabPage tabPageStartup;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox checkBoxControlLights;
        private GroupBox groupBox7;
        private TableLayoutPanel tableLayoutPanel18;
        private CheckBox checkBoxSaveCopyOnSave;
        private GroupBox groupBox9;
        private TableLayoutPanel tableLayoutPanel19;
        private RadioButton radioButtonSaveCopySeqFolder;
        private RadioButton radioButtonSaveCopyAltFolder;
        private TableLayoutPanel tableLayoutPanel20;
        private TextBox textBoxSaveCopyAltFolder;
        private Button buttonChooseSaveCopyFolder;
        private GroupBox groupBox10;
        private TabPage tabPageCursor;
        private TableLayoutPanel tableLayoutPanelEditingPage;
        private GroupBox groupBoxEditingCursor;
        private TableLayoutPanel tableLayoutPanel22;
        private RadioButton radioButtonCursorYellow;
        private RadioButton radioButtonCursorWhite;
        private RadioButton radioButtonCursorUp;
        private PictureBox pictureBoxPencilYellow;
        private PictureBox pictureBoxPencilWhite;
        private PictureBox pictureBoxUpArrow;
        private TabPage tabPagePlayback;
        private TabPage tabPageChannelEffects;
        private TableLayoutPanel tableLayoutPanel12;
        private RadioButton radioButtonCloseOnClick;
        private RadioButton radioButtonCloseOnMouseOver;
        private CheckBox checkBoxCloseWaitFlag;
        private NumericUpDown numericUpDownCloseWaitTime;
        private CheckBox checkBoxEnableTooltips;
        private Label labelTooltip;
        private NumericUpDown numericUpDownOpeningWaitTime;
        private Label labelClosingTooltips;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label2;
        private ComboBox comboBoxPlaybackSampleSize;
        private Label label3;
        private ComboBox comboBoxPlaybackProgress;
        private TableLayoutPanel tableLayoutPanel10;
        private CheckBox checkBoxViewRamps;
        private TableLayoutPanel tableLayoutPanel24;
        private TrackBarShort trackBarChannelBackground;
        private Label label9;
        private Label label10;
        private Panel panelChannelBackground;
        private Label label8;
        private CheckBox checkBoxSplitRGB;
        private Label label11;
        private ComboBox comboBoxPasteMode;
        private GroupBox groupBoxEditingDoubleClick;
        private TableLayoutPanel tableLayoutPanel17;
        private RadioButton radioButtonDoubleClickAlways;
        private RadioButton radioButtonDoubleClickSelect;
        private GroupBox groupBoxEditingDragEdges;
        private TableLayoutPanel tableLayoutPanelEditingDragEdges;
        private CheckBox checkBoxDragEdges;
        private RadioButton radioButtonSeqWindowsCommandsOn;
        private RadioButton radioButtonSeqWindowsCommandsOff;
        private LinkLabel linkLabelWindowsCommands;
        private Label label12;
        private NumericUpDown numericUpDownStartPageMaxFiles;
        private CheckBox checkBoxEffectTypeSelectsCreate;
        private CheckBox checkBoxEssentialColorButtons;
        private GroupBox groupBoxMotionRowOrder;
        private TableLayoutPanel tableLayoutPanel21;
        private RadioButton radioButtonMotionRowsForeTop;
        private CheckBox checkBoxDefaultWindows;
        private RadioButton radioButtonMotionRowsForeBottom;
        private RadioButton radioButtonMotionRowsUnstructured;
        private TableLayoutPanel tableLayoutPanel16;
        private Label label5;
        private RadioButton radioButtonMotionIcons;
        private RadioButton radioButtonMotionLetters;
        private RadioButton radioButtonMotionAlt;
        private CheckBox checkBoxToolTipRgbPct;
        private CheckBox checkBoxUseAcceleratedGraphics;
    }
}
