namespace ZenriVel.Sequencer;

partial class FormMotionEffectsUnplayable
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
        listBoxProps = new System.Windows.Forms.ListBox();
        buttonOK = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelInfo
        labelInfo.Location = new System.Drawing.Point(12, 12);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(396, 48);
        labelInfo.TabIndex = 0;
        labelInfo.Text = "These props have motion effects but are on networks that are not enhanced, so their motion effects will not be shown on the lights:";
        // listBoxProps
        listBoxProps.Location = new System.Drawing.Point(12, 68);
        listBoxProps.Name = "listBoxProps";
        listBoxProps.Size = new System.Drawing.Size(396, 200);
        listBoxProps.TabIndex = 1;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(328, 282);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 2;
        buttonOK.Text = "OK";
        // FormMotionEffectsUnplayable
        ClientSize = new System.Drawing.Size(420, 320);
        AcceptButton = buttonOK;
        Controls.Add(labelInfo);
        Controls.Add(listBoxProps);
        Controls.Add(buttonOK);
        Name = "FormMotionEffectsUnplayable";
        Text = "Motion Effects Cannot Play";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.ListBox listBoxProps;
    private System.Windows.Forms.Button buttonOK;
}
