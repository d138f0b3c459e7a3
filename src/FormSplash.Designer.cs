namespace ZenriVel.Sequencer;

partial class FormSplash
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
        labelTitle = new System.Windows.Forms.Label();
        labelVersion = new System.Windows.Forms.Label();
        labelStatus = new System.Windows.Forms.Label();
        SuspendLayout();
        // 
        // labelTitle
        // 
        labelTitle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MessageBoxFont.FontFamily, 18F, System.Drawing.FontStyle.Bold);
        labelTitle.Location = new System.Drawing.Point(20, 30);
        labelTitle.Name = "labelTitle";
        labelTitle.Size = new System.Drawing.Size(420, 40);
        labelTitle.TabIndex = 0;
        // 
        // labelVersion
        // 
        labelVersion.Location = new System.Drawing.Point(22, 80);
        labelVersion.Name = "labelVersion";
        labelVersion.Size = new System.Drawing.Size(420, 20);
        labelVersion.TabIndex = 1;
        // 
        // labelStatus
        // 
        labelStatus.Location = new System.Drawing.Point(22, 180);
        labelStatus.Name = "labelStatus";
        labelStatus.Size = new System.Drawing.Size(420, 20);
        labelStatus.TabIndex = 2;
        labelStatus.Text = "Loading...";
        // 
        // FormSplash
        // 
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(460, 220);
        ControlBox = false;
        Controls.Add(labelTitle);
        Controls.Add(labelVersion);
        Controls.Add(labelStatus);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Name = "FormSplash";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        ResumeLayout(false);
    }

    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label labelStatus;
}
