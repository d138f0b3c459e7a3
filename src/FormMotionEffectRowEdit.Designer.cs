namespace ZenriVel.Sequencer
{
    partial class FormMotionEffectRowEdit
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMotionEffectRowEdit));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelBottom = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.toolStripTable = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSubdivide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRowUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRowDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxBlend = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonMergeDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.createCombinedRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverseSelectedRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverseAllRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelRowDetail = new System.Windows.Forms.TableLayoutPanel();
            this.labelDetailName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDetailSubsection = new System.Windows.Forms.Label();
            this.comboBoxSubsection = new System.Windows.Forms.ComboBox();
            this.labelDetailLeft = new System.Windows.Forms.Label();
            this.numericUpDownLeft = new System.Windows.Forms.NumericUpDown();
            this.labelDetailTop = new System.Windows.Forms.Label();
            this.labelDetailWidth = new System.Windows.Forms.Label();
            this.labelDetailHeight = new System.Windows.Forms.Label();
            this.numericUpDownTop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.labelDetailReadonly = new System.Windows.Forms.Label();
            this.tableLayoutPanelCustom = new System.Windows.Forms.TableLayoutPanel();
            this.doubleBufferedPanel1 = new ZenriVel.CommonControls.DoubleBufferedPanel();
            this.toolStripDiagram = new System.Windows.Forms.ToolStrip();
            this.toolStripRadioButtonDraw = new ZenriVel.CommonControls.ToolStripRadioButton();
            this.toolStripRadioButtonRect = new ZenriVel.CommonControls.ToolStripRadioButton();
            this.toolStripRadioButtonMove = new ZenriVel.CommonControls.ToolStripRadioButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFlipH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFlipV = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonCleanup = new System.Windows.Forms.ToolStripDropDownButton();
            this.moveOffgridMarksToNearestPixelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMarksNotOnAPixelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllMarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCheckboxAll = new ZenriVel.CommonControls.ToolStripCheckbox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelZoom = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDesc = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelMaxRows = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.toolStripTable.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelRowDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.tableLayoutPanelCustom.SuspendLayout();
            this.toolStripDiagram.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(859, 376);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 60);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelCustom);
            this.splitContainer1.Size = new System.Drawing.Size(853, 313);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 12;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.labelTop, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelBottom, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(44, 282);
            this.tableLayoutPanel6.TabIndex = 16;
            // 
            // labelTop
            // 
            this.labelTop.AutoSize = true;
            this.labelTop.Location = new System.Drawing.Point(3, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(38, 15);
            this.labelTop.TabIndex = 0;
            this.labelTop.Text = "label1";
            // 
            // labelBottom
            // 
            this.labelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBottom.AutoSize = true;
            this.labelBottom.Location = new System.Drawing.Point(3, 267);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(38, 15);
            this.labelBottom.TabIndex = 1;
            this.labelBottom.Text = "label2";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.toolStripTable, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(450, 313);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(44, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(240, 282);
            this.listView1.TabIndex = 18;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 125;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Subsection";
            this.columnHeader3.Width = 80;
            // 
            // toolStripTable
            // 
            this.toolStripTable.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete,
            this.toolStripButtonSubdivide,
            this.toolStripSeparator1,
            this.toolStripButtonRowUp,
            this.toolStripButtonRowDown,
            this.toolStripComboBoxBlend,
            this.toolStripDropDownButton2});
            this.toolStripTable.Location = new System.Drawing.Point(0, 0);
            this.toolStripTable.Name = "toolStripTable";
            this.toolStripTable.Size = new System.Drawing.Size(450, 25);
            this.toolStripTable.TabIndex = 13;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.AutoToolTip = false;
            this.toolStripButtonAdd.Image = global::ZenriVel.Sequencer.Properties.Resources.plus_16;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonAdd.Text = "Add";
            this.toolStripButtonAdd.ToolTipText = "Add new row";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.AutoToolTip = false;
            this.toolStripButtonDelete.Image = global::ZenriVel.Sequencer.Properties.Resources.DeleteHS;
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonDelete.Text = "Delete";
            this.toolStripButtonDelete.ToolTipText = "Delete selected rows";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // toolStripButtonSubdivide
            // 
            this.toolStripButtonSubdivide.Image = global::ZenriVel.Sequencer.Properties.Resources.grid_view2;
            this.toolStripButtonSubdivide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSubdivide.Name = "toolStripButtonSubdivide";
            this.toolStripButtonSubdivide.Size = new System.Drawing.Size(79, 22);
            this.toolStripButtonSubdivide.Text = "Subdivide";
            this.toolStripButtonSubdivide.Click += new System.EventHandler(this.ButtonSubdivide_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonRowUp
            // 
            this.toolStripButtonRowUp.AutoToolTip = false;
            this.toolStripButtonRowUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRowUp.Image = global::ZenriVel.Sequencer.Properties.Resources.UpArrow;
            this.toolStripButtonRowUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRowUp.Name = "toolStripButtonRowUp";
            this.toolStripButtonRowUp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRowUp.ToolTipText = "Move selected rows up";
            this.toolStripButtonRowUp.Click += new System.EventHandler(this.ToolStripButtonRowUp_Click);
            // 
            // toolStripButtonRowDown
            // 
            this.toolStripButtonRowDown.AutoToolTip = false;
            this.toolStripButtonRowDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRowDown.Image = global::ZenriVel.Sequencer.Properties.Resources.DownArrow;
            this.toolStripButtonRowDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRowDown.Name = "toolStripButtonRowDown";
            this.toolStripButtonRowDown.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRowDown.ToolTipText = "Move selected rows down";
            this.toolStripButtonRowDown.Click += new System.EventHandler(this.ToolStripButtonRowDown_Click);
            // 
            // toolStripComboBoxBlend
            // 
            this.toolStripComboBoxBlend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxBlend.Items.AddRange(new object[] {
            "Blend",
            "Overlay"});
            this.toolStripComboBoxBlend.Name = "toolStripComboBoxBlend";
            this.toolStripComboBoxBlend.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMergeDefaults,
            this.createCombinedRowToolStripMenuItem,
            this.reverseToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(40, 22);
            this.toolStripDropDownButton2.Text = "Edit";
            // 
            // toolStripButtonMergeDefaults
            // 
            this.toolStripButtonMergeDefaults.Image = global::ZenriVel.Sequencer.Properties.Resources.arrow_merge;
            this.toolStripButtonMergeDefaults.Name = "toolStripButtonMergeDefaults";
            this.toolStripButtonMergeDefaults.Size = new System.Drawing.Size(193, 22);
            this.toolStripButtonMergeDefaults.Text = "Merge Defaults";
            this.toolStripButtonMergeDefaults.Click += new System.EventHandler(this.ToolStripButtonMergeDefaults_Click);
            // 
            // createCombinedRowToolStripMenuItem
            // 
            this.createCombinedRowToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.arrow_join_rt;
            this.createCombinedRowToolStripMenuItem.Name = "createCombinedRowToolStripMenuItem";
            this.createCombinedRowToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.createCombinedRowToolStripMenuItem.Text = "Create Combined Row";
            this.createCombinedRowToolStripMenuItem.Click += new System.EventHandler(this.CreateCombinedRowToolStripMenuItem_Click);
            // 
            // reverseToolStripMenuItem
            // 
            this.reverseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reverseSelectedRowsToolStripMenuItem,
            this.reverseAllRowsToolStripMenuItem});
            this.reverseToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.arrow_switch;
            this.reverseToolStripMenuItem.Name = "reverseToolStripMenuItem";
            this.reverseToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.reverseToolStripMenuItem.Text = "Reverse";
            // 
            // reverseSelectedRowsToolStripMenuItem
            // 
            this.reverseSelectedRowsToolStripMenuItem.Name = "reverseSelectedRowsToolStripMenuItem";
            this.reverseSelectedRowsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.reverseSelectedRowsToolStripMenuItem.Text = "Selected Rows";
            this.reverseSelectedRowsToolStripMenuItem.Click += new System.EventHandler(this.reverseSelectedRowsToolStripMenuItem_Click);
            // 
            // reverseAllRowsToolStripMenuItem
            // 
            this.reverseAllRowsToolStripMenuItem.Name = "reverseAllRowsToolStripMenuItem";
            this.reverseAllRowsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.reverseAllRowsToolStripMenuItem.Text = "All Rows";
            this.reverseAllRowsToolStripMenuItem.Click += new System.EventHandler(this.reverseAllRowsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(190, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.tsCopy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.paste_plain;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonPaste_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanelRowDetail, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.listView1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 28);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(444, 282);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // tableLayoutPanelRowDetail
            // 
            this.tableLayoutPanelRowDetail.AutoSize = true;
            this.tableLayoutPanelRowDetail.ColumnCount = 2;
            this.tableLayoutPanelRowDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRowDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailName, 0, 0);
            this.tableLayoutPanelRowDetail.Controls.Add(this.textBoxName, 0, 1);
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailSubsection, 0, 2);
            this.tableLayoutPanelRowDetail.Controls.Add(this.comboBoxSubsection, 0, 3);
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailLeft, 0, 4);
            this.tableLayoutPanelRowDetail.Controls.Add(this.numericUpDownLeft, 1, 4);
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailTop, 0, 5);
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailWidth, 0, 6);
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailHeight, 0, 7);
            this.tableLayoutPanelRowDetail.Controls.Add(this.numericUpDownTop, 1, 5);
            this.tableLayoutPanelRowDetail.Controls.Add(this.numericUpDownWidth, 1, 6);
            this.tableLayoutPanelRowDetail.Controls.Add(this.numericUpDownHeight, 1, 7);
            this.tableLayoutPanelRowDetail.Controls.Add(this.labelDetailReadonly, 0, 8);
            this.tableLayoutPanelRowDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRowDetail.Location = new System.Drawing.Point(287, 0);
            this.tableLayoutPanelRowDetail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanelRowDetail.Name = "tableLayoutPanelRowDetail";
            this.tableLayoutPanelRowDetail.RowCount = 9;
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRowDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRowDetail.Size = new System.Drawing.Size(154, 282);
            this.tableLayoutPanelRowDetail.TabIndex = 17;
            this.tableLayoutPanelRowDetail.Visible = false;
            // 
            // labelDetailName
            // 
            this.labelDetailName.AutoSize = true;
            this.labelDetailName.Location = new System.Drawing.Point(3, 0);
            this.labelDetailName.Name = "labelDetailName";
            this.labelDetailName.Size = new System.Drawing.Size(39, 15);
            this.labelDetailName.TabIndex = 0;
            this.labelDetailName.Text = "Name";
            // 
            // textBoxName
            // 
            this.tableLayoutPanelRowDetail.SetColumnSpan(this.textBoxName, 2);
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxName.Location = new System.Drawing.Point(3, 18);
            this.textBoxName.MaxLength = 200;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(148, 23);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelDetailSubsection
            // 
            this.labelDetailSubsection.AutoSize = true;
            this.labelDetailSubsection.Location = new System.Drawing.Point(3, 47);
            this.labelDetailSubsection.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelDetailSubsection.Name = "labelDetailSubsection";
            this.labelDetailSubsection.Size = new System.Drawing.Size(65, 15);
            this.labelDetailSubsection.TabIndex = 2;
            this.labelDetailSubsection.Text = "Subsection";
            // 
            // comboBoxSubsection
            // 
            this.tableLayoutPanelRowDetail.SetColumnSpan(this.comboBoxSubsection, 2);
            this.comboBoxSubsection.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxSubsection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubsection.FormattingEnabled = true;
            this.comboBoxSubsection.Location = new System.Drawing.Point(3, 65);
            this.comboBoxSubsection.Name = "comboBoxSubsection";
            this.comboBoxSubsection.Size = new System.Drawing.Size(148, 23);
            this.comboBoxSubsection.TabIndex = 3;
            this.comboBoxSubsection.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubsection_SelectedIndexChanged);
            // 
            // labelDetailLeft
            // 
            this.labelDetailLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDetailLeft.AutoSize = true;
            this.labelDetailLeft.Location = new System.Drawing.Point(3, 98);
            this.labelDetailLeft.Name = "labelDetailLeft";
            this.labelDetailLeft.Size = new System.Drawing.Size(27, 15);
            this.labelDetailLeft.TabIndex = 4;
            this.labelDetailLeft.Text = "Left";
            // 
            // numericUpDownLeft
            // 
            this.numericUpDownLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.numericUpDownLeft.Location = new System.Drawing.Point(74, 94);
            this.numericUpDownLeft.Name = "numericUpDownLeft";
            this.numericUpDownLeft.Size = new System.Drawing.Size(77, 23);
            this.numericUpDownLeft.TabIndex = 5;
            this.numericUpDownLeft.ValueChanged += new System.EventHandler(this.numericUpDownLeft_ValueChanged);
            // 
            // labelDetailTop
            // 
            this.labelDetailTop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDetailTop.AutoSize = true;
            this.labelDetailTop.Location = new System.Drawing.Point(3, 127);
            this.labelDetailTop.Name = "labelDetailTop";
            this.labelDetailTop.Size = new System.Drawing.Size(26, 15);
            this.labelDetailTop.TabIndex = 6;
            this.labelDetailTop.Text = "Top";
            // 
            // labelDetailWidth
            // 
            this.labelDetailWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDetailWidth.AutoSize = true;
            this.labelDetailWidth.Location = new System.Drawing.Point(3, 156);
            this.labelDetailWidth.Name = "labelDetailWidth";
            this.labelDetailWidth.Size = new System.Drawing.Size(39, 15);
            this.labelDetailWidth.TabIndex = 7;
            this.labelDetailWidth.Text = "Width";
            // 
            // labelDetailHeight
            // 
            this.labelDetailHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDetailHeight.AutoSize = true;
            this.labelDetailHeight.Location = new System.Drawing.Point(3, 185);
            this.labelDetailHeight.Name = "labelDetailHeight";
            this.labelDetailHeight.Size = new System.Drawing.Size(43, 15);
            this.labelDetailHeight.TabIndex = 8;
            this.labelDetailHeight.Text = "Height";
            // 
            // numericUpDownTop
            // 
            this.numericUpDownTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.numericUpDownTop.Location = new System.Drawing.Point(74, 123);
            this.numericUpDownTop.Name = "numericUpDownTop";
            this.numericUpDownTop.Size = new System.Drawing.Size(77, 23);
            this.numericUpDownTop.TabIndex = 9;
            this.numericUpDownTop.ValueChanged += new System.EventHandler(this.numericUpDownTop_ValueChanged);
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this.numericUpDownWidth.Location = new System.Drawing.Point(74, 152);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(77, 23);
            this.numericUpDownWidth.TabIndex = 10;
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.numericUpDownHeight.Location = new System.Drawing.Point(74, 181);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(77, 23);
            this.numericUpDownHeight.TabIndex = 11;
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // labelDetailReadonly
            // 
            this.labelDetailReadonly.AutoSize = true;
            this.tableLayoutPanelRowDetail.SetColumnSpan(this.labelDetailReadonly, 2);
            this.labelDetailReadonly.Location = new System.Drawing.Point(3, 210);
            this.labelDetailReadonly.Margin = new System.Windows.Forms.Padding(3);
            this.labelDetailReadonly.Name = "labelDetailReadonly";
            this.labelDetailReadonly.Size = new System.Drawing.Size(144, 60);
            this.labelDetailReadonly.TabIndex = 12;
            this.labelDetailReadonly.Text = "This motion row is tied to a default in the preview. Edits must be performed in t" +
    "he preview.";
            // 
            // tableLayoutPanelCustom
            // 
            this.tableLayoutPanelCustom.ColumnCount = 2;
            this.tableLayoutPanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCustom.Controls.Add(this.doubleBufferedPanel1, 0, 1);
            this.tableLayoutPanelCustom.Controls.Add(this.toolStripDiagram, 0, 0);
            this.tableLayoutPanelCustom.Controls.Add(this.hScrollBar1, 0, 2);
            this.tableLayoutPanelCustom.Controls.Add(this.vScrollBar1, 1, 1);
            this.tableLayoutPanelCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCustom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCustom.Name = "tableLayoutPanelCustom";
            this.tableLayoutPanelCustom.RowCount = 3;
            this.tableLayoutPanelCustom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCustom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCustom.Size = new System.Drawing.Size(399, 313);
            this.tableLayoutPanelCustom.TabIndex = 0;
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.doubleBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedPanel1.Location = new System.Drawing.Point(3, 28);
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            this.doubleBufferedPanel1.Size = new System.Drawing.Size(373, 262);
            this.doubleBufferedPanel1.TabIndex = 10;
            this.doubleBufferedPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.DoubleBufferedPanel1_Paint);
            this.doubleBufferedPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoubleBufferedPanel1_MouseDown);
            this.doubleBufferedPanel1.MouseLeave += new System.EventHandler(this.DoubleBufferedPanel1_MouseLeave);
            this.doubleBufferedPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DoubleBufferedPanel1_MouseMove);
            this.doubleBufferedPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DoubleBufferedPanel1_MouseUp);
            // 
            // toolStripDiagram
            // 
            this.tableLayoutPanelCustom.SetColumnSpan(this.toolStripDiagram, 2);
            this.toolStripDiagram.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDiagram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRadioButtonDraw,
            this.toolStripRadioButtonRect,
            this.toolStripRadioButtonMove,
            this.toolStripSeparator2,
            this.toolStripButtonFlipH,
            this.toolStripButtonFlipV,
            this.toolStripDropDownButtonCleanup,
            this.toolStripCheckboxAll,
            this.toolStripSeparator4,
            this.toolStripButtonZoomIn,
            this.toolStripLabelZoom,
            this.toolStripButtonZoomOut});
            this.toolStripDiagram.Location = new System.Drawing.Point(0, 0);
            this.toolStripDiagram.Name = "toolStripDiagram";
            this.toolStripDiagram.Size = new System.Drawing.Size(399, 25);
            this.toolStripDiagram.TabIndex = 11;
            // 
            // toolStripRadioButtonDraw
            // 
            this.toolStripRadioButtonDraw.AutoToolTip = false;
            this.toolStripRadioButtonDraw.Checked = true;
            this.toolStripRadioButtonDraw.CheckOnClick = true;
            this.toolStripRadioButtonDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripRadioButtonDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRadioButtonDraw.Image = global::ZenriVel.Sequencer.Properties.Resources.pencil_edit;
            this.toolStripRadioButtonDraw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRadioButtonDraw.Name = "toolStripRadioButtonDraw";
            this.toolStripRadioButtonDraw.RadioButtonGroupId = (byte)(0);
            this.toolStripRadioButtonDraw.Size = new System.Drawing.Size(23, 22);
            this.toolStripRadioButtonDraw.ToolTipText = "Freehand Draw (hold down Shift key to erase)";
            // 
            // toolStripRadioButtonRect
            // 
            this.toolStripRadioButtonRect.AutoToolTip = false;
            this.toolStripRadioButtonRect.CheckOnClick = true;
            this.toolStripRadioButtonRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRadioButtonRect.Image = global::ZenriVel.Sequencer.Properties.Resources.shape_square;
            this.toolStripRadioButtonRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRadioButtonRect.Name = "toolStripRadioButtonRect";
            this.toolStripRadioButtonRect.RadioButtonGroupId = (byte)(0);
            this.toolStripRadioButtonRect.Size = new System.Drawing.Size(23, 22);
            this.toolStripRadioButtonRect.ToolTipText = "Rectangle (hold down Shift key to erase)";
            // 
            // toolStripRadioButtonMove
            // 
            this.toolStripRadioButtonMove.AutoToolTip = false;
            this.toolStripRadioButtonMove.CheckOnClick = true;
            this.toolStripRadioButtonMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRadioButtonMove.Image = global::ZenriVel.Sequencer.Properties.Resources.move16;
            this.toolStripRadioButtonMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRadioButtonMove.Name = "toolStripRadioButtonMove";
            this.toolStripRadioButtonMove.RadioButtonGroupId = (byte)(0);
            this.toolStripRadioButtonMove.Size = new System.Drawing.Size(23, 22);
            this.toolStripRadioButtonMove.ToolTipText = "Move";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonFlipH
            // 
            this.toolStripButtonFlipH.AutoToolTip = false;
            this.toolStripButtonFlipH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFlipH.Image = global::ZenriVel.Sequencer.Properties.Resources.flip_horizontal;
            this.toolStripButtonFlipH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFlipH.Name = "toolStripButtonFlipH";
            this.toolStripButtonFlipH.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFlipH.ToolTipText = "Flip Horizontal";
            this.toolStripButtonFlipH.Click += new System.EventHandler(this.ToolStripButtonFlipH_Click);
            // 
            // toolStripButtonFlipV
            // 
            this.toolStripButtonFlipV.AutoToolTip = false;
            this.toolStripButtonFlipV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFlipV.Image = global::ZenriVel.Sequencer.Properties.Resources.flip_vertical;
            this.toolStripButtonFlipV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFlipV.Name = "toolStripButtonFlipV";
            this.toolStripButtonFlipV.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFlipV.ToolTipText = "Flip Vertical";
            this.toolStripButtonFlipV.Click += new System.EventHandler(this.ToolStripButtonFlipV_Click);
            // 
            // toolStripDropDownButtonCleanup
            // 
            this.toolStripDropDownButtonCleanup.AutoToolTip = false;
            this.toolStripDropDownButtonCleanup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonCleanup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveOffgridMarksToNearestPixelToolStripMenuItem,
            this.deleteMarksNotOnAPixelToolStripMenuItem,
            this.deleteAllMarksToolStripMenuItem});
            this.toolStripDropDownButtonCleanup.Image = global::ZenriVel.Sequencer.Properties.Resources.DeleteHS;
            this.toolStripDropDownButtonCleanup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonCleanup.Name = "toolStripDropDownButtonCleanup";
            this.toolStripDropDownButtonCleanup.Size = new System.Drawing.Size(68, 22);
            this.toolStripDropDownButtonCleanup.Text = "Clean Up";
            // 
            // moveOffgridMarksToNearestPixelToolStripMenuItem
            // 
            this.moveOffgridMarksToNearestPixelToolStripMenuItem.Name = "moveOffgridMarksToNearestPixelToolStripMenuItem";
            this.moveOffgridMarksToNearestPixelToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.moveOffgridMarksToNearestPixelToolStripMenuItem.Text = "Move off-grid marks to nearest pixel";
            this.moveOffgridMarksToNearestPixelToolStripMenuItem.Click += new System.EventHandler(this.MoveOffgridMarksToNearestPixelToolStripMenuItem_Click);
            // 
            // deleteMarksNotOnAPixelToolStripMenuItem
            // 
            this.deleteMarksNotOnAPixelToolStripMenuItem.Name = "deleteMarksNotOnAPixelToolStripMenuItem";
            this.deleteMarksNotOnAPixelToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.deleteMarksNotOnAPixelToolStripMenuItem.Text = "Delete marks not on a pixel";
            this.deleteMarksNotOnAPixelToolStripMenuItem.Click += new System.EventHandler(this.DeleteMarksNotOnAPixelToolStripMenuItem_Click);
            // 
            // deleteAllMarksToolStripMenuItem
            // 
            this.deleteAllMarksToolStripMenuItem.Name = "deleteAllMarksToolStripMenuItem";
            this.deleteAllMarksToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.deleteAllMarksToolStripMenuItem.Text = "Delete all marks";
            this.deleteAllMarksToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonClearAll_Click);
            // 
            // toolStripCheckboxAll
            // 
            this.toolStripCheckboxAll.Checked = true;
            this.toolStripCheckboxAll.Name = "toolStripCheckboxAll";
            this.toolStripCheckboxAll.Size = new System.Drawing.Size(72, 22);
            this.toolStripCheckboxAll.Text = "Show All";
            this.toolStripCheckboxAll.Click += new System.EventHandler(this.ToolStripCheckboxAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonZoomIn
            // 
            this.toolStripButtonZoomIn.AutoToolTip = false;
            this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomIn.Image = global::ZenriVel.Sequencer.Properties.Resources.zoom_in16;
            this.toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomIn.ToolTipText = "Zoom In";
            this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
            // 
            // toolStripLabelZoom
            // 
            this.toolStripLabelZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelZoom.Name = "toolStripLabelZoom";
            this.toolStripLabelZoom.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabelZoom.Text = "100%";
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.AutoToolTip = false;
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.Image = global::ZenriVel.Sequencer.Properties.Resources.zoom_out16;
            this.toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomOut.ToolTipText = "Zoom Out";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 293);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(379, 20);
            this.hScrollBar1.TabIndex = 12;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(379, 25);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 268);
            this.vScrollBar1.TabIndex = 13;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.labelDesc, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelMaxRows, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonHelp, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(853, 51);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // labelDesc
            // 
            this.labelDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(272, 18);
            this.labelDesc.Margin = new System.Windows.Forms.Padding(12);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(67, 15);
            this.labelDesc.TabIndex = 0;
            this.labelDesc.Text = "Description";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 12);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Save";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(123, 12);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(12);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelMaxRows
            // 
            this.labelMaxRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMaxRows.AutoSize = true;
            this.labelMaxRows.Location = new System.Drawing.Point(792, 18);
            this.labelMaxRows.Name = "labelMaxRows";
            this.labelMaxRows.Size = new System.Drawing.Size(58, 15);
            this.labelMaxRows.TabIndex = 2;
            this.labelMaxRows.Text = "max rows";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonHelp.BackgroundImage = global::ZenriVel.Sequencer.Properties.Resources.help32;
            this.buttonHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Location = new System.Drawing.Point(225, 9);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(32, 32);
            this.buttonHelp.TabIndex = 3;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // FormMotionEffectRowEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 376);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(875, 415);
            this.Name = "FormMotionEffectRowEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Motion Effect Rows";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.toolStripTable.ResumeLayout(false);
            this.toolStripTable.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanelRowDetail.ResumeLayout(false);
            this.tableLayoutPanelRowDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.tableLayoutPanelCustom.ResumeLayout(false);
            this.tableLayoutPanelCustom.PerformLayout();
            this.toolStripDiagram.ResumeLayout(false);
            this.toolStripDiagram.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private CommonControls.DoubleBufferedPanel doubleBufferedPanel1;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCustom;
        private System.Windows.Forms.ToolStrip toolStripTable;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonSubdivide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStripDiagram;
        private CommonControls.ToolStripRadioButton toolStripRadioButtonDraw;
        private CommonControls.ToolStripRadioButton toolStripRadioButtonRect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private CommonControls.ToolStripRadioButton toolStripRadioButtonMove;
        private CommonControls.ToolStripCheckbox toolStripCheckboxAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonRowUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonRowDown;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxBlend;
        private System.Windows.Forms.ToolStripButton toolStripButtonFlipH;
        private System.Windows.Forms.ToolStripButton toolStripButtonFlipV;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonCleanup;
        private System.Windows.Forms.ToolStripMenuItem deleteMarksNotOnAPixelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllMarksToolStripMenuItem;
        private System.Windows.Forms.Label labelMaxRows;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labelBottom;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonMergeDefaults;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCombinedRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reverseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveOffgridMarksToNearestPixelToolStripMenuItem;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
        private System.Windows.Forms.ToolStripLabel toolStripLabelZoom;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRowDetail;
        private System.Windows.Forms.Label labelDetailName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDetailSubsection;
        private System.Windows.Forms.ComboBox comboBoxSubsection;
        private System.Windows.Forms.Label labelDetailLeft;
        private System.Windows.Forms.NumericUpDown numericUpDownLeft;
        private System.Windows.Forms.Label labelDetailTop;
        private System.Windows.Forms.Label labelDetailWidth;
        private System.Windows.Forms.Label labelDetailHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownTop;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripMenuItem reverseSelectedRowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reverseAllRowsToolStripMenuItem;
        private System.Windows.Forms.Label labelDetailReadonly;
    }
}
