/*
 * Wraps a fraction-based two-handle slider panel in a control that works in integers in [Minimum,
 * Maximum], and lets the user pick an interpolation mode from a split button. Values go out
 * through GetValues, which turns the panel's fractions into integers. They come in through
 * SetValues, Init and Update, which turn integers into fractions. Both conversions read the
 * current range, so it must be set before values are converted. Mode changes swap the button image
 * and keep the panel's lock flag in step, while panel edits, menu picks, the customize dialog and
 * arrow keys that move a handle raise ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZenriVel.Sequencer.Properties;

using ZenriVel.DotNetShared;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI {
    /// <summary>
    /// A slider with two-handles to select start and stop
    /// </summary>
    [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
    public class StartStopSlider : UserControl {
        #region Fields

        /// <summary>
        /// Only SetMode writes this, so the button image always matches it.
        /// </summary>
        private IntRangeMode _mode;
        /// <summary>
        /// Bounded to 0.0..1.0 by the TransitionPoint setter.
        /// </summary>
        private double _transitionPoint;
        private int _max;
        private int _min;
        private double _freq;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private StartStopSliderPanel startStopSliderPanel1;
        private ToolStrip toolStrip1;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem musicalNotesToolStripMenuItem;
        private ToolStripMenuItem lockedToolStripMenuItem;
        private ToolStripMenuItem customizeToolStripMenuItem;
        private ToolStripMenuItem slowToolStripMenuItem;
        private ToolStripMenuItem fastToolStripMenuItem;
        private ToolStripMenuItem stepToolStripMenuItem;
        private ToolStripMenuItem linearToolStripMenuItem;
        private ToolStripMenuItem oscillateToolStripMenuItem;
        private ToolStripMenuItem dampedToolStripMenuItem;
        private ToolStripMenuItem sawToolStripMenuItem;
        private ToolStripMenuItem sineToolStripMenuItem;
        private ToolStripMenuItem triangleToolStripMenuItem;
        #endregion

        #region Constructor

        /// <summary>
        /// Create a new StartStopSlider
        /// </summary>
        public StartStopSlider() {
            // Minimum keeps its default of 0, so a new control maps fractions onto 0..100.
            InitializeComponent();
            Maximum = 100;
            TransitionPoint = 1.0;
            OscillationFrequency = 2.0;
            // Attached outside InitializeComponent, so Dispose removes it by hand.
            startStopSliderPanel1.KeyDown += StartStopSliderPanel1OnKeyDown;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when the value of the ValueStart or ValueEnd property is changed
        /// </summary>
        [Category("Action")]
        [Description("Raised when the value of the ValueStart or ValueEnd property is changed")]
        public event EventHandler ValueChanged;
        #endregion

        #region Properties

        /// <summary>
        /// The highest possible value
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(100)]
        [Description("The highest possible value")]
        public int Maximum {
            get { return _max; }
            set {
                _max = value;
            }
        }

        /// <summary>
        /// The lowest possible value
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("The lowest possible value")]
        public int Minimum {
            get { return _min; }
            set {
                _min = value;
            }
        }

        /// <summary>
        /// A double, so FracStart divides in floating point; Minimum 0 and Maximum 100 give 100.0.
        /// </summary>
        private double Range => Maximum - Minimum;

        /// <summary>
        /// The amount of time spend for the start/stop transition as a percentage of the entire transition time.
        /// </summary>
        public double TransitionPoint {
            get { return _transitionPoint; }
            // Passed through MathUtils.Clamp with bounds 0.0 and 1.0 before being stored.
            set { _transitionPoint = MathUtils.Clamp(value, 0.0, 1.0); }
        }

        /// <summary>
        /// The oscillation frequency (if a type that supports oscillation is selected)
        /// </summary>
        public double OscillationFrequency {
            get { return _freq; }
            set { _freq = value; }
        }

        #endregion

        #region Interface

        /// <summary>
        /// The start label
        /// </summary>
        public string StartLabel {
            // A null label on the panel reads back as an empty string.
            get => startStopSliderPanel1.StartLabel ?? string.Empty;
            set => startStopSliderPanel1.StartLabel = value;
        }

        /// <summary>
        /// The end label
        /// </summary>
        public string EndLabel {
            get => startStopSliderPanel1.EndLabel ?? string.Empty;
            set => startStopSliderPanel1.EndLabel = value;
        }

        /// <summary>
        /// The interpolation
        /// </summary>
        [Category("Behavior")]
        public IntRangeMode Mode {
            get { return _mode; }
            set {
                // SetMode runs only on a real change, so assigning the current mode leaves the
                // image as it is.
                if (_mode != value) {
                    SetMode(value);
                }
                // The lock flag is written on every assignment, even when the mode is unchanged,
                // so the panel always matches the value just set.
                startStopSliderPanel1.IsLocked = value == IntRangeMode.Locked;
            }
        }

        /// <summary>
        /// Get the start and end value as integers
        /// </summary>
        /// <param name="valueStart"></param>
        /// <param name="valueEnd"></param>
        public void GetValues(out int valueStart, out int valueEnd) {
            // The panel reports both handles as fractions, and each is converted back with the
            // same rounding.
            startStopSliderPanel1.GetPercentages(out double vstart, out double vend);
            valueStart = RealStart(vstart);
            valueEnd = RealStart(vend);
        }

        /// <summary>
        /// Init the control with the given range and name
        /// </summary>
        /// <param name="range"></param>
        public void Init(ParmStartStop range) {
            // The range must be set first, because Update converts StartValue and EndValue with
            // FracStart, which reads Minimum and Maximum.
            Minimum = range.Minimum;
            Maximum = range.Maximum;
            startStopSliderPanel1.StartLabel = range.StartLabel;
            startStopSliderPanel1.EndLabel = range.EndLabel;
            Update(range);
        }

        /// <summary>
        /// Set the start and end values
        /// </summary>
        public void SetValues(int valueStart, int valueEnd) {
            startStopSliderPanel1.SetPercentages(FracStart(valueStart), FracStart(valueEnd));
        }

        /// <summary>
        /// The object as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            GetValues(out int valueStart, out int valueEnd);
            string label;
            switch (_mode) {
                case IntRangeMode.Locked:
                    // Locked shows only the start value, formatted with the invariant culture,
                    // while the other cases use the current culture.
                    label = valueStart.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    break;
                // Saw-tooth and sine show start, end, then start again, e.g. 20/80/20 or 20~80~20;
                // other modes give "20 / 80".
                case IntRangeMode.SawToothDown:
                    label = valueStart.ToString() + "/" + valueEnd.ToString() + "/"+valueStart.ToString();
                    break;
                case IntRangeMode.SineWave:
                    label = valueStart.ToString() + "~" + valueEnd.ToString() + "~" + valueStart.ToString();
                    break;
                default:
                    label = valueStart.ToString() + " / " + valueEnd.ToString();
                    break;
            }

            return label;
        }

        /// <summary>
        /// Update the control using the given range
        /// </summary>
        /// <param name="range"></param>
        public void Update(ParmStartStop range) {
            // Calls SetMode directly rather than the Mode setter, so the image is refreshed even
            // for an unchanged mode; the lock state reaches the panel through its Init call
            // instead.
            SetMode(range.Mode);
            TransitionPoint = range.TransitionPoint;
            OscillationFrequency = range.OscillationFrequency;
            startStopSliderPanel1.Init(range.Mode == IntRangeMode.Locked, FracStart(range.StartValue), FracStart(range.EndValue));

        }

        /// <summary>
        /// Raises the ValueChanged event
        /// </summary>
        protected virtual void OnValueChanged() {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Set the mode
        /// </summary>
        /// <param name="value"></param>
        private void SetMode(IntRangeMode value) {
            _mode = value;
            // A mode missing from this switch throws InvalidEnumArgumentException, so every
            // IntRangeMode member that can be set needs an image here.
            toolStripSplitButton1.Image = value switch {
                IntRangeMode.Locked => Resources.StartStopLocked,
                IntRangeMode.MusicNotes => Resources.StartStopMusicNote,
                IntRangeMode.Linear => Resources.StartStopLinear,
                IntRangeMode.Slow => Resources.StartStopSlow,
                IntRangeMode.Fast => Resources.StartStopFast,
                IntRangeMode.SawToothDown => Resources.StartStopSaw,
                IntRangeMode.SineWave => Resources.StartStopSine,
                IntRangeMode.Step => Resources.StartStopStep,
                IntRangeMode.Oscillate => Resources.StartStopOscillate,
                IntRangeMode.DampedOscillation => Resources.StartStopDampedOsc,
                IntRangeMode.Triangle => Resources.StartStopTriangle,
                _ => throw new InvalidEnumArgumentException("value"),
            };
        }

        /// <summary>
        /// Convert a fractional start  value in the range [0, 1] to an integer in the range [minimum, maximum]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int RealStart(double value) {
            // Adding 0.5 before the int cast rounds non-negative products to the nearest step:
            // with Minimum 10, Maximum 20 and 0.26, 2.6 + 0.5 = 3.1 casts to 3, giving 13.
            return Minimum + (int)(value * Range + 0.5);
        }

        /// <summary>
        /// Convert an integer start value in the range [minimum, maximum] to a fraction in the range [0, 1]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private double FracStart(int value) {
            // The int difference is divided by the double Range, so value 25 with range 0..100
            // gives 0.25 instead of integer division's 0.
            return ((value - Minimum) / Range);
        }

        #endregion

        #region Event Handlers

        private void MenuItem_Click(object sender, EventArgs e) {
            // Each item wired to this handler has a Tag that names an IntRangeMode member;
            // Customize has no Tag and uses the dialog handler instead. A Tag that fails to parse
            // changes nothing.
            if (sender is ToolStripMenuItem btn && Enum.TryParse(btn.Tag.ToString(), out IntRangeMode mode)) {
                Mode = mode;

                // Repaints so the panel draws the new mode, then notifies listeners even though no
                // handle moved.
                startStopSliderPanel1.Invalidate();
                OnValueChanged();
            }
        }

        private void ToolStripSplitButton1_ButtonClick(object sender, EventArgs e) {
            // The dialog gets this control and is shown modally; afterwards the panel is repainted
            // and ValueChanged is raised whatever the dialog result.
            using (var frmCustom = new FormIntRangeModeCustomize(this)) {
                frmCustom.ShowDialog(this);
                startStopSliderPanel1.Invalidate();
                OnValueChanged();
            }
        }

        private void StartStopSliderPanel1_LockedDoubleClick(object sender, EventArgs e) {
            // Toggles between Locked and Linear, and any other mode becomes Locked. Only Mode is
            // set here, so ValueChanged is not raised.
            Mode = Mode == IntRangeMode.Locked ? IntRangeMode.Linear : IntRangeMode.Locked;
        }

        private void StartStopSliderPanel1_ValueChanged(object sender, EventArgs e) {
            // Forwards the panel's changes as this control's own ValueChanged.
            OnValueChanged();
        }
        #region Keyboard handling

        private void StartStopSliderPanel1OnKeyDown(object sender, KeyEventArgs e) {
            // Works on integers so each key press moves a handle by exactly one unit.
            GetValues(out int start, out int end);
            var newstart = start;
            var newend = end;
            // KeyData includes modifiers, so Shift selects the end handle and combinations such as
            // Ctrl+Left fall through unhandled.
            switch (e.KeyData) {
                case Keys.Left:
                    if (newstart > Minimum) { newstart--; }
                    // Handled is set even at a bound, so the key is consumed; Left with start at
                    // Minimum changes nothing.
                    e.Handled = true;
                    break;
                case Keys.Right:
                    if (newstart < Maximum) { newstart++; }
                    e.Handled = true;
                    break;
                case Keys.Shift | Keys.Left:
                    // In Locked mode the end handle does not move from the keyboard.
                    if (newend > Minimum && Mode != IntRangeMode.Locked) { newend--; }
                    e.Handled = true;
                    break;
                case Keys.Shift | Keys.Right:
                    if (newend < Maximum && Mode != IntRangeMode.Locked) { newend++; }
                    e.Handled = true;
                    break;
            }
            // The panel is written and ValueChanged raised only when a value actually changed.
            if (start != newstart || end != newend) {
                SetValues(newstart, newend);
                OnValueChanged();
            }
        }
        #endregion

        #endregion
        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Detaches the handler added in the constructor.
            startStopSliderPanel1.KeyDown -= StartStopSliderPanel1OnKeyDown;
            base.Dispose(disposing);
        }

        /// <summary>
        /// A two-column table gives the slider panel the stretching column and the tool strip an
        /// auto-sized one; each mode item's Tag must spell an IntRangeMode name for MenuItem_Click
        /// to parse.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.startStopSliderPanel1 = new ZenriVel.Sequencer.MotionEffectUI.StartStopSliderPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.lockedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.musicalNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oscillateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dampedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.startStopSliderPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 47);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // startStopSliderPanel1
            // 
            this.startStopSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startStopSliderPanel1.EndLabel = null;
            this.startStopSliderPanel1.Location = new System.Drawing.Point(0, 0);
            this.startStopSliderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.startStopSliderPanel1.Name = "startStopSliderPanel1";
            this.startStopSliderPanel1.Size = new System.Drawing.Size(115, 47);
            this.startStopSliderPanel1.StartLabel = null;
            this.startStopSliderPanel1.TabIndex = 1;
            this.startStopSliderPanel1.TabStop = true;
            this.startStopSliderPanel1.ValueChanged += new System.EventHandler(this.StartStopSliderPanel1_ValueChanged);
            this.startStopSliderPanel1.DoubleClick += new System.EventHandler(this.StartStopSliderPanel1_LockedDoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1});
            this.toolStrip1.Location = new System.Drawing.Point(115, 11);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(35, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lockedToolStripMenuItem,
            this.musicalNotesToolStripMenuItem,
            this.oscillateToolStripMenuItem,
            this.dampedToolStripMenuItem,
            this.triangleToolStripMenuItem,
            this.linearToolStripMenuItem,
            this.slowToolStripMenuItem,
            this.fastToolStripMenuItem,
            this.stepToolStripMenuItem,
            this.sawToolStripMenuItem,
            this.sineToolStripMenuItem,
            this.customizeToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopLocked;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 22);
            this.toolStripSplitButton1.Text = "toolStripSplitButton1";
            this.toolStripSplitButton1.ToolTipText = "Interpolation Mode";
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.ToolStripSplitButton1_ButtonClick);
            // 
            // lockedToolStripMenuItem
            // 
            this.lockedToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopLocked;
            this.lockedToolStripMenuItem.Name = "lockedToolStripMenuItem";
            this.lockedToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.lockedToolStripMenuItem.Tag = "Locked";
            this.lockedToolStripMenuItem.Text = "Locked";
            this.lockedToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // musicalNotesToolStripMenuItem
            // 
            this.musicalNotesToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopMusicNote;
            this.musicalNotesToolStripMenuItem.Name = "musicalNotesToolStripMenuItem";
            this.musicalNotesToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.musicalNotesToolStripMenuItem.Tag = "MusicNotes";
            this.musicalNotesToolStripMenuItem.Text = "Musical Notes";
            this.musicalNotesToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // oscillateToolStripMenuItem
            // 
            this.oscillateToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopOscillate;
            this.oscillateToolStripMenuItem.Name = "oscillateToolStripMenuItem";
            this.oscillateToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.oscillateToolStripMenuItem.Tag = "Oscillate";
            this.oscillateToolStripMenuItem.Text = "Oscillate";
            this.oscillateToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // dampedToolStripMenuItem
            // 
            this.dampedToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopDampedOsc;
            this.dampedToolStripMenuItem.Name = "dampedToolStripMenuItem";
            this.dampedToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.dampedToolStripMenuItem.Tag = "DampedOscillation";
            this.dampedToolStripMenuItem.Text = "Damped Oscillation";
            this.dampedToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // triangleToolStripMenuItem
            // 
            this.triangleToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopTriangle;
            this.triangleToolStripMenuItem.Name = "triangleToolStripMenuItem";
            this.triangleToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.triangleToolStripMenuItem.Tag = "Triangle";
            this.triangleToolStripMenuItem.Text = "Triangle";
            this.triangleToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // linearToolStripMenuItem
            // 
            this.linearToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopLinear;
            this.linearToolStripMenuItem.Name = "linearToolStripMenuItem";
            this.linearToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.linearToolStripMenuItem.Tag = "Linear";
            this.linearToolStripMenuItem.Text = "Linear";
            this.linearToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // slowToolStripMenuItem
            // 
            this.slowToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopSlow;
            this.slowToolStripMenuItem.Name = "slowToolStripMenuItem";
            this.slowToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.slowToolStripMenuItem.Tag = "Slow";
            this.slowToolStripMenuItem.Text = "Slow";
            this.slowToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // fastToolStripMenuItem
            // 
            this.fastToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopFast;
            this.fastToolStripMenuItem.Name = "fastToolStripMenuItem";
            this.fastToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.fastToolStripMenuItem.Tag = "Fast";
            this.fastToolStripMenuItem.Text = "Fast";
            this.fastToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // sawToolStripMenuItem
            // 
            this.sawToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopSaw;
            this.sawToolStripMenuItem.Name = "sawToolStripMenuItem";
            this.sawToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.sawToolStripMenuItem.Tag = "SawToothDown";
            this.sawToolStripMenuItem.Text = "Saw-tooth";
            this.sawToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // sineToolStripMenuItem
            // 
            this.sineToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopSine;
            this.sineToolStripMenuItem.Name = "sineToolStripMenuItem";
            this.sineToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.sineToolStripMenuItem.Tag = "SineWave";
            this.sineToolStripMenuItem.Text = "Sine";
            this.sineToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // stepToolStripMenuItem
            // 
            this.stepToolStripMenuItem.Image = global::ZenriVel.Sequencer.Properties.Resources.StartStopStep;
            this.stepToolStripMenuItem.Name = "stepToolStripMenuItem";
            this.stepToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.stepToolStripMenuItem.Tag = "Step";
            this.stepToolStripMenuItem.Text = "Step";
            this.stepToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
            this.customizeToolStripMenuItem.Text = "Customize...";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.ToolStripSplitButton1_ButtonClick);
            // 
            // StartStopSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StartStopSlider";
            this.Size = new System.Drawing.Size(150, 47);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
