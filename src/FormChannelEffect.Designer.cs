namespace ZenriVel.Sequencer;

partial class FormChannelEffect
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
        comboBoxEffect = new System.Windows.Forms.ComboBox();
        checkBoxChangeIntensity = new System.Windows.Forms.CheckBox();
        label2 = new System.Windows.Forms.Label();
        numericUpDownStart = new System.Windows.Forms.NumericUpDown();
        label3 = new System.Windows.Forms.Label();
        numericUpDownEnd = new System.Windows.Forms.NumericUpDown();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Effect:";
        // comboBoxEffect
        comboBoxEffect.Location = new System.Drawing.Point(162, 12);
        comboBoxEffect.Name = "comboBoxEffect";
        comboBoxEffect.Size = new System.Drawing.Size(246, 23);
        comboBoxEffect.TabIndex = 1;
        comboBoxEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // checkBoxChangeIntensity
        checkBoxChangeIntensity.Location = new System.Drawing.Point(12, 43);
        checkBoxChangeIntensity.Name = "checkBoxChangeIntensity";
        checkBoxChangeIntensity.Size = new System.Drawing.Size(396, 23);
        checkBoxChangeIntensity.TabIndex = 2;
        checkBoxChangeIntensity.Text = "Change the intensity";
        checkBoxChangeIntensity.Checked = true;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 78);
        label2.Name = "label2";
        label2.Text = "Start intensity:";
        // numericUpDownStart
        numericUpDownStart.Location = new System.Drawing.Point(162, 74);
        numericUpDownStart.Name = "numericUpDownStart";
        numericUpDownStart.Size = new System.Drawing.Size(246, 23);
        numericUpDownStart.TabIndex = 4;
        numericUpDownStart.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        numericUpDownStart.Maximum = 255;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 109);
        label3.Name = "label3";
        label3.Text = "End intensity:";
        // numericUpDownEnd
        numericUpDownEnd.Location = new System.Drawing.Point(162, 105);
        numericUpDownEnd.Name = "numericUpDownEnd";
        numericUpDownEnd.Size = new System.Drawing.Size(246, 23);
        numericUpDownEnd.TabIndex = 6;
        numericUpDownEnd.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        numericUpDownEnd.Maximum = 255;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 142);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 7;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 142);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 8;
        buttonCancel.Text = "Cancel";
        // FormChannelEffect
        ClientSize = new System.Drawing.Size(420, 180);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(comboBoxEffect);
        Controls.Add(checkBoxChangeIntensity);
        Controls.Add(label2);
        Controls.Add(numericUpDownStart);
        Controls.Add(label3);
        Controls.Add(numericUpDownEnd);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormChannelEffect";
        Text = "Channel Effect";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxEffect;
    private System.Windows.Forms.CheckBox checkBoxChangeIntensity;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownStart;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown numericUpDownEnd;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
