using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Spectrogram;
using System.Drawing.Drawing2D;

namespace ZenriVel.Sequencer
{
    [System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class FormAudioColors : CommonControls.FormFixedDialog
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel mMainLayout;
        private TableLayoutPanel mButtonLayout;
        private Button mOk;
        private Button mCancel;
        private TableLayoutPanel mWaveLayout;
        private TableLayoutPanel mColorLayout;
        private Label mForeLabel;
        private Label mBackLabel;
        private Label mMarkerLabel;
        private Panel mHelloPreview;
        private Button mForeColor;
        private Button mBackColor;
        private Button mMarkerColor;
        private Button mDefaults;
        private GroupBox mWaveGroup;
        private GroupBox mSpectrogramGroup;
        private TableLayoutPanel mSpectrogramLayout;
        private CheckBox mSpectrogramColor;
        private ComboBox mSpectrogramScheme;
        private Panel mPreview;

        /// <summary>
        /// Loads the saved wave colors into the swatch buttons, then fills the scheme list from the
        /// colormap library and selects the saved scheme by a case-insensitive name match.
        /// </summary>
        public FormAudioColors()
        {
            InitializeComponent();

            WaveBackColor = SeqRegistry.Instance.CustomBackColor.ToColor();
            WaveForeColor = SeqRegistry.Instance.CustomForeColor.ToColor();
            WaveMarkerColor = SeqRegistry.Instance.CustomMarkerColor.ToColor();

            var schemes = Spectrogram.Colormap.ColormapNames;

            mSpectrogramColor.Checked = SeqRegistry.Instance.UseSpectrogramColors;
            mSpectrogramScheme.Items.AddRange(schemes.OfType<object>().ToArray());

            var name = SeqRegistry.Instance.SpectrogramColorScheme;

            var index = Array.FindIndex(schemes, n => n.Equals(name, StringComparison.OrdinalIgnoreCase));

            // A saved name that is not in the list gives index -1, which Math.Max turns into 0, so
            // the first scheme is selected instead.
            mSpectrogramScheme.SelectedIndex = Math.Max(0, index);
        }

        
        /// <summary>
        /// The three color properties have no backing field: each one reads and writes the
        /// BackColor of its swatch button, so the button is the only place the chosen color lives.
        /// </summary>
        public Color WaveForeColor
        {
            get => mForeColor.BackColor;
            private set => mForeColor.BackColor = value;
        }

        public Color WaveBackColor
        {
            get => mBackColor.BackColor;
            private set => mBackColor.BackColor = value;
        }
        public Color WaveMarkerColor
        {
            get => mMarkerColor.BackColor;
            private set => mMarkerColor.BackColor = value;
        }

        /// <summary>
        /// Paints the wave sample in three layers (background fill, waveform, marker), so the
        /// marker is drawn over the wave.
        /// </summary>
        private void HelloPaint(object sender, PaintEventArgs e)
        {
            using (var brush = new SolidBrush(WaveBackColor))
            {
                e.Graphics.FillRectangle(brush, mHelloPreview.ClientRectangle);
            }
            using (var pen = new Pen(WaveForeColor))
            {
                var points = new List<Point>();
                double d = mHelloPreview.Height / 2.0;
                double width = mHelloPreview.Width;
                for (int i = 0; i < mHelloPreview.Width; i++)
                {
                    // A slow half-sine envelope multiplies a carrier with 8 full cycles across the
                    // width, centred on d; with a 96-pixel height, d is 48, so y stays between 0
                    // and 96.
                    var y = (int) (d + d * Math.Sin(Math.PI * i / width) * Math.Sin(16 * Math.PI * i / width));
                    points.Add(new Point(i, y));
                }
                e.Graphics.DrawLines(pen, points.ToArray());
            }
            using (var pen = new Pen(WaveMarkerColor))
            {
                // Integer math puts the marker three quarters across; at a width of 145 that is
                // 435 / 4 = 108.
                var x = mHelloPreview.Width * 3 / 4;
                e.Graphics.DrawLine(pen, x, 0, x, mHelloPreview.Height);
            }
        }

        /// <summary>
        /// Resets the swatches to white background, blue wave and black marker, then repaints the
        /// sample; nothing is saved until OK.
        /// </summary>
        private void HelloDefaultsClick(object sender, EventArgs e)
        {
            WaveBackColor = Color.White;
            WaveForeColor = Color.Blue;
            WaveMarkerColor = Color.Black;
            mHelloPreview.Invalidate();
        }

        /// <summary>
        /// The picker opens on the current color, and the swatch and sample change only when the
        /// picker returns OK.
        /// </summary>
        private void ForeClick(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog())
            {
                dlg.Color = WaveForeColor;
                if( dlg.ShowDialog(this) == DialogResult.OK)
                {
                    WaveForeColor = dlg.Color;
                    mHelloPreview.Invalidate();
                }
            }
        }

        private void BackClick(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog())
            {
                dlg.Color = WaveBackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    WaveBackColor = dlg.Color;
                    mHelloPreview.Invalidate();
                }
            }
        }

        private void MarkerClick(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog
                   {
                       Color = WaveMarkerColor
                   })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    WaveMarkerColor = dlg.Color;
                    mHelloPreview.Invalidate();
                }
            }
        }

        /// <summary>
        /// The OK button also carries DialogResult.OK, so this save runs and the dialog then
        /// closes; Cancel saves nothing.
        /// </summary>
        private void OkClick(object sender, EventArgs e)
        {
            var name = mSpectrogramScheme.SelectedItem as String;
            SeqRegistry.Instance.SaveWaveColors(WaveForeColor.ToSKColor(), WaveBackColor.ToSKColor(), WaveMarkerColor.ToSKColor(), mSpectrogramColor.Checked, name);
            // The colormap refresh comes only after SaveWaveColors has stored the new settings.
            SpectrogramGenerator.UpdateColormap();
        }

        /// <summary>
        /// Shows either the chosen colormap as a strip or, with spectrogram colors off, a
        /// horizontal gradient from wave background to wave foreground.
        /// </summary>
        private void PreviewPaint(object sender, PaintEventArgs e)
        {
            if (mPreview.ClientSize.Height <= 0)
            {
                //something to do for minimized form instances
                return;
            }
            if (mSpectrogramColor.Checked)
            {
                var colormap = Colormap.GetColormap(mSpectrogramScheme.SelectedItem as String);
                // An unknown scheme name gives no colormap, and the panel is then left unpainted.
                if (colormap != null)
                {
                    // Capping at 256 keeps i within 0..255, so the byte cast never wraps; a
                    // 258-pixel panel minus its border leaves exactly 256 columns.
                    var toDraw = Math.Min(mPreview.ClientSize.Width, 256);
                    var height = mPreview.Height;
                    for (int i = 0; i < toDraw; i++)
                    {
                        using (var pen = new Pen(colormap.GetColor((byte)i)))
                        {
                            e.Graphics.DrawLine(pen, i, 0, i, height);
                        }
                    }
                    return;
                }
            }
            else
            {
                var b = WaveBackColor;
                var f = WaveForeColor;

                // The brush spans the whole client area while only the clip rectangle is filled,
                // so a partial repaint keeps the same gradient.
                using (var brush = new LinearGradientBrush(mPreview.ClientRectangle, b, f, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, e.ClipRectangle);
                }
            }
        }

        /// <summary>
        /// Both spectrogram controls only repaint the strip; their values are read again in
        /// PreviewPaint.
        /// </summary>
        private void SpectrogramColorChanged(object sender, EventArgs e)
        {
            mPreview.Invalidate();
        }

        private void SpectrogramSchemeChanged(object sender, EventArgs e)
        {
            mPreview.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column layout whose wave and spectrogram groups split the height evenly
        /// above an auto-sized button row. It also wires every click, paint and change handler used
        /// above and binds Enter and Escape to OK and Cancel through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mButtonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mOk = new System.Windows.Forms.Button();
            this.mCancel = new System.Windows.Forms.Button();
            this.mDefaults = new System.Windows.Forms.Button();
            this.mWaveGroup = new System.Windows.Forms.GroupBox();
            this.mWaveLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mColorLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mForeLabel = new System.Windows.Forms.Label();
            this.mBackLabel = new System.Windows.Forms.Label();
            this.mMarkerLabel = new System.Windows.Forms.Label();
            this.mForeColor = new System.Windows.Forms.Button();
            this.mBackColor = new System.Windows.Forms.Button();
            this.mMarkerColor = new System.Windows.Forms.Button();
            this.mHelloPreview = new System.Windows.Forms.Panel();
            this.mSpectrogramGroup = new System.Windows.Forms.GroupBox();
            this.mSpectrogramLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mSpectrogramColor = new System.Windows.Forms.CheckBox();
            this.mSpectrogramScheme = new System.Windows.Forms.ComboBox();
            this.mPreview = new System.Windows.Forms.Panel();
            this.mMainLayout.SuspendLayout();
            this.mButtonLayout.SuspendLayout();
            this.mWaveGroup.SuspendLayout();
            this.mWaveLayout.SuspendLayout();
            this.mColorLayout.SuspendLayout();
            this.mSpectrogramGroup.SuspendLayout();
            this.mSpectrogramLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMainLayout
            // 
            this.mMainLayout.ColumnCount = 1;
            this.mMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mMainLayout.Controls.Add(this.mButtonLayout, 0, 2);
            this.mMainLayout.Controls.Add(this.mWaveGroup, 0, 0);
            this.mMainLayout.Controls.Add(this.mSpectrogramGroup, 0, 1);
            this.mMainLayout.Location = new System.Drawing.Point(0, 0);
            this.mMainLayout.Name = "mMainLayout";
            this.mMainLayout.RowCount = 3;
            this.mMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mMainLayout.Size = new System.Drawing.Size(337, 342);
            this.mMainLayout.TabIndex = 0;
            // 
            // mButtonLayout
            // 
            this.mButtonLayout.AutoSize = true;
            this.mButtonLayout.ColumnCount = 3;
            this.mButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mButtonLayout.Controls.Add(this.mOk, 0, 0);
            this.mButtonLayout.Controls.Add(this.mCancel, 1, 0);
            this.mButtonLayout.Controls.Add(this.mDefaults, 2, 0);
            this.mButtonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mButtonLayout.Location = new System.Drawing.Point(3, 287);
            this.mButtonLayout.Name = "mButtonLayout";
            this.mButtonLayout.RowCount = 1;
            this.mButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mButtonLayout.Size = new System.Drawing.Size(331, 52);
            this.mButtonLayout.TabIndex = 1;
            // 
            // mOk
            // 
            this.mOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOk.Location = new System.Drawing.Point(12, 12);
            this.mOk.Margin = new System.Windows.Forms.Padding(12);
            this.mOk.Name = "mOk";
            this.mOk.Size = new System.Drawing.Size(86, 27);
            this.mOk.TabIndex = 0;
            this.mOk.Text = "";
            this.mOk.UseVisualStyleBackColor = true;
            this.mOk.Click += new System.EventHandler(this.OkClick);
            // 
            // mCancel
            // 
            this.mCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancel.Location = new System.Drawing.Point(122, 12);
            this.mCancel.Margin = new System.Windows.Forms.Padding(12);
            this.mCancel.Name = "mCancel";
            this.mCancel.Size = new System.Drawing.Size(86, 27);
            this.mCancel.TabIndex = 1;
            this.mCancel.Text = "";
            this.mCancel.UseVisualStyleBackColor = true;
            // 
            // mDefaults
            // 
            this.mDefaults.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mDefaults.Location = new System.Drawing.Point(232, 12);
            this.mDefaults.Margin = new System.Windows.Forms.Padding(12);
            this.mDefaults.Name = "mDefaults";
            this.mDefaults.Size = new System.Drawing.Size(87, 27);
            this.mDefaults.TabIndex = 2;
            this.mDefaults.Text = "";
            this.mDefaults.UseVisualStyleBackColor = true;
            this.mDefaults.Click += new System.EventHandler(this.HelloDefaultsClick);
            // 
            // mWaveGroup
            // 
            this.mWaveGroup.Controls.Add(this.mWaveLayout);
            this.mWaveGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mWaveGroup.Location = new System.Drawing.Point(3, 3);
            this.mWaveGroup.Name = "mWaveGroup";
            this.mWaveGroup.Size = new System.Drawing.Size(331, 136);
            this.mWaveGroup.TabIndex = 2;
            this.mWaveGroup.TabStop = false;
            this.mWaveGroup.Text = "";
            // 
            // mWaveLayout
            // 
            this.mWaveLayout.ColumnCount = 2;
            this.mWaveLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mWaveLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mWaveLayout.Controls.Add(this.mColorLayout, 0, 0);
            this.mWaveLayout.Controls.Add(this.mHelloPreview, 1, 0);
            this.mWaveLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mWaveLayout.Location = new System.Drawing.Point(3, 19);
            this.mWaveLayout.Name = "mWaveLayout";
            this.mWaveLayout.RowCount = 1;
            this.mWaveLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mWaveLayout.Size = new System.Drawing.Size(325, 114);
            this.mWaveLayout.TabIndex = 0;
            // 
            // mColorLayout
            // 
            this.mColorLayout.ColumnCount = 2;
            this.mColorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mColorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mColorLayout.Controls.Add(this.mForeLabel, 0, 1);
            this.mColorLayout.Controls.Add(this.mBackLabel, 0, 2);
            this.mColorLayout.Controls.Add(this.mMarkerLabel, 0, 3);
            this.mColorLayout.Controls.Add(this.mForeColor, 1, 1);
            this.mColorLayout.Controls.Add(this.mBackColor, 1, 2);
            this.mColorLayout.Controls.Add(this.mMarkerColor, 1, 3);
            this.mColorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mColorLayout.Location = new System.Drawing.Point(3, 3);
            this.mColorLayout.Name = "mColorLayout";
            this.mColorLayout.RowCount = 5;
            this.mColorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mColorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mColorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mColorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mColorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mColorLayout.Size = new System.Drawing.Size(156, 108);
            this.mColorLayout.TabIndex = 0;
            // 
            // mForeLabel
            // 
            this.mForeLabel.AutoSize = true;
            this.mForeLabel.Location = new System.Drawing.Point(9, 13);
            this.mForeLabel.Margin = new System.Windows.Forms.Padding(9);
            this.mForeLabel.Name = "mForeLabel";
            this.mForeLabel.Size = new System.Drawing.Size(69, 15);
            this.mForeLabel.TabIndex = 0;
            this.mForeLabel.Text = "";
            // 
            // mBackLabel
            // 
            this.mBackLabel.AutoSize = true;
            this.mBackLabel.Location = new System.Drawing.Point(9, 46);
            this.mBackLabel.Margin = new System.Windows.Forms.Padding(9);
            this.mBackLabel.Name = "mBackLabel";
            this.mBackLabel.Size = new System.Drawing.Size(71, 15);
            this.mBackLabel.TabIndex = 2;
            this.mBackLabel.Text = "";
            // 
            // mMarkerLabel
            // 
            this.mMarkerLabel.AutoSize = true;
            this.mMarkerLabel.Location = new System.Drawing.Point(9, 79);
            this.mMarkerLabel.Margin = new System.Windows.Forms.Padding(9);
            this.mMarkerLabel.Name = "mMarkerLabel";
            this.mMarkerLabel.Size = new System.Drawing.Size(44, 15);
            this.mMarkerLabel.TabIndex = 4;
            this.mMarkerLabel.Text = "";
            // 
            // mForeColor
            // 
            this.mForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mForeColor.Location = new System.Drawing.Point(92, 7);
            this.mForeColor.Name = "mForeColor";
            this.mForeColor.Size = new System.Drawing.Size(61, 27);
            this.mForeColor.TabIndex = 1;
            this.mForeColor.UseVisualStyleBackColor = true;
            this.mForeColor.Click += new System.EventHandler(this.ForeClick);
            // 
            // mBackColor
            // 
            this.mBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBackColor.Location = new System.Drawing.Point(92, 40);
            this.mBackColor.Name = "mBackColor";
            this.mBackColor.Size = new System.Drawing.Size(61, 27);
            this.mBackColor.TabIndex = 3;
            this.mBackColor.UseVisualStyleBackColor = true;
            this.mBackColor.Click += new System.EventHandler(this.BackClick);
            // 
            // mMarkerColor
            // 
            this.mMarkerColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMarkerColor.Location = new System.Drawing.Point(92, 73);
            this.mMarkerColor.Name = "mMarkerColor";
            this.mMarkerColor.Size = new System.Drawing.Size(61, 27);
            this.mMarkerColor.TabIndex = 5;
            this.mMarkerColor.UseVisualStyleBackColor = true;
            this.mMarkerColor.Click += new System.EventHandler(this.MarkerClick);
            // 
            // mHelloPreview
            // 
            this.mHelloPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mHelloPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelloPreview.Location = new System.Drawing.Point(171, 9);
            this.mHelloPreview.Margin = new System.Windows.Forms.Padding(9);
            this.mHelloPreview.Name = "mHelloPreview";
            this.mHelloPreview.Size = new System.Drawing.Size(145, 96);
            this.mHelloPreview.TabIndex = 1;
            this.mHelloPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.HelloPaint);
            // 
            // mSpectrogramGroup
            // 
            this.mSpectrogramGroup.Controls.Add(this.mSpectrogramLayout);
            this.mSpectrogramGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSpectrogramGroup.Location = new System.Drawing.Point(3, 145);
            this.mSpectrogramGroup.Name = "mSpectrogramGroup";
            this.mSpectrogramGroup.Size = new System.Drawing.Size(331, 136);
            this.mSpectrogramGroup.TabIndex = 3;
            this.mSpectrogramGroup.TabStop = false;
            this.mSpectrogramGroup.Text = "";
            // 
            // mSpectrogramLayout
            // 
            this.mSpectrogramLayout.ColumnCount = 1;
            this.mSpectrogramLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mSpectrogramLayout.Controls.Add(this.mSpectrogramColor, 0, 0);
            this.mSpectrogramLayout.Controls.Add(this.mSpectrogramScheme, 0, 1);
            this.mSpectrogramLayout.Controls.Add(this.mPreview, 0, 2);
            this.mSpectrogramLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSpectrogramLayout.Location = new System.Drawing.Point(3, 19);
            this.mSpectrogramLayout.Name = "mSpectrogramLayout";
            this.mSpectrogramLayout.RowCount = 3;
            this.mSpectrogramLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mSpectrogramLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mSpectrogramLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mSpectrogramLayout.Size = new System.Drawing.Size(325, 114);
            this.mSpectrogramLayout.TabIndex = 0;
            // 
            // mSpectrogramColor
            // 
            this.mSpectrogramColor.AutoSize = true;
            this.mSpectrogramColor.Location = new System.Drawing.Point(10, 10);
            this.mSpectrogramColor.Margin = new System.Windows.Forms.Padding(10);
            this.mSpectrogramColor.Name = "mSpectrogramColor";
            this.mSpectrogramColor.Size = new System.Drawing.Size(286, 19);
            this.mSpectrogramColor.TabIndex = 0;
            this.mSpectrogramColor.Text = "";
            this.mSpectrogramColor.UseVisualStyleBackColor = true;
            this.mSpectrogramColor.CheckedChanged += new System.EventHandler(this.SpectrogramColorChanged);
            // 
            // mSpectrogramScheme
            // 
            this.mSpectrogramScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSpectrogramScheme.FormattingEnabled = true;
            this.mSpectrogramScheme.Location = new System.Drawing.Point(30, 42);
            this.mSpectrogramScheme.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.mSpectrogramScheme.Name = "mSpectrogramScheme";
            this.mSpectrogramScheme.Size = new System.Drawing.Size(187, 23);
            this.mSpectrogramScheme.TabIndex = 1;
            this.mSpectrogramScheme.SelectedIndexChanged += new System.EventHandler(this.SpectrogramSchemeChanged);
            // 
            // mPreview
            // 
            this.mPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPreview.Location = new System.Drawing.Point(30, 78);
            this.mPreview.Margin = new System.Windows.Forms.Padding(30, 10, 3, 10);
            this.mPreview.MaximumSize = new System.Drawing.Size(258, 100);
            this.mPreview.MinimumSize = new System.Drawing.Size(258, 2);
            this.mPreview.Name = "mPreview";
            this.mPreview.Size = new System.Drawing.Size(258, 26);
            this.mPreview.TabIndex = 2;
            this.mPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewPaint);
            // 
            // FormAudioColors
            // 
            this.AcceptButton = this.mOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancel;
            this.ClientSize = new System.Drawing.Size(337, 342);
            this.Controls.Add(this.mMainLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAudioColors";
            this.Text = "";
            this.mMainLayout.ResumeLayout(false);
            this.mMainLayout.PerformLayout();
            this.mButtonLayout.ResumeLayout(false);
            this.mWaveGroup.ResumeLayout(false);
            this.mWaveLayout.ResumeLayout(false);
            this.mColorLayout.ResumeLayout(false);
            this.mColorLayout.PerformLayout();
            this.mSpectrogramGroup.ResumeLayout(false);
            this.mSpectrogramLayout.ResumeLayout(false);
            this.mSpectrogramLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
