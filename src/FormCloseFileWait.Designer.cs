namespace ZenriVel.Sequencer;

partial class FormCloseFileWait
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
        SuspendLayout();
        // 
        // labelMessage
        // 
        labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
        labelMessage.Name = "labelMessage";
        labelMessage.TabIndex = 0;
        labelMessage.Text = "Closing the sequence, please wait...";
        labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // FormCloseFileWait
        // 
        ClientSize = new System.Drawing.Size(300, 80);
        ControlBox = false;
        Controls.Add(labelMessage);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Name = "FormCloseFileWait";
        ShowIcon = false;
        ShowInTaskbar = false;
        Text = "Closing";
        ResumeLayout(false);
    }

    private System.Windows.Forms.Label labelMessage;
}
