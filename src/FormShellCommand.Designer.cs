namespace ZenriVel.Sequencer;

partial class FormShellCommand
{
	private System.ComponentModel.IContainer? components = null;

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
		tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
		buttonOK = new System.Windows.Forms.Button();
		buttonCancel = new System.Windows.Forms.Button();
		buttonHelp = new System.Windows.Forms.Button();
		groupBox2 = new ZenriVel.CommonControls.GroupBoxWithBorderColor();
		tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
		tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
		label3 = new System.Windows.Forms.Label();
		radioButtonHidden = new System.Windows.Forms.RadioButton();
		radioButtonNormalFocus = new System.Windows.Forms.RadioButton();
		radioButtonMinFocus = new System.Windows.Forms.RadioButton();
		radioButtonMaxFocus = new System.Windows.Forms.RadioButton();
		radioButtonNormalNoFocus = new System.Windows.Forms.RadioButton();
		radioButtonMinNoFocus = new System.Windows.Forms.RadioButton();
		label1 = new System.Windows.Forms.Label();
		radioButtonCmdNone = new System.Windows.Forms.RadioButton();
		radioButtonCmdExisting = new System.Windows.Forms.RadioButton();
		radioButtonCmdNew = new System.Windows.Forms.RadioButton();
		tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
		textBoxCmdNew = new System.Windows.Forms.TextBox();
		buttonSelectNew = new System.Windows.Forms.Button();
		tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
		comboBoxCmdExisting = new System.Windows.Forms.ComboBox();
		buttonCopy = new System.Windows.Forms.Button();
		buttonDelete = new System.Windows.Forms.Button();
		openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		tableLayoutPanel1.SuspendLayout();
		tableLayoutPanel2.SuspendLayout();
		groupBox2.SuspendLayout();
		tableLayoutPanel3.SuspendLayout();
		tableLayoutPanel4.SuspendLayout();
		tableLayoutPanel5.SuspendLayout();
		tableLayoutPanel6.SuspendLayout();
		SuspendLayout();
		// 
		// tableLayoutPanel1
		// 
		tableLayoutPanel1.ColumnCount = 1;
		tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
		tableLayoutPanel1.Controls.Add(groupBox2, 0, 0);
		tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		tableLayoutPanel1.RowCount = 2;
		tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel1.Size = new System.Drawing.Size(618, 460);
		tableLayoutPanel1.TabIndex = 0;
		// 
		// tableLayoutPanel2
		// 
		tableLayoutPanel2.AutoSize = true;
		tableLayoutPanel2.ColumnCount = 3;
		tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tableLayoutPanel2.Controls.Add(buttonOK, 1, 0);
		tableLayoutPanel2.Controls.Add(buttonCancel, 2, 0);
		tableLayoutPanel2.Controls.Add(buttonHelp, 0, 0);
		tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
		tableLayoutPanel2.Location = new System.Drawing.Point(3, 405);
		tableLayoutPanel2.Name = "tableLayoutPanel2";
		tableLayoutPanel2.RowCount = 1;
		tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		tableLayoutPanel2.Size = new System.Drawing.Size(612, 52);
		tableLayoutPanel2.TabIndex = 2;
		// 
		// buttonOK
		// 
		buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
		buttonOK.Location = new System.Drawing.Point(385, 12);
		buttonOK.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
		buttonOK.Name = "buttonOK";
		buttonOK.Size = new System.Drawing.Size(87, 27);
		buttonOK.TabIndex = 0;
		buttonOK.Text = "OK";
		buttonOK.UseVisualStyleBackColor = true;
		buttonOK.Click += ButtonOK_Click;
		// 
		// buttonCancel
		// 
		buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
		buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		buttonCancel.Location = new System.Drawing.Point(500, 12);
		buttonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new System.Drawing.Size(87, 27);
		buttonCancel.TabIndex = 1;
		buttonCancel.Text = "Cancel";
		buttonCancel.UseVisualStyleBackColor = true;
		// 
		// buttonHelp
		// 
		buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
		buttonHelp.Location = new System.Drawing.Point(15, 12);
		buttonHelp.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		buttonHelp.Name = "buttonHelp";
		buttonHelp.Size = new System.Drawing.Size(87, 27);
		buttonHelp.TabIndex = 2;
		buttonHelp.Text = "Help";
		buttonHelp.UseVisualStyleBackColor = true;
		buttonHelp.Click += ButtonHelp_Click;
		// 
		// groupBox2
		// 
		groupBox2.AutoSize = true;
		groupBox2.BorderColor = System.Drawing.Color.Black;
		groupBox2.Controls.Add(tableLayoutPanel3);
		groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
		groupBox2.Location = new System.Drawing.Point(9, 9);
		groupBox2.Margin = new System.Windows.Forms.Padding(9);
		groupBox2.Name = "groupBox2";
		groupBox2.Size = new System.Drawing.Size(600, 384);
		groupBox2.TabIndex = 0;
		groupBox2.TabStop = false;
		groupBox2.Text = "Command ";
		// 
		// tableLayoutPanel3
		// 
		tableLayoutPanel3.AutoSize = true;
		tableLayoutPanel3.ColumnCount = 1;
		tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 6);
		tableLayoutPanel3.Controls.Add(label1, 0, 0);
		tableLayoutPanel3.Controls.Add(radioButtonCmdNone, 0, 1);
		tableLayoutPanel3.Controls.Add(radioButtonCmdExisting, 0, 2);
		tableLayoutPanel3.Controls.Add(radioButtonCmdNew, 0, 4);
		tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 0, 5);
		tableLayoutPanel3.Controls.Add(tableLayoutPanel6, 0, 3);
		tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
		tableLayoutPanel3.Location = new System.Drawing.Point(3, 19);
		tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(6);
		tableLayoutPanel3.Name = "tableLayoutPanel3";
		tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(6);
		tableLayoutPanel3.RowCount = 7;
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel3.Size = new System.Drawing.Size(594, 362);
		tableLayoutPanel3.TabIndex = 0;
		// 
		// tableLayoutPanel4
		// 
		tableLayoutPanel4.AutoSize = true;
		tableLayoutPanel4.ColumnCount = 1;
		tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel4.Controls.Add(label3, 0, 0);
		tableLayoutPanel4.Controls.Add(radioButtonHidden, 0, 1);
		tableLayoutPanel4.Controls.Add(radioButtonNormalFocus, 0, 2);
		tableLayoutPanel4.Controls.Add(radioButtonMinFocus, 0, 3);
		tableLayoutPanel4.Controls.Add(radioButtonMaxFocus, 0, 4);
		tableLayoutPanel4.Controls.Add(radioButtonNormalNoFocus, 0, 5);
		tableLayoutPanel4.Controls.Add(radioButtonMinNoFocus, 0, 6);
		tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
		tableLayoutPanel4.Location = new System.Drawing.Point(31, 167);
		tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(25, 6, 6, 6);
		tableLayoutPanel4.Name = "tableLayoutPanel4";
		tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(6);
		tableLayoutPanel4.RowCount = 7;
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel4.Size = new System.Drawing.Size(551, 183);
		tableLayoutPanel4.TabIndex = 0;
		// 
		// label3
		// 
		label3.AutoSize = true;
		label3.Location = new System.Drawing.Point(9, 9);
		label3.Margin = new System.Windows.Forms.Padding(3);
		label3.Name = "label3";
		label3.Size = new System.Drawing.Size(427, 15);
		label3.TabIndex = 0;
		label3.Text = "Please select the window style you want to use when the command is executed.";
		// 
		// radioButtonHidden
		// 
		radioButtonHidden.AutoSize = true;
		radioButtonHidden.Location = new System.Drawing.Point(9, 30);
		radioButtonHidden.Name = "radioButtonHidden";
		radioButtonHidden.Size = new System.Drawing.Size(340, 19);
		radioButtonHidden.TabIndex = 1;
		radioButtonHidden.Text = "Hidden: The window is hidden, and the focus is passed to it.";
		radioButtonHidden.UseVisualStyleBackColor = true;
		// 
		// radioButtonNormalFocus
		// 
		radioButtonNormalFocus.AutoSize = true;
		radioButtonNormalFocus.Location = new System.Drawing.Point(9, 55);
		radioButtonNormalFocus.Name = "radioButtonNormalFocus";
		radioButtonNormalFocus.Size = new System.Drawing.Size(441, 19);
		radioButtonNormalFocus.TabIndex = 2;
		radioButtonNormalFocus.Text = "Normal, Focus: The window is displayed normally, and the focus is passed to it.";
		radioButtonNormalFocus.UseVisualStyleBackColor = true;
		// 
		// radioButtonMinFocus
		// 
		radioButtonMinFocus.AutoSize = true;
		radioButtonMinFocus.Checked = true;
		radioButtonMinFocus.Location = new System.Drawing.Point(9, 80);
		radioButtonMinFocus.Name = "radioButtonMinFocus";
		radioButtonMinFocus.Size = new System.Drawing.Size(413, 19);
		radioButtonMinFocus.TabIndex = 3;
		radioButtonMinFocus.TabStop = true;
		radioButtonMinFocus.Text = "Minimized, Focus: The window is minimized, and the focus is passed to it.";
		radioButtonMinFocus.UseVisualStyleBackColor = true;
		// 
		// radioButtonMaxFocus
		// 
		radioButtonMaxFocus.AutoSize = true;
		radioButtonMaxFocus.Location = new System.Drawing.Point(9, 105);
		radioButtonMaxFocus.Name = "radioButtonMaxFocus";
		radioButtonMaxFocus.Size = new System.Drawing.Size(417, 19);
		radioButtonMaxFocus.TabIndex = 4;
		radioButtonMaxFocus.Text = "Maximized, Focus: The window is maximized, and the focus is passed to it.";
		radioButtonMaxFocus.UseVisualStyleBackColor = true;
		// 
		// radioButtonNormalNoFocus
		// 
		radioButtonNormalNoFocus.AutoSize = true;
		radioButtonNormalNoFocus.Location = new System.Drawing.Point(9, 130);
		radioButtonNormalNoFocus.Name = "radioButtonNormalNoFocus";
		radioButtonNormalNoFocus.Size = new System.Drawing.Size(479, 19);
		radioButtonNormalNoFocus.TabIndex = 5;
		radioButtonNormalNoFocus.Text = "Normal, No Focus: The window is displayed normally, but the focus is not passed to it.";
		radioButtonNormalNoFocus.UseVisualStyleBackColor = true;
		// 
		// radioButtonMinNoFocus
		// 
		radioButtonMinNoFocus.AutoSize = true;
		radioButtonMinNoFocus.Location = new System.Drawing.Point(9, 155);
		radioButtonMinNoFocus.Name = "radioButtonMinNoFocus";
		radioButtonMinNoFocus.Size = new System.Drawing.Size(451, 19);
		radioButtonMinNoFocus.TabIndex = 6;
		radioButtonMinNoFocus.Text = "Minimized, No Focus: The window is minimized, but the focus is not passed to it.";
		radioButtonMinNoFocus.UseVisualStyleBackColor = true;
		// 
		// label1
		// 
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(9, 6);
		label1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(512, 15);
		label1.TabIndex = 0;
		label1.Text = "Please enter the Windows shell command that you want executed whenever this sequence runs.";
		// 
		// radioButtonCmdNone
		// 
		radioButtonCmdNone.AutoSize = true;
		radioButtonCmdNone.Checked = true;
		radioButtonCmdNone.Location = new System.Drawing.Point(9, 34);
		radioButtonCmdNone.Name = "radioButtonCmdNone";
		radioButtonCmdNone.Size = new System.Drawing.Size(99, 19);
		radioButtonCmdNone.TabIndex = 3;
		radioButtonCmdNone.TabStop = true;
		radioButtonCmdNone.Text = "No command";
		radioButtonCmdNone.UseVisualStyleBackColor = true;
		// 
		// radioButtonCmdExisting
		// 
		radioButtonCmdExisting.AutoSize = true;
		radioButtonCmdExisting.Location = new System.Drawing.Point(9, 59);
		radioButtonCmdExisting.Name = "radioButtonCmdExisting";
		radioButtonCmdExisting.Size = new System.Drawing.Size(126, 19);
		radioButtonCmdExisting.TabIndex = 4;
		radioButtonCmdExisting.Text = "Existing Command";
		radioButtonCmdExisting.UseVisualStyleBackColor = true;
		radioButtonCmdExisting.CheckedChanged += RadioButtonCmdExisting_CheckedChanged;
		// 
		// radioButtonCmdNew
		// 
		radioButtonCmdNew.AutoSize = true;
		radioButtonCmdNew.Location = new System.Drawing.Point(9, 113);
		radioButtonCmdNew.Name = "radioButtonCmdNew";
		radioButtonCmdNew.Size = new System.Drawing.Size(109, 19);
		radioButtonCmdNew.TabIndex = 6;
		radioButtonCmdNew.Text = "New Command";
		radioButtonCmdNew.UseVisualStyleBackColor = true;
		radioButtonCmdNew.CheckedChanged += RadioButtonCmdNew_CheckedChanged;
		// 
		// tableLayoutPanel5
		// 
		tableLayoutPanel5.AutoSize = true;
		tableLayoutPanel5.ColumnCount = 2;
		tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tableLayoutPanel5.Controls.Add(textBoxCmdNew, 0, 0);
		tableLayoutPanel5.Controls.Add(buttonSelectNew, 1, 0);
		tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
		tableLayoutPanel5.Location = new System.Drawing.Point(6, 135);
		tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
		tableLayoutPanel5.Name = "tableLayoutPanel5";
		tableLayoutPanel5.RowCount = 1;
		tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutPanel5.Size = new System.Drawing.Size(582, 26);
		tableLayoutPanel5.TabIndex = 7;
		// 
		// textBoxCmdNew
		// 
		textBoxCmdNew.Enabled = false;
		textBoxCmdNew.Location = new System.Drawing.Point(25, 0);
		textBoxCmdNew.Margin = new System.Windows.Forms.Padding(25, 0, 3, 3);
		textBoxCmdNew.MaxLength = 300;
		textBoxCmdNew.Name = "textBoxCmdNew";
		textBoxCmdNew.Size = new System.Drawing.Size(473, 23);
		textBoxCmdNew.TabIndex = 2;
		// 
		// buttonSelectNew
		// 
		buttonSelectNew.AutoSize = true;
		buttonSelectNew.Enabled = false;
		buttonSelectNew.Location = new System.Drawing.Point(504, 0);
		buttonSelectNew.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
		buttonSelectNew.Name = "buttonSelectNew";
		buttonSelectNew.Size = new System.Drawing.Size(75, 23);
		buttonSelectNew.TabIndex = 3;
		buttonSelectNew.Text = "Select...";
		buttonSelectNew.UseVisualStyleBackColor = true;
		buttonSelectNew.Click += ButtonSelectNew_Click;
		// 
		// tableLayoutPanel6
		// 
		tableLayoutPanel6.AutoSize = true;
		tableLayoutPanel6.ColumnCount = 3;
		tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tableLayoutPanel6.Controls.Add(comboBoxCmdExisting, 0, 0);
		tableLayoutPanel6.Controls.Add(buttonCopy, 1, 0);
		tableLayoutPanel6.Controls.Add(buttonDelete, 2, 0);
		tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
		tableLayoutPanel6.Location = new System.Drawing.Point(6, 81);
		tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
		tableLayoutPanel6.Name = "tableLayoutPanel6";
		tableLayoutPanel6.RowCount = 1;
		tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		tableLayoutPanel6.Size = new System.Drawing.Size(582, 29);
		tableLayoutPanel6.TabIndex = 8;
		// 
		// comboBoxCmdExisting
		// 
		comboBoxCmdExisting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		comboBoxCmdExisting.Enabled = false;
		comboBoxCmdExisting.FormattingEnabled = true;
		comboBoxCmdExisting.Location = new System.Drawing.Point(25, 0);
		comboBoxCmdExisting.Margin = new System.Windows.Forms.Padding(25, 0, 3, 6);
		comboBoxCmdExisting.Name = "comboBoxCmdExisting";
		comboBoxCmdExisting.Size = new System.Drawing.Size(498, 23);
		comboBoxCmdExisting.TabIndex = 5;
		// 
		// buttonCopy
		// 
		buttonCopy.AutoSize = true;
		buttonCopy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		buttonCopy.Enabled = false;
		buttonCopy.Image = Properties.Resources.tsCopy;
		buttonCopy.Location = new System.Drawing.Point(529, 1);
		buttonCopy.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
		buttonCopy.Name = "buttonCopy";
		buttonCopy.Size = new System.Drawing.Size(22, 22);
		buttonCopy.TabIndex = 6;
		buttonCopy.UseVisualStyleBackColor = true;
		buttonCopy.Click += ButtonCopy_Click;
		// 
		// buttonDelete
		// 
		buttonDelete.AutoSize = true;
		buttonDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		buttonDelete.Enabled = false;
		buttonDelete.Image = Properties.Resources.DeleteHS;
		buttonDelete.Location = new System.Drawing.Point(557, 1);
		buttonDelete.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
		buttonDelete.Name = "buttonDelete";
		buttonDelete.Size = new System.Drawing.Size(22, 22);
		buttonDelete.TabIndex = 7;
		buttonDelete.UseVisualStyleBackColor = true;
		buttonDelete.Click += ButtonDelete_Click;
		// 
		// openFileDialog1
		// 
		openFileDialog1.AddExtension = false;
		openFileDialog1.Filter = "Programs and Batch files (*.exe, *.bat, *.cmd)|*.exe;*.bat;*.cmd";
		openFileDialog1.Title = "Select File";
		// 
		// FormShellCommand
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = buttonCancel;
		ClientSize = new System.Drawing.Size(618, 460);
		Controls.Add(tableLayoutPanel1);
		Name = "FormShellCommand";
		Text = "Windows Shell Command";
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		tableLayoutPanel2.ResumeLayout(false);
		groupBox2.ResumeLayout(false);
		groupBox2.PerformLayout();
		tableLayoutPanel3.ResumeLayout(false);
		tableLayoutPanel3.PerformLayout();
		tableLayoutPanel4.ResumeLayout(false);
		tableLayoutPanel4.PerformLayout();
		tableLayoutPanel5.ResumeLayout(false);
		tableLayoutPanel5.PerformLayout();
		tableLayoutPanel6.ResumeLayout(false);
		tableLayoutPanel6.PerformLayout();
		ResumeLayout(false);
	}

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
	private System.Windows.Forms.Button buttonOK;
	private System.Windows.Forms.Button buttonCancel;
	private ZenriVel.CommonControls.GroupBoxWithBorderColor groupBox2;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.TextBox textBoxCmdNew;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.RadioButton radioButtonHidden;
	private System.Windows.Forms.RadioButton radioButtonNormalFocus;
	private System.Windows.Forms.RadioButton radioButtonMinFocus;
	private System.Windows.Forms.RadioButton radioButtonMaxFocus;
	private System.Windows.Forms.RadioButton radioButtonNormalNoFocus;
	private System.Windows.Forms.RadioButton radioButtonMinNoFocus;
	private System.Windows.Forms.RadioButton radioButtonCmdNone;
	private System.Windows.Forms.RadioButton radioButtonCmdExisting;
	private System.Windows.Forms.ComboBox comboBoxCmdExisting;
	private System.Windows.Forms.RadioButton radioButtonCmdNew;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
	private System.Windows.Forms.Button buttonSelectNew;
	private System.Windows.Forms.Button buttonHelp;
	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
	private System.Windows.Forms.Button buttonCopy;
	private System.Windows.Forms.Button buttonDelete;
}
