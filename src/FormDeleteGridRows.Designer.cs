namespace ZenriVel.Sequencer;

partial class FormDeleteGridRows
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
        checkBoxPixelProps = new System.Windows.Forms.CheckBox();
        checkBoxTradProps = new System.Windows.Forms.CheckBox();
        checkBoxGroups = new System.Windows.Forms.CheckBox();
        checkBoxChannelMode = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 34);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Choose what to remove from the sequence. Motion rows that hold effects are removed with their effects.";
        // checkBoxPixelProps
        checkBoxPixelProps.Location = new System.Drawing.Point(12, 54);
        checkBoxPixelProps.Name = "checkBoxPixelProps";
        checkBoxPixelProps.Size = new System.Drawing.Size(396, 23);
        checkBoxPixelProps.TabIndex = 1;
        checkBoxPixelProps.Text = "Delete motion rows on pixel props";
        // checkBoxTradProps
        checkBoxTradProps.Location = new System.Drawing.Point(12, 85);
        checkBoxTradProps.Name = "checkBoxTradProps";
        checkBoxTradProps.Size = new System.Drawing.Size(396, 23);
        checkBoxTradProps.TabIndex = 2;
        checkBoxTradProps.Text = "Delete motion rows on traditional props";
        // checkBoxGroups
        checkBoxGroups.Location = new System.Drawing.Point(12, 116);
        checkBoxGroups.Name = "checkBoxGroups";
        checkBoxGroups.Size = new System.Drawing.Size(396, 23);
        checkBoxGroups.TabIndex = 3;
        checkBoxGroups.Text = "Delete motion rows on groups";
        // checkBoxChannelMode
        checkBoxChannelMode.Location = new System.Drawing.Point(12, 147);
        checkBoxChannelMode.Name = "checkBoxChannelMode";
        checkBoxChannelMode.Size = new System.Drawing.Size(396, 23);
        checkBoxChannelMode.TabIndex = 4;
        checkBoxChannelMode.Text = "Turn off channel mode on pixel props";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 184);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 5;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 184);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = "Cancel";
        // FormDeleteGridRows
        ClientSize = new System.Drawing.Size(420, 222);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(checkBoxPixelProps);
        Controls.Add(checkBoxTradProps);
        Controls.Add(checkBoxGroups);
        Controls.Add(checkBoxChannelMode);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormDeleteGridRows";
        Text = "Motion Row Cleanup";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.CheckBox checkBoxPixelProps;
    private System.Windows.Forms.CheckBox checkBoxTradProps;
    private System.Windows.Forms.CheckBox checkBoxGroups;
    private System.Windows.Forms.CheckBox checkBoxChannelMode;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
