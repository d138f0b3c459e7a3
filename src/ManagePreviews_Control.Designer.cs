namespace ZenriVel.Sequencer
{
    partial class ManagePreviews_Control
    {
        private System.ComponentModel.IContainer components = null!;

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ManagePreviews_Control ) );
            listBoxItems = new System.Windows.Forms.ListBox();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip( components );
            modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newMusicalSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newAnimationSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            toolStrip1 = new ZenriVel.CommonControls.ToolStripEx();
            toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            toolStripDropDownButtonImport = new System.Windows.Forms.ToolStripDropDownButton();
            visualizerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importSEAnimationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            contextMenuStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // listBoxItems
            // 
            listBoxItems.ContextMenuStrip = contextMenuStrip1;
            listBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
            listBoxItems.FormattingEnabled = true;
            listBoxItems.ItemHeight = 15;
            listBoxItems.Location = new System.Drawing.Point( 4, 34 );
            listBoxItems.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            listBoxItems.Name = "listBoxItems";
            listBoxItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listBoxItems.Size = new System.Drawing.Size( 276, 206 );
            listBoxItems.Sorted = true;
            listBoxItems.TabIndex = 0;
            listBoxItems.KeyDown += ListBoxItems_KeyDown;
            listBoxItems.MouseDoubleClick += ListBoxItems_MouseDoubleClick;
            listBoxItems.MouseDown += ListBoxItems_MouseDown;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { modifyToolStripMenuItem, deleteToolStripMenuItem, copyToolStripMenuItem, exportToolStripMenuItem, newMusicalSequenceToolStripMenuItem, newAnimationSequenceToolStripMenuItem } );
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size( 212, 136 );
            contextMenuStrip1.Opening += ContextMenuStrip1_Opening;
            // 
            // modifyToolStripMenuItem
            // 
            modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            modifyToolStripMenuItem.Size = new System.Drawing.Size( 211, 22 );
            modifyToolStripMenuItem.Text = "Modify";
            modifyToolStripMenuItem.Click += ModifyToolStripMenuItem_Click;
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new System.Drawing.Size( 211, 22 );
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += DeleteToolStripMenuItem_Click;
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Size = new System.Drawing.Size( 211, 22 );
            copyToolStripMenuItem.Text = "Copy";
            copyToolStripMenuItem.Click += CopyToolStripMenuItem_Click;
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            exportToolStripMenuItem.Size = new System.Drawing.Size( 211, 22 );
            exportToolStripMenuItem.Text = "Export";
            exportToolStripMenuItem.Click += ExportToolStripMenuItem_Click;
            // 
            // newMusicalSequenceToolStripMenuItem
            // 
            newMusicalSequenceToolStripMenuItem.Name = "newMusicalSequenceToolStripMenuItem";
            newMusicalSequenceToolStripMenuItem.Size = new System.Drawing.Size( 211, 22 );
            newMusicalSequenceToolStripMenuItem.Text = "New Musical Sequence";
            newMusicalSequenceToolStripMenuItem.Click += NewMusicalSequenceToolStripMenuItem_Click;
            // 
            // newAnimationSequenceToolStripMenuItem
            // 
            newAnimationSequenceToolStripMenuItem.Name = "newAnimationSequenceToolStripMenuItem";
            newAnimationSequenceToolStripMenuItem.Size = new System.Drawing.Size( 211, 22 );
            newAnimationSequenceToolStripMenuItem.Text = "New Animation Sequence";
            newAnimationSequenceToolStripMenuItem.Click += NewAnimationSequenceToolStripMenuItem_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tableLayoutPanel1.Controls.Add( listBoxItems, 0, 1 );
            tableLayoutPanel1.Controls.Add( toolStrip1, 0, 0 );
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tableLayoutPanel1.Size = new System.Drawing.Size( 284, 243 );
            tableLayoutPanel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            toolStrip1.CanOverflow = false;
            toolStrip1.ClickThrough = true;
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size( 24, 24 );
            toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { toolStripButtonAdd, toolStripButtonEdit, toolStripButtonDelete, toolStripButtonCopy, toolStripDropDownButtonImport, toolStripButtonHelp } );
            toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStrip1.Location = new System.Drawing.Point( 0, 0 );
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size( 284, 31 );
            toolStrip1.TabIndex = 2;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonAdd
            // 
            toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonAdd.Image = Properties.Resources.plus32;
            toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAdd.Name = "toolStripButtonAdd";
            toolStripButtonAdd.Size = new System.Drawing.Size( 28, 28 );
            toolStripButtonAdd.ToolTipText = "Add New Preview";
            toolStripButtonAdd.Click += ButtonNew_Click;
            // 
            // toolStripButtonEdit
            // 
            toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonEdit.Image = Properties.Resources.pencil_edit;
            toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonEdit.Name = "toolStripButtonEdit";
            toolStripButtonEdit.Size = new System.Drawing.Size( 28, 28 );
            toolStripButtonEdit.ToolTipText = "Modify Preview";
            toolStripButtonEdit.Click += ButtonModify_Click;
            // 
            // toolStripButtonDelete
            // 
            toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonDelete.Image = Properties.Resources.delete32;
            toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonDelete.Name = "toolStripButtonDelete";
            toolStripButtonDelete.Size = new System.Drawing.Size( 28, 28 );
            toolStripButtonDelete.ToolTipText = "Delete Preview";
            toolStripButtonDelete.Click += ButtonDelete_Click;
            // 
            // toolStripButtonCopy
            // 
            toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonCopy.Image = (System.Drawing.Image)resources.GetObject( "toolStripButtonCopy.Image" )!;
            toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonCopy.Name = "toolStripButtonCopy";
            toolStripButtonCopy.Size = new System.Drawing.Size( 28, 28 );
            toolStripButtonCopy.ToolTipText = "Copy Preview";
            toolStripButtonCopy.Click += ButtonCopy_Click;
            // 
            // toolStripDropDownButtonImport
            // 
            toolStripDropDownButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButtonImport.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] { visualizerToolStripMenuItem, importSEAnimationToolStripMenuItem, exportPreviewToolStripMenuItem, importPreviewToolStripMenuItem } );
            toolStripDropDownButtonImport.Image = Properties.Resources.import;
            toolStripDropDownButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButtonImport.Name = "toolStripDropDownButtonImport";
            toolStripDropDownButtonImport.Size = new System.Drawing.Size( 37, 28 );
            toolStripDropDownButtonImport.ToolTipText = "Import/Export";
            // 
            // visualizerToolStripMenuItem
            // 
            visualizerToolStripMenuItem.Name = "visualizerToolStripMenuItem";
            visualizerToolStripMenuItem.Size = new System.Drawing.Size( 184, 22 );
            visualizerToolStripMenuItem.Text = "Import Visualizer File";
            visualizerToolStripMenuItem.Click += ButtonImportVis_Click;
            // 
            // importSEAnimationToolStripMenuItem
            // 
            importSEAnimationToolStripMenuItem.Name = "importSEAnimationToolStripMenuItem";
            importSEAnimationToolStripMenuItem.Size = new System.Drawing.Size( 184, 22 );
            importSEAnimationToolStripMenuItem.Text = "Import SE Animation";
            importSEAnimationToolStripMenuItem.Click += ImportAnimationToolStripMenuItem_Click;
            // 
            // exportPreviewToolStripMenuItem
            // 
            exportPreviewToolStripMenuItem.Name = "exportPreviewToolStripMenuItem";
            exportPreviewToolStripMenuItem.Size = new System.Drawing.Size( 184, 22 );
            exportPreviewToolStripMenuItem.Text = "Export Preview";
            exportPreviewToolStripMenuItem.Click += ExportPreviewToolStripMenuItem_Click;
            // 
            // importPreviewToolStripMenuItem
            // 
            importPreviewToolStripMenuItem.Name = "importPreviewToolStripMenuItem";
            importPreviewToolStripMenuItem.Size = new System.Drawing.Size( 184, 22 );
            importPreviewToolStripMenuItem.Text = "Import Preview";
            importPreviewToolStripMenuItem.Click += ImportPreviewToolStripMenuItem_Click;
            // 
            // toolStripButtonHelp
            // 
            toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonHelp.Image = Properties.Resources.help32;
            toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonHelp.Name = "toolStripButtonHelp";
            toolStripButtonHelp.Size = new System.Drawing.Size( 28, 28 );
            toolStripButtonHelp.Text = "toolStripButton1";
            toolStripButtonHelp.ToolTipText = "Help";
            toolStripButtonHelp.Click += ToolStripButtonHelp_Click;
            // 
            // ManagePreviews_Control
            // 
            AutoHidePortion = 300D;
            AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size( 284, 243 );
            Controls.Add( tableLayoutPanel1 );
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            HideOnClose = true;
            Icon = (System.Drawing.Icon)resources.GetObject( "$this.Icon" )!;
            Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManagePreviews_Control";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = DialogCaption;
            Load += FormManagePreviews_Load;
            contextMenuStrip1.ResumeLayout( false );
            tableLayoutPanel1.ResumeLayout( false );
            tableLayoutPanel1.PerformLayout();
            toolStrip1.ResumeLayout( false );
            toolStrip1.PerformLayout();
            ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.ListBox listBoxItems = null!;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1 = null!;
        private ZenriVel.CommonControls.ToolStripEx toolStrip1 = null!;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd = null!;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit = null!;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete = null!;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy = null!;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonImport = null!;
        private System.Windows.Forms.ToolStripMenuItem visualizerToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem importSEAnimationToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp = null!;
        private System.Windows.Forms.ToolStripMenuItem exportPreviewToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem importPreviewToolStripMenuItem = null!;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1 = null!;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem newMusicalSequenceToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem newAnimationSequenceToolStripMenuItem = null!;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem = null!;
    }
}
