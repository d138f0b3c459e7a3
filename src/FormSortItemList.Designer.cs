namespace ZenriVel.Sequencer;

partial class FormSortItemList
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
        listBoxCategories = new System.Windows.Forms.ListBox();
        buttonUp = new System.Windows.Forms.Button();
        buttonDown = new System.Windows.Forms.Button();
        checkBoxSave = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 34);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "Items are sorted by kind in this order, then by name. Move a kind up or down to change the order.";
        // listBoxCategories
        listBoxCategories.Location = new System.Drawing.Point(12, 54);
        listBoxCategories.Name = "listBoxCategories";
        listBoxCategories.Size = new System.Drawing.Size(300, 160);
        listBoxCategories.TabIndex = 1;
        // buttonUp
        buttonUp.Location = new System.Drawing.Point(12, 222);
        buttonUp.Name = "buttonUp";
        buttonUp.Size = new System.Drawing.Size(80, 23);
        buttonUp.TabIndex = 2;
        buttonUp.Text = "Up";
        buttonUp.Location = new System.Drawing.Point(328, 54);
        // buttonDown
        buttonDown.Location = new System.Drawing.Point(12, 222);
        buttonDown.Name = "buttonDown";
        buttonDown.Size = new System.Drawing.Size(80, 23);
        buttonDown.TabIndex = 3;
        buttonDown.Text = "Down";
        buttonDown.Location = new System.Drawing.Point(328, 85);
        // checkBoxSave
        checkBoxSave.Location = new System.Drawing.Point(12, 222);
        checkBoxSave.Name = "checkBoxSave";
        checkBoxSave.Size = new System.Drawing.Size(396, 23);
        checkBoxSave.TabIndex = 4;
        checkBoxSave.Text = "Use this order for new sorts";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 259);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 5;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 259);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = "Cancel";
        // FormSortItemList
        ClientSize = new System.Drawing.Size(420, 297);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(listBoxCategories);
        Controls.Add(buttonUp);
        Controls.Add(buttonDown);
        Controls.Add(checkBoxSave);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormSortItemList";
        Text = "Sort Grid Items";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.ListBox listBoxCategories;
    private System.Windows.Forms.Button buttonUp;
    private System.Windows.Forms.Button buttonDown;
    private System.Windows.Forms.CheckBox checkBoxSave;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
