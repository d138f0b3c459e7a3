namespace ZenriVel.Sequencer
{
    partial class EffectGeneratorSettings_Control
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel Effect_tableLayout;
        private System.Windows.Forms.FlowLayoutPanel EffectSelection_flowLayoutPanel;
        private ZenriVel.MotionEffectUI.DualColorButton colorButton1;
        private ZenriVel.MotionEffectUI.DualColorButton colorButton2;
        private ZenriVel.MotionEffectUI.DualColorButton colorButton3;
        private ZenriVel.MotionEffectUI.DualColorButton colorButton4;
        private ZenriVel.MotionEffectUI.DualColorButton colorButton5;
        private ZenriVel.MotionEffectUI.DualColorButton colorButton6;
        private System.Windows.Forms.ToolStrip toolStrip;
        private ZenriVel.CommonControls.DropDownControls.GroupedComboBox cmbBoxForEffects;
        private System.Windows.Forms.ToolStripButton AddRemoveColorToolStripButton;
        private System.Windows.Forms.TableLayoutPanel Palette_ColorList_tableLayoutPanel;
        private System.Windows.Forms.ToolStripButton ResetToolStripButton;
        private System.Windows.Forms.ToolStripButton CopyToolStripButton;
        private System.Windows.Forms.ToolStripButton PasteToolStripButton;
        private System.Windows.Forms.FlowLayoutPanel Mirror_flowLayoutPanel;
        private System.Windows.Forms.CheckBox chkBoxHorizMirror;
        private System.Windows.Forms.CheckBox chkBoxVertMirror;
        private System.Windows.Forms.ToolStripButton HelpToolStripButton;
        private System.Windows.Forms.ToolTip toolTip;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectGeneratorSettings_Control));
            this.Effect_tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.EffectSelection_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbBoxForEffects = new ZenriVel.CommonControls.DropDownControls.GroupedComboBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.ResetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AddRemoveColorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HelpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Palette_ColorList_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.colorButton6 = new ZenriVel.MotionEffectUI.DualColorButton();
            this.colorButton5 = new ZenriVel.MotionEffectUI.DualColorButton();
            this.colorButton4 = new ZenriVel.MotionEffectUI.DualColorButton();
            this.colorButton3 = new ZenriVel.MotionEffectUI.DualColorButton();
            this.colorButton2 = new ZenriVel.MotionEffectUI.DualColorButton();
            this.colorButton1 = new ZenriVel.MotionEffectUI.DualColorButton();
            this.Mirror_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.chkBoxHorizMirror = new System.Windows.Forms.CheckBox();
            this.chkBoxVertMirror = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Effect_tableLayout.SuspendLayout();
            this.EffectSelection_flowLayoutPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.Palette_ColorList_tableLayoutPanel.SuspendLayout();
            this.Mirror_flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Effect_tableLayout
            // 
            this.Effect_tableLayout.AutoSize = true;
            this.Effect_tableLayout.ColumnCount = 1;
            this.Effect_tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Effect_tableLayout.Controls.Add(this.EffectSelection_flowLayoutPanel, 0, 0);
            this.Effect_tableLayout.Controls.Add(this.Palette_ColorList_tableLayoutPanel, 0, 2);
            this.Effect_tableLayout.Controls.Add(this.Mirror_flowLayoutPanel, 0, 1);
            this.Effect_tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Effect_tableLayout.Location = new System.Drawing.Point(0, 0);
            this.Effect_tableLayout.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Effect_tableLayout.Name = "Effect_tableLayout";
            this.Effect_tableLayout.RowCount = 4;
            this.Effect_tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Effect_tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Effect_tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Effect_tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Effect_tableLayout.Size = new System.Drawing.Size(345, 388);
            this.Effect_tableLayout.TabIndex = 0;
            // 
            // EffectSelection_flowLayoutPanel
            // 
            this.EffectSelection_flowLayoutPanel.AutoSize = true;
            this.EffectSelection_flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EffectSelection_flowLayoutPanel.Controls.Add(this.cmbBoxForEffects);
            this.EffectSelection_flowLayoutPanel.Controls.Add(this.toolStrip);
            this.EffectSelection_flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EffectSelection_flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.EffectSelection_flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.EffectSelection_flowLayoutPanel.Name = "EffectSelection_flowLayoutPanel";
            this.EffectSelection_flowLayoutPanel.Size = new System.Drawing.Size(345, 31);
            this.EffectSelection_flowLayoutPanel.TabIndex = 0;
            // 
            // cmbBoxForEffects
            // 
            this.cmbBoxForEffects.DataSource = null;
            this.cmbBoxForEffects.DropDownHeight = 200;
            this.cmbBoxForEffects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxForEffects.FormattingEnabled = true;
            this.cmbBoxForEffects.IntegralHeight = false;
            this.cmbBoxForEffects.Location = new System.Drawing.Point(4, 3);
            this.cmbBoxForEffects.Margin = new System.Windows.Forms.Padding(4, 3, 7, 3);
            this.cmbBoxForEffects.Name = "cmbBoxForEffects";
            this.cmbBoxForEffects.Size = new System.Drawing.Size(140, 24);
            this.cmbBoxForEffects.TabIndex = 0;
            this.cmbBoxForEffects.SelectionChangeCommitted += new System.EventHandler(this.cmbBoxForEffects_SelectionChangeCommitted);
            this.cmbBoxForEffects.DropDownClosed += new System.EventHandler(this.cmbBoxForEffects_DropDownClosed);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResetToolStripButton,
            this.AddRemoveColorToolStripButton,
            this.CopyToolStripButton,
            this.PasteToolStripButton,
            this.HelpToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(151, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(143, 31);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // ResetToolStripButton
            // 
            this.ResetToolStripButton.AutoToolTip = false;
            this.ResetToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ResetToolStripButton.Image = global::ZenriVel.Sequencer.Properties.Resources.ResetSlider24;
            this.ResetToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ResetToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetToolStripButton.Name = "ResetToolStripButton";
            this.ResetToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.ResetToolStripButton.ToolTipText = "Reset";
            this.ResetToolStripButton.Click += new System.EventHandler(this.ResetToolStripButton_Click);
            // 
            // AddRemoveColorToolStripButton
            // 
            this.AddRemoveColorToolStripButton.AutoToolTip = false;
            this.AddRemoveColorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddRemoveColorToolStripButton.Image = global::ZenriVel.Sequencer.Properties.Resources.color_swatch24;
            this.AddRemoveColorToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRemoveColorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRemoveColorToolStripButton.Name = "AddRemoveColorToolStripButton";
            this.AddRemoveColorToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.AddRemoveColorToolStripButton.ToolTipText = "Manage palettes";
            this.AddRemoveColorToolStripButton.Click += new System.EventHandler(this.ManagePalettesToolStripMenuItem_Click);
            // 
            // CopyToolStripButton
            // 
            this.CopyToolStripButton.AutoToolTip = false;
            this.CopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CopyToolStripButton.Image = global::ZenriVel.Sequencer.Properties.Resources.CopyHL;
            this.CopyToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CopyToolStripButton.Name = "CopyToolStripButton";
            this.CopyToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.CopyToolStripButton.ToolTipText = "Copy";
            this.CopyToolStripButton.Click += new System.EventHandler(this.CopyToolStripButton_Click);
            // 
            // PasteToolStripButton
            // 
            this.PasteToolStripButton.AutoToolTip = false;
            this.PasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PasteToolStripButton.Image = global::ZenriVel.Sequencer.Properties.Resources.PasteHL;
            this.PasteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PasteToolStripButton.Name = "PasteToolStripButton";
            this.PasteToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.PasteToolStripButton.ToolTipText = "Paste";
            this.PasteToolStripButton.Click += new System.EventHandler(this.PasteToolStripButton_Click);
            // 
            // HelpToolStripButton
            // 
            this.HelpToolStripButton.AutoToolTip = false;
            this.HelpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HelpToolStripButton.Image = global::ZenriVel.Sequencer.Properties.Resources.help24;
            this.HelpToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.HelpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelpToolStripButton.Name = "HelpToolStripButton";
            this.HelpToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.HelpToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.HelpToolStripButton.ToolTipText = "Help";
            this.HelpToolStripButton.Click += new System.EventHandler(this.HelpToolStripButton_Click);
            // 
            // Palette_ColorList_tableLayoutPanel
            // 
            this.Palette_ColorList_tableLayoutPanel.AutoSize = true;
            this.Palette_ColorList_tableLayoutPanel.ColumnCount = 6;
            this.Palette_ColorList_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.Palette_ColorList_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.Palette_ColorList_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.Palette_ColorList_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.Palette_ColorList_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.Palette_ColorList_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.Palette_ColorList_tableLayoutPanel.Controls.Add(this.colorButton6, 5, 0);
            this.Palette_ColorList_tableLayoutPanel.Controls.Add(this.colorButton5, 4, 0);
            this.Palette_ColorList_tableLayoutPanel.Controls.Add(this.colorButton4, 3, 0);
            this.Palette_ColorList_tableLayoutPanel.Controls.Add(this.colorButton3, 2, 0);
            this.Palette_ColorList_tableLayoutPanel.Controls.Add(this.colorButton2, 1, 0);
            this.Palette_ColorList_tableLayoutPanel.Controls.Add(this.colorButton1, 0, 0);
            this.Palette_ColorList_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Palette_ColorList_tableLayoutPanel.Location = new System.Drawing.Point(0, 65);
            this.Palette_ColorList_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.Palette_ColorList_tableLayoutPanel.Name = "Palette_ColorList_tableLayoutPanel";
            this.Palette_ColorList_tableLayoutPanel.RowCount = 1;
            this.Palette_ColorList_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Palette_ColorList_tableLayoutPanel.Size = new System.Drawing.Size(345, 31);
            this.Palette_ColorList_tableLayoutPanel.TabIndex = 3;
            // 
            // colorButton6
            // 
            this.colorButton6.AllowChanges = true;
            this.colorButton6.AllowDrop = true;
            this.colorButton6.AutoSize = true;
            this.colorButton6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorButton6.BackgroundImage")));
            this.colorButton6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorButton6.IsChecked = false;
            this.colorButton6.Location = new System.Drawing.Point(290, 3);
            this.colorButton6.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.colorButton6.MinimumSize = new System.Drawing.Size(29, 25);
            this.colorButton6.Name = "colorButton6";
            this.colorButton6.Size = new System.Drawing.Size(50, 25);
            this.colorButton6.TabIndex = 5;
            this.colorButton6.ColorChanged += new System.EventHandler(this.Both_ColorChanged);
            this.colorButton6.DragDrop += new System.Windows.Forms.DragEventHandler(this.Both_DragDrop);
            this.colorButton6.DragEnter += new System.Windows.Forms.DragEventHandler(this.Both_DragEnter);
            this.colorButton6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Both_MouseDown);
            this.colorButton6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Both_MouseMove);
            this.colorButton6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Both_MouseUp);
            // 
            // colorButton5
            // 
            this.colorButton5.AllowChanges = true;
            this.colorButton5.AllowDrop = true;
            this.colorButton5.AutoSize = true;
            this.colorButton5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorButton5.BackgroundImage")));
            this.colorButton5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorButton5.IsChecked = false;
            this.colorButton5.Location = new System.Drawing.Point(233, 3);
            this.colorButton5.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.colorButton5.MinimumSize = new System.Drawing.Size(29, 25);
            this.colorButton5.Name = "colorButton5";
            this.colorButton5.Size = new System.Drawing.Size(47, 25);
            this.colorButton5.TabIndex = 4;
            this.colorButton5.ColorChanged += new System.EventHandler(this.Both_ColorChanged);
            this.colorButton5.DragDrop += new System.Windows.Forms.DragEventHandler(this.Both_DragDrop);
            this.colorButton5.DragEnter += new System.Windows.Forms.DragEventHandler(this.Both_DragEnter);
            this.colorButton5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Both_MouseDown);
            this.colorButton5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Both_MouseMove);
            this.colorButton5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Both_MouseUp);
            // 
            // colorButton4
            // 
            this.colorButton4.AllowChanges = true;
            this.colorButton4.AllowDrop = true;
            this.colorButton4.AutoSize = true;
            this.colorButton4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorButton4.BackgroundImage")));
            this.colorButton4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorButton4.IsChecked = false;
            this.colorButton4.Location = new System.Drawing.Point(176, 3);
            this.colorButton4.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.colorButton4.MinimumSize = new System.Drawing.Size(29, 25);
            this.colorButton4.Name = "colorButton4";
            this.colorButton4.Size = new System.Drawing.Size(47, 25);
            this.colorButton4.TabIndex = 3;
            this.colorButton4.ColorChanged += new System.EventHandler(this.Both_ColorChanged);
            this.colorButton4.DragDrop += new System.Windows.Forms.DragEventHandler(this.Both_DragDrop);
            this.colorButton4.DragEnter += new System.Windows.Forms.DragEventHandler(this.Both_DragEnter);
            this.colorButton4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Both_MouseDown);
            this.colorButton4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Both_MouseMove);
            this.colorButton4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Both_MouseUp);
            // 
            // colorButton3
            // 
            this.colorButton3.AllowChanges = true;
            this.colorButton3.AllowDrop = true;
            this.colorButton3.AutoSize = true;
            this.colorButton3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorButton3.BackgroundImage")));
            this.colorButton3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorButton3.IsChecked = false;
            this.colorButton3.Location = new System.Drawing.Point(119, 3);
            this.colorButton3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.colorButton3.MinimumSize = new System.Drawing.Size(29, 25);
            this.colorButton3.Name = "colorButton3";
            this.colorButton3.Size = new System.Drawing.Size(47, 25);
            this.colorButton3.TabIndex = 2;
            this.colorButton3.ColorChanged += new System.EventHandler(this.Both_ColorChanged);
            this.colorButton3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Both_DragDrop);
            this.colorButton3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Both_DragEnter);
            this.colorButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Both_MouseDown);
            this.colorButton3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Both_MouseMove);
            this.colorButton3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Both_MouseUp);
            // 
            // colorButton2
            // 
            this.colorButton2.AllowChanges = true;
            this.colorButton2.AllowDrop = true;
            this.colorButton2.AutoSize = true;
            this.colorButton2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorButton2.BackgroundImage")));
            this.colorButton2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorButton2.IsChecked = true;
            this.colorButton2.Location = new System.Drawing.Point(62, 3);
            this.colorButton2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.colorButton2.MinimumSize = new System.Drawing.Size(29, 25);
            this.colorButton2.Name = "colorButton2";
            this.colorButton2.Size = new System.Drawing.Size(47, 25);
            this.colorButton2.TabIndex = 1;
            this.colorButton2.ColorChanged += new System.EventHandler(this.Both_ColorChanged);
            this.colorButton2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Both_DragDrop);
            this.colorButton2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Both_DragEnter);
            this.colorButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Both_MouseDown);
            this.colorButton2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Both_MouseMove);
            this.colorButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Both_MouseUp);
            // 
            // colorButton1
            // 
            this.colorButton1.AllowChanges = true;
            this.colorButton1.AllowDrop = true;
            this.colorButton1.AutoSize = true;
            this.colorButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorButton1.BackgroundImage")));
            this.colorButton1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorButton1.IsChecked = true;
            this.colorButton1.Location = new System.Drawing.Point(5, 3);
            this.colorButton1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.colorButton1.MinimumSize = new System.Drawing.Size(29, 25);
            this.colorButton1.Name = "colorButton1";
            this.colorButton1.Size = new System.Drawing.Size(47, 25);
            this.colorButton1.TabIndex = 0;
            this.colorButton1.ColorChanged += new System.EventHandler(this.Both_ColorChanged);
            this.colorButton1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Both_DragDrop);
            this.colorButton1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Both_DragEnter);
            this.colorButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Both_MouseDown);
            this.colorButton1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Both_MouseMove);
            this.colorButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Both_MouseUp);
            // 
            // Mirror_flowLayoutPanel
            // 
            this.Mirror_flowLayoutPanel.AutoSize = true;
            this.Mirror_flowLayoutPanel.Controls.Add(this.chkBoxHorizMirror);
            this.Mirror_flowLayoutPanel.Controls.Add(this.chkBoxVertMirror);
            this.Mirror_flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mirror_flowLayoutPanel.Location = new System.Drawing.Point(3, 34);
            this.Mirror_flowLayoutPanel.Name = "Mirror_flowLayoutPanel";
            this.Mirror_flowLayoutPanel.Size = new System.Drawing.Size(339, 28);
            this.Mirror_flowLayoutPanel.TabIndex = 4;
            // 
            // chkBoxHorizMirror
            // 
            this.chkBoxHorizMirror.AutoSize = true;
            this.chkBoxHorizMirror.Image = global::ZenriVel.Sequencer.Properties.Resources.flip_horizontal;
            this.chkBoxHorizMirror.Location = new System.Drawing.Point(3, 0);
            this.chkBoxHorizMirror.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkBoxHorizMirror.MinimumSize = new System.Drawing.Size(40, 28);
            this.chkBoxHorizMirror.Name = "chkBoxHorizMirror";
            this.chkBoxHorizMirror.Size = new System.Drawing.Size(40, 28);
            this.chkBoxHorizMirror.TabIndex = 0;
            this.chkBoxHorizMirror.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.chkBoxHorizMirror, "Mirror horizontally");
            this.chkBoxHorizMirror.UseVisualStyleBackColor = true;
            this.chkBoxHorizMirror.CheckedChanged += new System.EventHandler(this.chkBoxHorizMirror_CheckedChanged);
            // 
            // chkBoxVertMirror
            // 
            this.chkBoxVertMirror.AutoSize = true;
            this.chkBoxVertMirror.Image = global::ZenriVel.Sequencer.Properties.Resources.flip_vertical;
            this.chkBoxVertMirror.Location = new System.Drawing.Point(49, 0);
            this.chkBoxVertMirror.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkBoxVertMirror.MinimumSize = new System.Drawing.Size(40, 28);
            this.chkBoxVertMirror.Name = "chkBoxVertMirror";
            this.chkBoxVertMirror.Size = new System.Drawing.Size(40, 28);
            this.chkBoxVertMirror.TabIndex = 1;
            this.chkBoxVertMirror.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.chkBoxVertMirror, "Mirror vertically");
            this.chkBoxVertMirror.UseVisualStyleBackColor = true;
            this.chkBoxVertMirror.CheckedChanged += new System.EventHandler(this.chkBoxVertMirror_CheckedChanged);
            // 
            // EffectGeneratorSettings_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Effect_tableLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EffectGeneratorSettings_Control";
            this.Size = new System.Drawing.Size(345, 388);
            this.Effect_tableLayout.ResumeLayout(false);
            this.Effect_tableLayout.PerformLayout();
            this.EffectSelection_flowLayoutPanel.ResumeLayout(false);
            this.EffectSelection_flowLayoutPanel.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.Palette_ColorList_tableLayoutPanel.ResumeLayout(false);
            this.Palette_ColorList_tableLayoutPanel.PerformLayout();
            this.Mirror_flowLayoutPanel.ResumeLayout(false);
            this.Mirror_flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
