namespace ZenriVel.Sequencer;

partial class StartPage_Control
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        labelRecent = new System.Windows.Forms.Label();
        listViewFiles = new System.Windows.Forms.ListView();
        columnHeaderName = new System.Windows.Forms.ColumnHeader();
        columnHeaderFolder = new System.Windows.Forms.ColumnHeader();
        SuspendLayout();
        // 
        // labelRecent
        // 
        labelRecent.Dock = System.Windows.Forms.DockStyle.Top;
        labelRecent.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MessageBoxFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
        labelRecent.Name = "labelRecent";
        labelRecent.Padding = new System.Windows.Forms.Padding(6);
        labelRecent.Size = new System.Drawing.Size(600, 34);
        labelRecent.TabIndex = 0;
        labelRecent.Text = "Recent Sequences";
        // 
        // listViewFiles
        // 
        listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeaderName, columnHeaderFolder });
        listViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
        listViewFiles.FullRowSelect = true;
        listViewFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        listViewFiles.MultiSelect = false;
        listViewFiles.Name = "listViewFiles";
        listViewFiles.ShowItemToolTips = true;
        listViewFiles.TabIndex = 1;
        listViewFiles.View = System.Windows.Forms.View.Details;
        listViewFiles.DoubleClick += ListViewFiles_DoubleClick;
        listViewFiles.KeyDown += ListViewFiles_KeyDown;
        columnHeaderName.Text = "Sequence";
        columnHeaderName.Width = 250;
        columnHeaderFolder.Text = "Folder";
        columnHeaderFolder.Width = 400;
        // 
        // StartPage_Control
        // 
        ClientSize = new System.Drawing.Size(600, 400);
        Controls.Add(listViewFiles);
        Controls.Add(labelRecent);
        DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
        HideOnClose = true;
        Name = "StartPage_Control";
        TabText = "Start Page";
        Text = "Start Page";
        ResumeLayout(false);
    }

    private System.Windows.Forms.Label labelRecent;
    private System.Windows.Forms.ListView listViewFiles;
    private System.Windows.Forms.ColumnHeader columnHeaderName;
    private System.Windows.Forms.ColumnHeader columnHeaderFolder;
}
