namespace ZenriVel.Sequencer
{
    partial class GradientPicker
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnStartColor = new System.Windows.Forms.Button();
            this.btnClearStart = new System.Windows.Forms.Button();
            this.btnClearEnd = new System.Windows.Forms.Button();
            this.btnEndColor = new System.Windows.Forms.Button();
            this.btnRandomStart = new System.Windows.Forms.Button();
            this.btnRandomEnd = new System.Windows.Forms.Button();
            this.btnSetVertical = new System.Windows.Forms.Button();
            this.cPanelColors = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbHorizontal = new System.Windows.Forms.RadioButton();
            this.rbVertical = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPalletteCounter = new System.Windows.Forms.Label();
            this.btnStartTransparent = new System.Windows.Forms.Button();
            this.btnEndTransparent = new System.Windows.Forms.Button();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSetHorizontal = new System.Windows.Forms.Button();
            this.btnAddToPallette = new System.Windows.Forms.Button();
            this.btnDeleteFromPallette = new System.Windows.Forms.Button();
            this.lbxColorList = new CommonControls.ListBoxReorderable();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.Controls.Add(this.btnStartColor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnClearStart, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSetHorizontal, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnClearEnd, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnEndColor, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnRandomStart, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnRandomEnd, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSetVertical, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.cPanelColors, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbxColorList, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnStartTransparent, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnEndTransparent, 4, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(650, 147);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnStartColor
            // 
            this.btnStartColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStartColor.Location = new System.Drawing.Point(3, 30);
            this.btnStartColor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnStartColor.Name = "btnStartColor";
            this.btnStartColor.Size = new System.Drawing.Size(87, 27);
            this.btnStartColor.TabIndex = 0;
            this.btnStartColor.Text = "Start Color...";
            this.btnStartColor.UseVisualStyleBackColor = true;
            this.btnStartColor.Click += new System.EventHandler(this.switchColorFromList1_Click);
            // 
            // btnClearStart
            // 
            this.btnClearStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearStart.Location = new System.Drawing.Point(96, 30);
            this.btnClearStart.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnClearStart.Name = "btnClearStart";
            this.btnClearStart.Size = new System.Drawing.Size(87, 27);
            this.btnClearStart.TabIndex = 1;
            this.btnClearStart.Text = "<- Clear";
            this.btnClearStart.UseVisualStyleBackColor = true;
            this.btnClearStart.Click += new System.EventHandler(this.btnClearStart_Click);
            // 
            // btnClearEnd
            // 
            this.btnClearEnd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClearEnd.Location = new System.Drawing.Point(307, 30);
            this.btnClearEnd.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnClearEnd.Name = "btnClearEnd";
            this.btnClearEnd.Size = new System.Drawing.Size(87, 27);
            this.btnClearEnd.TabIndex = 3;
            this.btnClearEnd.Text = "Clear ->";
            this.btnClearEnd.UseVisualStyleBackColor = true;
            this.btnClearEnd.Click += new System.EventHandler(this.btnClearEnd_Click);
            // 
            // btnEndColor
            // 
            this.btnEndColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEndColor.Location = new System.Drawing.Point(400, 30);
            this.btnEndColor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnEndColor.Name = "btnEndColor";
            this.btnEndColor.Size = new System.Drawing.Size(87, 27);
            this.btnEndColor.TabIndex = 4;
            this.btnEndColor.Text = "End Color...";
            this.btnEndColor.UseVisualStyleBackColor = true;
            this.btnEndColor.Click += new System.EventHandler(this.switchColorFromList2_Click);
            // 
            // btnRandomStart
            // 
            this.btnRandomStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRandomStart.Location = new System.Drawing.Point(3, 84);
            this.btnRandomStart.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnRandomStart.Name = "btnRandomStart";
            this.btnRandomStart.Size = new System.Drawing.Size(87, 27);
            this.btnRandomStart.TabIndex = 6;
            this.btnRandomStart.Text = "<- Randomize";
            this.btnRandomStart.UseVisualStyleBackColor = true;
            this.btnRandomStart.Click += new System.EventHandler(this.btnRandomStart_Click);
            // 
            // btnRandomEnd
            // 
            this.btnRandomEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRandomEnd.Location = new System.Drawing.Point(201, 84);
            this.btnRandomEnd.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnRandomEnd.Name = "btnRandomEnd";
            this.btnRandomEnd.Size = new System.Drawing.Size(87, 27);
            this.btnRandomEnd.TabIndex = 7;
            this.btnRandomEnd.Text = "<- Randomize ->";
            this.btnRandomEnd.UseVisualStyleBackColor = true;
            this.btnRandomEnd.Click += new System.EventHandler(this.btnRandomEnd_Click);
            // 
            // btnSetVertical
            // 
            this.btnSetVertical.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSetVertical.Location = new System.Drawing.Point(400, 84);
            this.btnSetVertical.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnSetVertical.Name = "btnSetVertical";
            this.btnSetVertical.Size = new System.Drawing.Size(87, 27);
            this.btnSetVertical.TabIndex = 8;
            this.btnSetVertical.Text = "Randomize ->";
            this.btnSetVertical.UseVisualStyleBackColor = true;
            this.btnSetVertical.Click += new System.EventHandler(this.btnSetVertical_Click);
            // 
            // cPanelColors
            // 
            this.cPanelColors.BackgroundImage = global::ZenriVel.Sequencer.Properties.Resources.TransparentBackgroundTile;
            this.cPanelColors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.cPanelColors, 5);
            this.cPanelColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPanelColors.Location = new System.Drawing.Point(3, 58);
            this.cPanelColors.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cPanelColors.Name = "cPanelColors";
            this.cPanelColors.Size = new System.Drawing.Size(484, 25);
            this.cPanelColors.TabIndex = 5;
            this.cPanelColors.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanelColors_Paint);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.rbHorizontal, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rbVertical, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(214, 27);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // rbHorizontal
            // 
            this.rbHorizontal.AutoSize = true;
            this.rbHorizontal.Location = new System.Drawing.Point(128, 5);
            this.rbHorizontal.Margin = new System.Windows.Forms.Padding(5);
            this.rbHorizontal.Name = "rbHorizontal";
            this.rbHorizontal.Size = new System.Drawing.Size(81, 17);
            this.rbHorizontal.TabIndex = 9;
            this.rbHorizontal.Text = "Solid (Vertical)";
            this.rbHorizontal.UseVisualStyleBackColor = true;
            // 
            // rbVertical
            // 
            this.rbVertical.AutoSize = true;
            this.rbVertical.Checked = true;
            this.rbVertical.Location = new System.Drawing.Point(5, 5);
            this.rbVertical.Margin = new System.Windows.Forms.Padding(5, 5, 20, 5);
            this.rbVertical.Name = "rbVertical";
            this.rbVertical.Size = new System.Drawing.Size(98, 17);
            this.rbVertical.TabIndex = 10;
            this.rbVertical.TabStop = true;
            this.rbVertical.Text = "Horizontal";
            this.rbVertical.UseVisualStyleBackColor = true;
            this.rbVertical.CheckedChanged += new System.EventHandler(this.rbVertical_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.lblPalletteCounter, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnAddToPallette, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDeleteFromPallette, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(490, 3);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(160, 24);
            this.tableLayoutPanel3.TabIndex = 14;
            // 
            // lblPalletteCounter
            // 
            this.lblPalletteCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPalletteCounter.AutoSize = true;
            this.lblPalletteCounter.Location = new System.Drawing.Point(3, 8);
            this.lblPalletteCounter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblPalletteCounter.Name = "lblPalletteCounter";
            this.lblPalletteCounter.Size = new System.Drawing.Size(92, 13);
            this.lblPalletteCounter.TabIndex = 11;
            this.lblPalletteCounter.Text = "Palatte Counter";
            // 
            // btnStartTransparent
            // 
            this.btnStartTransparent.Location = new System.Drawing.Point(3, 117);
            this.btnStartTransparent.Name = "btnStartTransparent";
            this.btnStartTransparent.Size = new System.Drawing.Size(87, 27);
            this.btnStartTransparent.TabIndex = 16;
            this.btnStartTransparent.Text = "Transparent";
            this.btnStartTransparent.UseVisualStyleBackColor = true;
            this.btnStartTransparent.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnEndTransparent
            // 
            this.btnEndTransparent.Location = new System.Drawing.Point(400, 117);
            this.btnEndTransparent.Name = "btnEndTransparent";
            this.btnEndTransparent.Size = new System.Drawing.Size(87, 27);
            this.btnEndTransparent.TabIndex = 17;
            this.btnEndTransparent.Text = "Transparent";
            this.btnEndTransparent.UseVisualStyleBackColor = true;
            this.btnEndTransparent.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnSetHorizontal
            // 
            this.btnSetHorizontal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSetHorizontal.AutoSize = true;
            this.btnSetHorizontal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSetHorizontal.Image = global::ZenriVel.Sequencer.Properties.Resources.swap_23x17;
            this.btnSetHorizontal.Location = new System.Drawing.Point(230, 34);
            this.btnSetHorizontal.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetHorizontal.Name = "btnSetHorizontal";
            this.btnSetHorizontal.Size = new System.Drawing.Size(29, 23);
            this.btnSetHorizontal.TabIndex = 2;
            this.tooltip.SetToolTip(this.btnSetHorizontal, "Swap the two colors");
            this.btnSetHorizontal.UseVisualStyleBackColor = true;
            this.btnSetHorizontal.Click += new System.EventHandler(this.btnSetHorizontal_Click);
            // 
            // btnAddToPallette
            // 
            this.btnAddToPallette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddToPallette.AutoSize = true;
            this.btnAddToPallette.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddToPallette.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddToPallette.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToPallette.Image = global::ZenriVel.Sequencer.Properties.Resources.plus_16;
            this.btnAddToPallette.Location = new System.Drawing.Point(110, 1);
            this.btnAddToPallette.Margin = new System.Windows.Forms.Padding(0, 1, 2, 1);
            this.btnAddToPallette.Name = "btnAddToPallette";
            this.btnAddToPallette.Size = new System.Drawing.Size(22, 22);
            this.btnAddToPallette.TabIndex = 12;
            this.tooltip.SetToolTip(this.btnAddToPallette, "Save color combinations for daily use");
            this.btnAddToPallette.UseVisualStyleBackColor = false;
            this.btnAddToPallette.Click += new System.EventHandler(this.btnAddToPallette_Click);
            // 
            // btnDeleteFromPallette
            // 
            this.btnDeleteFromPallette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteFromPallette.AutoSize = true;
            this.btnDeleteFromPallette.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeleteFromPallette.Image = global::ZenriVel.Sequencer.Properties.Resources.DeleteHS;
            this.btnDeleteFromPallette.Location = new System.Drawing.Point(136, 1);
            this.btnDeleteFromPallette.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnDeleteFromPallette.Name = "btnDeleteFromPallette";
            this.btnDeleteFromPallette.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteFromPallette.TabIndex = 13;
            this.tooltip.SetToolTip(this.btnDeleteFromPallette, "Remove the selected colors from your pallette");
            this.btnDeleteFromPallette.UseVisualStyleBackColor = true;
            this.btnDeleteFromPallette.Click += new System.EventHandler(this.btnDeleteFromPallette_Click);
            // 
            // lbxColorList
            // 
            this.lbxColorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxColorList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbxColorList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbxColorList.FormattingEnabled = true;
            this.lbxColorList.Location = new System.Drawing.Point(493, 30);
            this.lbxColorList.Name = "lbxColorList";
            this.tableLayoutPanel1.SetRowSpan(this.lbxColorList, 4);
            this.lbxColorList.Size = new System.Drawing.Size(154, 114);
            this.lbxColorList.TabIndex = 15;
            this.lbxColorList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbxColorList_DrawItem);
            // 
            // GradientPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GradientPicker";
            this.Size = new System.Drawing.Size(650, 147);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnStartColor;
        private System.Windows.Forms.Button btnClearStart;
        private System.Windows.Forms.Button btnClearEnd;
        private System.Windows.Forms.Button btnEndColor;
        private System.Windows.Forms.Button btnSetHorizontal;
        private System.Windows.Forms.Button btnRandomStart;
        private System.Windows.Forms.Button btnRandomEnd;
        private System.Windows.Forms.Button btnSetVertical;
        private System.Windows.Forms.Panel cPanelColors;
        private System.Windows.Forms.RadioButton rbHorizontal;
        private System.Windows.Forms.RadioButton rbVertical;
        private System.Windows.Forms.Label lblPalletteCounter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnAddToPallette;
        private CommonControls.ListBoxReorderable lbxColorList;
        private System.Windows.Forms.Button btnDeleteFromPallette;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.Button btnStartTransparent;
        private System.Windows.Forms.Button btnEndTransparent;
    }
}
