namespace ZenriVel.Sequencer;

partial class FormCustomizeIntensityRanges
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
        dataGridViewRanges = new System.Windows.Forms.DataGridView();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 34);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Each preset sets the start and end intensity (0-100 percent). Presets without a name are not shown.";
        // dataGridViewRanges
        dataGridViewRanges.Location = new System.Drawing.Point(12, 54);
        dataGridViewRanges.Name = "dataGridViewRanges";
        dataGridViewRanges.Size = new System.Drawing.Size(396, 240);
        dataGridViewRanges.TabIndex = 1;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 308);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 2;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 308);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 3;
        buttonCancel.Text = "Cancel";
        // FormCustomizeIntensityRanges
        ClientSize = new System.Drawing.Size(420, 346);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(dataGridViewRanges);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormCustomizeIntensityRanges";
        Text = "Manage Intensity Presets";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.DataGridView dataGridViewRanges;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
