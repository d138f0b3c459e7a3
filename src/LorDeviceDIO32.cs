/*
 * Device editor panel that lays out one single-channel white prop per channel of a controller, in
 * rows of sixteen starting near the bottom of the drawing area. GetNewItems reads the unit ID, the
 * network and the Unit ID Mode choice when it is called. In legacy mode, every sixteen channels
 * move on to the next unit ID. Native mode keeps all channels on the chosen unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.LightBulbs;
using ZenriVel.Preview;

namespace ZenriVel.Sequencer
{
    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class LorDeviceDIO32 : LorDeviceBase
        {
            #region constructor
            public LorDeviceDIO32()
            {
                InitializeComponent();


            comboBoxNetwork.Items.AddRange(NetworkPreferences.Instance.LorNetworkNames);
            // Index 0 is valid only when at least one network name was added.
            comboBoxNetwork.SelectedIndex = 0;
        }
        #endregion

        #region properties

        /// <summary>
        /// Returns the dialog's current unit ID
        /// </summary>
        int UnitId => (int)numericUpDownHexUnit.Value;
        #endregion

        /// <summary>
        /// Updates the specified baseName's text to use the current unit ID.
        /// </summary>
        /// <param name="prefix">current text of the basename</param>
        /// <returns>adjusted basename</returns>
        public override string GetBaseNameWithUnitId(string prefix) => $"{prefix} {UnitId:X2}";

        /// <summary>
        /// Fills newProps with one single-channel prop per channel.
        /// </summary>
        public override void GetNewItems(int parm, string baseName, List<PropClass> newProps, List<PropGroup> newGroups)
        {
            // Each side margin is one twentieth of the width. inc splits the remaining width into
            // 15 gaps, so sixteen bulbs reach from margin to margin. Each row is one eighth of the
            // height.
            float width = DrawingArea.Width / 20.0f;
            float spacing = DrawingArea.Width - 2 * width;
            float height = DrawingArea.Height / 8.0f;

            float top = DrawingArea.Left + width;
            float inc = spacing / 15;

            float incTop = height, incleft = top;
            // The first row sits one row height above the bottom edge, and each later row gets a
            // smaller y.
            float middle = DrawingArea.Y + DrawingArea.Height - height;

            int size = Math.Max(2, Convert.ToInt32(12 * DrawingArea.Width));

            // In native mode maxUid equals parm, so idx / maxUid stays 0. With parm 0 the loop
            // never runs, so no division by zero happens.
            int maxUid = radioButtonLegacy.Checked ? 16 : parm;

            int netIdx = comboBoxNetwork.SelectedIndex;

            for (int idx = 0; idx < parm; idx++)
            {
                string name = $"{baseName}{(idx + 1):00}";

                // In legacy mode with unit 5 and 32 channels, idx 0 to 15 map to unit 5 circuits 1
                // to 16, and idx 16 maps to unit 6 circuit 1. Native mode keeps unit 5 with
                // circuits 1 to 32.
                int realUid = UnitId + (idx / maxUid);

                int realActual = (idx % maxUid) + 1;

                var lorprop = PropClass.CreatePropBulb(name, LORDeviceType.Controller, netIdx, realUid, realActual, 1, "White");
                lorprop.StringType = PropStringType.Single;
                lorprop.TraditionalType = PropTraditionalType.Single;
                lorprop.TraditionalColors = "White";
                lorprop.BulbShape = PropBulbShapes.T12Bulb;
                lorprop.PreviewBulbSize = size;
                lorprop.AddBulb(incleft, middle);
                lorprop.MaxChannels = parm;
                newProps.Add(lorprop);

                // Every sixteenth circuit starts a new row back at the left margin, in both modes.
                if ((realActual % 16) == 0)
                {
                    incleft = top;
                    middle -= incTop;
                }
                else
                {
                    incleft += inc;
                }
            }
        }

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

        /// <summary>
        /// The Unit ID Mode group sits above the row holding the unit ID and network. Native mode
        /// starts checked, and the hex unit spinner accepts 1 to 240.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            comboBoxNetwork = new ComboBox();
            numericUpDownHexUnit = new CommonControls.NumericUpDownHex();
            groupBoxMode = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            radioButtonNative = new RadioButton();
            radioButtonLegacy = new RadioButton();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)numericUpDownHexUnit).BeginInit();
            groupBoxMode.SuspendLayout();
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
            tableLayoutPanel1.Controls.Add(label1, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 2, 1);
            tableLayoutPanel1.Controls.Add(comboBoxNetwork, 3, 1);
            tableLayoutPanel1.Controls.Add(numericUpDownHexUnit, 1, 1);
            tableLayoutPanel1.Controls.Add(groupBoxMode, 0, 0);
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
            label1.Location = new System.Drawing.Point(3, 83);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 0;
            label1.Text = "Unit ID:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(146, 83);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(50, 13);
            label2.TabIndex = 1;
            label2.Text = "Network:";
            // 
            // comboBoxNetwork
            // 
            comboBoxNetwork.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxNetwork.FormattingEnabled = true;
            comboBoxNetwork.Location = new System.Drawing.Point(202, 79);
            comboBoxNetwork.Name = "comboBoxNetwork";
            comboBoxNetwork.Size = new System.Drawing.Size(71, 21);
            comboBoxNetwork.TabIndex = 3;
            // 
            // numericUpDownHexUnit
            // 
            numericUpDownHexUnit.Hexadecimal = true;
            numericUpDownHexUnit.HexLength = 2;
            numericUpDownHexUnit.Location = new System.Drawing.Point(51, 80);
            numericUpDownHexUnit.Margin = new Padding(2, 4, 3, 1);
            numericUpDownHexUnit.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            numericUpDownHexUnit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownHexUnit.Name = "numericUpDownHexUnit";
            numericUpDownHexUnit.Size = new System.Drawing.Size(69, 20);
            numericUpDownHexUnit.TabIndex = 4;
            numericUpDownHexUnit.Value = 1L;
            // 
            // groupBoxMode
            // 
            groupBoxMode.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(groupBoxMode, 4);
            groupBoxMode.Controls.Add(tableLayoutPanel2);
            groupBoxMode.Dock = DockStyle.Top;
            groupBoxMode.Location = new System.Drawing.Point(3, 3);
            groupBoxMode.Margin = new Padding(3, 3, 3, 8);
            groupBoxMode.Name = "groupBoxMode";
            groupBoxMode.Size = new System.Drawing.Size(270, 65);
            groupBoxMode.TabIndex = 5;
            groupBoxMode.TabStop = false;
            groupBoxMode.Text = "Unit ID Mode";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(radioButtonNative, 0, 0);
            tableLayoutPanel2.Controls.Add(radioButtonLegacy, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(264, 46);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // radioButtonNative
            // 
            radioButtonNative.AutoSize = true;
            radioButtonNative.Checked = true;
            radioButtonNative.Location = new System.Drawing.Point(3, 3);
            radioButtonNative.Name = "radioButtonNative";
            radioButtonNative.Size = new System.Drawing.Size(86, 17);
            radioButtonNative.TabIndex = 0;
            radioButtonNative.TabStop = true;
            radioButtonNative.Text = "Native Mode";
            radioButtonNative.UseVisualStyleBackColor = true;
            // 
            // radioButtonLegacy
            // 
            radioButtonLegacy.AutoSize = true;
            radioButtonLegacy.Location = new System.Drawing.Point(3, 26);
            radioButtonLegacy.Name = "radioButtonLegacy";
            radioButtonLegacy.Size = new System.Drawing.Size(90, 17);
            radioButtonLegacy.TabIndex = 1;
            radioButtonLegacy.Text = "Legacy Mode";
            radioButtonLegacy.UseVisualStyleBackColor = true;
            // 
            // LorDeviceDIO32
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "LorDeviceDIO32";
            Size = new System.Drawing.Size(276, 114);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)numericUpDownHexUnit).EndInit();
            groupBoxMode.ResumeLayout(false);
            groupBoxMode.PerformLayout();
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
        private GroupBox groupBoxMode;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton radioButtonNative;
        private RadioButton radioButtonLegacy;

        #endregion
    }
}
