namespace ZenriVel.Sequencer;

partial class FormPasteSpecial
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
        comboBoxOperation = new System.Windows.Forms.ComboBox();
        checkBoxSrcForeground = new System.Windows.Forms.CheckBox();
        checkBoxSrcBackground = new System.Windows.Forms.CheckBox();
        checkBoxDestForeground = new System.Windows.Forms.CheckBox();
        checkBoxDestBackground = new System.Windows.Forms.CheckBox();
        label2 = new System.Windows.Forms.Label();
        numericUpDownRepeatH = new System.Windows.Forms.NumericUpDown();
        label3 = new System.Windows.Forms.Label();
        numericUpDownSpacing = new System.Windows.Forms.NumericUpDown();
        label4 = new System.Windows.Forms.Label();
        numericUpDownRepeatV = new System.Windows.Forms.NumericUpDown();
        label5 = new System.Windows.Forms.Label();
        comboBoxRepeatThru = new System.Windows.Forms.ComboBox();
        checkBoxFlipH = new System.Windows.Forms.CheckBox();
        checkBoxFlipV = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Paste mode:";
        // comboBoxOperation
        comboBoxOperation.Location = new System.Drawing.Point(162, 12);
        comboBoxOperation.Name = "comboBoxOperation";
        comboBoxOperation.Size = new System.Drawing.Size(246, 23);
        comboBoxOperation.TabIndex = 1;
        comboBoxOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // checkBoxSrcForeground
        checkBoxSrcForeground.Location = new System.Drawing.Point(12, 43);
        checkBoxSrcForeground.Name = "checkBoxSrcForeground";
        checkBoxSrcForeground.Size = new System.Drawing.Size(396, 23);
        checkBoxSrcForeground.TabIndex = 2;
        checkBoxSrcForeground.Text = "Copy the foreground effects of the clipboard";
        // checkBoxSrcBackground
        checkBoxSrcBackground.Location = new System.Drawing.Point(12, 74);
        checkBoxSrcBackground.Name = "checkBoxSrcBackground";
        checkBoxSrcBackground.Size = new System.Drawing.Size(396, 23);
        checkBoxSrcBackground.TabIndex = 3;
        checkBoxSrcBackground.Text = "Copy the background effects of the clipboard";
        // checkBoxDestForeground
        checkBoxDestForeground.Location = new System.Drawing.Point(12, 105);
        checkBoxDestForeground.Name = "checkBoxDestForeground";
        checkBoxDestForeground.Size = new System.Drawing.Size(396, 23);
        checkBoxDestForeground.TabIndex = 4;
        checkBoxDestForeground.Text = "Replace the foreground effects in the grid";
        // checkBoxDestBackground
        checkBoxDestBackground.Location = new System.Drawing.Point(12, 136);
        checkBoxDestBackground.Name = "checkBoxDestBackground";
        checkBoxDestBackground.Size = new System.Drawing.Size(396, 23);
        checkBoxDestBackground.TabIndex = 5;
        checkBoxDestBackground.Text = "Replace the background effects in the grid";
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 171);
        label2.Name = "label2";
        label2.Text = "Copies across:";
        // numericUpDownRepeatH
        numericUpDownRepeatH.Location = new System.Drawing.Point(162, 167);
        numericUpDownRepeatH.Name = "numericUpDownRepeatH";
        numericUpDownRepeatH.Size = new System.Drawing.Size(246, 23);
        numericUpDownRepeatH.TabIndex = 7;
        numericUpDownRepeatH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownRepeatH.Maximum = 1000;
        numericUpDownRepeatH.Value = 1M;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 202);
        label3.Name = "label3";
        label3.Text = "Cells between copies:";
        // numericUpDownSpacing
        numericUpDownSpacing.Location = new System.Drawing.Point(162, 198);
        numericUpDownSpacing.Name = "numericUpDownSpacing";
        numericUpDownSpacing.Size = new System.Drawing.Size(246, 23);
        numericUpDownSpacing.TabIndex = 9;
        numericUpDownSpacing.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        numericUpDownSpacing.Maximum = 1000;
        // label4
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 233);
        label4.Name = "label4";
        label4.Text = "Copies down:";
        // numericUpDownRepeatV
        numericUpDownRepeatV.Location = new System.Drawing.Point(162, 229);
        numericUpDownRepeatV.Name = "numericUpDownRepeatV";
        numericUpDownRepeatV.Size = new System.Drawing.Size(246, 23);
        numericUpDownRepeatV.TabIndex = 11;
        numericUpDownRepeatV.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownRepeatV.Maximum = 1000;
        numericUpDownRepeatV.Value = 1M;
        // label5
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(12, 264);
        label5.Name = "label5";
        label5.Text = "Or repeat down to:";
        // comboBoxRepeatThru
        comboBoxRepeatThru.Location = new System.Drawing.Point(162, 260);
        comboBoxRepeatThru.Name = "comboBoxRepeatThru";
        comboBoxRepeatThru.Size = new System.Drawing.Size(246, 23);
        comboBoxRepeatThru.TabIndex = 13;
        comboBoxRepeatThru.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // checkBoxFlipH
        checkBoxFlipH.Location = new System.Drawing.Point(12, 291);
        checkBoxFlipH.Name = "checkBoxFlipH";
        checkBoxFlipH.Size = new System.Drawing.Size(396, 23);
        checkBoxFlipH.TabIndex = 14;
        checkBoxFlipH.Text = "Flip horizontally (reverse in time)";
        // checkBoxFlipV
        checkBoxFlipV.Location = new System.Drawing.Point(12, 322);
        checkBoxFlipV.Name = "checkBoxFlipV";
        checkBoxFlipV.Size = new System.Drawing.Size(396, 23);
        checkBoxFlipV.TabIndex = 15;
        checkBoxFlipV.Text = "Flip vertically (reverse the row order)";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 359);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 16;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 359);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 17;
        buttonCancel.Text = "Cancel";
        // FormPasteSpecial
        ClientSize = new System.Drawing.Size(420, 397);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(comboBoxOperation);
        Controls.Add(checkBoxSrcForeground);
        Controls.Add(checkBoxSrcBackground);
        Controls.Add(checkBoxDestForeground);
        Controls.Add(checkBoxDestBackground);
        Controls.Add(label2);
        Controls.Add(numericUpDownRepeatH);
        Controls.Add(label3);
        Controls.Add(numericUpDownSpacing);
        Controls.Add(label4);
        Controls.Add(numericUpDownRepeatV);
        Controls.Add(label5);
        Controls.Add(comboBoxRepeatThru);
        Controls.Add(checkBoxFlipH);
        Controls.Add(checkBoxFlipV);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormPasteSpecial";
        Text = "Paste Special";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxOperation;
    private System.Windows.Forms.CheckBox checkBoxSrcForeground;
    private System.Windows.Forms.CheckBox checkBoxSrcBackground;
    private System.Windows.Forms.CheckBox checkBoxDestForeground;
    private System.Windows.Forms.CheckBox checkBoxDestBackground;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownRepeatH;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown numericUpDownSpacing;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown numericUpDownRepeatV;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox comboBoxRepeatThru;
    private System.Windows.Forms.CheckBox checkBoxFlipH;
    private System.Windows.Forms.CheckBox checkBoxFlipV;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
