namespace ZenriVel.Sequencer;

partial class FormPropGroup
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
        labelMembers = new System.Windows.Forms.Label();
        checkedListBoxItems = new System.Windows.Forms.CheckedListBox();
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
        // labelMembers
        labelMembers.Location = new System.Drawing.Point(12, 43);
        labelMembers.Name = "labelMembers";
        labelMembers.Size = new System.Drawing.Size(396, 20);
        labelMembers.TabIndex = 2;
        labelMembers.Text = "Members (checked) and the props and groups that can be added:";
        // checkedListBoxItems
        checkedListBoxItems.Location = new System.Drawing.Point(12, 65);
        checkedListBoxItems.Name = "checkedListBoxItems";
        checkedListBoxItems.Size = new System.Drawing.Size(396, 280);
        checkedListBoxItems.TabIndex = 3;
        checkedListBoxItems.CheckOnClick = true;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 359);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 4;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 359);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 5;
        buttonCancel.Text = "Cancel";
        // FormPropGroup
        ClientSize = new System.Drawing.Size(420, 397);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(labelMembers);
        Controls.Add(checkedListBoxItems);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormPropGroup";
        Text = "Group Definition";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label labelMembers;
    private System.Windows.Forms.CheckedListBox checkedListBoxItems;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
