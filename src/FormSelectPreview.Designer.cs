namespace ZenriVel.Sequencer;

partial class FormSelectPreview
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
        listBoxPreviews = new System.Windows.Forms.ListBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 20);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Choose the preview for the sequence:";
        // listBoxPreviews
        listBoxPreviews.Location = new System.Drawing.Point(12, 34);
        listBoxPreviews.Name = "listBoxPreviews";
        listBoxPreviews.Size = new System.Drawing.Size(396, 240);
        listBoxPreviews.TabIndex = 1;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 288);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 2;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 288);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 3;
        buttonCancel.Text = "Cancel";
        // FormSelectPreview
        ClientSize = new System.Drawing.Size(420, 326);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(listBoxPreviews);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormSelectPreview";
        Text = "Select Preview";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.ListBox listBoxPreviews;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
