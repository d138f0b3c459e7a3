namespace ZenriVel.Sequencer;

partial class FormClipboardSelect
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
        listBoxClipboards = new System.Windows.Forms.ListBox();
        label1 = new System.Windows.Forms.Label();
        textBoxName = new System.Windows.Forms.TextBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 20);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Clipboards (in use = selected in another open sequence):";
        // listBoxClipboards
        listBoxClipboards.Location = new System.Drawing.Point(12, 34);
        listBoxClipboards.Name = "listBoxClipboards";
        listBoxClipboards.Size = new System.Drawing.Size(396, 160);
        listBoxClipboards.TabIndex = 1;
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 206);
        label1.Name = "label1";
        label1.Text = "Clipboard name:";
        // textBoxName
        textBoxName.Location = new System.Drawing.Point(162, 202);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(246, 23);
        textBoxName.TabIndex = 3;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 239);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 4;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 239);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 5;
        buttonCancel.Text = "Cancel";
        // FormClipboardSelect
        ClientSize = new System.Drawing.Size(420, 277);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(listBoxClipboards);
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormClipboardSelect";
        Text = "Select Clipboard";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.ListBox listBoxClipboards;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
