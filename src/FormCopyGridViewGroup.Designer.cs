namespace ZenriVel.Sequencer;

partial class FormCopyGridViewGroup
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
        radioButtonExisting = new System.Windows.Forms.RadioButton();
        label1 = new System.Windows.Forms.Label();
        comboBoxViews = new System.Windows.Forms.ComboBox();
        radioButtonNew = new System.Windows.Forms.RadioButton();
        label2 = new System.Windows.Forms.Label();
        textBoxNewName = new System.Windows.Forms.TextBox();
        labelLimit = new System.Windows.Forms.Label();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // radioButtonExisting
        radioButtonExisting.Location = new System.Drawing.Point(12, 12);
        radioButtonExisting.Name = "radioButtonExisting";
        radioButtonExisting.Size = new System.Drawing.Size(396, 23);
        radioButtonExisting.TabIndex = 0;
        radioButtonExisting.Text = "Copy to an existing grid view:";
        radioButtonExisting.Checked = true;
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 47);
        label1.Name = "label1";
        label1.Text = " ";
        // comboBoxViews
        comboBoxViews.Location = new System.Drawing.Point(42, 43);
        comboBoxViews.Name = "comboBoxViews";
        comboBoxViews.Size = new System.Drawing.Size(366, 23);
        comboBoxViews.TabIndex = 2;
        comboBoxViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // radioButtonNew
        radioButtonNew.Location = new System.Drawing.Point(12, 74);
        radioButtonNew.Name = "radioButtonNew";
        radioButtonNew.Size = new System.Drawing.Size(396, 23);
        radioButtonNew.TabIndex = 3;
        radioButtonNew.Text = "Copy to a new grid view:";
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 109);
        label2.Name = "label2";
        label2.Text = " ";
        // textBoxNewName
        textBoxNewName.Location = new System.Drawing.Point(42, 105);
        textBoxNewName.Name = "textBoxNewName";
        textBoxNewName.Size = new System.Drawing.Size(366, 23);
        textBoxNewName.TabIndex = 5;
        // labelLimit
        labelLimit.Location = new System.Drawing.Point(12, 136);
        labelLimit.Name = "labelLimit";
        labelLimit.Size = new System.Drawing.Size(396, 20);
        labelLimit.TabIndex = 6;
        labelLimit.Text = "The grid view limit has been reached; no new view can be made.";
        labelLimit.ForeColor = System.Drawing.Color.DarkRed;
        labelLimit.Visible = false;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 170);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 7;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 170);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 8;
        buttonCancel.Text = "Cancel";
        // FormCopyGridViewGroup
        ClientSize = new System.Drawing.Size(420, 208);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(radioButtonExisting);
        Controls.Add(label1);
        Controls.Add(comboBoxViews);
        Controls.Add(radioButtonNew);
        Controls.Add(label2);
        Controls.Add(textBoxNewName);
        Controls.Add(labelLimit);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormCopyGridViewGroup";
        Text = "Copy to Grid View";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.RadioButton radioButtonExisting;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxViews;
    private System.Windows.Forms.RadioButton radioButtonNew;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxNewName;
    private System.Windows.Forms.Label labelLimit;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
