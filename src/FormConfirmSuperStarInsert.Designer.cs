namespace ZenriVel.Sequencer;

partial class FormConfirmSuperStarInsert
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
        labelMessage = new System.Windows.Forms.Label();
        checkBoxDontShow = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelMessage
        labelMessage.Location = new System.Drawing.Point(12, 12);
        labelMessage.Name = "labelMessage";
        labelMessage.Size = new System.Drawing.Size(396, 60);
        labelMessage.TabIndex = 0;
        labelMessage.Text = "A SuperStar effect is already in this area and will be replaced. Are you sure you want to continue?";
        // checkBoxDontShow
        checkBoxDontShow.Location = new System.Drawing.Point(12, 80);
        checkBoxDontShow.Name = "checkBoxDontShow";
        checkBoxDontShow.Size = new System.Drawing.Size(396, 23);
        checkBoxDontShow.TabIndex = 1;
        checkBoxDontShow.Text = "Don't show this message again";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 117);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 2;
        buttonOK.Text = "Continue";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 117);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 3;
        buttonCancel.Text = "Cancel";
        // FormConfirmSuperStarInsert
        ClientSize = new System.Drawing.Size(420, 155);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelMessage);
        Controls.Add(checkBoxDontShow);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormConfirmSuperStarInsert";
        Text = "SuperStar Effect";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelMessage;
    private System.Windows.Forms.CheckBox checkBoxDontShow;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
