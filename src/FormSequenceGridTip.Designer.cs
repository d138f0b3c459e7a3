namespace ZenriVel.Sequencer;

partial class FormSequenceGridTip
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
        labelRowName = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        labelGridTime = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        labelEffectTime = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        labelEffectType = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        labelEffectIntensity = new System.Windows.Forms.Label();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Row:";
        // labelRowName
        labelRowName.Location = new System.Drawing.Point(102, 12);
        labelRowName.Name = "labelRowName";
        labelRowName.Size = new System.Drawing.Size(186, 18);
        labelRowName.TabIndex = 1;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 36);
        label2.Name = "label2";
        label2.Text = "Grid time:";
        // labelGridTime
        labelGridTime.Location = new System.Drawing.Point(102, 32);
        labelGridTime.Name = "labelGridTime";
        labelGridTime.Size = new System.Drawing.Size(186, 18);
        labelGridTime.TabIndex = 3;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 56);
        label3.Name = "label3";
        label3.Text = "Effect time:";
        // labelEffectTime
        labelEffectTime.Location = new System.Drawing.Point(102, 52);
        labelEffectTime.Name = "labelEffectTime";
        labelEffectTime.Size = new System.Drawing.Size(186, 18);
        labelEffectTime.TabIndex = 5;
        // label4
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 76);
        label4.Name = "label4";
        label4.Text = "Effect:";
        // labelEffectType
        labelEffectType.Location = new System.Drawing.Point(102, 72);
        labelEffectType.Name = "labelEffectType";
        labelEffectType.Size = new System.Drawing.Size(186, 18);
        labelEffectType.TabIndex = 7;
        // label5
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(12, 96);
        label5.Name = "label5";
        label5.Text = "Intensity:";
        // labelEffectIntensity
        labelEffectIntensity.Location = new System.Drawing.Point(102, 92);
        labelEffectIntensity.Name = "labelEffectIntensity";
        labelEffectIntensity.Size = new System.Drawing.Size(186, 36);
        labelEffectIntensity.TabIndex = 9;
        // FormSequenceGridTip
        ClientSize = new System.Drawing.Size(300, 134);
        Controls.Add(label1);
        Controls.Add(labelRowName);
        Controls.Add(label2);
        Controls.Add(labelGridTime);
        Controls.Add(label3);
        Controls.Add(labelEffectTime);
        Controls.Add(label4);
        Controls.Add(labelEffectType);
        Controls.Add(label5);
        Controls.Add(labelEffectIntensity);
        Name = "FormSequenceGridTip";
        BackColor = System.Drawing.SystemColors.Info;
        ControlBox = false;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        Text = "";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label labelRowName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label labelGridTime;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label labelEffectTime;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label labelEffectType;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label labelEffectIntensity;
}
