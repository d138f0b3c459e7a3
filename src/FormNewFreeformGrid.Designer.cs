namespace ZenriVel.Sequencer;

partial class FormNewFreeformGrid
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
        textBoxName = new System.Windows.Forms.TextBox();
        radioButtonEmpty = new System.Windows.Forms.RadioButton();
        radioButtonDisplayed = new System.Windows.Forms.RadioButton();
        radioButtonAll = new System.Windows.Forms.RadioButton();
        checkBoxAudio = new System.Windows.Forms.CheckBox();
        checkBoxProps = new System.Windows.Forms.CheckBox();
        checkBoxMotion = new System.Windows.Forms.CheckBox();
        radioButtonIntervals = new System.Windows.Forms.RadioButton();
        label2 = new System.Windows.Forms.Label();
        numericUpDownSpacing = new System.Windows.Forms.NumericUpDown();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Grid name:";
        // textBoxName
        textBoxName.Location = new System.Drawing.Point(162, 12);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(246, 23);
        textBoxName.TabIndex = 1;
        // radioButtonEmpty
        radioButtonEmpty.Location = new System.Drawing.Point(12, 43);
        radioButtonEmpty.Name = "radioButtonEmpty";
        radioButtonEmpty.Size = new System.Drawing.Size(396, 23);
        radioButtonEmpty.TabIndex = 2;
        radioButtonEmpty.Text = "Start with no timing marks";
        radioButtonEmpty.Checked = true;
        // radioButtonDisplayed
        radioButtonDisplayed.Location = new System.Drawing.Point(12, 74);
        radioButtonDisplayed.Name = "radioButtonDisplayed";
        radioButtonDisplayed.Size = new System.Drawing.Size(396, 23);
        radioButtonDisplayed.TabIndex = 3;
        radioButtonDisplayed.Text = "Marks at the events of the displayed rows";
        // radioButtonAll
        radioButtonAll.Location = new System.Drawing.Point(12, 105);
        radioButtonAll.Name = "radioButtonAll";
        radioButtonAll.Size = new System.Drawing.Size(396, 23);
        radioButtonAll.TabIndex = 4;
        radioButtonAll.Text = "Marks at the events of every row of these kinds:";
        // checkBoxAudio
        checkBoxAudio.Location = new System.Drawing.Point(12, 136);
        checkBoxAudio.Name = "checkBoxAudio";
        checkBoxAudio.Size = new System.Drawing.Size(396, 23);
        checkBoxAudio.TabIndex = 5;
        checkBoxAudio.Text = "Beat (audio) channels";
        checkBoxAudio.Location = new System.Drawing.Point(32, 136);
        checkBoxAudio.Checked = true;
        // checkBoxProps
        checkBoxProps.Location = new System.Drawing.Point(12, 167);
        checkBoxProps.Name = "checkBoxProps";
        checkBoxProps.Size = new System.Drawing.Size(396, 23);
        checkBoxProps.TabIndex = 6;
        checkBoxProps.Text = "Prop channels";
        checkBoxProps.Location = new System.Drawing.Point(32, 167);
        checkBoxProps.Checked = true;
        // checkBoxMotion
        checkBoxMotion.Location = new System.Drawing.Point(12, 198);
        checkBoxMotion.Name = "checkBoxMotion";
        checkBoxMotion.Size = new System.Drawing.Size(396, 23);
        checkBoxMotion.TabIndex = 7;
        checkBoxMotion.Text = "Motion effect rows";
        checkBoxMotion.Location = new System.Drawing.Point(32, 198);
        checkBoxMotion.Checked = true;
        // radioButtonIntervals
        radioButtonIntervals.Location = new System.Drawing.Point(12, 229);
        radioButtonIntervals.Name = "radioButtonIntervals";
        radioButtonIntervals.Size = new System.Drawing.Size(396, 23);
        radioButtonIntervals.TabIndex = 8;
        radioButtonIntervals.Text = "Marks at regular intervals";
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 264);
        label2.Name = "label2";
        label2.Text = "Interval (seconds):";
        // numericUpDownSpacing
        numericUpDownSpacing.Location = new System.Drawing.Point(162, 260);
        numericUpDownSpacing.Name = "numericUpDownSpacing";
        numericUpDownSpacing.Size = new System.Drawing.Size(246, 23);
        numericUpDownSpacing.TabIndex = 10;
        numericUpDownSpacing.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        numericUpDownSpacing.Maximum = 600;
        numericUpDownSpacing.DecimalPlaces = 2;
        numericUpDownSpacing.Increment = 0.01M;
        numericUpDownSpacing.Value = 1M;
        // buttonOK
        buttonOK.Location = new System.Drawing.Point(240, 297);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 11;
        buttonOK.Text = "OK";
        // buttonCancel
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(328, 297);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(80, 26);
        buttonCancel.TabIndex = 12;
        buttonCancel.Text = "Cancel";
        // FormNewFreeformGrid
        ClientSize = new System.Drawing.Size(420, 335);
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(radioButtonEmpty);
        Controls.Add(radioButtonDisplayed);
        Controls.Add(radioButtonAll);
        Controls.Add(checkBoxAudio);
        Controls.Add(checkBoxProps);
        Controls.Add(checkBoxMotion);
        Controls.Add(radioButtonIntervals);
        Controls.Add(label2);
        Controls.Add(numericUpDownSpacing);
        Controls.Add(buttonOK);
        Controls.Add(buttonCancel);
        Name = "FormNewFreeformGrid";
        Text = "New Freeform Timing Grid";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.RadioButton radioButtonEmpty;
    private System.Windows.Forms.RadioButton radioButtonDisplayed;
    private System.Windows.Forms.RadioButton radioButtonAll;
    private System.Windows.Forms.CheckBox checkBoxAudio;
    private System.Windows.Forms.CheckBox checkBoxProps;
    private System.Windows.Forms.CheckBox checkBoxMotion;
    private System.Windows.Forms.RadioButton radioButtonIntervals;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownSpacing;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
}
