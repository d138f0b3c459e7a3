using System.Collections.Generic;

namespace ZenriVel.Sequencer
{
    partial class ChannelAssignmentControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            dataGridViewChannels = new CommonControls.DataGridViewWithClipboard();
            checkBoxSepID = new System.Windows.Forms.CheckBox();
            tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            numericUpDownUnivSize = new System.Windows.Forms.NumericUpDown();
            labelMaxChannel = new System.Windows.Forms.Label();
            radioButtonConsecutiveChannels = new System.Windows.Forms.RadioButton();
            radioButtonIndividualChannels = new System.Windows.Forms.RadioButton();
            ColumnNetwork = new System.Windows.Forms.DataGridViewComboBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewChannels).BeginInit();
            tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownUnivSize).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(dataGridViewChannels, 0, 5);
            tableLayoutPanel8.Controls.Add(checkBoxSepID, 0, 4);
            tableLayoutPanel8.Controls.Add(tableLayoutPanel9, 0, 0);
            tableLayoutPanel8.Controls.Add(radioButtonConsecutiveChannels, 0, 1);
            tableLayoutPanel8.Controls.Add(radioButtonIndividualChannels, 0, 2);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 6;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new System.Drawing.Size(392, 235);
            tableLayoutPanel8.TabIndex = 0;
            // 
            // dataGridViewChannels
            // 
            dataGridViewChannels.AllowUserToAddRows = false;
            dataGridViewChannels.AllowUserToDeleteRows = false;
            dataGridViewChannels.AllowUserToResizeRows = false;
            dataGridViewChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColumnNetwork, Column2, Column3, Column5, Column4, Column6 });
            dataGridViewChannels.DataErrorCount = 0;
            dataGridViewChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridViewChannels.Location = new System.Drawing.Point(0, 121);
            dataGridViewChannels.Margin = new System.Windows.Forms.Padding(0);
            dataGridViewChannels.Name = "dataGridViewChannels";
            dataGridViewChannels.RowHeadersWidth = 50;
            dataGridViewChannels.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dataGridViewChannels.Size = new System.Drawing.Size(392, 114);
            dataGridViewChannels.TabIndex = 4;
            dataGridViewChannels.CellParsing += DataGridViewChannels_CellParsing;
            dataGridViewChannels.CellValidating += DataGridViewChannels_CellValidating;
            dataGridViewChannels.DataBindingComplete += DataGridViewChannels_DataBindingComplete;
            dataGridViewChannels.EditingControlShowing += DataGridViewChannels_EditingControlShowing;
            dataGridViewChannels.Enter += DataGridViewChannels_Enter;
            dataGridViewChannels.Leave += DataGridViewChannels_Leave;
            // 
            // checkBoxSepID
            // 
            checkBoxSepID.AutoSize = true;
            checkBoxSepID.Checked = true;
            checkBoxSepID.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxSepID.Location = new System.Drawing.Point(4, 99);
            checkBoxSepID.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            checkBoxSepID.Name = "checkBoxSepID";
            checkBoxSepID.Size = new System.Drawing.Size(249, 19);
            checkBoxSepID.TabIndex = 3;
            checkBoxSepID.Text = "Separate Unit #/Univ # for each RGB string";
            checkBoxSepID.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 3;
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel9.Controls.Add(comboBoxDeviceType, 0, 0);
            tableLayoutPanel9.Controls.Add(numericUpDownUnivSize, 2, 0);
            tableLayoutPanel9.Controls.Add(labelMaxChannel, 1, 0);
            tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel9.Location = new System.Drawing.Point(4, 3);
            tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 1;
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new System.Drawing.Size(384, 40);
            tableLayoutPanel9.TabIndex = 0;
            // 
            // comboBoxDeviceType
            // 
            comboBoxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDeviceType.FormattingEnabled = true;
            comboBoxDeviceType.Location = new System.Drawing.Point(4, 3);
            comboBoxDeviceType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxDeviceType.Name = "comboBoxDeviceType";
            comboBoxDeviceType.Size = new System.Drawing.Size(140, 23);
            comboBoxDeviceType.TabIndex = 0;
            // 
            // numericUpDownUnivSize
            // 
            numericUpDownUnivSize.Location = new System.Drawing.Point(317, 3);
            numericUpDownUnivSize.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            numericUpDownUnivSize.Maximum = new decimal(new int[] { 512, 0, 0, 0 });
            numericUpDownUnivSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownUnivSize.Name = "numericUpDownUnivSize";
            numericUpDownUnivSize.Size = new System.Drawing.Size(63, 23);
            numericUpDownUnivSize.TabIndex = 2;
            numericUpDownUnivSize.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // labelMaxChannel
            // 
            labelMaxChannel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelMaxChannel.AutoSize = true;
            labelMaxChannel.Location = new System.Drawing.Point(232, 6);
            labelMaxChannel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 0);
            labelMaxChannel.Name = "labelMaxChannel";
            labelMaxChannel.Size = new System.Drawing.Size(77, 15);
            labelMaxChannel.TabIndex = 1;
            labelMaxChannel.Text = "Max Channel";
            labelMaxChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButtonConsecutiveChannels
            // 
            radioButtonConsecutiveChannels.AutoSize = true;
            radioButtonConsecutiveChannels.Checked = true;
            radioButtonConsecutiveChannels.Location = new System.Drawing.Point(4, 49);
            radioButtonConsecutiveChannels.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            radioButtonConsecutiveChannels.Name = "radioButtonConsecutiveChannels";
            radioButtonConsecutiveChannels.Size = new System.Drawing.Size(279, 19);
            radioButtonConsecutiveChannels.TabIndex = 1;
            radioButtonConsecutiveChannels.TabStop = true;
            radioButtonConsecutiveChannels.Text = "Enter channel on first row, auto-number the rest";
            radioButtonConsecutiveChannels.UseVisualStyleBackColor = true;
            // 
            // radioButtonIndividualChannels
            // 
            radioButtonIndividualChannels.AutoSize = true;
            radioButtonIndividualChannels.Location = new System.Drawing.Point(4, 74);
            radioButtonIndividualChannels.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            radioButtonIndividualChannels.Name = "radioButtonIndividualChannels";
            radioButtonIndividualChannels.Size = new System.Drawing.Size(177, 19);
            radioButtonIndividualChannels.TabIndex = 2;
            radioButtonIndividualChannels.Text = "Enter a channel on every row";
            radioButtonIndividualChannels.UseVisualStyleBackColor = true;
            // 
            // ColumnNetwork
            // 
            ColumnNetwork.DataPropertyName = "LorNetwork";
            ColumnNetwork.HeaderText = "Network";
            ColumnNetwork.Name = "ColumnNetwork";
            ColumnNetwork.Width = 80;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "StartUnitUniv";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Column2.DefaultCellStyle = dataGridViewCellStyle21;
            Column2.HeaderText = "Start Unit ID";
            Column2.MaxInputLength = 6;
            Column2.Name = "Column2";
            Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column2.Width = 55;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "StartCircuit";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Column3.DefaultCellStyle = dataGridViewCellStyle22;
            Column3.HeaderText = "Start Circuit";
            Column3.MaxInputLength = 6;
            Column3.Name = "Column3";
            Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column3.Width = 55;
            // 
            // Column5
            // 
            Column5.DataPropertyName = "EndUnitUniv";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.LightGray;
            Column5.DefaultCellStyle = dataGridViewCellStyle23;
            Column5.HeaderText = "End Unit ID";
            Column5.MaxInputLength = 8;
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column5.Width = 55;
            // 
            // Column4
            // 
            Column4.DataPropertyName = "EndCircuit";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.LightGray;
            Column4.DefaultCellStyle = dataGridViewCellStyle24;
            Column4.HeaderText = "End Circuit";
            Column4.MaxInputLength = 6;
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column4.Width = 55;
            // 
            // Column6
            // 
            Column6.DataPropertyName = "ColorName";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            Column6.DefaultCellStyle = dataGridViewCellStyle25;
            Column6.HeaderText = "Color";
            Column6.MaxInputLength = 30;
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column6.Width = 60;
            // 
            // ChannelAssignmentControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel8);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "ChannelAssignmentControl";
            Size = new System.Drawing.Size(392, 235);
            Load += ChannelAssignment_Control_Load;
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewChannels).EndInit();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownUnivSize).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private CommonControls.DataGridViewWithClipboard dataGridViewChannels;
        private System.Windows.Forms.CheckBox checkBoxSepID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.ComboBox comboBoxDeviceType;
        private System.Windows.Forms.NumericUpDown numericUpDownUnivSize;
        private System.Windows.Forms.Label labelMaxChannel;
        private System.Windows.Forms.RadioButton radioButtonConsecutiveChannels;
        private System.Windows.Forms.RadioButton radioButtonIndividualChannels;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnNetwork;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    }
}
