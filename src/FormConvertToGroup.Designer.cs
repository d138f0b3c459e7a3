namespace ZenriVel.Sequencer;

partial class FormConvertToGroup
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
        labelItems = new System.Windows.Forms.Label();
        checkedListBoxItems = new System.Windows.Forms.CheckedListBox();
        checkBoxLeaveCopies = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Group name:";
        // textBoxName
        textBoxName.Location = new System.Drawing.Point(162, 12);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(246, 23);
        textBoxName.TabIndex = 1;
        // labelItems
        labelItems.Location = new System.Drawing.Point(12, 43);
        labelItems.Name = "labelItems";
        labelItems.Size = new System.Drawing.Size(396, 20);
        labelItems.TabIndex = 2;
        labelItems.Text = "Items to put in the group:";
        // checkedListBoxItems
        checkedListBoxItems.Location = new System.Drawing.Point(12, 65);
        checkedListBoxItems.Name = "checkedListBoxItems";
        checkedListBoxItems.Size = new System.Drawing.Size(396, 200);
        checkedListBoxItems.TabIndex = 3;
        checkedListBoxItems.CheckOnClick = true;
        // checkBoxLeaveCopies
        checkBoxLeaveCopies.Location = new System.Drawing.Point(12, 273);
        checkBoxLeaveCopies.Name = "checkBoxLeaveCopies";
        checkBoxLeaveCopies.Size = new System.Drawing.Size(396, 23);
        checkBoxLeaveCopies.TabIndex = 4;
        checkBoxLeaveCopies.Text = "Leave copies of the items where they are";
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 310);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 5;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 310);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = "Cancel";
        // FormConvertToGroup
        ClientSize = new System.Drawing.Size(420, 348);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(labelItems);
        Controls.Add(checkedListBoxItems);
        Controls.Add(checkBoxLeaveCopies);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormConvertToGroup";
        Text = "Convert to Grid View Group";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label labelItems;
    private System.Windows.Forms.CheckedListBox checkedListBoxItems;
    private System.Windows.Forms.CheckBox checkBoxLeaveCopies;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
