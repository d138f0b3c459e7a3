namespace ZenriVel.Sequencer;

partial class FormTimingExport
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
        checkedListBoxGrids = new System.Windows.Forms.CheckedListBox();
        radioButtonS5 = new System.Windows.Forms.RadioButton();
        radioButtonAudacity = new System.Windows.Forms.RadioButton();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 20);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Freeform timing grids to export:";
        // checkedListBoxGrids
        checkedListBoxGrids.Location = new System.Drawing.Point(12, 34);
        checkedListBoxGrids.Name = "checkedListBoxGrids";
        checkedListBoxGrids.Size = new System.Drawing.Size(396, 180);
        checkedListBoxGrids.TabIndex = 1;
        checkedListBoxGrids.CheckOnClick = true;
        // radioButtonS5
        radioButtonS5.Location = new System.Drawing.Point(12, 222);
        radioButtonS5.Name = "radioButtonS5";
        radioButtonS5.Size = new System.Drawing.Size(396, 23);
        radioButtonS5.TabIndex = 2;
        radioButtonS5.Text = "LOR S5 timing file (*.lortime), all checked grids";
        radioButtonS5.Checked = true;
        // radioButtonAudacity
        radioButtonAudacity.Location = new System.Drawing.Point(12, 253);
        radioButtonAudacity.Name = "radioButtonAudacity";
        radioButtonAudacity.Size = new System.Drawing.Size(396, 23);
        radioButtonAudacity.TabIndex = 3;
        radioButtonAudacity.Text = "Audacity label file (*.txt), one grid";
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 290);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 4;
        buttonOK.Text = "Export...";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 290);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 5;
        buttonCancel.Text = "Cancel";
        // FormTimingExport
        ClientSize = new System.Drawing.Size(420, 328);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(checkedListBoxGrids);
        Controls.Add(radioButtonS5);
        Controls.Add(radioButtonAudacity);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormTimingExport";
        Text = "Export Timings";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.CheckedListBox checkedListBoxGrids;
    private System.Windows.Forms.RadioButton radioButtonS5;
    private System.Windows.Forms.RadioButton radioButtonAudacity;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
