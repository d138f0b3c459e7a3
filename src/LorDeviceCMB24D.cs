/*
 * Device editor panel that turns a unit ID, a network choice and a channel mode into preview props
 * for one controller. The constructor loads the network names. UpdateControl relabels the two mode
 * choices from a channel count. GetNewItems reads the current selections when it is called and
 * builds either one white prop per channel or one three-channel RGB prop per channel triplet. Both
 * kinds of prop are spaced evenly along the middle of the drawing area.
 */
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.LightBulbs;
using ZenriVel.Preview;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


namespace ZenriVel.Sequencer
{
    /// <summary>
    /// Device Editor for the CMB24D's outputs.
    /// </summary>
    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class LorDeviceCMB24D : LorDeviceBase
    {
        public LorDeviceCMB24D()
        {
            InitializeComponent();

            comboBoxNetwork.Items.AddRange(NetworkPreferences.Instance.LorNetworkNames);
            // Index 0 needs at least one network name, because WinForms throws
            // ArgumentOutOfRangeException when the list is empty.
            comboBoxNetwork.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the dialog's current unit ID
        /// </summary>
        int UnitId => (int)numericUpDownHexUnit.Value;

        /// <summary>
        /// The unit ID is written as two uppercase hex digits, so prefix "Bank" with unit 10 gives
        /// "Bank 0A".
        /// </summary>
        public override string GetBaseNameWithUnitId(string prefix) => $"{prefix} {UnitId:X2}";

        public override void GetNewItems(int parm, string baseName, List<PropClass> newProps, List<PropGroup> newGroups)
        {
            // parm is the channel count, and rgb counts whole triplets, so 24 gives 8 and any
            // leftover channels are dropped.
            int channels = parm;
            int netIdx = comboBoxNetwork.SelectedIndex;
            int rgb = channels / 3;

            // One twentieth of the width is kept as a margin on each side, and the rest is shared
            // between the props. Despite its name, top is the horizontal position, starting one
            // margin in from the left edge.
            float gridWidth = DrawingArea.Width / 20.0f;
            float spacing = (DrawingArea.Width - 2 * gridWidth);
            float top = DrawingArea.Left + gridWidth;
            float middle = DrawingArea.Y + DrawingArea.Height / 2.0f;

            if (radioButtonTradChannels.Checked)
            {
                float incTop = spacing / channels;
                // Above 16 channels the factor drops from 10 to 9, and the size never goes below
                // 2.
                int bulbSize = Math.Max(2, Convert.ToInt32((channels > 16 ? 9 : 10) * DrawingArea.Width));

                for (int idx = 1; idx <= channels; idx++)
                {
                    var bulb = PropClass.CreatePropBulb(
                        baseName + idx.ToString("00"),
                        LORDeviceType.Controller,
                        netIdx,
                        UnitId,
                        idx,
                        1,
                        "White");
                    bulb.StringType = PropStringType.Single;
                    bulb.TraditionalType = PropTraditionalType.Single;
                    bulb.TraditionalColors = "White";
                    bulb.BulbShape = PropBulbShapes.T12Bulb;
                    bulb.PreviewBulbSize = bulbSize;
                    bulb.AddBulb(top, middle);
                    bulb.MaxChannels = parm;

                    newProps.Add(bulb);
                    top += incTop;
                }
                return;
            }

            // With fewer than three channels rgb is 0, the float division gives infinity and the
            // loop adds nothing.
            float inc = spacing / rgb;

            var bubShape = checkBoxFloods.Checked ? PropBulbShapes.Flood : PropBulbShapes.T12Bulb;
            int size = Math.Max(2, Convert.ToInt32((checkBoxFloods.Checked ? 30 : 10) * DrawingArea.Width));

            for (int idx = 1; idx <= rgb; idx++)
            {
                var name = baseName + "p" + idx.ToString();

                // Each RGB prop starts on the first channel of its triplet, so idx 1 gives 1, idx
                // 2 gives 4 and idx 8 gives 22. The count 3 below covers that channel and the next
                // two.
                int realActual = (idx * 3) - 3 + 1;

                var lorprop = PropClass.CreatePropBulb(name, LORDeviceType.Controller, netIdx, UnitId, realActual, 3);
                lorprop.StringType = PropStringType.RGB;
                lorprop.BulbShape = bubShape;
                lorprop.PreviewBulbSize = size;
                lorprop.AddBulb(top, middle);
                lorprop.MaxChannels = channels;

                newProps.Add(lorprop);

                top += inc;
            }
        }

        /// <summary>
        /// Only the labels change, so 24 shows "24 Channels" and "8 RGB Channels", and the selected
        /// mode stays as it was.
        /// </summary>
        public override void UpdateControl(int deviceParm)
        {
            int channels = deviceParm;
            int rgb = channels / 3;

            radioButtonTradChannels.Text = channels.ToString() + " Channels";
            radioButtonRgbChannels.Text = rgb.ToString() + " RGB Channels";
        }

        /// <summary>
        /// This is wired to the RGB button, so the floods box is usable only in RGB mode. It starts
        /// disabled because the traditional mode starts checked.
        /// </summary>
        private void RadioButtonCh8_CheckedChanged(object sender, EventArgs e) => checkBoxFloods.Enabled = radioButtonRgbChannels.Checked;

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components;

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            comboBoxNetwork = new ComboBox();
            numericUpDownHexUnit = new CommonControls.NumericUpDownHex();
            groupBoxChannels = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            radioButtonTradChannels = new RadioButton();
            radioButtonRgbChannels = new RadioButton();
            checkBoxFloods = new CheckBox();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)numericUpDownHexUnit).BeginInit();
            groupBoxChannels.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 2, 0);
            tableLayoutPanel1.Controls.Add(comboBoxNetwork, 3, 0);
            tableLayoutPanel1.Controls.Add(numericUpDownHexUnit, 1, 0);
            tableLayoutPanel1.Controls.Add(groupBoxChannels, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(276, 103);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 0;
            label1.Text = "Unit ID:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(146, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(50, 13);
            label2.TabIndex = 1;
            label2.Text = "Network:";
            // 
            // comboBoxNetwork
            // 
            comboBoxNetwork.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxNetwork.FormattingEnabled = true;
            comboBoxNetwork.Location = new System.Drawing.Point(202, 3);
            comboBoxNetwork.Name = "comboBoxNetwork";
            comboBoxNetwork.Size = new System.Drawing.Size(71, 21);
            comboBoxNetwork.TabIndex = 3;
            // 
            // numericUpDownHexUnit
            // 
            numericUpDownHexUnit.Hexadecimal = true;
            numericUpDownHexUnit.HexLength = 2;
            numericUpDownHexUnit.Location = new System.Drawing.Point(51, 4);
            numericUpDownHexUnit.Margin = new Padding(2, 4, 3, 1);
            numericUpDownHexUnit.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            numericUpDownHexUnit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownHexUnit.Name = "numericUpDownHexUnit";
            numericUpDownHexUnit.Size = new System.Drawing.Size(69, 20);
            numericUpDownHexUnit.TabIndex = 4;
            numericUpDownHexUnit.Value = 1L;
            // 
            // groupBoxChannels
            // 
            groupBoxChannels.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(groupBoxChannels, 4);
            groupBoxChannels.Controls.Add(tableLayoutPanel2);
            groupBoxChannels.Dock = DockStyle.Top;
            groupBoxChannels.Location = new System.Drawing.Point(3, 35);
            groupBoxChannels.Margin = new Padding(3, 8, 3, 3);
            groupBoxChannels.Name = "groupBoxChannels";
            groupBoxChannels.Size = new System.Drawing.Size(270, 65);
            groupBoxChannels.TabIndex = 5;
            groupBoxChannels.TabStop = false;
            groupBoxChannels.Text = "Channels";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(radioButtonTradChannels, 0, 0);
            tableLayoutPanel2.Controls.Add(radioButtonRgbChannels, 0, 1);
            tableLayoutPanel2.Controls.Add(checkBoxFloods, 1, 1);
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(264, 46);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // radioButtonTradChannels
            // 
            radioButtonTradChannels.AutoSize = true;
            radioButtonTradChannels.Checked = true;
            radioButtonTradChannels.Location = new System.Drawing.Point(3, 3);
            radioButtonTradChannels.Name = "radioButtonTradChannels";
            radioButtonTradChannels.Size = new System.Drawing.Size(84, 17);
            radioButtonTradChannels.TabIndex = 0;
            radioButtonTradChannels.TabStop = true;
            radioButtonTradChannels.Text = "24 Channels";
            radioButtonTradChannels.UseVisualStyleBackColor = true;
            // 
            // radioButtonRgbChannels
            // 
            radioButtonRgbChannels.AutoSize = true;
            radioButtonRgbChannels.Location = new System.Drawing.Point(3, 26);
            radioButtonRgbChannels.Name = "radioButtonRgbChannels";
            radioButtonRgbChannels.Size = new System.Drawing.Size(104, 17);
            radioButtonRgbChannels.TabIndex = 1;
            radioButtonRgbChannels.Text = "8 RGB Channels";
            radioButtonRgbChannels.UseVisualStyleBackColor = true;
            radioButtonRgbChannels.CheckedChanged += RadioButtonCh8_CheckedChanged;
            // 
            // checkBoxFloods
            // 
            checkBoxFloods.Anchor = AnchorStyles.Left;
            checkBoxFloods.AutoSize = true;
            checkBoxFloods.Checked = true;
            checkBoxFloods.CheckState = CheckState.Checked;
            checkBoxFloods.Enabled = false;
            checkBoxFloods.Location = new System.Drawing.Point(135, 26);
            checkBoxFloods.Name = "checkBoxFloods";
            checkBoxFloods.Size = new System.Drawing.Size(79, 17);
            checkBoxFloods.TabIndex = 2;
            checkBoxFloods.Text = "Flood lights";
            checkBoxFloods.UseVisualStyleBackColor = true;
            // 
            // LorDeviceCMB24D
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "LorDeviceCMB24D";
            Size = new System.Drawing.Size(276, 116);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)numericUpDownHexUnit).EndInit();
            groupBoxChannels.ResumeLayout(false);
            groupBoxChannels.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private ComboBox comboBoxNetwork;
        private CommonControls.NumericUpDownHex numericUpDownHexUnit;
        private GroupBox groupBoxChannels;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton radioButtonTradChannels;
        private RadioButton radioButtonRgbChannels;
        private CheckBox checkBoxFloods;

        #endregion
    }
}
