namespace ZenriVel.Sequencer;

partial class FormMotionEffect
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
        effectSettings = new EffectGeneratorSettings_Control();
        panelButtons = new System.Windows.Forms.FlowLayoutPanel();
        buttonCancel = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        panelButtons.SuspendLayout();
        SuspendLayout();
        // 
        // effectSettings
        // 
        effectSettings.Dock = System.Windows.Forms.DockStyle.Fill;
        effectSettings.Name = "effectSettings";
        effectSettings.TabIndex = 0;
        // 
        // panelButtons
        // 
        panelButtons.Controls.Add(buttonCancel);
        panelButtons.Controls.Add(buttonOK);
        panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        panelButtons.Name = "panelButtons";
        panelButtons.Padding = new System.Windows.Forms.Padding(4);
        panelButtons.Size = new System.Drawing.Size(440, 40);
        panelButtons.TabIndex = 1;
        // 
        // buttonCancel
        // 
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 1;
        buttonCancel.Text = "Cancel";
        // 
        // buttonOK
        // 
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 0;
        buttonOK.Text = "OK";
        // 
        // FormMotionEffect
        // 
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        ClientSize = new System.Drawing.Size(440, 600);
        Controls.Add(effectSettings);
        Controls.Add(panelButtons);
        MinimizeBox = false;
        Name = "FormMotionEffect";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Motion Effect";
        panelButtons.ResumeLayout(false);
        ResumeLayout(false);
    }

    private EffectGeneratorSettings_Control effectSettings;
    private System.Windows.Forms.FlowLayoutPanel panelButtons;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
}
