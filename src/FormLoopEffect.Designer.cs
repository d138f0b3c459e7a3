namespace ZenriVel.Sequencer;

partial class FormLoopEffect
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
        numericUpDownLoopCount = new System.Windows.Forms.NumericUpDown();
        label2 = new System.Windows.Forms.Label();
        numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
        labelDuration = new System.Windows.Forms.Label();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Times to loop back:";
        // numericUpDownLoopCount
        numericUpDownLoopCount.Location = new System.Drawing.Point(162, 12);
        numericUpDownLoopCount.Name = "numericUpDownLoopCount";
        numericUpDownLoopCount.Size = new System.Drawing.Size(246, 23);
        numericUpDownLoopCount.TabIndex = 1;
        numericUpDownLoopCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownLoopCount.Maximum = 1000;
        numericUpDownLoopCount.Value = 1M;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 47);
        label2.Name = "label2";
        label2.Text = "Speed (percent):";
        // numericUpDownSpeed
        numericUpDownSpeed.Location = new System.Drawing.Point(162, 43);
        numericUpDownSpeed.Name = "numericUpDownSpeed";
        numericUpDownSpeed.Size = new System.Drawing.Size(246, 23);
        numericUpDownSpeed.TabIndex = 3;
        numericUpDownSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownSpeed.Maximum = 1000;
        numericUpDownSpeed.Value = 100M;
        // labelDuration
        labelDuration.Location = new System.Drawing.Point(12, 74);
        labelDuration.Name = "labelDuration";
        labelDuration.Size = new System.Drawing.Size(396, 40);
        labelDuration.TabIndex = 4;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 128);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 5;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 128);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = "Cancel";
        // FormLoopEffect
        ClientSize = new System.Drawing.Size(420, 166);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(numericUpDownLoopCount);
        Controls.Add(label2);
        Controls.Add(numericUpDownSpeed);
        Controls.Add(labelDuration);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormLoopEffect";
        Text = "Loop";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown numericUpDownLoopCount;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
    private System.Windows.Forms.Label labelDuration;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
