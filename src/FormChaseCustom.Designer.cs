namespace ZenriVel.Sequencer;

partial class FormChaseCustom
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
        radioButtonByProp = new System.Windows.Forms.RadioButton();
        radioButtonByEffect = new System.Windows.Forms.RadioButton();
        checkBoxClearArea = new System.Windows.Forms.CheckBox();
        checkBoxSameRowType = new System.Windows.Forms.CheckBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // radioButtonByProp
        radioButtonByProp.Location = new System.Drawing.Point(12, 12);
        radioButtonByProp.Name = "radioButtonByProp";
        radioButtonByProp.Size = new System.Drawing.Size(396, 23);
        radioButtonByProp.TabIndex = 0;
        radioButtonByProp.Text = "Chase from prop to prop";
        // radioButtonByEffect
        radioButtonByEffect.Location = new System.Drawing.Point(12, 43);
        radioButtonByEffect.Name = "radioButtonByEffect";
        radioButtonByEffect.Size = new System.Drawing.Size(396, 23);
        radioButtonByEffect.TabIndex = 1;
        radioButtonByEffect.Text = "Chase by effect, row by row";
        // checkBoxClearArea
        checkBoxClearArea.Location = new System.Drawing.Point(12, 74);
        checkBoxClearArea.Name = "checkBoxClearArea";
        checkBoxClearArea.Size = new System.Drawing.Size(396, 23);
        checkBoxClearArea.TabIndex = 2;
        checkBoxClearArea.Text = "Clear the chase area first";
        // checkBoxSameRowType
        checkBoxSameRowType.Location = new System.Drawing.Point(12, 105);
        checkBoxSameRowType.Name = "checkBoxSameRowType";
        checkBoxSameRowType.Size = new System.Drawing.Size(396, 23);
        checkBoxSameRowType.TabIndex = 3;
        checkBoxSameRowType.Text = "Only chase rows of the same type";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 142);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 4;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 142);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 5;
        buttonCancel.Text = "Cancel";
        // FormChaseCustom
        ClientSize = new System.Drawing.Size(420, 180);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(radioButtonByProp);
        Controls.Add(radioButtonByEffect);
        Controls.Add(checkBoxClearArea);
        Controls.Add(checkBoxSameRowType);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormChaseCustom";
        Text = "Custom Chase";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.RadioButton radioButtonByProp;
    private System.Windows.Forms.RadioButton radioButtonByEffect;
    private System.Windows.Forms.CheckBox checkBoxClearArea;
    private System.Windows.Forms.CheckBox checkBoxSameRowType;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
