namespace ZenriVel.Sequencer;

partial class FormPropDialog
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
        label2 = new System.Windows.Forms.Label();
        labelType = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        numericUpDownBulbSize = new System.Windows.Forms.NumericUpDown();
        label4 = new System.Windows.Forms.Label();
        numericUpDownOpacity = new System.Windows.Forms.NumericUpDown();
        checkBoxHidden = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        channelAssignment = new ChannelAssignmentControl();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Name:";
        // textBoxName
        textBoxName.Location = new System.Drawing.Point(162, 12);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(246, 23);
        textBoxName.TabIndex = 1;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 47);
        label2.Name = "label2";
        label2.Text = "Type:";
        // labelType
        labelType.Location = new System.Drawing.Point(162, 43);
        labelType.Name = "labelType";
        labelType.Size = new System.Drawing.Size(246, 20);
        labelType.TabIndex = 3;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 75);
        label3.Name = "label3";
        label3.Text = "Preview bulb size:";
        // numericUpDownBulbSize
        numericUpDownBulbSize.Location = new System.Drawing.Point(162, 71);
        numericUpDownBulbSize.Name = "numericUpDownBulbSize";
        numericUpDownBulbSize.Size = new System.Drawing.Size(246, 23);
        numericUpDownBulbSize.TabIndex = 5;
        numericUpDownBulbSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownBulbSize.Maximum = 50;
        // label4
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 106);
        label4.Name = "label4";
        label4.Text = "Opacity (percent):";
        // numericUpDownOpacity
        numericUpDownOpacity.Location = new System.Drawing.Point(162, 102);
        numericUpDownOpacity.Name = "numericUpDownOpacity";
        numericUpDownOpacity.Size = new System.Drawing.Size(246, 23);
        numericUpDownOpacity.TabIndex = 7;
        numericUpDownOpacity.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        numericUpDownOpacity.Maximum = 100;
        // checkBoxHidden
        checkBoxHidden.Location = new System.Drawing.Point(12, 133);
        checkBoxHidden.Name = "checkBoxHidden";
        checkBoxHidden.Size = new System.Drawing.Size(396, 23);
        checkBoxHidden.TabIndex = 8;
        checkBoxHidden.Text = "Hidden (not shown in the preview)";
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 170);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 9;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 170);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 10;
        buttonCancel.Text = "Cancel";
        // channelAssignment
        channelAssignment.Location = new System.Drawing.Point(420, 8);
        channelAssignment.Name = "channelAssignment";
        channelAssignment.Size = new System.Drawing.Size(400, 240);
        channelAssignment.TabIndex = 11;
        // FormPropDialog
        ClientSize = new System.Drawing.Size(828, 256);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(label2);
        Controls.Add(labelType);
        Controls.Add(label3);
        Controls.Add(numericUpDownBulbSize);
        Controls.Add(label4);
        Controls.Add(numericUpDownOpacity);
        Controls.Add(checkBoxHidden);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Controls.Add(channelAssignment);
        Name = "FormPropDialog";
        Text = "Prop Definition";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label labelType;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown numericUpDownBulbSize;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown numericUpDownOpacity;
    private System.Windows.Forms.CheckBox checkBoxHidden;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private ChannelAssignmentControl channelAssignment;
}
