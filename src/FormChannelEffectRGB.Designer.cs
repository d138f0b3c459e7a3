namespace ZenriVel.Sequencer;

partial class FormChannelEffectRGB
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
        comboBoxEffect = new System.Windows.Forms.ComboBox();
        label2 = new System.Windows.Forms.Label();
        buttonStartColor = new System.Windows.Forms.Button();
        label3 = new System.Windows.Forms.Label();
        buttonEndColor = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Effect:";
        // comboBoxEffect
        comboBoxEffect.Location = new System.Drawing.Point(162, 12);
        comboBoxEffect.Name = "comboBoxEffect";
        comboBoxEffect.Size = new System.Drawing.Size(246, 23);
        comboBoxEffect.TabIndex = 1;
        comboBoxEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 47);
        label2.Name = "label2";
        label2.Text = "Start color:";
        // buttonStartColor
        buttonStartColor.Location = new System.Drawing.Point(162, 43);
        buttonStartColor.Name = "buttonStartColor";
        buttonStartColor.Size = new System.Drawing.Size(246, 23);
        buttonStartColor.TabIndex = 3;
        buttonStartColor.Text = "";
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 78);
        label3.Name = "label3";
        label3.Text = "End color:";
        // buttonEndColor
        buttonEndColor.Location = new System.Drawing.Point(162, 74);
        buttonEndColor.Name = "buttonEndColor";
        buttonEndColor.Size = new System.Drawing.Size(246, 23);
        buttonEndColor.TabIndex = 5;
        buttonEndColor.Text = "";
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(240, 111);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 6;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 111);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 7;
        buttonCancel.Text = "Cancel";
        // FormChannelEffectRGB
        ClientSize = new System.Drawing.Size(420, 149);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(comboBoxEffect);
        Controls.Add(label2);
        Controls.Add(buttonStartColor);
        Controls.Add(label3);
        Controls.Add(buttonEndColor);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormChannelEffectRGB";
        Text = "RGB Channel Effect";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxEffect;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonStartColor;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button buttonEndColor;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
