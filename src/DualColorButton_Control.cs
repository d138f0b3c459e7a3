/*
 * A small gradient swatch that paints a horizontal gradient from StartColor to EndColor. When
 * either color is translucent, it first lays down a tiled background image so the transparency is
 * visible. A checkbox sits in the top-left corner, and its state changes are re-raised as the
 * control's own CheckedChanged event. The colors change only through SetColors, which triggers a
 * repaint.
 */
namespace ZenriVel.Sequencer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    public class DualColorButton_Control : UserControl
    {
        /// <summary>
        /// Built from BackgroundImage on the first translucent paint and reused after that. Dispose
        /// releases it.
        /// </summary>
        private TextureBrush? m_TransparentBrush = null;

        private EventHandler m_checkedChanged;

        private System.Drawing.Color m_start;

        private System.Drawing.Color m_end;

        private System.ComponentModel.IContainer? components;

        private CheckBox checkBoxChecked;

        public DualColorButton_Control()
        {
            this.InitializeComponent();
            // The control paints everything itself, double-buffered to avoid flicker. ResizeRedraw
            // makes the gradient repaint whenever the size changes.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event EventHandler CheckedChanged
        {
            // Subscribes without a lock, using a compare-and-swap loop that retries until no other
            // thread changed the delegate in between.
            add
            {
                var checkedChanged = m_checkedChanged;
                EventHandler currentValue;

                do
                {
                    currentValue = checkedChanged;
                    var combinedValue = (EventHandler)Delegate.Combine(currentValue, value);
                    checkedChanged = Interlocked.CompareExchange(ref m_checkedChanged, combinedValue, currentValue);
                }
                while (checkedChanged != currentValue);
            }

            remove
            {
                var checkedChanged = m_checkedChanged;
                EventHandler currentValue;

                do
                {
                    currentValue = checkedChanged;
                    var combinedValue = (EventHandler)Delegate.Remove(currentValue, value);
                    checkedChanged = Interlocked.CompareExchange(ref m_checkedChanged, combinedValue, currentValue);
                }
                while (checkedChanged != currentValue);
            }
        }

        public System.Drawing.Color StartColor
        {
            get
            {
                return this.m_start;
            }

            private set
            {
                this.m_start = value;
            }
        }

        public System.Drawing.Color EndColor
        {
            get
            {
                return this.m_end;
            }

            private set
            {
                this.m_end = value;
            }
        }

        /// <summary>
        /// Passes straight through to the checkbox, so setting it in code also raises
        /// CheckedChanged whenever the value actually changes.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.checkBoxChecked.Checked;
            }

            set
            {
                this.checkBoxChecked.Checked = value;
            }
        }

        public void SetColors(System.Drawing.Color newStartColor, System.Drawing.Color newEndColor)
        {
            this.StartColor = newStartColor;
            this.EndColor = newEndColor;

            // Needed because the private setters do not trigger a repaint on their own.
            this.Invalidate();
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            this.m_checkedChanged?.Invoke(this, e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // If either end has alpha below 255, the gradient is partly see-through, so the tile
            // is drawn first to show through it. Opaque colors skip this step.
            if (this.StartColor.A < 255 || this.EndColor.A < 255)
            {
                // The brush is created only once, so replacing BackgroundImage later does not
                // change the cached brush.
                if (this.BackgroundImage! != null && m_TransparentBrush == null)
                {
                    this.m_TransparentBrush = new TextureBrush(this.BackgroundImage);
                }

                if (m_TransparentBrush != null)
                {
                    e.Graphics.FillRectangle(this.m_TransparentBrush, this.ClientRectangle);
                }
            }

            using LinearGradientBrush line = new LinearGradientBrush(
                   this.ClientRectangle,
                   this.StartColor,
                   this.EndColor,
                   LinearGradientMode.Horizontal);
            // Fills the whole client area, with the gradient running left to right across its
            // width.
            e.Graphics.FillRectangle(line, this.ClientRectangle);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Released even when disposing is false, then set to null so a second Dispose call
            // does nothing here.
            if (this.m_TransparentBrush != null)
            {
                this.m_TransparentBrush.Dispose();
                this.m_TransparentBrush = null;
            }

            base.Dispose(disposing);
        }

        private void CheckBoxChecked_CheckedChanged(object sender, EventArgs e)
        {
            // Re-raised with this control as the sender instead of the inner checkbox.
            this.OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxChecked = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();

            this.checkBoxChecked.AutoSize = true;
            this.checkBoxChecked.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxChecked.FlatAppearance.BorderSize = 0;
            this.checkBoxChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxChecked.Location = new System.Drawing.Point(0, 0);
            this.checkBoxChecked.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxChecked.Name = "checkBoxChecked";
            this.checkBoxChecked.Size = new System.Drawing.Size(12, 11);
            this.checkBoxChecked.TabIndex = 0;
            this.checkBoxChecked.UseVisualStyleBackColor = false;
            this.checkBoxChecked.CheckedChanged += new System.EventHandler(this.CheckBoxChecked_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ZenriVel.Sequencer.Properties.Resources.TransparentBackgroundTile;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.checkBoxChecked);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(32, 22);
            this.Name = "DualColorButton";
            this.Size = new System.Drawing.Size(30, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
