namespace ZenriVel.Sequencer;

partial class PreviewPlayback_Control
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
        toolStrip1 = new System.Windows.Forms.ToolStrip();
        toolStripLabelPreview = new System.Windows.Forms.ToolStripLabel();
        labelEffect = new System.Windows.Forms.Label();
        components = new System.ComponentModel.Container();
        // Bulb Quality (Preferences > Previews) is the number of samples the view takes; it is read once, when the view is made.
        var mode = OpenTK.Graphics.GraphicsMode.Default;
        glControlPreview = new OpenTK.GLControl(new OpenTK.Graphics.GraphicsMode(mode.ColorFormat, mode.Depth, mode.Stencil, SeqRegistry.Instance.AntiAlias));
        timerEffect = new System.Windows.Forms.Timer(components);
        trackBarVolume = new System.Windows.Forms.TrackBar();
        statusStrip1 = new System.Windows.Forms.StatusStrip();
        toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        ((System.ComponentModel.ISupportInitialize)trackBarVolume).BeginInit();
        SuspendLayout();
        // 
        // toolStrip1
        // 
        toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabelPreview });
        toolStrip1.Name = "toolStrip1";
        toolStrip1.TabIndex = 0;
        toolStripLabelPreview.Name = "toolStripLabelPreview";
        toolStripLabelPreview.Text = "No Preview";
        // 
        // labelEffect
        // 
        labelEffect.Dock = System.Windows.Forms.DockStyle.Top;
        labelEffect.Name = "labelEffect";
        labelEffect.Size = new System.Drawing.Size(300, 20);
        labelEffect.TabIndex = 1;
        labelEffect.Text = "No Motion Effect Selected";
        // 
        // glControlPreview
        // 
        glControlPreview.BackColor = System.Drawing.Color.Black;
        glControlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
        glControlPreview.Name = "glControlPreview";
        glControlPreview.TabIndex = 2;
        glControlPreview.Paint += GlControlPreview_Paint;
        // 
        // timerEffect
        // 
        timerEffect.Tick += TimerEffect_Tick;
        // 
        // trackBarVolume
        // 
        trackBarVolume.Dock = System.Windows.Forms.DockStyle.Bottom;
        trackBarVolume.Maximum = 100;
        trackBarVolume.Name = "trackBarVolume";
        trackBarVolume.TabIndex = 3;
        trackBarVolume.TickFrequency = 10;
        trackBarVolume.Value = 100;
        trackBarVolume.ValueChanged += TrackBarVolume_ValueChanged;
        // 
        // statusStrip1
        // 
        statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel });
        statusStrip1.Name = "statusStrip1";
        statusStrip1.SizingGrip = false;
        statusStrip1.TabIndex = 4;
        toolStripStatusLabel.Name = "toolStripStatusLabel";
        toolStripStatusLabel.Text = "Playback Stopped";
        // 
        // PreviewPlayback_Control
        // 
        ClientSize = new System.Drawing.Size(300, 300);
        Controls.Add(glControlPreview);
        Controls.Add(labelEffect);
        Controls.Add(trackBarVolume);
        Controls.Add(toolStrip1);
        Controls.Add(statusStrip1);
        DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
        HideOnClose = true;
        Name = "PreviewPlayback_Control";
        TabText = "Playback";
        Text = "Playback";
        ((System.ComponentModel.ISupportInitialize)trackBarVolume).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabelPreview;
    private System.Windows.Forms.Label labelEffect;
    private OpenTK.GLControl glControlPreview;
    private System.Windows.Forms.Timer timerEffect;
    private System.Windows.Forms.TrackBar trackBarVolume;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
}
