namespace ZenriVel.Sequencer
{
    partial class FormSkewRows
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CommonControls.GroupBoxWithBorderColor pE_GroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.RadioButton radioButtonEarlier;
        private System.Windows.Forms.RadioButton radioButtonLater;
        private CommonControls.GroupBoxWithBorderColor pE_GroupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private CommonControls.GroupBoxWithBorderColor groupBoxWithBorderColor1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox checkBoxEffects;
        private System.Windows.Forms.CheckBox checkBoxTiming;
        private System.Windows.Forms.RadioButton radioButtonAllTimingGrids;
        private System.Windows.Forms.RadioButton radioButtonCurrentTimingGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pE_GroupBox1 = new CommonControls.GroupBoxWithBorderColor();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            radioButtonEarlier = new System.Windows.Forms.RadioButton();
            radioButtonLater = new System.Windows.Forms.RadioButton();
            pE_GroupBox2 = new CommonControls.GroupBoxWithBorderColor();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            groupBoxWithBorderColor1 = new CommonControls.GroupBoxWithBorderColor();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            checkBoxEffects = new System.Windows.Forms.CheckBox();
            checkBoxTiming = new System.Windows.Forms.CheckBox();
            radioButtonAllTimingGrids = new System.Windows.Forms.RadioButton();
            radioButtonCurrentTimingGrid = new System.Windows.Forms.RadioButton();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            pE_GroupBox1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            pE_GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            groupBoxWithBorderColor1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(pE_GroupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(pE_GroupBox2, 0, 1);
            tableLayoutPanel1.Controls.Add(groupBoxWithBorderColor1, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            tableLayoutPanel1.Size = new System.Drawing.Size(346, 435);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // pE_GroupBox1
            // 
            pE_GroupBox1.AutoSize = true;
            pE_GroupBox1.BorderColor = System.Drawing.Color.Black;
            pE_GroupBox1.Controls.Add(tableLayoutPanel3);
            pE_GroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            pE_GroupBox1.Location = new System.Drawing.Point(12, 12);
            pE_GroupBox1.Margin = new System.Windows.Forms.Padding(12);
            pE_GroupBox1.Name = "pE_GroupBox1";
            pE_GroupBox1.Size = new System.Drawing.Size(322, 92);
            pE_GroupBox1.TabIndex = 0;
            pE_GroupBox1.TabStop = false;
            pE_GroupBox1.Text = "Direction to Skew ";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(radioButtonEarlier, 0, 0);
            tableLayoutPanel3.Controls.Add(radioButtonLater, 0, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(316, 70);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // radioButtonEarlier
            // 
            radioButtonEarlier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            radioButtonEarlier.AutoSize = true;
            radioButtonEarlier.Checked = true;
            radioButtonEarlier.Location = new System.Drawing.Point(8, 8);
            radioButtonEarlier.Margin = new System.Windows.Forms.Padding(8);
            radioButtonEarlier.Name = "radioButtonEarlier";
            radioButtonEarlier.Size = new System.Drawing.Size(149, 19);
            radioButtonEarlier.TabIndex = 0;
            radioButtonEarlier.TabStop = true;
            radioButtonEarlier.Text = "Skew to the left (earlier)";
            radioButtonEarlier.UseVisualStyleBackColor = true;
            // 
            // radioButtonLater
            // 
            radioButtonLater.Anchor = System.Windows.Forms.AnchorStyles.Left;
            radioButtonLater.AutoSize = true;
            radioButtonLater.Location = new System.Drawing.Point(8, 43);
            radioButtonLater.Margin = new System.Windows.Forms.Padding(8);
            radioButtonLater.Name = "radioButtonLater";
            radioButtonLater.Size = new System.Drawing.Size(148, 19);
            radioButtonLater.TabIndex = 1;
            radioButtonLater.Text = "Skew to the right (later)";
            radioButtonLater.UseVisualStyleBackColor = true;
            // 
            // pE_GroupBox2
            // 
            pE_GroupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pE_GroupBox2.BorderColor = System.Drawing.Color.Black;
            pE_GroupBox2.Controls.Add(numericUpDown1);
            pE_GroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            pE_GroupBox2.Location = new System.Drawing.Point(12, 128);
            pE_GroupBox2.Margin = new System.Windows.Forms.Padding(12);
            pE_GroupBox2.Name = "pE_GroupBox2";
            pE_GroupBox2.Size = new System.Drawing.Size(322, 63);
            pE_GroupBox2.TabIndex = 1;
            pE_GroupBox2.TabStop = false;
            pE_GroupBox2.Text = "Amount to Skew (seconds)  ";
            // 
            // numericUpDown1
            // 
            numericUpDown1.DecimalPlaces = 2;
            numericUpDown1.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            numericUpDown1.Location = new System.Drawing.Point(20, 27);
            numericUpDown1.Margin = new System.Windows.Forms.Padding(8);
            numericUpDown1.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(140, 23);
            numericUpDown1.TabIndex = 0;
            numericUpDown1.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // groupBoxWithBorderColor1
            // 
            groupBoxWithBorderColor1.AutoSize = true;
            groupBoxWithBorderColor1.BorderColor = System.Drawing.Color.Black;
            groupBoxWithBorderColor1.Controls.Add(tableLayoutPanel5);
            groupBoxWithBorderColor1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBoxWithBorderColor1.Location = new System.Drawing.Point(12, 215);
            groupBoxWithBorderColor1.Margin = new System.Windows.Forms.Padding(12);
            groupBoxWithBorderColor1.Name = "groupBoxWithBorderColor1";
            groupBoxWithBorderColor1.Size = new System.Drawing.Size(322, 138);
            groupBoxWithBorderColor1.TabIndex = 2;
            groupBoxWithBorderColor1.TabStop = false;
            groupBoxWithBorderColor1.Text = "Action";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(checkBoxEffects, 0, 0);
            tableLayoutPanel5.Controls.Add(checkBoxTiming, 0, 1);
            tableLayoutPanel5.Controls.Add(radioButtonAllTimingGrids, 0, 2);
            tableLayoutPanel5.Controls.Add(radioButtonCurrentTimingGrid, 0, 3);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 19);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 4;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.Size = new System.Drawing.Size(316, 116);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // checkBoxEffects
            // 
            checkBoxEffects.AutoSize = true;
            checkBoxEffects.Location = new System.Drawing.Point(17, 7);
            checkBoxEffects.Margin = new System.Windows.Forms.Padding(17, 7, 7, 7);
            checkBoxEffects.Name = "checkBoxEffects";
            checkBoxEffects.Size = new System.Drawing.Size(91, 19);
            checkBoxEffects.TabIndex = 0;
            checkBoxEffects.Text = "Skew effects";
            checkBoxEffects.UseVisualStyleBackColor = true;
            // 
            // checkBoxTiming
            // 
            checkBoxTiming.AutoSize = true;
            checkBoxTiming.Location = new System.Drawing.Point(17, 40);
            checkBoxTiming.Margin = new System.Windows.Forms.Padding(17, 7, 7, 7);
            checkBoxTiming.Name = "checkBoxTiming";
            checkBoxTiming.Size = new System.Drawing.Size(126, 19);
            checkBoxTiming.TabIndex = 1;
            checkBoxTiming.Text = "Skew timing marks";
            checkBoxTiming.UseVisualStyleBackColor = true;
            checkBoxTiming.CheckedChanged += CheckBoxTiming_CheckedChanged;
            // 
            // radioButtonAllTimingGrids
            // 
            radioButtonAllTimingGrids.AutoSize = true;
            radioButtonAllTimingGrids.Checked = true;
            radioButtonAllTimingGrids.Enabled = false;
            radioButtonAllTimingGrids.Location = new System.Drawing.Point(40, 69);
            radioButtonAllTimingGrids.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            radioButtonAllTimingGrids.Name = "radioButtonAllTimingGrids";
            radioButtonAllTimingGrids.Size = new System.Drawing.Size(155, 19);
            radioButtonAllTimingGrids.TabIndex = 2;
            radioButtonAllTimingGrids.TabStop = true;
            radioButtonAllTimingGrids.Text = "All freeform timing grids";
            radioButtonAllTimingGrids.UseVisualStyleBackColor = true;
            // 
            // radioButtonCurrentTimingGrid
            // 
            radioButtonCurrentTimingGrid.AutoSize = true;
            radioButtonCurrentTimingGrid.Enabled = false;
            radioButtonCurrentTimingGrid.Location = new System.Drawing.Point(40, 94);
            radioButtonCurrentTimingGrid.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            radioButtonCurrentTimingGrid.Name = "radioButtonCurrentTimingGrid";
            radioButtonCurrentTimingGrid.Size = new System.Drawing.Size(223, 19);
            radioButtonCurrentTimingGrid.TabIndex = 3;
            radioButtonCurrentTimingGrid.Text = "Just the currently selected timing grid";
            radioButtonCurrentTimingGrid.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(buttonOK, 0, 0);
            tableLayoutPanel2.Controls.Add(buttonCancel, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            tableLayoutPanel2.Location = new System.Drawing.Point(96, 368);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new System.Drawing.Size(247, 64);
            tableLayoutPanel2.TabIndex = 3;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            buttonOK.Location = new System.Drawing.Point(18, 18);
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
            buttonCancel.Location = new System.Drawing.Point(141, 18);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(87, 27);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSkewRows
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(346, 435);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "FormSkewRows";
            Text = "Skew Selected Effects";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            pE_GroupBox1.ResumeLayout(false);
            pE_GroupBox1.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            pE_GroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            groupBoxWithBorderColor1.ResumeLayout(false);
            groupBoxWithBorderColor1.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
