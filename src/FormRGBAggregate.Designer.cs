namespace ZenriVel.Sequencer;

partial class FormRGBAggregate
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
        comboBoxRed = new System.Windows.Forms.ComboBox();
        label3 = new System.Windows.Forms.Label();
        comboBoxGreen = new System.Windows.Forms.ComboBox();
        label4 = new System.Windows.Forms.Label();
        comboBoxBlue = new System.Windows.Forms.ComboBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Name:";
        // textBoxName
        textBoxName.Location = new System.Drawing.Point(120, 12);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(288, 23);
        textBoxName.TabIndex = 1;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 48);
        label2.Name = "label2";
        label2.Text = "Red channel:";
        // comboBoxRed
        comboBoxRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxRed.Location = new System.Drawing.Point(120, 44);
        comboBoxRed.Name = "comboBoxRed";
        comboBoxRed.Size = new System.Drawing.Size(288, 23);
        comboBoxRed.TabIndex = 3;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 80);
        label3.Name = "label3";
        label3.Text = "Green channel:";
        // comboBoxGreen
        comboBoxGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxGreen.Location = new System.Drawing.Point(120, 76);
        comboBoxGreen.Name = "comboBoxGreen";
        comboBoxGreen.Size = new System.Drawing.Size(288, 23);
        comboBoxGreen.TabIndex = 5;
        // label4
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 112);
        label4.Name = "label4";
        label4.Text = "Blue channel:";
        // comboBoxBlue
        comboBoxBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxBlue.Location = new System.Drawing.Point(120, 108);
        comboBoxBlue.Name = "comboBoxBlue";
        comboBoxBlue.Size = new System.Drawing.Size(288, 23);
        comboBoxBlue.TabIndex = 7;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 146);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 8;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 146);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 9;
        buttonCancel.Text = "Cancel";
        // FormRGBAggregate
        ClientSize = new System.Drawing.Size(420, 184);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(label2);
        Controls.Add(comboBoxRed);
        Controls.Add(label3);
        Controls.Add(comboBoxGreen);
        Controls.Add(label4);
        Controls.Add(comboBoxBlue);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormRGBAggregate";
        Text = "RGB Aggregate";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox comboBoxRed;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBoxGreen;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox comboBoxBlue;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
