namespace ZenriVel.Sequencer;

partial class FormUpgradeBuildPreview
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
        radioButtonNew = new System.Windows.Forms.RadioButton();
        label1 = new System.Windows.Forms.Label();
        textBoxPreviewName = new System.Windows.Forms.TextBox();
        radioButtonExisting = new System.Windows.Forms.RadioButton();
        listBoxPreviews = new System.Windows.Forms.ListBox();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 48);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "This sequence was made with an older sequencer. Its channels need a preview: make a new preview from them, or map them onto an existing preview.";
        // radioButtonNew
        radioButtonNew.Location = new System.Drawing.Point(12, 68);
        radioButtonNew.Name = "radioButtonNew";
        radioButtonNew.Size = new System.Drawing.Size(396, 23);
        radioButtonNew.TabIndex = 1;
        radioButtonNew.Text = "Create a new preview from the sequence channels";
        radioButtonNew.Checked = true;
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 103);
        label1.Name = "label1";
        label1.Text = "New preview name:";
        // textBoxPreviewName
        textBoxPreviewName.Location = new System.Drawing.Point(162, 99);
        textBoxPreviewName.Name = "textBoxPreviewName";
        textBoxPreviewName.Size = new System.Drawing.Size(246, 23);
        textBoxPreviewName.TabIndex = 3;
        // radioButtonExisting
        radioButtonExisting.Location = new System.Drawing.Point(12, 130);
        radioButtonExisting.Name = "radioButtonExisting";
        radioButtonExisting.Size = new System.Drawing.Size(396, 23);
        radioButtonExisting.TabIndex = 4;
        radioButtonExisting.Text = "Use an existing preview:";
        // listBoxPreviews
        listBoxPreviews.Location = new System.Drawing.Point(12, 161);
        listBoxPreviews.Name = "listBoxPreviews";
        listBoxPreviews.Size = new System.Drawing.Size(396, 140);
        listBoxPreviews.TabIndex = 5;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 315);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 6;
        buttonOK.Text = "Convert";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 315);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 7;
        buttonCancel.Text = "Cancel";
        // FormUpgradeBuildPreview
        ClientSize = new System.Drawing.Size(420, 353);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(labelInfo);
        Controls.Add(radioButtonNew);
        Controls.Add(label1);
        Controls.Add(textBoxPreviewName);
        Controls.Add(radioButtonExisting);
        Controls.Add(listBoxPreviews);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormUpgradeBuildPreview";
        Text = "Convert Legacy Sequence";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.RadioButton radioButtonNew;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxPreviewName;
    private System.Windows.Forms.RadioButton radioButtonExisting;
    private System.Windows.Forms.ListBox listBoxPreviews;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
