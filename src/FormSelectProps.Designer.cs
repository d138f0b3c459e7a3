namespace ZenriVel.Sequencer;

partial class FormSelectProps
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
        checkedListBoxItems = new System.Windows.Forms.CheckedListBox();
        buttonAll = new System.Windows.Forms.Button();
        buttonNone = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // checkedListBoxItems
        checkedListBoxItems.Location = new System.Drawing.Point(12, 12);
        checkedListBoxItems.Name = "checkedListBoxItems";
        checkedListBoxItems.Size = new System.Drawing.Size(396, 300);
        checkedListBoxItems.TabIndex = 0;
        checkedListBoxItems.CheckOnClick = true;
        // buttonAll
        buttonAll.Location = new System.Drawing.Point(12, 320);
        buttonAll.Name = "buttonAll";
        buttonAll.Size = new System.Drawing.Size(90, 23);
        buttonAll.TabIndex = 1;
        buttonAll.Text = "Check All";
        // buttonNone
        buttonNone.Location = new System.Drawing.Point(12, 351);
        buttonNone.Name = "buttonNone";
        buttonNone.Size = new System.Drawing.Size(90, 23);
        buttonNone.TabIndex = 2;
        buttonNone.Text = "Check None";
        buttonNone.Location = new System.Drawing.Point(110, 320);
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 357);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 3;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 357);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 4;
        buttonCancel.Text = "Cancel";
        // FormSelectProps
        ClientSize = new System.Drawing.Size(420, 395);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(checkedListBoxItems);
        Controls.Add(buttonAll);
        Controls.Add(buttonNone);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormSelectProps";
        Text = "Select Items";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.CheckedListBox checkedListBoxItems;
    private System.Windows.Forms.Button buttonAll;
    private System.Windows.Forms.Button buttonNone;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
