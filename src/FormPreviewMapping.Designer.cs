namespace ZenriVel.Sequencer
{
    partial class FormPreviewMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelComparison;
        private System.Windows.Forms.ToolStrip toolStripUpdatedProps;
        private System.Windows.Forms.ToolStripLabel toolStripLabelUpdatedProps;
        private System.Windows.Forms.ToolStrip toolStripUpdatedGroups;
        private System.Windows.Forms.ToolStripLabel toolStripLabelUpdatedGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private CommonControls.TreeViewAdv.TreeViewAdv treeViewUnmatchedProps;
        private CommonControls.TreeViewAdv.TreeViewAdv treeViewUpdatedProps;
        private CommonControls.TreeViewAdv.TreeViewAdv treeViewUnmatchedGroups;
        private CommonControls.TreeViewAdv.TreeViewAdv treeViewUpdatedGroups;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedGroupName;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUnmatchedPropName;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUnmatchedGroupName;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedPropName;
        private System.Windows.Forms.GroupBox groupBoxUpdated;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUpdated;
        private System.Windows.Forms.GroupBox groupBoxUnmatched;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOriginal;
        private System.Windows.Forms.ToolStrip toolStripOriginalProps;
        private System.Windows.Forms.ToolStripLabel toolStripLabelOriginalProps;
        private System.Windows.Forms.ToolStrip toolStripOriginalGroups;
        private System.Windows.Forms.ToolStripLabel toolStripLabelOriginalGroups;
        private System.Windows.Forms.Label labelUpdateMessage;
        private System.Windows.Forms.Button buttonDowngrade;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedPropChannel;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedPropDisposition;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUpdatedPropName;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUpdatedPropChannel;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedGroupDisposition;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUpdatedGroupName;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUpdatedGroupName;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUpdatedPropName;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUpdatedPropChannel;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUnmatchedPropChannel;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUpdatedPropMatchBy;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUnmatchedPropDisposition;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUpdatedGroupMembers;
        private CommonControls.TreeViewAdv.NodeControls.NodeIntegerTextBox nodeIntegerTextBoxUpdatedGroupMembers;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedGroupMembers;
        private CommonControls.TreeViewAdv.NodeControls.NodeIntegerTextBox nodeIntegerTextBoxUnmatchedGroupMembers;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUnmatchedGroupDisposition;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUpdatedPropType;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUpdatedPropStringType;
        private CommonControls.TreeViewAdv.TreeColumn treeColumnUnmatchedPropType;
        private CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBoxUnmatchedPropType;
        private CommonControls.LinkLabelKeywords linkLabelKeywords1;
        private System.Windows.Forms.Button buttonMatchByName;
        private System.Windows.Forms.Button buttonMatchByPhys;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelPreviewFile;
        private System.Windows.Forms.Label labelPreviewName;
        private System.Windows.Forms.Label labelPreviewFileVersion;
        private System.Windows.Forms.Label labelSeq;
        private System.Windows.Forms.Label labelSeqVersion;
        private System.Windows.Forms.Button buttonNewPreview;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.tableLayoutPanelComparison = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxUnmatched = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelOriginal = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewUnmatchedGroups = new ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv();
            this.treeColumnUnmatchedGroupName = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUnmatchedGroupMembers = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUnmatchedGroupDisposition = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.nodeTextBoxUnmatchedGroupName = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeIntegerTextBoxUnmatchedGroupMembers = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeIntegerTextBox();
            this.nodeTextBoxUnmatchedGroupDisposition = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.treeViewUnmatchedProps = new ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv();
            this.treeColumnUnmatchedPropName = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUnmatchedPropType = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUnmatchedPropChannel = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUnmatchedPropDisposition = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.nodeTextBoxUnmatchedPropName = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeTextBoxUnmatchedPropChannel = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeTextBoxUnmatchedPropDisposition = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeTextBoxUnmatchedPropType = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.toolStripOriginalProps = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelOriginalProps = new System.Windows.Forms.ToolStripLabel();
            this.toolStripOriginalGroups = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelOriginalGroups = new System.Windows.Forms.ToolStripLabel();
            this.groupBoxUpdated = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelUpdated = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewUpdatedGroups = new ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv();
            this.treeColumnUpdatedGroupName = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUpdatedGroupMembers = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.nodeTextBoxUpdatedGroupName = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeIntegerTextBoxUpdatedGroupMembers = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeIntegerTextBox();
            this.toolStripUpdatedGroups = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelUpdatedGroups = new System.Windows.Forms.ToolStripLabel();
            this.toolStripUpdatedProps = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelUpdatedProps = new System.Windows.Forms.ToolStripLabel();
            this.treeViewUpdatedProps = new ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv();
            this.treeColumnUpdatedPropName = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUpdatedPropType = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.treeColumnUpdatedPropChannel = new ZenriVel.CommonControls.TreeViewAdv.TreeColumn();
            this.nodeTextBoxUpdatedPropName = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeTextBoxUpdatedPropChannel = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeTextBoxUpdatedPropMatchBy = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.nodeTextBoxUpdatedPropStringType = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelUpdateMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.linkLabelKeywords1 = new ZenriVel.CommonControls.LinkLabelKeywords();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonMatchByPhys = new System.Windows.Forms.Button();
            this.buttonMatchByName = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDowngrade = new System.Windows.Forms.Button();
            this.labelPreviewFile = new System.Windows.Forms.Label();
            this.labelPreviewName = new System.Windows.Forms.Label();
            this.labelPreviewFileVersion = new System.Windows.Forms.Label();
            this.labelSeq = new System.Windows.Forms.Label();
            this.labelSeqVersion = new System.Windows.Forms.Label();
            this.buttonNewPreview = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelComparison.SuspendLayout();
            this.groupBoxUnmatched.SuspendLayout();
            this.tableLayoutPanelOriginal.SuspendLayout();
            this.toolStripOriginalProps.SuspendLayout();
            this.toolStripOriginalGroups.SuspendLayout();
            this.groupBoxUpdated.SuspendLayout();
            this.tableLayoutPanelUpdated.SuspendLayout();
            this.toolStripUpdatedGroups.SuspendLayout();
            this.toolStripUpdatedProps.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelComparison
            // 
            this.tableLayoutPanelComparison.ColumnCount = 2;
            this.tableLayoutPanelComparison.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelComparison.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelComparison.Controls.Add(this.groupBoxUnmatched, 0, 0);
            this.tableLayoutPanelComparison.Controls.Add(this.groupBoxUpdated, 1, 0);
            this.tableLayoutPanelComparison.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelComparison.Location = new System.Drawing.Point(3, 242);
            this.tableLayoutPanelComparison.Name = "tableLayoutPanelComparison";
            this.tableLayoutPanelComparison.RowCount = 1;
            this.tableLayoutPanelComparison.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelComparison.Size = new System.Drawing.Size(878, 316);
            this.tableLayoutPanelComparison.TabIndex = 3;
            // 
            // groupBoxUnmatched
            // 
            this.groupBoxUnmatched.Controls.Add(this.tableLayoutPanelOriginal);
            this.groupBoxUnmatched.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUnmatched.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupBoxUnmatched.Location = new System.Drawing.Point(3, 3);
            this.groupBoxUnmatched.Name = "groupBoxUnmatched";
            this.groupBoxUnmatched.Size = new System.Drawing.Size(433, 310);
            this.groupBoxUnmatched.TabIndex = 20;
            this.groupBoxUnmatched.TabStop = false;
            this.groupBoxUnmatched.Text = "Old Items To Be Removed";
            // 
            // tableLayoutPanelOriginal
            // 
            this.tableLayoutPanelOriginal.ColumnCount = 1;
            this.tableLayoutPanelOriginal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOriginal.Controls.Add(this.treeViewUnmatchedGroups, 0, 3);
            this.tableLayoutPanelOriginal.Controls.Add(this.treeViewUnmatchedProps, 0, 1);
            this.tableLayoutPanelOriginal.Controls.Add(this.toolStripOriginalProps, 0, 0);
            this.tableLayoutPanelOriginal.Controls.Add(this.toolStripOriginalGroups, 0, 2);
            this.tableLayoutPanelOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOriginal.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanelOriginal.Name = "tableLayoutPanelOriginal";
            this.tableLayoutPanelOriginal.RowCount = 4;
            this.tableLayoutPanelOriginal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelOriginal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOriginal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelOriginal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOriginal.Size = new System.Drawing.Size(427, 286);
            this.tableLayoutPanelOriginal.TabIndex = 0;
            // 
            // treeViewUnmatchedGroups
            // 
            this.treeViewUnmatchedGroups.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewUnmatchedGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.treeViewUnmatchedGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewUnmatchedGroups.Columns.Add(this.treeColumnUnmatchedGroupName);
            this.treeViewUnmatchedGroups.Columns.Add(this.treeColumnUnmatchedGroupMembers);
            this.treeViewUnmatchedGroups.Columns.Add(this.treeColumnUnmatchedGroupDisposition);
            this.treeViewUnmatchedGroups.DefaultToolTipProvider = null;
            this.treeViewUnmatchedGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUnmatchedGroups.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewUnmatchedGroups.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewUnmatchedGroups.Location = new System.Drawing.Point(3, 171);
            this.treeViewUnmatchedGroups.Model = null;
            this.treeViewUnmatchedGroups.Name = "treeViewUnmatchedGroups";
            this.treeViewUnmatchedGroups.NodeControls.Add(this.nodeTextBoxUnmatchedGroupName);
            this.treeViewUnmatchedGroups.NodeControls.Add(this.nodeIntegerTextBoxUnmatchedGroupMembers);
            this.treeViewUnmatchedGroups.NodeControls.Add(this.nodeTextBoxUnmatchedGroupDisposition);
            this.treeViewUnmatchedGroups.SelectedIndex = -1;
            this.treeViewUnmatchedGroups.SelectedNode = null;
            this.treeViewUnmatchedGroups.SeparatorColor = System.Drawing.SystemColors.InactiveBorder;
            this.treeViewUnmatchedGroups.ShowLines = false;
            this.treeViewUnmatchedGroups.Size = new System.Drawing.Size(421, 112);
            this.treeViewUnmatchedGroups.TabIndex = 16;
            this.treeViewUnmatchedGroups.UseColumns = true;
            this.treeViewUnmatchedGroups.VerticalScroll = ZenriVel.CommonControls.TreeViewAdv.ScrollMode.KeepFocusAlways;
            this.treeViewUnmatchedGroups.NodeMouseDoubleClick += TreeViewUnmatchedGroups_NodeMouseDoubleClick;
            // 
            // treeColumnUnmatchedGroupName
            // 
            this.treeColumnUnmatchedGroupName.Header = "Name";
            this.treeColumnUnmatchedGroupName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedGroupName.TooltipText = null;
            this.treeColumnUnmatchedGroupName.Width = 200;
            // 
            // treeColumnUnmatchedGroupMembers
            // 
            this.treeColumnUnmatchedGroupMembers.Header = "Members";
            this.treeColumnUnmatchedGroupMembers.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedGroupMembers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.treeColumnUnmatchedGroupMembers.TooltipText = null;
            this.treeColumnUnmatchedGroupMembers.Width = 80;
            // 
            // treeColumnUnmatchedGroupDisposition
            // 
            this.treeColumnUnmatchedGroupDisposition.Header = "Archive?";
            this.treeColumnUnmatchedGroupDisposition.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedGroupDisposition.TooltipText = null;
            this.treeColumnUnmatchedGroupDisposition.Width = 80;
            // 
            // nodeTextBoxUnmatchedGroupName
            // 
            this.nodeTextBoxUnmatchedGroupName.DataPropertyName = "Text";
            this.nodeTextBoxUnmatchedGroupName.IncrementalSearchEnabled = true;
            this.nodeTextBoxUnmatchedGroupName.LeftMargin = 3;
            this.nodeTextBoxUnmatchedGroupName.ParentColumn = this.treeColumnUnmatchedGroupName;
            // 
            // nodeIntegerTextBoxUnmatchedGroupMembers
            // 
            this.nodeIntegerTextBoxUnmatchedGroupMembers.DataPropertyName = "MemberCount";
            this.nodeIntegerTextBoxUnmatchedGroupMembers.IncrementalSearchEnabled = true;
            this.nodeIntegerTextBoxUnmatchedGroupMembers.LeftMargin = 3;
            this.nodeIntegerTextBoxUnmatchedGroupMembers.ParentColumn = this.treeColumnUnmatchedGroupMembers;
            this.nodeIntegerTextBoxUnmatchedGroupMembers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBoxUnmatchedGroupDisposition
            // 
            this.nodeTextBoxUnmatchedGroupDisposition.DataPropertyName = "Disposition";
            this.nodeTextBoxUnmatchedGroupDisposition.IncrementalSearchEnabled = true;
            this.nodeTextBoxUnmatchedGroupDisposition.LeftMargin = 3;
            this.nodeTextBoxUnmatchedGroupDisposition.ParentColumn = this.treeColumnUnmatchedGroupDisposition;
            // 
            // treeViewUnmatchedProps
            // 
            this.treeViewUnmatchedProps.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewUnmatchedProps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.treeViewUnmatchedProps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewUnmatchedProps.Columns.Add(this.treeColumnUnmatchedPropName);
            this.treeViewUnmatchedProps.Columns.Add(this.treeColumnUnmatchedPropType);
            this.treeViewUnmatchedProps.Columns.Add(this.treeColumnUnmatchedPropChannel);
            this.treeViewUnmatchedProps.Columns.Add(this.treeColumnUnmatchedPropDisposition);
            this.treeViewUnmatchedProps.DefaultToolTipProvider = null;
            this.treeViewUnmatchedProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUnmatchedProps.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewUnmatchedProps.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewUnmatchedProps.Location = new System.Drawing.Point(3, 28);
            this.treeViewUnmatchedProps.Model = null;
            this.treeViewUnmatchedProps.Name = "treeViewUnmatchedProps";
            this.treeViewUnmatchedProps.NodeControls.Add(this.nodeTextBoxUnmatchedPropName);
            this.treeViewUnmatchedProps.NodeControls.Add(this.nodeTextBoxUnmatchedPropChannel);
            this.treeViewUnmatchedProps.NodeControls.Add(this.nodeTextBoxUnmatchedPropDisposition);
            this.treeViewUnmatchedProps.NodeControls.Add(this.nodeTextBoxUnmatchedPropType);
            this.treeViewUnmatchedProps.SelectedIndex = -1;
            this.treeViewUnmatchedProps.SelectedNode = null;
            this.treeViewUnmatchedProps.SeparatorColor = System.Drawing.SystemColors.InactiveBorder;
            this.treeViewUnmatchedProps.ShowLines = false;
            this.treeViewUnmatchedProps.Size = new System.Drawing.Size(421, 112);
            this.treeViewUnmatchedProps.TabIndex = 14;
            this.treeViewUnmatchedProps.UseColumns = true;
            this.treeViewUnmatchedProps.VerticalScroll = ZenriVel.CommonControls.TreeViewAdv.ScrollMode.KeepFocusAlways;
            this.treeViewUnmatchedProps.NodeMouseDoubleClick += TreeViewUnmatchedProps_NodeMouseDoubleClick;
            // 
            // treeColumnUnmatchedPropName
            // 
            this.treeColumnUnmatchedPropName.Header = "Name";
            this.treeColumnUnmatchedPropName.MinColumnWidth = 10;
            this.treeColumnUnmatchedPropName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedPropName.TooltipText = null;
            this.treeColumnUnmatchedPropName.Width = 150;
            // 
            // treeColumnUnmatchedPropType
            // 
            this.treeColumnUnmatchedPropType.Header = "Type";
            this.treeColumnUnmatchedPropType.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedPropType.TooltipText = null;
            this.treeColumnUnmatchedPropType.Width = 70;
            // 
            // treeColumnUnmatchedPropChannel
            // 
            this.treeColumnUnmatchedPropChannel.Header = "First Channel";
            this.treeColumnUnmatchedPropChannel.MinColumnWidth = 10;
            this.treeColumnUnmatchedPropChannel.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedPropChannel.TooltipText = null;
            this.treeColumnUnmatchedPropChannel.Width = 100;
            // 
            // treeColumnUnmatchedPropDisposition
            // 
            this.treeColumnUnmatchedPropDisposition.Header = "Archive?";
            this.treeColumnUnmatchedPropDisposition.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUnmatchedPropDisposition.TooltipText = null;
            this.treeColumnUnmatchedPropDisposition.Width = 80;
            // 
            // nodeTextBoxUnmatchedPropName
            // 
            this.nodeTextBoxUnmatchedPropName.DataPropertyName = "Text";
            this.nodeTextBoxUnmatchedPropName.IncrementalSearchEnabled = true;
            this.nodeTextBoxUnmatchedPropName.LeftMargin = 3;
            this.nodeTextBoxUnmatchedPropName.ParentColumn = this.treeColumnUnmatchedPropName;
            // 
            // nodeTextBoxUnmatchedPropChannel
            // 
            this.nodeTextBoxUnmatchedPropChannel.DataPropertyName = "FirstChannel";
            this.nodeTextBoxUnmatchedPropChannel.IncrementalSearchEnabled = true;
            this.nodeTextBoxUnmatchedPropChannel.LeftMargin = 3;
            this.nodeTextBoxUnmatchedPropChannel.ParentColumn = this.treeColumnUnmatchedPropChannel;
            // 
            // nodeTextBoxUnmatchedPropDisposition
            // 
            this.nodeTextBoxUnmatchedPropDisposition.DataPropertyName = "Disposition";
            this.nodeTextBoxUnmatchedPropDisposition.IncrementalSearchEnabled = true;
            this.nodeTextBoxUnmatchedPropDisposition.LeftMargin = 3;
            this.nodeTextBoxUnmatchedPropDisposition.ParentColumn = this.treeColumnUnmatchedPropDisposition;
            // 
            // nodeTextBoxUnmatchedPropType
            // 
            this.nodeTextBoxUnmatchedPropType.DataPropertyName = "StringDescription";
            this.nodeTextBoxUnmatchedPropType.IncrementalSearchEnabled = true;
            this.nodeTextBoxUnmatchedPropType.LeftMargin = 3;
            this.nodeTextBoxUnmatchedPropType.ParentColumn = this.treeColumnUnmatchedPropType;
            // 
            // toolStripOriginalProps
            // 
            this.toolStripOriginalProps.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOriginalProps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelOriginalProps});
            this.toolStripOriginalProps.Location = new System.Drawing.Point(0, 0);
            this.toolStripOriginalProps.Name = "toolStripOriginalProps";
            this.toolStripOriginalProps.Size = new System.Drawing.Size(427, 25);
            this.toolStripOriginalProps.TabIndex = 17;
            this.toolStripOriginalProps.Text = "toolStrip1";
            // 
            // toolStripLabelOriginalProps
            // 
            this.toolStripLabelOriginalProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelOriginalProps.Name = "toolStripLabelOriginalProps";
            this.toolStripLabelOriginalProps.Size = new System.Drawing.Size(82, 22);
            this.toolStripLabelOriginalProps.Text = "Original Props";
            this.toolStripLabelOriginalProps.ToolTipText = "Props in the old sequence that do not match the new preview. \r\nThey will be archi" +
    "ved and not control lights unless you update the mapping. ";
            // 
            // toolStripOriginalGroups
            // 
            this.toolStripOriginalGroups.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOriginalGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelOriginalGroups});
            this.toolStripOriginalGroups.Location = new System.Drawing.Point(0, 143);
            this.toolStripOriginalGroups.Name = "toolStripOriginalGroups";
            this.toolStripOriginalGroups.Size = new System.Drawing.Size(427, 25);
            this.toolStripOriginalGroups.TabIndex = 18;
            // 
            // toolStripLabelOriginalGroups
            // 
            this.toolStripLabelOriginalGroups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelOriginalGroups.Name = "toolStripLabelOriginalGroups";
            this.toolStripLabelOriginalGroups.Size = new System.Drawing.Size(90, 22);
            this.toolStripLabelOriginalGroups.Text = "Original Groups";
            this.toolStripLabelOriginalGroups.ToolTipText = "Groups in the old sequence that do not match the new preview. \r\nThey will be arch" +
    "ived and not control lights unless you update the mapping. ";
            // 
            // groupBoxUpdated
            // 
            this.groupBoxUpdated.Controls.Add(this.tableLayoutPanelUpdated);
            this.groupBoxUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUpdated.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupBoxUpdated.Location = new System.Drawing.Point(442, 3);
            this.groupBoxUpdated.Name = "groupBoxUpdated";
            this.groupBoxUpdated.Size = new System.Drawing.Size(433, 310);
            this.groupBoxUpdated.TabIndex = 19;
            this.groupBoxUpdated.TabStop = false;
            this.groupBoxUpdated.Text = "New Items To Be Added";
            // 
            // tableLayoutPanelUpdated
            // 
            this.tableLayoutPanelUpdated.ColumnCount = 1;
            this.tableLayoutPanelUpdated.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelUpdated.Controls.Add(this.treeViewUpdatedGroups, 0, 3);
            this.tableLayoutPanelUpdated.Controls.Add(this.toolStripUpdatedGroups, 0, 2);
            this.tableLayoutPanelUpdated.Controls.Add(this.toolStripUpdatedProps, 0, 0);
            this.tableLayoutPanelUpdated.Controls.Add(this.treeViewUpdatedProps, 0, 1);
            this.tableLayoutPanelUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelUpdated.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanelUpdated.Name = "tableLayoutPanelUpdated";
            this.tableLayoutPanelUpdated.RowCount = 4;
            this.tableLayoutPanelUpdated.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelUpdated.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUpdated.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelUpdated.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUpdated.Size = new System.Drawing.Size(427, 286);
            this.tableLayoutPanelUpdated.TabIndex = 0;
            // 
            // treeViewUpdatedGroups
            // 
            this.treeViewUpdatedGroups.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewUpdatedGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.treeViewUpdatedGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewUpdatedGroups.Columns.Add(this.treeColumnUpdatedGroupName);
            this.treeViewUpdatedGroups.Columns.Add(this.treeColumnUpdatedGroupMembers);
            this.treeViewUpdatedGroups.DefaultToolTipProvider = null;
            this.treeViewUpdatedGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUpdatedGroups.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewUpdatedGroups.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewUpdatedGroups.Location = new System.Drawing.Point(3, 171);
            this.treeViewUpdatedGroups.Model = null;
            this.treeViewUpdatedGroups.Name = "treeViewUpdatedGroups";
            this.treeViewUpdatedGroups.NodeControls.Add(this.nodeTextBoxUpdatedGroupName);
            this.treeViewUpdatedGroups.NodeControls.Add(this.nodeIntegerTextBoxUpdatedGroupMembers);
            this.treeViewUpdatedGroups.SelectedIndex = -1;
            this.treeViewUpdatedGroups.SelectedNode = null;
            this.treeViewUpdatedGroups.SeparatorColor = System.Drawing.SystemColors.InactiveBorder;
            this.treeViewUpdatedGroups.ShowLines = false;
            this.treeViewUpdatedGroups.Size = new System.Drawing.Size(421, 112);
            this.treeViewUpdatedGroups.TabIndex = 17;
            this.treeViewUpdatedGroups.UseColumns = true;
            this.treeViewUpdatedGroups.VerticalScroll = ZenriVel.CommonControls.TreeViewAdv.ScrollMode.KeepFocusAlways;
            this.treeViewUpdatedGroups.NodeMouseDoubleClick += TreeViewUpdatedGroups_NodeMouseDoubleClick;
            // 
            // treeColumnUpdatedGroupName
            // 
            this.treeColumnUpdatedGroupName.Header = "Name";
            this.treeColumnUpdatedGroupName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUpdatedGroupName.TooltipText = null;
            this.treeColumnUpdatedGroupName.Width = 250;
            // 
            // treeColumnUpdatedGroupMembers
            // 
            this.treeColumnUpdatedGroupMembers.Header = "Members";
            this.treeColumnUpdatedGroupMembers.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUpdatedGroupMembers.TooltipText = null;
            this.treeColumnUpdatedGroupMembers.Width = 80;
            // 
            // nodeTextBoxUpdatedGroupName
            // 
            this.nodeTextBoxUpdatedGroupName.DataPropertyName = "Text";
            this.nodeTextBoxUpdatedGroupName.IncrementalSearchEnabled = true;
            this.nodeTextBoxUpdatedGroupName.LeftMargin = 3;
            this.nodeTextBoxUpdatedGroupName.ParentColumn = this.treeColumnUpdatedGroupName;
            this.nodeTextBoxUpdatedGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeIntegerTextBoxUpdatedGroupMembers
            // 
            this.nodeIntegerTextBoxUpdatedGroupMembers.DataPropertyName = "MemberCount";
            this.nodeIntegerTextBoxUpdatedGroupMembers.IncrementalSearchEnabled = true;
            this.nodeIntegerTextBoxUpdatedGroupMembers.LeftMargin = 3;
            this.nodeIntegerTextBoxUpdatedGroupMembers.ParentColumn = this.treeColumnUpdatedGroupMembers;
            this.nodeIntegerTextBoxUpdatedGroupMembers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toolStripUpdatedGroups
            // 
            this.toolStripUpdatedGroups.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripUpdatedGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelUpdatedGroups});
            this.toolStripUpdatedGroups.Location = new System.Drawing.Point(0, 143);
            this.toolStripUpdatedGroups.Name = "toolStripUpdatedGroups";
            this.toolStripUpdatedGroups.Size = new System.Drawing.Size(427, 25);
            this.toolStripUpdatedGroups.TabIndex = 10;
            this.toolStripUpdatedGroups.Text = "toolStrip2";
            // 
            // toolStripLabelUpdatedGroups
            // 
            this.toolStripLabelUpdatedGroups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelUpdatedGroups.Image = global::ZenriVel.Sequencer.Properties.Resources.GreenSquareCheck;
            this.toolStripLabelUpdatedGroups.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolStripLabelUpdatedGroups.Name = "toolStripLabelUpdatedGroups";
            this.toolStripLabelUpdatedGroups.Size = new System.Drawing.Size(93, 22);
            this.toolStripLabelUpdatedGroups.Text = "Updated Groups";
            // 
            // toolStripUpdatedProps
            // 
            this.toolStripUpdatedProps.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripUpdatedProps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelUpdatedProps});
            this.toolStripUpdatedProps.Location = new System.Drawing.Point(0, 0);
            this.toolStripUpdatedProps.Name = "toolStripUpdatedProps";
            this.toolStripUpdatedProps.Size = new System.Drawing.Size(427, 25);
            this.toolStripUpdatedProps.TabIndex = 9;
            this.toolStripUpdatedProps.Text = "toolStrip1";
            // 
            // toolStripLabelUpdatedProps
            // 
            this.toolStripLabelUpdatedProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelUpdatedProps.Image = global::ZenriVel.Sequencer.Properties.Resources.WarningSign;
            this.toolStripLabelUpdatedProps.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolStripLabelUpdatedProps.Name = "toolStripLabelUpdatedProps";
            this.toolStripLabelUpdatedProps.Size = new System.Drawing.Size(85, 22);
            this.toolStripLabelUpdatedProps.Text = "Updated Props";
            // 
            // treeViewUpdatedProps
            // 
            this.treeViewUpdatedProps.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewUpdatedProps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.treeViewUpdatedProps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewUpdatedProps.Columns.Add(this.treeColumnUpdatedPropName);
            this.treeViewUpdatedProps.Columns.Add(this.treeColumnUpdatedPropType);
            this.treeViewUpdatedProps.Columns.Add(this.treeColumnUpdatedPropChannel);
            this.treeViewUpdatedProps.DefaultToolTipProvider = null;
            this.treeViewUpdatedProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUpdatedProps.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewUpdatedProps.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewUpdatedProps.Location = new System.Drawing.Point(3, 28);
            this.treeViewUpdatedProps.Model = null;
            this.treeViewUpdatedProps.Name = "treeViewUpdatedProps";
            this.treeViewUpdatedProps.NodeControls.Add(this.nodeTextBoxUpdatedPropName);
            this.treeViewUpdatedProps.NodeControls.Add(this.nodeTextBoxUpdatedPropChannel);
            this.treeViewUpdatedProps.NodeControls.Add(this.nodeTextBoxUpdatedPropMatchBy);
            this.treeViewUpdatedProps.NodeControls.Add(this.nodeTextBoxUpdatedPropStringType);
            this.treeViewUpdatedProps.SelectedIndex = -1;
            this.treeViewUpdatedProps.SelectedNode = null;
            this.treeViewUpdatedProps.SeparatorColor = System.Drawing.SystemColors.InactiveBorder;
            this.treeViewUpdatedProps.ShowLines = false;
            this.treeViewUpdatedProps.Size = new System.Drawing.Size(421, 112);
            this.treeViewUpdatedProps.TabIndex = 15;
            this.treeViewUpdatedProps.UseColumns = true;
            this.treeViewUpdatedProps.VerticalScroll = ZenriVel.CommonControls.TreeViewAdv.ScrollMode.KeepFocusAlways;
            this.treeViewUpdatedProps.NodeMouseDoubleClick += TreeViewUpdatedProps_NodeMouseDoubleClick;
            // 
            // treeColumnUpdatedPropName
            // 
            this.treeColumnUpdatedPropName.Header = "Name";
            this.treeColumnUpdatedPropName.MinColumnWidth = 10;
            this.treeColumnUpdatedPropName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUpdatedPropName.TooltipText = null;
            this.treeColumnUpdatedPropName.Width = 200;
            // 
            // treeColumnUpdatedPropType
            // 
            this.treeColumnUpdatedPropType.Header = "Type";
            this.treeColumnUpdatedPropType.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUpdatedPropType.TooltipText = null;
            this.treeColumnUpdatedPropType.Width = 70;
            // 
            // treeColumnUpdatedPropChannel
            // 
            this.treeColumnUpdatedPropChannel.Header = "First Channel";
            this.treeColumnUpdatedPropChannel.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnUpdatedPropChannel.TooltipText = null;
            this.treeColumnUpdatedPropChannel.Width = 100;
            // 
            // nodeTextBoxUpdatedPropName
            // 
            this.nodeTextBoxUpdatedPropName.DataPropertyName = "Text";
            this.nodeTextBoxUpdatedPropName.IncrementalSearchEnabled = true;
            this.nodeTextBoxUpdatedPropName.LeftMargin = 3;
            this.nodeTextBoxUpdatedPropName.ParentColumn = this.treeColumnUpdatedPropName;
            // 
            // nodeTextBoxUpdatedPropChannel
            // 
            this.nodeTextBoxUpdatedPropChannel.DataPropertyName = "FirstChannel";
            this.nodeTextBoxUpdatedPropChannel.IncrementalSearchEnabled = true;
            this.nodeTextBoxUpdatedPropChannel.LeftMargin = 3;
            this.nodeTextBoxUpdatedPropChannel.ParentColumn = this.treeColumnUpdatedPropChannel;
            // 
            // nodeTextBoxUpdatedPropMatchBy
            // 
            this.nodeTextBoxUpdatedPropMatchBy.DataPropertyName = "MatchMethod";
            this.nodeTextBoxUpdatedPropMatchBy.IncrementalSearchEnabled = true;
            this.nodeTextBoxUpdatedPropMatchBy.LeftMargin = 3;
            this.nodeTextBoxUpdatedPropMatchBy.ParentColumn = null;
            this.nodeTextBoxUpdatedPropMatchBy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBoxUpdatedPropStringType
            // 
            this.nodeTextBoxUpdatedPropStringType.DataPropertyName = "StringDescription";
            this.nodeTextBoxUpdatedPropStringType.IncrementalSearchEnabled = true;
            this.nodeTextBoxUpdatedPropStringType.LeftMargin = 3;
            this.nodeTextBoxUpdatedPropStringType.ParentColumn = this.treeColumnUpdatedPropType;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelUpdateMessage, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxHelp, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(878, 53);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // labelUpdateMessage
            // 
            this.labelUpdateMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelUpdateMessage.AutoSize = true;
            this.labelUpdateMessage.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.labelUpdateMessage.Location = new System.Drawing.Point(300, 17);
            this.labelUpdateMessage.Margin = new System.Windows.Forms.Padding(6);
            this.labelUpdateMessage.Name = "labelUpdateMessage";
            this.labelUpdateMessage.Size = new System.Drawing.Size(551, 19);
            this.labelUpdateMessage.TabIndex = 0;
            this.labelUpdateMessage.Text = "The preview for this sequence has changed since the sequence file was last saved." +
    "";
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(15, 15);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(15);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Continue";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(120, 15);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(15);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxHelp.Image = global::ZenriVel.Sequencer.Properties.Resources.help32;
            this.pictureBoxHelp.Location = new System.Drawing.Point(226, 10);
            this.pictureBoxHelp.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxHelp.MaximumSize = new System.Drawing.Size(32, 32);
            this.pictureBoxHelp.MinimumSize = new System.Drawing.Size(32, 32);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxHelp.TabIndex = 2;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.PictureBoxHelp_Click);
            // 
            // linkLabelKeywords1
            // 
            this.linkLabelKeywords1.AutoSize = true;
            this.linkLabelKeywords1.Keywords = "archived";
            this.linkLabelKeywords1.LinkArea = new System.Windows.Forms.LinkArea(126, 8);
            this.linkLabelKeywords1.Location = new System.Drawing.Point(12, 166);
            this.linkLabelKeywords1.Margin = new System.Windows.Forms.Padding(12, 12, 12, 6);
            this.linkLabelKeywords1.Name = "linkLabelKeywords1";
            this.linkLabelKeywords1.Size = new System.Drawing.Size(829, 21);
            this.linkLabelKeywords1.TabIndex = 23;
            this.linkLabelKeywords1.TabStop = true;
            this.linkLabelKeywords1.Text = "Here you can match old items to new items. To make a match, double-click on an it" +
    "em (old or new). Unmatched old items will be archived or removed.\r\n";
            this.linkLabelKeywords1.UseCompatibleTextRendering = true;
            this.linkLabelKeywords1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelKeywords1_LinkClicked);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.buttonMatchByPhys, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonMatchByName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonSave, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonLoad, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 196);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(878, 31);
            this.tableLayoutPanel2.TabIndex = 25;
            // 
            // buttonMatchByPhys
            // 
            this.buttonMatchByPhys.AutoSize = true;
            this.buttonMatchByPhys.Location = new System.Drawing.Point(151, 3);
            this.buttonMatchByPhys.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.buttonMatchByPhys.Name = "buttonMatchByPhys";
            this.buttonMatchByPhys.Size = new System.Drawing.Size(145, 25);
            this.buttonMatchByPhys.TabIndex = 1;
            this.buttonMatchByPhys.Text = "Auto-match by Channel";
            this.buttonMatchByPhys.UseVisualStyleBackColor = true;
            this.buttonMatchByPhys.Click += new System.EventHandler(this.ButtonMatchByPhys_Click);
            // 
            // buttonMatchByName
            // 
            this.buttonMatchByName.AutoSize = true;
            this.buttonMatchByName.Location = new System.Drawing.Point(6, 3);
            this.buttonMatchByName.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.buttonMatchByName.Name = "buttonMatchByName";
            this.buttonMatchByName.Size = new System.Drawing.Size(133, 25);
            this.buttonMatchByName.TabIndex = 0;
            this.buttonMatchByName.Text = "Auto-match by Name";
            this.buttonMatchByName.UseVisualStyleBackColor = true;
            this.buttonMatchByName.Click += new System.EventHandler(this.ButtonMatchByName_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.AutoSize = true;
            this.buttonSave.Location = new System.Drawing.Point(612, 3);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(123, 25);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save Match Settings";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoad.AutoSize = true;
            this.buttonLoad.Location = new System.Drawing.Point(747, 3);
            this.buttonLoad.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(125, 25);
            this.buttonLoad.TabIndex = 3;
            this.buttonLoad.Text = "Load Match Settings";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonDowngrade, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelPreviewFile, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelPreviewName, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelPreviewFileVersion, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelSeq, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelSeqVersion, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.buttonNewPreview, 2, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 62);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(878, 89);
            this.tableLayoutPanel3.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Preview name: ";
            // 
            // buttonDowngrade
            // 
            this.buttonDowngrade.AutoSize = true;
            this.buttonDowngrade.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDowngrade.Location = new System.Drawing.Point(217, 30);
            this.buttonDowngrade.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.buttonDowngrade.Name = "buttonDowngrade";
            this.buttonDowngrade.Size = new System.Drawing.Size(94, 25);
            this.buttonDowngrade.TabIndex = 1;
            this.buttonDowngrade.Text = "Revert Preview";
            this.buttonDowngrade.UseVisualStyleBackColor = true;
            this.buttonDowngrade.Click += new System.EventHandler(this.ButtonDowngrade_Click);
            // 
            // labelPreviewFile
            // 
            this.labelPreviewFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPreviewFile.AutoSize = true;
            this.labelPreviewFile.Location = new System.Drawing.Point(6, 35);
            this.labelPreviewFile.Margin = new System.Windows.Forms.Padding(6);
            this.labelPreviewFile.Name = "labelPreviewFile";
            this.labelPreviewFile.Size = new System.Drawing.Size(94, 15);
            this.labelPreviewFile.TabIndex = 1;
            this.labelPreviewFile.Text = "Current version::";
            // 
            // labelPreviewName
            // 
            this.labelPreviewName.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelPreviewName, 2);
            this.labelPreviewName.Location = new System.Drawing.Point(151, 6);
            this.labelPreviewName.Margin = new System.Windows.Forms.Padding(6);
            this.labelPreviewName.Name = "labelPreviewName";
            this.labelPreviewName.Size = new System.Drawing.Size(39, 15);
            this.labelPreviewName.TabIndex = 2;
            this.labelPreviewName.Text = "Name";
            // 
            // labelPreviewFileVersion
            // 
            this.labelPreviewFileVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPreviewFileVersion.AutoSize = true;
            this.labelPreviewFileVersion.Location = new System.Drawing.Point(151, 35);
            this.labelPreviewFileVersion.Margin = new System.Windows.Forms.Padding(6);
            this.labelPreviewFileVersion.Name = "labelPreviewFileVersion";
            this.labelPreviewFileVersion.Size = new System.Drawing.Size(45, 15);
            this.labelPreviewFileVersion.TabIndex = 3;
            this.labelPreviewFileVersion.Text = "Version";
            // 
            // labelSeq
            // 
            this.labelSeq.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSeq.AutoSize = true;
            this.labelSeq.Location = new System.Drawing.Point(6, 66);
            this.labelSeq.Margin = new System.Windows.Forms.Padding(6);
            this.labelSeq.Name = "labelSeq";
            this.labelSeq.Size = new System.Drawing.Size(133, 15);
            this.labelSeq.TabIndex = 4;
            this.labelSeq.Text = "Version in sequence file:";
            // 
            // labelSeqVersion
            // 
            this.labelSeqVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSeqVersion.AutoSize = true;
            this.labelSeqVersion.Location = new System.Drawing.Point(151, 66);
            this.labelSeqVersion.Margin = new System.Windows.Forms.Padding(6);
            this.labelSeqVersion.Name = "labelSeqVersion";
            this.labelSeqVersion.Size = new System.Drawing.Size(45, 15);
            this.labelSeqVersion.TabIndex = 5;
            this.labelSeqVersion.Text = "Version";
            // 
            // buttonNewPreview
            // 
            this.buttonNewPreview.AutoSize = true;
            this.buttonNewPreview.Location = new System.Drawing.Point(217, 61);
            this.buttonNewPreview.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.buttonNewPreview.Name = "buttonNewPreview";
            this.buttonNewPreview.Size = new System.Drawing.Size(140, 25);
            this.buttonNewPreview.TabIndex = 6;
            this.buttonNewPreview.Text = "Import As New Preview";
            this.buttonNewPreview.UseVisualStyleBackColor = true;
            this.buttonNewPreview.Click += new System.EventHandler(this.ButtonNewPreview_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.linkLabelKeywords1, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanelComparison, 0, 4);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(884, 561);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // FormPreviewMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tableLayoutPanel4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FormPreviewMapping";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Map New Preview To Sequence";
            this.Shown += new System.EventHandler(this.FormPreviewMapping_Shown);
            this.tableLayoutPanelComparison.ResumeLayout(false);
            this.groupBoxUnmatched.ResumeLayout(false);
            this.tableLayoutPanelOriginal.ResumeLayout(false);
            this.tableLayoutPanelOriginal.PerformLayout();
            this.toolStripOriginalProps.ResumeLayout(false);
            this.toolStripOriginalProps.PerformLayout();
            this.toolStripOriginalGroups.ResumeLayout(false);
            this.toolStripOriginalGroups.PerformLayout();
            this.groupBoxUpdated.ResumeLayout(false);
            this.tableLayoutPanelUpdated.ResumeLayout(false);
            this.tableLayoutPanelUpdated.PerformLayout();
            this.toolStripUpdatedGroups.ResumeLayout(false);
            this.toolStripUpdatedGroups.PerformLayout();
            this.toolStripUpdatedProps.ResumeLayout(false);
            this.toolStripUpdatedProps.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
