/*
 * A user control that shows one effect as a 100x100 stretched image above a name label. Clicks and
 * double-clicks on either child are raised again as the thumbnail's own Click and DoubleClick, so
 * a container needs to subscribe only to the thumbnail. Assigning IsSelected switches the border
 * and the label colors taken from ThumbnailColorScheme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZenriVel.Sequencer
{
    using System.ComponentModel;
    //
    // Summary:
    //     A thumbnail represents a single motion effect. It can be in the selected
    //     or unselected state.
    public class ThumbnailMotion : UserControl
    {

        private bool isSelected;
        private System.ComponentModel.IContainer components;
        private Label labelName;
        private PictureBox pictureBox1;


        //
        // Summary:
        //     Gets or sets a wrapper object around the MotionParms effect setting object
        public Sequence.EffectMixParms Effect
        {
            get;
            set;
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether the item is in the selected state.
        public bool IsSelected
        {
            // The colors are read from the scheme on every assignment, so assigning the same value
            // again refreshes the look after the scheme has changed.
            get => isSelected;
            set
            {
                isSelected = value;
                if (isSelected)
                {
                    BorderStyle = BorderStyle.FixedSingle;
                    labelName.BackColor = ThumbnailColorScheme.SelectedBackColor;
                    labelName.ForeColor = ThumbnailColorScheme.SelectedForeColor;
                }
                else
                {
                    BorderStyle = BorderStyle.None;
                    labelName.BackColor = ThumbnailColorScheme.UnselectedBackColor;
                    labelName.ForeColor = ThumbnailColorScheme.UnselectedForeColor;
                }
            }
        }

        //
        // Summary:
        //     Gets or sets the description of the item.
        public string EffectName
        {
            // The text is kept only in the label.
            get => labelName.Text;
            set => labelName.Text = value;
        }

        public ThumbnailMotion()
        {
            InitializeComponent();

            // Replaces the label colors set in InitializeComponent with the unselected scheme
            // colors.
            IsSelected = false;
        }


        //
        // Summary:
        //     Assigns the bitmap image to be displayed in the thumbnail.
        public void SetImage(Bitmap bitmap)
        {
            // StretchImage fills the whole 100x100 box, so a bitmap that is not square is
            // distorted.
            pictureBox1.Image = bitmap;
        }

        /// <summary>
        /// Raises the control's own Click with EventArgs.Empty, so handlers see the thumbnail as
        /// the sender rather than the child.
        /// </summary>
        private void Subcontrol_Click(object sender, EventArgs e)
        {
            OnClick(EventArgs.Empty);
        }

        private void Subcontrol_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(EventArgs.Empty);
        }

        /// <summary>
        /// The label and picture box are in Controls, so the base Dispose disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelName.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.labelName.ForeColor = System.Drawing.Color.White;
            this.labelName.Location = new System.Drawing.Point(0, 100);
            this.labelName.Margin = new System.Windows.Forms.Padding(0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 14);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Effect Name";
            this.labelName.Click += new System.EventHandler(this.Subcontrol_Click);
            this.labelName.DoubleClick += new System.EventHandler(this.Subcontrol_DoubleClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.Subcontrol_Click);
            this.pictureBox1.DoubleClick += new System.EventHandler(this.Subcontrol_DoubleClick);
            // 
            // EffectThumbnail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelName);
            this.Name = "EffectThumbnail";
            this.Size = new System.Drawing.Size(100, 114);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
