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
        panelFavorites = new System.Windows.Forms.FlowLayoutPanel();
        labelFavorites = new System.Windows.Forms.Label();
        comboBoxFavorites = new System.Windows.Forms.ComboBox();
        buttonAddFavorite = new System.Windows.Forms.Button();
        buttonRemoveFavorite = new System.Windows.Forms.Button();
        panelButtons.SuspendLayout();
        panelFavorites.SuspendLayout();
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
        // panelFavorites
        // 
        panelFavorites.Controls.Add(labelFavorites);
        panelFavorites.Controls.Add(comboBoxFavorites);
        panelFavorites.Controls.Add(buttonAddFavorite);
        panelFavorites.Controls.Add(buttonRemoveFavorite);
        panelFavorites.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelFavorites.Name = "panelFavorites";
        panelFavorites.Padding = new System.Windows.Forms.Padding(4);
        panelFavorites.Size = new System.Drawing.Size(440, 38);
        panelFavorites.TabIndex = 2;
        // 
        // labelFavorites
        // 
        labelFavorites.Anchor = System.Windows.Forms.AnchorStyles.Left;
        labelFavorites.AutoSize = true;
        labelFavorites.Name = "labelFavorites";
        labelFavorites.Text = "Favorites:";
        // 
        // comboBoxFavorites
        // 
        comboBoxFavorites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxFavorites.Name = "comboBoxFavorites";
        comboBoxFavorites.Size = new System.Drawing.Size(170, 24);
        comboBoxFavorites.TabIndex = 0;
        // 
        // buttonAddFavorite
        // 
        buttonAddFavorite.Name = "buttonAddFavorite";
        buttonAddFavorite.Size = new System.Drawing.Size(70, 26);
        buttonAddFavorite.TabIndex = 1;
        buttonAddFavorite.Text = "Add...";
        buttonAddFavorite.Click += ButtonAddFavorite_Click;
        // 
        // buttonRemoveFavorite
        // 
        buttonRemoveFavorite.Name = "buttonRemoveFavorite";
        buttonRemoveFavorite.Size = new System.Drawing.Size(70, 26);
        buttonRemoveFavorite.TabIndex = 2;
        buttonRemoveFavorite.Text = "Remove";
        buttonRemoveFavorite.Click += ButtonRemoveFavorite_Click;
        // 
        // FormMotionEffect
        // 
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        ClientSize = new System.Drawing.Size(440, 600);
        Controls.Add(effectSettings);
        Controls.Add(panelFavorites);
        Controls.Add(panelButtons);
        MinimizeBox = false;
        Name = "FormMotionEffect";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Motion Effect";
        panelButtons.ResumeLayout(false);
        panelFavorites.ResumeLayout(false);
        panelFavorites.PerformLayout();
        ResumeLayout(false);
    }

    private EffectGeneratorSettings_Control effectSettings;
    private System.Windows.Forms.FlowLayoutPanel panelButtons;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.FlowLayoutPanel panelFavorites;
    private System.Windows.Forms.Label labelFavorites;
    private System.Windows.Forms.ComboBox comboBoxFavorites;
    private System.Windows.Forms.Button buttonAddFavorite;
    private System.Windows.Forms.Button buttonRemoveFavorite;
}
