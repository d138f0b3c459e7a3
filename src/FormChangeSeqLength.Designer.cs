namespace ZenriVel.Sequencer;

partial class FormChangeSeqLength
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
        labelPrompt = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        textBoxTime = new System.Windows.Forms.TextBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelPrompt
        labelPrompt.Location = new System.Drawing.Point(12, 12);
        labelPrompt.Name = "labelPrompt";
        labelPrompt.Size = new System.Drawing.Size(396, 40);
        labelPrompt.TabIndex = 0;
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 64);
        label1.Name = "label1";
        label1.Text = "Length (m:ss.cc):";
        // textBoxTime
        textBoxTime.Location = new System.Drawing.Point(162, 60);
        textBoxTime.Name = "textBoxTime";
        textBoxTime.Size = new System.Drawing.Size(246, 23);
        textBoxTime.TabIndex = 2;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 97);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 3;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 97);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 4;
        buttonCancel.Text = "Cancel";
        // FormChangeSeqLength
        ClientSize = new System.Drawing.Size(420, 135);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelPrompt);
        Controls.Add(label1);
        Controls.Add(textBoxTime);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormChangeSeqLength";
        Text = "Change Sequence Length";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelPrompt;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxTime;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
