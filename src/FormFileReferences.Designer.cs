namespace ZenriVel.Sequencer;

partial class FormFileReferences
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
        labelInfo = new System.Windows.Forms.Label();
        listViewFiles = new System.Windows.Forms.ListView();
        buttonChange = new System.Windows.Forms.Button();
        buttonRemove = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(596, 34);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Files this sequence uses. Select a subsequence file to point it at another file.";
        // listViewFiles
        listViewFiles.Location = new System.Drawing.Point(12, 54);
        listViewFiles.Name = "listViewFiles";
        listViewFiles.Size = new System.Drawing.Size(596, 260);
        listViewFiles.TabIndex = 1;
        listViewFiles.View = System.Windows.Forms.View.Details;
        listViewFiles.FullRowSelect = true;
        listViewFiles.HideSelection = false;
        // buttonChange
        buttonChange.Location = new System.Drawing.Point(12, 322);
        buttonChange.Name = "buttonChange";
        buttonChange.Size = new System.Drawing.Size(90, 23);
        buttonChange.TabIndex = 2;
        buttonChange.Text = "Change...";
        // buttonRemove
        buttonRemove.Location = new System.Drawing.Point(108, 322);
        buttonRemove.Name = "buttonRemove";
        buttonRemove.Size = new System.Drawing.Size(90, 23);
        buttonRemove.TabIndex = 4;
        buttonRemove.Text = "Remove";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(528, 359);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 3;
        buttonOK.Text = "Close";
        // FormFileReferences
        ClientSize = new System.Drawing.Size(620, 397);
        AcceptButton = buttonOK;
        Controls.Add(labelInfo);
        Controls.Add(listViewFiles);
        Controls.Add(buttonChange);
        Controls.Add(buttonRemove);
        Controls.Add(buttonOK);
        Name = "FormFileReferences";
        Text = "File References";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.ListView listViewFiles;
    private System.Windows.Forms.Button buttonChange;
    private System.Windows.Forms.Button buttonRemove;
    private System.Windows.Forms.Button buttonOK;
}
