#nullable disable
namespace ZenriVel.Sequencer {
    public sealed partial class SequenceTab_Control
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5() {
            toolStripNumericUpDownDmx1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 1);
            toolStripNumericUpDownDmx1.Maximum = new decimal([255, 0, 0, 0]);
            toolStripNumericUpDownDmx1.Minimum = new decimal([0, 0, 0, 0]);
            toolStripNumericUpDownDmx1.Name = "toolStripNumericUpDownDmx1";
            toolStripNumericUpDownDmx1.Size = new System.Drawing.Size(41, 23);
            toolStripNumericUpDownDmx1.Text = "0";
            toolStripNumericUpDownDmx1.Value = new decimal([0, 0, 0, 0]);
            toolStripNumericUpDownDmx2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            toolStripNumericUpDownDmx2.Maximum = new decimal([255, 0, 0, 0]);
            toolStripNumericUpDownDmx2.Minimum = new decimal([0, 0, 0, 0]);
            toolStripNumericUpDownDmx2.Name = "toolStripNumericUpDownDmx2";
            toolStripNumericUpDownDmx2.Size = new System.Drawing.Size(41, 23);
            toolStripNumericUpDownDmx2.Text = "255";
            toolStripNumericUpDownDmx2.Value = new decimal(new int []
            {
            255,
            0,
            0,
            0});
            label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label5.Location = new System.Drawing.Point(1, 1);
            label5.Margin = new System.Windows.Forms.Padding(0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(83, 15);
            label5.TabIndex = 1;
            label5.Text = "DMX Intensity";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            tableLayoutPanelColorStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelColorStart.AutoSize = true;
            tableLayoutPanelColorStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelColorStart.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColorStart.ColumnCount = 1;
            tableLayoutPanelColorStart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelColorStart.Controls.Add(toolStripColorStart, 0, 1);
            tableLayoutPanelColorStart.Controls.Add(label7, 0, 0);
            tableLayoutPanelColorStart.Location = new System.Drawing.Point(1191, 4);
            tableLayoutPanelColorStart.Margin = new System.Windows.Forms.Padding(4, 3, 0, 3);
            tableLayoutPanelColorStart.Name = "tableLayoutPanelColorStart";
            tableLayoutPanelColorStart.RowCount = 2;
            tableLayoutPanelColorStart.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorStart.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorStart.Size = new System.Drawing.Size(150, 55);
            tableLayoutPanelColorStart.TabIndex = 1;
            tableLayoutPanelColorStart.Tag = "1";
            // 
            // toolStripColorStart
            // 
            toolStripColorStart.CanOverflow = false;
            toolStripColorStart.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripColorStart.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripColorStart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonColorStartChoose, toolStripButtonColorStartRandom, toolStripButtonColorStartCopy });
            toolStripColorStart.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripColorStart.Location = new System.Drawing.Point(1, 17);
            toolStripColorStart.Name = "toolStripColorStart";
            toolStripColorStart.Padding = new System.Windows.Forms.Padding(1);
            toolStripColorStart.Size = new System.Drawing.Size(148, 37);
            toolStripColorStart.TabIndex = 3;
            toolStripColorStart.Text = "toolStrip2";
            // 
            // toolStripButtonColorStartChoose
            // 
            toolStripButtonColorStartChoose.AutoToolTip = false;
            toolStripButtonColorStartChoose.Image = Properties.Resources.color_swatch16;
            toolStripButtonColorStartChoose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonColorStartChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorStartChoose.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorStartChoose.Name = "toolStripButtonColorStartChoose";
            toolStripButtonColorStartChoose.Size = new System.Drawing.Size(51, 35);
            toolStripButtonColorStartChoose.Text = "Choose";
            toolStripButtonColorStartChoose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorStartChoose.ToolTipText = "Select a start color";
            toolStripButtonColorStartChoose.Click += new System.EventHandler(RibbonButtonColorStartChoose_Click);
            // 
            // toolStripButtonColorStartRandom
            // 
            toolStripButtonColorStartRandom.AutoToolTip = false;
            toolStripButtonColorStartRandom.Image = Properties.Resources.RandomColor16;
            toolStripButtonColorStartRandom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonColorStartRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorStartRandom.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorStartRandom.Name = "toolStripButtonColorStartRandom";
            toolStripButtonColorStartRandom.Size = new System.Drawing.Size(56, 35);
            toolStripButtonColorStartRandom.Text = "Random";
            toolStripButtonColorStartRandom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorStartRandom.ToolTipText = "Create a random start color";
            toolStripButtonColorStartRandom.Click += new System.EventHandler(RibbonButtonColorStartRandom_Click);
            // 
            // toolStripButtonColorStartCopy
            // 
            toolStripButtonColorStartCopy.AutoToolTip = false;
            toolStripButtonColorStartCopy.Image = Properties.Resources.double_arrow_left16;
            toolStripButtonColorStartCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonColorStartCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorStartCopy.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorStartCopy.Name = "toolStripButtonColorStartCopy";
            toolStripButtonColorStartCopy.Size = new System.Drawing.Size(39, 35);
            toolStripButtonColorStartCopy.Text = "Copy";
            toolStripButtonColorStartCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorStartCopy.ToolTipText = "Copy end color to start color";
            toolStripButtonColorStartCopy.Click += new System.EventHandler(RibbonButtonColorFromEnd_Click);
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label7.Location = new System.Drawing.Point(1, 1);
            label7.Margin = new System.Windows.Forms.Padding(0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(148, 15);
            label7.TabIndex = 1;
            label7.Tag = "";
            label7.Text = "Start Color";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            tableLayoutPanelColorSample.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelColorSample.AutoSize = true;
            tableLayoutPanelColorSample.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColorSample.ColumnCount = 1;
            tableLayoutPanelColorSample.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorSample.Controls.Add(label9, 0, 0);
            tableLayoutPanelColorSample.Controls.Add(colorTransitionPanelSample, 0, 1);
            tableLayoutPanelColorSample.Location = new System.Drawing.Point(1341, 4);
            tableLayoutPanelColorSample.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanelColorSample.Name = "tableLayoutPanelColorSample";
            tableLayoutPanelColorSample.RowCount = 2;
            tableLayoutPanelColorSample.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorSample.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorSample.Size = new System.Drawing.Size(72, 55);
            tableLayoutPanelColorSample.TabIndex = 15;
            tableLayoutPanelColorSample.Tag = "2";
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label9.Location = new System.Drawing.Point(1, 1);
            label9.Margin = new System.Windows.Forms.Padding(0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(70, 15);
            label9.TabIndex = 1;
            label9.Tag = "";
            label9.Text = "Sample";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // colorTransitionPanelSample
            // 
            colorTransitionPanelSample.Anchor = System.Windows.Forms.AnchorStyles.None;
            colorTransitionPanelSample.BackgroundImage = Properties.Resources.TransparentBackgroundTile;
            colorTransitionPanelSample.Location = new System.Drawing.Point(1, 23);
            colorTransitionPanelSample.Margin = new System.Windows.Forms.Padding(0);
            colorTransitionPanelSample.MinimumSize = new System.Drawing.Size(47, 18);
            colorTransitionPanelSample.Name = "colorTransitionPanelSample";
            colorTransitionPanelSample.Size = new System.Drawing.Size(70, 25);
            colorTransitionPanelSample.TabIndex = 2;
            colorTransitionPanelSample.MouseClick += new System.Windows.Forms.MouseEventHandler(ColorTransitionPanelSample_MouseClick);
            tableLayoutPanelColorEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelColorEnd.AutoSize = true;
            tableLayoutPanelColorEnd.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColorEnd.ColumnCount = 1;
            tableLayoutPanelColorEnd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorEnd.Controls.Add(label11, 0, 0);
            tableLayoutPanelColorEnd.Controls.Add(toolStripColorEnd, 0, 1);
            tableLayoutPanelColorEnd.Location = new System.Drawing.Point(1413, 4);
            tableLayoutPanelColorEnd.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanelColorEnd.Name = "tableLayoutPanelColorEnd";
            tableLayoutPanelColorEnd.RowCount = 2;
            tableLayoutPanelColorEnd.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorEnd.Size = new System.Drawing.Size(210, 55);
            tableLayoutPanelColorEnd.TabIndex = 16;
            tableLayoutPanelColorEnd.Tag = "2";
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label11.Location = new System.Drawing.Point(1, 1);
            label11.Margin = new System.Windows.Forms.Padding(0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(208, 15);
            label11.TabIndex = 1;
            label11.Text = "End Color";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripColorEnd
            // 
            toolStripColorEnd.CanOverflow = false;
            toolStripColorEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripColorEnd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripColorEnd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonColorEndChoose, toolStripButtonColorEndRandom, toolStripButtonColorEndCopy, toolStripCheckboxIgnoreEndColor });
            toolStripColorEnd.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripColorEnd.Location = new System.Drawing.Point(1, 17);
            toolStripColorEnd.Name = "toolStripColorEnd";
            toolStripColorEnd.Padding = new System.Windows.Forms.Padding(1);
            toolStripColorEnd.Size = new System.Drawing.Size(208, 37);
            toolStripColorEnd.TabIndex = 3;
            toolStripColorEnd.Text = "toolStrip3";
            // 
            // toolStripButtonColorEndChoose
            // 
            toolStripButtonColorEndChoose.AutoToolTip = false;
            toolStripButtonColorEndChoose.Image = Properties.Resources.color_swatch16;
            toolStripButtonColorEndChoose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolStripButtonColorEndChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorEndChoose.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorEndChoose.Name = "toolStripButtonColorEndChoose";
            toolStripButtonColorEndChoose.Size = new System.Drawing.Size(51, 35);
            toolStripButtonColorEndChoose.Text = "Choose";
            toolStripButtonColorEndChoose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorEndChoose.ToolTipText = "Select an end color";
            toolStripButtonColorEndChoose.Click += new System.EventHandler(RibbonButtonColorEndChoose_Click);
            // 
            // toolStripButtonColorEndRandom
            // 
            toolStripButtonColorEndRandom.AutoToolTip = false;
            toolStripButtonColorEndRandom.Image = Properties.Resources.RandomColor16;
            toolStripButtonColorEndRandom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolStripButtonColorEndRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorEndRandom.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorEndRandom.Name = "toolStripButtonColorEndRandom";
            toolStripButtonColorEndRandom.Size = new System.Drawing.Size(56, 35);
            toolStripButtonColorEndRandom.Text = "Random";
            toolStripButtonColorEndRandom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorEndRandom.ToolTipText = "Create a random end color";
            toolStripButtonColorEndRandom.Click += new System.EventHandler(RibbonButtonColorEndRandom_Click);
            // 
            // toolStripButtonColorEndCopy
            // 
            toolStripButtonColorEndCopy.AutoToolTip = false;
            toolStripButtonColorEndCopy.Image = Properties.Resources.double_arrow_right16;
            toolStripButtonColorEndCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolStripButtonColorEndCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorEndCopy.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorEndCopy.Name = "toolStripButtonColorEndCopy";
            toolStripButtonColorEndCopy.Size = new System.Drawing.Size(39, 35);
            toolStripButtonColorEndCopy.Text = "Copy";
            toolStripButtonColorEndCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorEndCopy.ToolTipText = "Copy start color to end color";
            toolStripButtonColorEndCopy.Click += new System.EventHandler(RibbonButtonColorCopyFromStart_Click);
            // 
            // toolStripCheckboxIgnoreEndColor
            // 
            toolStripCheckboxIgnoreEndColor.Checked = false;
            toolStripCheckboxIgnoreEndColor.Name = "toolStripCheckboxIgnoreEndColor";
            toolStripCheckboxIgnoreEndColor.Size = new System.Drawing.Size(60, 19);
            toolStripCheckboxIgnoreEndColor.Text = "Ignore";
            toolStripCheckboxIgnoreEndColor.Click += new System.EventHandler(ToolStripCheckboxIgnoreEndColor_Click);
            tableLayoutPanelColorBoth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelColorBoth.AutoSize = true;
            tableLayoutPanelColorBoth.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColorBoth.ColumnCount = 1;
            tableLayoutPanelColorBoth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorBoth.Controls.Add(label6, 0, 0);
            tableLayoutPanelColorBoth.Controls.Add(toolStripColorBoth, 0, 1);
            tableLayoutPanelColorBoth.Location = new System.Drawing.Point(1, 65);
            tableLayoutPanelColorBoth.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanelColorBoth.Name = "tableLayoutPanelColorBoth";
            tableLayoutPanelColorBoth.RowCount = 2;
            tableLayoutPanelColorBoth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorBoth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorBoth.Size = new System.Drawing.Size(99, 55);
            tableLayoutPanelColorBoth.TabIndex = 17;
            tableLayoutPanelColorBoth.Tag = "2";
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label6.Location = new System.Drawing.Point(1, 1);
            label6.Margin = new System.Windows.Forms.Padding(0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(97, 15);
            label6.TabIndex = 1;
            label6.Text = "Both Colors";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripColorBoth
            // 
            toolStripColorBoth.CanOverflow = false;
            toolStripColorBoth.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripColorBoth.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripColorBoth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonColorBothRandom, toolStripButtonColorBothSwap });
            toolStripColorBoth.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripColorBoth.Location = new System.Drawing.Point(1, 17);
            toolStripColorBoth.Name = "toolStripColorBoth";
            toolStripColorBoth.Padding = new System.Windows.Forms.Padding(1);
            toolStripColorBoth.Size = new System.Drawing.Size(97, 37);
            toolStripColorBoth.TabIndex = 3;
            toolStripColorBoth.Text = "toolStrip4";
            // 
            // toolStripButtonColorBothRandom
            // 
            toolStripButtonColorBothRandom.AutoToolTip = false;
            toolStripButtonColorBothRandom.Image = Properties.Resources.RandomColor16;
            toolStripButtonColorBothRandom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonColorBothRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorBothRandom.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorBothRandom.Name = "toolStripButtonColorBothRandom";
            toolStripButtonColorBothRandom.Size = new System.Drawing.Size(56, 35);
            toolStripButtonColorBothRandom.Text = "Random";
            toolStripButtonColorBothRandom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorBothRandom.ToolTipText = "Assign random colors to both ends of the transition";
            toolStripButtonColorBothRandom.Click += new System.EventHandler(RibbonButtonColorRandomBoth_Click);
            // 
            // toolStripButtonColorBothSwap
            // 
            toolStripButtonColorBothSwap.AutoToolTip = false;
            toolStripButtonColorBothSwap.Image = Properties.Resources.swap_16x16;
            toolStripButtonColorBothSwap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonColorBothSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorBothSwap.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorBothSwap.Name = "toolStripButtonColorBothSwap";
            toolStripButtonColorBothSwap.Size = new System.Drawing.Size(39, 35);
            toolStripButtonColorBothSwap.Text = "Swap";
            toolStripButtonColorBothSwap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorBothSwap.ToolTipText = "Swap the start and end colors";
            toolStripButtonColorBothSwap.Click += new System.EventHandler(RibbonButtonColorSwap_Click);
            tableLayoutPanelColorFav.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelColorFav.AutoSize = true;
            tableLayoutPanelColorFav.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColorFav.ColumnCount = 1;
            tableLayoutPanelColorFav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorFav.Controls.Add(label8, 0, 0);
            tableLayoutPanelColorFav.Controls.Add(toolStripColorFav, 0, 1);
            tableLayoutPanelColorFav.Location = new System.Drawing.Point(100, 65);
            tableLayoutPanelColorFav.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanelColorFav.Name = "tableLayoutPanelColorFav";
            tableLayoutPanelColorFav.RowCount = 2;
            tableLayoutPanelColorFav.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorFav.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorFav.Size = new System.Drawing.Size(51, 55);
            tableLayoutPanelColorFav.TabIndex = 18;
            tableLayoutPanelColorFav.Tag = "2";
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label8.Location = new System.Drawing.Point(1, 1);
            label8.Margin = new System.Windows.Forms.Padding(0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(49, 15);
            label8.TabIndex = 1;
            label8.Text = "Favorite";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripColorFav
            // 
            toolStripColorFav.CanOverflow = false;
            toolStripColorFav.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripColorFav.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripColorFav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonColorSave });
            toolStripColorFav.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripColorFav.Location = new System.Drawing.Point(1, 17);
            toolStripColorFav.Name = "toolStripColorFav";
            toolStripColorFav.Padding = new System.Windows.Forms.Padding(1);
            toolStripColorFav.Size = new System.Drawing.Size(49, 37);
            toolStripColorFav.TabIndex = 3;
            toolStripColorFav.Text = "toolStrip5";
            // 
            // toolStripButtonColorSave
            // 
            toolStripButtonColorSave.AutoToolTip = false;
            toolStripButtonColorSave.Image = Properties.Resources.yellow_star;
            toolStripButtonColorSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonColorSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonColorSave.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonColorSave.Name = "toolStripButtonColorSave";
            toolStripButtonColorSave.Size = new System.Drawing.Size(35, 35);
            toolStripButtonColorSave.Text = "Save";
            toolStripButtonColorSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonColorSave.ToolTipText = "Save the color as a favorite";
            toolStripButtonColorSave.Click += new System.EventHandler(RibbonButtonColorSave_Click);
            tableLayoutPanelColorClick.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelColorClick.AutoSize = true;
            tableLayoutPanelColorClick.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColorClick.ColumnCount = 1;
            tableLayoutPanelColorClick.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorClick.Controls.Add(toolStripColorClick, 0, 1);
            tableLayoutPanelColorClick.Controls.Add(label14, 0, 0);
            tableLayoutPanelColorClick.Location = new System.Drawing.Point(151, 65);
            tableLayoutPanelColorClick.Margin = new System.Windows.Forms.Padding(0, 3, 4, 3);
            tableLayoutPanelColorClick.Name = "tableLayoutPanelColorClick";
            tableLayoutPanelColorClick.RowCount = 2;
            tableLayoutPanelColorClick.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelColorClick.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelColorClick.Size = new System.Drawing.Size(54, 55);
            tableLayoutPanelColorClick.TabIndex = 19;
            tableLayoutPanelColorClick.Tag = "3";
            // 
            // toolStripColorClick
            // 
            toolStripColorClick.CanOverflow = false;
            toolStripColorClick.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripColorClick.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripColorClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripCheckboxColorFillOnClick });
            toolStripColorClick.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripColorClick.Location = new System.Drawing.Point(1, 17);
            toolStripColorClick.Name = "toolStripColorClick";
            toolStripColorClick.Padding = new System.Windows.Forms.Padding(1);
            toolStripColorClick.Size = new System.Drawing.Size(52, 37);
            toolStripColorClick.TabIndex = 5;
            toolStripColorClick.Text = "toolStrip5";
            // 
            // toolStripCheckboxColorFillOnClick
            // 
            toolStripCheckboxColorFillOnClick.Checked = false;
            toolStripCheckboxColorFillOnClick.Name = "toolStripCheckboxColorFillOnClick";
            toolStripCheckboxColorFillOnClick.Size = new System.Drawing.Size(49, 19);
            toolStripCheckboxColorFillOnClick.Text = "Fill";
            toolStripCheckboxColorFillOnClick.ToolTipText = "When clicking an empty grid cell, perform a matching fill?";
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label14.Location = new System.Drawing.Point(1, 1);
            label14.Margin = new System.Windows.Forms.Padding(0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(52, 15);
            label14.TabIndex = 4;
            label14.Text = "On Click";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelSourceMotion
            // 
            tableLayoutPanelSourceMotion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelSourceMotion.AutoSize = true;
            tableLayoutPanelSourceMotion.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelSourceMotion.ColumnCount = 1;
            tableLayoutPanelSourceMotion.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelSourceMotion.Controls.Add(toolStripSourceMotion, 0, 1);
            tableLayoutPanelSourceMotion.Controls.Add(label12, 0, 0);
            tableLayoutPanelSourceMotion.Location = new System.Drawing.Point(213, 65);
            tableLayoutPanelSourceMotion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanelSourceMotion.Name = "tableLayoutPanelSourceMotion";
            tableLayoutPanelSourceMotion.RowCount = 2;
            tableLayoutPanelSourceMotion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelSourceMotion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelSourceMotion.Size = new System.Drawing.Size(152, 55);
            tableLayoutPanelSourceMotion.TabIndex = 12;
            // 
            // toolStripSourceMotion
            // 
            toolStripSourceMotion.CanOverflow = false;
            toolStripSourceMotion.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripSourceMotion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripSourceMotion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonSourceNew, toolStripButtonSourcePlayback, toolStripButtonSourceSamples });
            toolStripSourceMotion.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripSourceMotion.Location = new System.Drawing.Point(1, 17);
            toolStripSourceMotion.Name = "toolStripSourceMotion";
            toolStripSourceMotion.Padding = new System.Windows.Forms.Padding(1);
            toolStripSourceMotion.Size = new System.Drawing.Size(150, 37);
            toolStripSourceMotion.TabIndex = 1;
            toolStripSourceMotion.Text = "toolStrip2";
            // 
            // toolStripButtonSourceNew
            // 
            toolStripButtonSourceNew.AutoToolTip = false;
            toolStripButtonSourceNew.Checked = true;
            toolStripButtonSourceNew.CheckOnClick = true;
            toolStripButtonSourceNew.CheckState = System.Windows.Forms.CheckState.Checked;
            toolStripButtonSourceNew.Image = Properties.Resources.plus_outline16;
            toolStripButtonSourceNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonSourceNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSourceNew.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonSourceNew.Name = "toolStripButtonSourceNew";
            toolStripButtonSourceNew.RadioButtonGroupId = 0;
            toolStripButtonSourceNew.Size = new System.Drawing.Size(35, 35);
            toolStripButtonSourceNew.Text = "New";
            toolStripButtonSourceNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonSourceNew.ToolTipText = "Create a new motion effect";
            // 
            // toolStripButtonSourcePlayback
            // 
            toolStripButtonSourcePlayback.AutoToolTip = false;
            toolStripButtonSourcePlayback.CheckOnClick = true;
            toolStripButtonSourcePlayback.Image = Properties.Resources.animation;
            toolStripButtonSourcePlayback.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonSourcePlayback.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSourcePlayback.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonSourcePlayback.Name = "toolStripButtonSourcePlayback";
            toolStripButtonSourcePlayback.RadioButtonGroupId = 0;
            toolStripButtonSourcePlayback.Size = new System.Drawing.Size(58, 35);
            toolStripButtonSourcePlayback.Text = "Playback";
            toolStripButtonSourcePlayback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonSourcePlayback.ToolTipText = "Use the motion effect shown in the Playback window";
            // 
            // toolStripButtonSourceSamples
            // 
            toolStripButtonSourceSamples.AutoToolTip = false;
            toolStripButtonSourceSamples.CheckOnClick = true;
            toolStripButtonSourceSamples.Image = Properties.Resources.external_link_16;
            toolStripButtonSourceSamples.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripButtonSourceSamples.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSourceSamples.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonSourceSamples.Name = "toolStripButtonSourceSamples";
            toolStripButtonSourceSamples.RadioButtonGroupId = 0;
            toolStripButtonSourceSamples.Size = new System.Drawing.Size(55, 35);
            toolStripButtonSourceSamples.Text = "Samples";
            toolStripButtonSourceSamples.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButtonSourceSamples.ToolTipText = "Use the motion effect in the Effect Samples window";
            toolStripButtonSourceSamples.CheckedChanged += new System.EventHandler(ToolStripButtonSourceSamples_CheckedChanged);
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label12.Location = new System.Drawing.Point(1, 1);
            label12.Margin = new System.Windows.Forms.Padding(0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(150, 15);
            label12.TabIndex = 0;
            label12.Text = "Motion Effect Source";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelSourceSuperStar
            // 
            tableLayoutPanelSourceSuperStar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelSourceSuperStar.AutoSize = true;
            tableLayoutPanelSourceSuperStar.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelSourceSuperStar.ColumnCount = 1;
            tableLayoutPanelSourceSuperStar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelSourceSuperStar.Controls.Add(toolStripSourceSuperStar, 0, 1);
            tableLayoutPanelSourceSuperStar.Controls.Add(label13, 0, 0);
            tableLayoutPanelSourceSuperStar.Location = new System.Drawing.Point(373, 65);
            tableLayoutPanelSourceSuperStar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanelSourceSuperStar.Name = "tableLayoutPanelSourceSuperStar";
            tableLayoutPanelSourceSuperStar.RowCount = 2;
            tableLayoutPanelSourceSuperStar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelSourceSuperStar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelSourceSuperStar.Size = new System.Drawing.Size(98, 55);
            tableLayoutPanelSourceSuperStar.TabIndex = 13;
            // 
            // toolStripSourceSuperStar
            // 
            toolStripSourceSuperStar.CanOverflow = false;
            toolStripSourceSuperStar.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripSourceSuperStar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripSourceSuperStar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripRadioButtonSuperStarNew });
            toolStripSourceSuperStar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripSourceSuperStar.Location = new System.Drawing.Point(1, 17);
            toolStripSourceSuperStar.Name = "toolStripSourceSuperStar";
            toolStripSourceSuperStar.Padding = new System.Windows.Forms.Padding(1);
            toolStripSourceSuperStar.Size = new System.Drawing.Size(96, 37);
            toolStripSourceSuperStar.TabIndex = 1;
            toolStripSourceSuperStar.Text = "toolStrip2";
            // 
            // toolStripRadioButtonSuperStarNew
            // 
            toolStripRadioButtonSuperStarNew.AutoToolTip = false;
            toolStripRadioButtonSuperStarNew.Checked = true;
            toolStripRadioButtonSuperStarNew.CheckOnClick = true;
            toolStripRadioButtonSuperStarNew.CheckState = System.Windows.Forms.CheckState.Checked;
            toolStripRadioButtonSuperStarNew.Image = Properties.Resources.plus_outline16;
            toolStripRadioButtonSuperStarNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripRadioButtonSuperStarNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripRadioButtonSuperStarNew.Margin = new System.Windows.Forms.Padding(0);
            toolStripRadioButtonSuperStarNew.Name = "toolStripRadioButtonSuperStarNew";
            toolStripRadioButtonSuperStarNew.RadioButtonGroupId = 0;
            toolStripRadioButtonSuperStarNew.Size = new System.Drawing.Size(35, 35);
            toolStripRadioButtonSuperStarNew.Text = "New";
            toolStripRadioButtonSuperStarNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripRadioButtonSuperStarNew.ToolTipText = "Insert new SuperStar effect";
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            label13.Location = new System.Drawing.Point(1, 1);
            label13.Margin = new System.Windows.Forms.Padding(0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(96, 15);
            label13.TabIndex = 0;
            label13.Text = "SuperStar Source";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ribbon1
            // 
            ribbon1.CaptionBarVisible = false;
            ribbon1.ContextMenuStrip = contextMenuStripToolbar2;
            ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            ribbon1.Location = new System.Drawing.Point(0, 23);
            ribbon1.Margin = new System.Windows.Forms.Padding(0);
            ribbon1.Minimized = false;
            ribbon1.Name = "ribbon1";
            ribbon1.OrbDropDown.BorderRoundness = 2;
            ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            ribbon1.OrbDropDown.Name = "";
            ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            ribbon1.OrbDropDown.TabIndex = 0;
            ribbon1.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2010_Extended;
            ribbon1.OrbVisible = false;
            ribbon1.QuickAccessToolbar.Visible = false;
            ribbon1.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            ribbon1.Size = new System.Drawing.Size(1710, 104);
            ribbon1.TabIndex = 4;
            ribbon1.Tabs.Add(ribbonTab1);
            ribbon1.TabSpacing = 3;
            ribbon1.Text = "ribbon1";
            // 
            // contextMenuStripToolbar2
            // 
            contextMenuStripToolbar2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { largeRibbonToolStripMenuItem, mediumRibbonToolStripMenuItem, compactRibbonToolStripMenuItem });
            contextMenuStripToolbar2.Name = "contextMenuStripRibbon";
            contextMenuStripToolbar2.Size = new System.Drawing.Size(124, 70);
            contextMenuStripToolbar2.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuStripRibbon_Opening);
            // 
            // largeRibbonToolStripMenuItem
            // 
            largeRibbonToolStripMenuItem.Name = "largeRibbonToolStripMenuItem";
            largeRibbonToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            largeRibbonToolStripMenuItem.Text = "Large";
            largeRibbonToolStripMenuItem.Click += new System.EventHandler(LargeRibbonToolStripMenuItem_Click);
            // 
            // mediumRibbonToolStripMenuItem
            // 
            mediumRibbonToolStripMenuItem.Name = "mediumRibbonToolStripMenuItem";
            mediumRibbonToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            mediumRibbonToolStripMenuItem.Text = "Medium";
            mediumRibbonToolStripMenuItem.Click += new System.EventHandler(MediumRibbonToolStripMenuItem_Click);
            // 
            // compactRibbonToolStripMenuItem
            // 
            compactRibbonToolStripMenuItem.Name = "compactRibbonToolStripMenuItem";
            compactRibbonToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            compactRibbonToolStripMenuItem.Text = "Compact";
            compactRibbonToolStripMenuItem.Click += new System.EventHandler(CompactRibbonToolStripMenuItem_Click);
            // 
            // ribbonTab1
            // 
            ribbonTab1.Name = "ribbonTab1";
            ribbonTab1.Panels.Add(ribbonPanel1);
            ribbonTab1.Panels.Add(ribbonPanelClipboard);
            ribbonTab1.Panels.Add(ribbonPanelPasteMode);
            ribbonTab1.Panels.Add(ribbonPanelPlay);
            ribbonTab1.Panels.Add(ribbonPanelNudge);
            ribbonTab1.Panels.Add(ribbonPanelZoom);
            ribbonTab1.Panels.Add(ribbonPanelVisibility);
            ribbonTab1.Text = null;
            // 
            // ribbonPanel1
            // 
            ribbonPanel1.ButtonMoreVisible = false;
            ribbonPanel1.Items.Add(ribbonButtonSave);
            ribbonPanel1.Items.Add(ribbonButtonUndo);
            ribbonPanel1.Items.Add(ribbonButtonRedo);
            ribbonPanel1.Name = "ribbonPanel1";
            ribbonPanel1.Text = "";
            // 
            // ribbonButtonSave
            // 
            ribbonButtonSave.Image = Properties.Resources.file_save32;
            ribbonButtonSave.LargeImage = Properties.Resources.file_save32;
            ribbonButtonSave.Name = "ribbonButtonSave";
            ribbonButtonSave.SmallImage = Properties.Resources.file_save;
            ribbonButtonSave.Tag = "File_Save";
            ribbonButtonSave.Text = "Save";
            ribbonButtonSave.ToolTip = "Save  (ctrl+S)";
            ribbonButtonSave.Click += new System.EventHandler(ToolStripButtonSave_Click);
            // 
            // ribbonButtonUndo
            // 
            ribbonButtonUndo.Enabled = false;
            ribbonButtonUndo.Image = Properties.Resources.Undo32;
            ribbonButtonUndo.LargeImage = Properties.Resources.Undo32;
            ribbonButtonUndo.Name = "ribbonButtonUndo";
            ribbonButtonUndo.SmallImage = Properties.Resources.Undo;
            ribbonButtonUndo.Tag = "Undo";
            ribbonButtonUndo.Text = "Undo";
            ribbonButtonUndo.ToolTip = "Undo (ctrl+Z)";
            ribbonButtonUndo.Click += new System.EventHandler(ToolStripButtonUndo_Click);
            // 
            // ribbonButtonRedo
            // 
            ribbonButtonRedo.Enabled = false;
            ribbonButtonRedo.Image = Properties.Resources.Redo32;
            ribbonButtonRedo.LargeImage = Properties.Resources.Redo32;
            ribbonButtonRedo.Name = "ribbonButtonRedo";
            ribbonButtonRedo.SmallImage = Properties.Resources.Redo;
            ribbonButtonRedo.Tag = "Redo";
            ribbonButtonRedo.Text = "Redo";
            ribbonButtonRedo.ToolTip = "Redo (ctrl+Y)";
            ribbonButtonRedo.Click += new System.EventHandler(ToolStripButtonRedo_Click);
            // 
            // ribbonPanelClipboard
            // 
            ribbonPanelClipboard.ButtonMoreVisible = false;
            ribbonPanelClipboard.Image = Properties.Resources.paste_plain;
            ribbonPanelClipboard.Items.Add(ribbonButtonCut);
            ribbonPanelClipboard.Items.Add(ribbonButtonCopy);
            ribbonPanelClipboard.Items.Add(ribbonButtonPaste);
        }

        #endregion
    }
}
