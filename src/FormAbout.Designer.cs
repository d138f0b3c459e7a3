namespace ZenriVel.Sequencer;

partial class FormAbout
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
        labelProduct = new System.Windows.Forms.Label();
        labelVersion = new System.Windows.Forms.Label();
        labelCopyright = new System.Windows.Forms.Label();
        textBoxSystem = new System.Windows.Forms.TextBox();
        buttonOK = new System.Windows.Forms.Button();
        SuspendLayout();
        // labelProduct
        labelProduct.Location = new System.Drawing.Point(12, 12);
        labelProduct.Name = "labelProduct";
        labelProduct.Size = new System.Drawing.Size(436, 28);
        labelProduct.TabIndex = 0;
        labelProduct.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MessageBoxFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
        // labelVersion
        labelVersion.Location = new System.Drawing.Point(12, 48);
        labelVersion.Name = "labelVersion";
        labelVersion.Size = new System.Drawing.Size(436, 20);
        labelVersion.TabIndex = 1;
        // labelCopyright
        labelCopyright.Location = new System.Drawing.Point(12, 76);
        labelCopyright.Name = "labelCopyright";
        labelCopyright.Size = new System.Drawing.Size(436, 20);
        labelCopyright.TabIndex = 2;
        // textBoxSystem
        textBoxSystem.Location = new System.Drawing.Point(12, 104);
        textBoxSystem.Name = "textBoxSystem";
        textBoxSystem.Size = new System.Drawing.Size(436, 160);
        textBoxSystem.TabIndex = 3;
        textBoxSystem.Multiline = true;
        textBoxSystem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        textBoxSystem.ReadOnly = true;
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(368, 278);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 4;
        buttonOK.Text = "OK";
        // FormAbout
        ClientSize = new System.Drawing.Size(460, 316);
        AcceptButton = buttonOK;
        Controls.Add(labelProduct);
        Controls.Add(labelVersion);
        Controls.Add(labelCopyright);
        Controls.Add(textBoxSystem);
        Controls.Add(buttonOK);
        Name = "FormAbout";
        Text = "About";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelProduct;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label labelCopyright;
    private System.Windows.Forms.TextBox textBoxSystem;
    private System.Windows.Forms.Button buttonOK;
}
