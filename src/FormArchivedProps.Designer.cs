namespace ZenriVel.Sequencer;

partial class FormArchivedProps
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
        checkedListBoxProps = new System.Windows.Forms.CheckedListBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 12);
        label1.Name = "label1";
        label1.Text = "Check the archived props to remove:";
        // checkedListBoxProps
        checkedListBoxProps.CheckOnClick = true;
        checkedListBoxProps.Location = new System.Drawing.Point(12, 34);
        checkedListBoxProps.Name = "checkedListBoxProps";
        checkedListBoxProps.Size = new System.Drawing.Size(396, 220);
        checkedListBoxProps.TabIndex = 1;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 266);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 2;
        buttonOK.Text = "Remove";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 266);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 3;
        buttonCancel.Text = "Cancel";
        // FormArchivedProps
        ClientSize = new System.Drawing.Size(420, 304);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(checkedListBoxProps);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormArchivedProps";
        Text = "Manage Archived Props";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckedListBox checkedListBoxProps;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
