namespace ZenriVel.Sequencer;

partial class FormPasteTiming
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
        textBoxStart = new System.Windows.Forms.TextBox();
        label2 = new System.Windows.Forms.Label();
        numericUpDownCount = new System.Windows.Forms.NumericUpDown();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Paste at (m:ss.cc):";
        // textBoxStart
        textBoxStart.Location = new System.Drawing.Point(162, 12);
        textBoxStart.Name = "textBoxStart";
        textBoxStart.Size = new System.Drawing.Size(246, 23);
        textBoxStart.TabIndex = 1;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 47);
        label2.Name = "label2";
        label2.Text = "Number of copies:";
        // numericUpDownCount
        numericUpDownCount.Location = new System.Drawing.Point(162, 43);
        numericUpDownCount.Name = "numericUpDownCount";
        numericUpDownCount.Size = new System.Drawing.Size(246, 23);
        numericUpDownCount.TabIndex = 3;
        numericUpDownCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownCount.Maximum = 10000;
        numericUpDownCount.Value = 1M;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 80);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 4;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 80);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 5;
        buttonCancel.Text = "Cancel";
        // FormPasteTiming
        ClientSize = new System.Drawing.Size(420, 118);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxStart);
        Controls.Add(label2);
        Controls.Add(numericUpDownCount);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormPasteTiming";
        Text = "Paste Timing Marks";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxStart;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownCount;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
