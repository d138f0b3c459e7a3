namespace ZenriVel.Sequencer;

partial class FormMotionEffectRowSubdivide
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
        label1 = new System.Windows.Forms.Label();
        numericUpDownRows = new System.Windows.Forms.NumericUpDown();
        label2 = new System.Windows.Forms.Label();
        numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
        label3 = new System.Windows.Forms.Label();
        textBoxBaseName = new System.Windows.Forms.TextBox();
        label4 = new System.Windows.Forms.Label();
        textBoxRowPrefix = new System.Windows.Forms.TextBox();
        label5 = new System.Windows.Forms.Label();
        textBoxColPrefix = new System.Windows.Forms.TextBox();
        labelExample = new System.Windows.Forms.Label();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 34);
        labelInfo.TabIndex = 0;
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 58);
        label1.Name = "label1";
        label1.Text = "Rows of sections:";
        // numericUpDownRows
        numericUpDownRows.Location = new System.Drawing.Point(162, 54);
        numericUpDownRows.Name = "numericUpDownRows";
        numericUpDownRows.Size = new System.Drawing.Size(246, 23);
        numericUpDownRows.TabIndex = 2;
        numericUpDownRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownRows.Maximum = 1000;
        numericUpDownRows.Value = 1M;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 89);
        label2.Name = "label2";
        label2.Text = "Columns of sections:";
        // numericUpDownColumns
        numericUpDownColumns.Location = new System.Drawing.Point(162, 85);
        numericUpDownColumns.Name = "numericUpDownColumns";
        numericUpDownColumns.Size = new System.Drawing.Size(246, 23);
        numericUpDownColumns.TabIndex = 4;
        numericUpDownColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownColumns.Maximum = 1000;
        numericUpDownColumns.Value = 1M;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 120);
        label3.Name = "label3";
        label3.Text = "Row name start:";
        // textBoxBaseName
        textBoxBaseName.Location = new System.Drawing.Point(162, 116);
        textBoxBaseName.Name = "textBoxBaseName";
        textBoxBaseName.Size = new System.Drawing.Size(246, 23);
        textBoxBaseName.TabIndex = 6;
        // label4
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 151);
        label4.Name = "label4";
        label4.Text = "Row number prefix:";
        // textBoxRowPrefix
        textBoxRowPrefix.Location = new System.Drawing.Point(162, 147);
        textBoxRowPrefix.Name = "textBoxRowPrefix";
        textBoxRowPrefix.Size = new System.Drawing.Size(246, 23);
        textBoxRowPrefix.TabIndex = 8;
        // label5
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(12, 182);
        label5.Name = "label5";
        label5.Text = "Column number prefix:";
        // textBoxColPrefix
        textBoxColPrefix.Location = new System.Drawing.Point(162, 178);
        textBoxColPrefix.Name = "textBoxColPrefix";
        textBoxColPrefix.Size = new System.Drawing.Size(246, 23);
        textBoxColPrefix.TabIndex = 10;
        // labelExample
        labelExample.Location = new System.Drawing.Point(12, 209);
        labelExample.Name = "labelExample";
        labelExample.Size = new System.Drawing.Size(396, 20);
        labelExample.TabIndex = 11;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 243);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 12;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 243);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 13;
        buttonCancel.Text = "Cancel";
        // FormMotionEffectRowSubdivide
        ClientSize = new System.Drawing.Size(420, 281);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(label1);
        Controls.Add(numericUpDownRows);
        Controls.Add(label2);
        Controls.Add(numericUpDownColumns);
        Controls.Add(label3);
        Controls.Add(textBoxBaseName);
        Controls.Add(label4);
        Controls.Add(textBoxRowPrefix);
        Controls.Add(label5);
        Controls.Add(textBoxColPrefix);
        Controls.Add(labelExample);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormMotionEffectRowSubdivide";
        Text = "Subdivide Into Motion Rows";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown numericUpDownRows;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownColumns;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBoxBaseName;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox textBoxRowPrefix;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox textBoxColPrefix;
    private System.Windows.Forms.Label labelExample;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
