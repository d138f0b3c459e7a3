using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>Picks a start and an end colour; the gradient between them is previewed.</summary>
    public class FormGradientSelectDialog : Form
    {
        readonly Panel _preview;
        readonly Button _buttonStart;
        readonly Button _buttonEnd;

        public FormGradientSelectDialog()
        {
            Text = "Select Colors";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 110);

            _buttonStart = new Button { Text = "Start...", Location = new Point(8, 8), Width = 80 };
            _buttonEnd = new Button { Text = "End...", Location = new Point(172, 8), Width = 80 };
            _preview = new Panel { Location = new Point(8, 40), Size = new Size(244, 30), BorderStyle = BorderStyle.FixedSingle };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(96, 78) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(177, 78), Width = 75 };
            _buttonStart.Click += (s, e) => StartColor = PickColor(StartColor);
            _buttonEnd.Click += (s, e) => EndColor = PickColor(EndColor);
            _preview.Paint += Preview_Paint;
            Controls.AddRange(new Control[] { _buttonStart, _buttonEnd, _preview, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        Color _startColor = Color.Black;
        Color _endColor = Color.Black;

        public Color StartColor
        {
            get => _startColor;
            private set { _startColor = value; _preview.Invalidate(); }
        }

        public Color EndColor
        {
            get => _endColor;
            private set { _endColor = value; _preview.Invalidate(); }
        }

        public void SetColors(Color startColor, Color endColor)
        {
            StartColor = startColor;
            EndColor = endColor;
        }

        Color PickColor(Color current)
        {
            using (var dialog = new ColorDialog { Color = current, FullOpen = true })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.Color : current;
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            var r = _preview.ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (var brush = new LinearGradientBrush(r, StartColor, EndColor, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(brush, r);
        }
    }
}
