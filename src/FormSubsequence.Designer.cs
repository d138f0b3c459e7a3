namespace ZenriVel.Sequencer;

partial class FormSubsequence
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
        buttonColor = new System.Windows.Forms.Button();
        label3 = new System.Windows.Forms.Label();
        textBoxFile = new System.Windows.Forms.TextBox();
        buttonBrowse = new System.Windows.Forms.Button();
        labelProps = new System.Windows.Forms.Label();
        checkedListBoxProps = new System.Windows.Forms.CheckedListBox();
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
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 47);
        label2.Name = "label2";
        label2.Text = "Channel color:";
        // buttonColor
        buttonColor.Location = new System.Drawing.Point(162, 43);
        buttonColor.Name = "buttonColor";
        buttonColor.Size = new System.Drawing.Size(246, 23);
        buttonColor.TabIndex = 3;
        buttonColor.Text = "";
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 78);
        label3.Name = "label3";
        label3.Text = "Sequence file:";
        // textBoxFile
        textBoxFile.Location = new System.Drawing.Point(162, 74);
        textBoxFile.Name = "textBoxFile";
        textBoxFile.Size = new System.Drawing.Size(160, 23);
        textBoxFile.TabIndex = 5;
        // buttonBrowse
        buttonBrowse.Location = new System.Drawing.Point(12, 105);
        buttonBrowse.Name = "buttonBrowse";
        buttonBrowse.Size = new System.Drawing.Size(80, 23);
        buttonBrowse.TabIndex = 6;
        buttonBrowse.Text = "Browse...";
        buttonBrowse.Location = new System.Drawing.Point(328, 74);
        // labelProps
        labelProps.Location = new System.Drawing.Point(12, 105);
        labelProps.Name = "labelProps";
        labelProps.Size = new System.Drawing.Size(396, 20);
        labelProps.TabIndex = 7;
        labelProps.Text = "Props the subsequence controls:";
        // checkedListBoxProps
        checkedListBoxProps.Location = new System.Drawing.Point(12, 127);
        checkedListBoxProps.Name = "checkedListBoxProps";
        checkedListBoxProps.Size = new System.Drawing.Size(396, 200);
        checkedListBoxProps.TabIndex = 8;
        checkedListBoxProps.CheckOnClick = true;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 341);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 9;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 341);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 10;
        buttonCancel.Text = "Cancel";
        // FormSubsequence
        ClientSize = new System.Drawing.Size(420, 379);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(label2);
        Controls.Add(buttonColor);
        Controls.Add(label3);
        Controls.Add(textBoxFile);
        Controls.Add(buttonBrowse);
        Controls.Add(labelProps);
        Controls.Add(checkedListBoxProps);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormSubsequence";
        Text = "Subsequence";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonColor;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBoxFile;
    private System.Windows.Forms.Button buttonBrowse;
    private System.Windows.Forms.Label labelProps;
    private System.Windows.Forms.CheckedListBox checkedListBoxProps;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
