namespace ZenriVel.Sequencer;

partial class FormBeatChannel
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
        label1 = new System.Windows.Forms.Label();
        textBoxName = new System.Windows.Forms.TextBox();
        labelMultiple = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        buttonColor = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Channel name:";
        // textBoxName
        textBoxName.Location = new System.Drawing.Point(162, 12);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(246, 23);
        textBoxName.TabIndex = 1;
        // labelMultiple
        labelMultiple.Location = new System.Drawing.Point(12, 43);
        labelMultiple.Name = "labelMultiple";
        labelMultiple.Size = new System.Drawing.Size(396, 20);
        labelMultiple.TabIndex = 2;
        labelMultiple.Text = "Separate several names with commas to add several channels.";
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 75);
        label2.Name = "label2";
        label2.Text = "Channel color:";
        // buttonColor
        buttonColor.Location = new System.Drawing.Point(162, 71);
        buttonColor.Name = "buttonColor";
        buttonColor.Size = new System.Drawing.Size(246, 23);
        buttonColor.TabIndex = 4;
        buttonColor.Text = "";
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 108);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 5;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 108);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = "Cancel";
        // FormBeatChannel
        ClientSize = new System.Drawing.Size(420, 146);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(labelMultiple);
        Controls.Add(label2);
        Controls.Add(buttonColor);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormBeatChannel";
        Text = "Beat Channel";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label labelMultiple;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonColor;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
