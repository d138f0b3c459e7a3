/*
 * A WinForms user control for an EffectsAndBuffer: the user picks an effect, edits that effect's
 * parameters and edits a six-slot palette of gradient buttons. InitializeControl must run first:
 * it binds the effect combo to the selectable effects and subscribes to BufferChanged, and until
 * then the methods that touch the generator return early. Choosing an effect either restores
 * parameters the generator already has or starts the effect fresh, and then LoadEffectUI replaces
 * row 2 of the main table with a panel built by CreateUI. Palette data flows both ways:
 * UpdatePaletteButtons copies buffer entries into the buttons, and UpdatePaletteFromButtons
 * rebuilds the buffer palette from the buttons in column order, which drag-and-drop can change.
 * Copy and paste are only raised as events for the host to handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.DropDownControls;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.DotNetShared;
using Microsoft.Extensions.Logging;
using Exception = System.Exception;

// ReSharper disable LocalizableElement

namespace ZenriVel.Sequencer.MotionEffectUI
{
    public sealed class EffectGeneratorSettings_Control : UserControl
    {

        /// <summary>
        /// Null when the log factory is null, so every use goes through the null-conditional
        /// operator.
        /// </summary>
        readonly ILogger _logger = LogUtils.Instance.LogFactory?.CreateLogger<EffectGeneratorSettings_Control>();

        public EffectGeneratorSettings_Control()
        {
            // Reserves space on the right equal to the vertical scroll bar width; CreateUI uses it
            // as the padding of each parameter panel.
            _scrollPadding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            _zeroMargin = new Padding(0);
            _paletteUpdateEnabled = true;
            // Runs before InitializeComponent, so the designer layout, which uses font-based auto
            // scaling, is scaled from this font.
            if (SystemFonts.MessageBoxFont != null)
                Font = SystemFonts.MessageBoxFont;
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);

        }

        public event EventHandler EffectCopy;
        public event EventHandler EffectPaste;

        /// <summary>
        /// Reference comparison against the shared None entry.
        /// </summary>
        public bool IsNone => comboBoxEffect.SelectedItem == EffectCollection.Instance.NoneInfo;

        readonly Padding _scrollPadding;
        readonly Padding _zeroMargin;

        /// <summary>
        /// Cleared while UpdatePaletteButtons writes into the buttons. Setting Checked fires
        /// CheckedChanged, and without this flag each event would rebuild the buffer palette from
        /// buttons that are only partly updated.
        /// </summary>
        bool _paletteUpdateEnabled;
        /// <summary>
        /// Drag-start tracking: set on a left-button press and cleared on release or once a drag
        /// begins.
        /// </summary>
        private bool _mouseDown;
        private Point _mouseDownLocation;

        /// <summary>
        /// Null until InitializeControl supplies a generator. Every generator-dependent method
        /// checks for null first.
        /// </summary>
        EffectsAndBuffer _effectGenerator;

        /// <summary>
        /// InitializeControl disables paste, so paste becomes available only after the host
        /// supplies a tooltip through this method.
        /// </summary>
        public void SetPasteButtonTooltip(string text)
        {
            buttonPaste.ToolTipText = text;
            buttonPaste.Enabled = true;
        }

        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        public void InitializeControl(EffectsAndBuffer newEffectGenerator)
        {
            // A null generator is stored as well, which turns the later calls into no-ops.
            _effectGenerator = newEffectGenerator;
            if (_effectGenerator == null)
                return;

            _effectGenerator.CacheEffectParameters = true;
            buttonPaste.Enabled = false;
            comboBoxEffect.DataSource = EffectCollection.Instance.UserSelectableEffects;
            comboBoxEffect.GroupMember = nameof(EffectInfo.Category);
            comboBoxEffect.DisplayMember = nameof(EffectInfo.Name);
            // Unsubscribed again in Dispose.
            _effectGenerator.BufferChanged += EffectGenerator_BufferChanged;
        }

        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        public void LoadPalette(string paletteString)
        {
            if (_effectGenerator == null)
                return;

            // The buffer is parsed first, then the buttons are refreshed to show the loaded
            // palette.
            _effectGenerator.EffectBuffer.String2Palette(paletteString);
            UpdatePaletteButtons();
        }

        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        public void UpdateUI()
        {
            if (_effectGenerator == null)
                return;

            // Layout is suspended so the combo, palette and parameter panel changes are laid out
            // in one pass.
            SuspendLayout();

            comboBoxEffect.SelectedItem = _effectGenerator.CurrentEffectInfo;
            UpdatePaletteButtons();
            // The effect info's string form is the key that LoadEffectUI looks up in EffectTypes.
            LoadEffectUI(_effectGenerator.CurrentEffectInfo.ToString());

            ResumeLayout();
        }

        private void PaletteButton_Click(object sender, EventArgs e)
        {
            var select = sender as DualColorButton_Control;
            if (select == null)
                return;

            // The dialog opens just under the clicked button and flips above it when the screen is
            // too short. Example: pos.Y 900, screen bottom 1080, dialog height 300, button height
            // 22. The room below is 180, which is less than 300, so Y becomes 900 - 22 - 300 = 578
            // and the dialog's bottom meets the button's top.
            using (var dialog = new FormGradientSelectDialog { StartPosition = FormStartPosition.Manual })
            {
                var pos = select.PointToScreen(new Point(0, select.Height));
                var currentScreen = Screen.FromPoint(pos);
                var distToBottom = currentScreen.Bounds.Bottom - pos.Y;
                if (dialog.Size.Height > distToBottom)
                    pos.Offset(0,-select.Height - dialog.Size.Height);
                var rect = FormUtils.ConstrainToScreen(new Rectangle(pos, dialog.Size),currentScreen);

                dialog.Location = rect.Location;
                dialog.SetColors(select.StartColor, select.EndColor);
                if (dialog.ShowDialog((IWin32Window)ParentForm) == DialogResult.OK)
                {
                    select.SetColors(dialog.StartColor, dialog.EndColor);
                    // Palette writes are skipped while the buttons are being loaded from the
                    // buffer.
                    if (_paletteUpdateEnabled)
                        UpdatePaletteFromButtons();
                }
            }
        }

        private void PaletteButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_paletteUpdateEnabled)
                UpdatePaletteFromButtons();
        }

        private void PaletteButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _mouseDown = true;
                _mouseDownLocation = e.Location;
            }
        }

        private void PaletteButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (_mouseDown)
            {
                _mouseDown = false;
            }
        }

        private void PaletteButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDown)
            {
                // A drag starts only after the pointer moves more than 10 pixels on either axis
                // from the press point. For example, a press at (5,5) and a move to (16,5) gives
                // dx 11. The flag is cleared first so later MouseMove events during the drag do
                // not start another one.
                if (Math.Abs(e.X - _mouseDownLocation.X) > 10 ||
                    Math.Abs(e.Y - _mouseDownLocation.Y) > 10)
                {
                    _mouseDown = false;
                    var button = (DualColorButton_Control)sender;

                    button.DoDragDrop(button, DragDropEffects.Move);
                }
            }
        }

        private void LoadEffectUI(string effectType)
        {
            if (_effectGenerator == null)
                return;

            try
            {
                // Row 2 holds the current effect's parameter panel. It is removed and disposed
                // before the type is checked, so a null or unknown type, such as the call from
                // Dispose, still clears it.
                var panel = tableLayoutPanelMain.GetControlFromPosition(0, 2);
                if (panel != null)
                {
                    panel.Dock = DockStyle.None;
                    tableLayoutPanelMain.Controls.Remove(panel);
                    DisposeEffectPanel(panel);
                }

                // An empty or unknown type logs a warning and leaves row 2 empty.
                if (string.IsNullOrEmpty(effectType) || !EffectCollection.Instance.EffectTypes.ContainsKey(effectType))
                {
                    _logger?.LogWarning("Effect not found - " + effectType + ".  Create a quick start dialog to try to get this fixed.");
                    return;
                }

                // The buffer palette is brought in line with the buttons before the new effect's
                // UI is built.
                UpdatePaletteFromButtons();

                // The palette row is shown, and the palette button enabled, only when the effect
                // uses at least one colour.
                ShowPalette(_effectGenerator.CurrentEffectObj.MaxColorsUsed > 0);

                var tempPanel = CreateUI(_effectGenerator.CurrentEffectObj);
                tableLayoutPanelMain.Controls.Add(tempPanel,0,2);
                tempPanel.Dock = DockStyle.Fill;
                // CreateUI leaves the new panel's layout suspended, and it is resumed only here,
                // after the panel has been added and docked.
                tempPanel.ResumeLayout(true);
            }
            catch (Exception exception)
            {
                LogUtils.Instance.SendErrorToLOR(_logger, exception, "Error loading effect - " + effectType);
                FlexibleMessageBox.Show("Error loading effect - " + effectType);
            }
        }

        



        /// <summary>
        /// Builds a scrolling two-column table with one parameter UI object per recognised
        /// parameter type. The UI objects receive the panel itself, and parameters of any other
        /// type get no UI. The array of UI objects is kept in Tag so DisposeEffectPanel can dispose
        /// them later. The panel's layout is still suspended on return, so the caller must resume
        /// it.
        /// </summary>
        public TableLayoutPanel CreateUI(EffectBase effect)
        {
            var panelEffectOptions = new TableLayoutPanel
            {
                AutoScroll = true,
                Margin = _zeroMargin, 
                Padding = _scrollPadding,
                GrowStyle = TableLayoutPanelGrowStyle.AddRows, 
                AutoSize = true,
                ColumnCount = 2
            };
            panelEffectOptions.SuspendLayout();
            // The first column uses the default ColumnStyle, which is auto-sized; the second
            // column takes the remaining width.
            panelEffectOptions.ColumnStyles.Add(new ColumnStyle());
            panelEffectOptions.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.Percent, Width = 100F });

            var parms = effect.GetUIParms();
            var list = new List<ParmBase>();
            foreach (var o in parms)
            {
                switch (o)
                {
                    case ParmBool parm:
                        list.Add(new ParmBoolUI(panelEffectOptions, parm));
                        break;
                    case ParmDecimal parm:
                        list.Add(new ParmDecimalUI(panelEffectOptions, parm));
                        break;
                    case ParmEnum parm:
                        list.Add(new ParmEnumUI(panelEffectOptions, parm));
                        break;
                    case ParmFontName parm:
                        list.Add(new ParmFontNameUI(panelEffectOptions, parm));
                        break;
                    case ParmHtmlText parm:
                        list.Add(new ParmHtmlTextUI(panelEffectOptions, parm));
                        break;
                    case ParmMovieFile parm:
                        list.Add(new ParmMovieFileUI(panelEffectOptions, parm));
                        break;
                    case ParmPictureFile parm:
                        list.Add(new ParmPictureFileUI(panelEffectOptions, parm));
                        break;
                    case ParmRange parm:
                        list.Add(new ParmRangeUI(panelEffectOptions, parm));
                        break;
                    case ParmSides parm:
                        list.Add(new ParmSidesUI(panelEffectOptions, parm));
                        break;
                    case ParmStartStop parm:
                        list.Add(new ParmStartStopUI(panelEffectOptions, parm));
                        break;
                }
            }

            panelEffectOptions.Tag = list.ToArray();
            // Called only after every parameter UI object has been constructed.
            effect.OnUICreated();
            // Reset is enabled only when the effect exposes at least one parameter.
            ResetButton.Enabled = (parms.Length != 0);
            return panelEffectOptions;
        }

        /// <summary>
        /// Only the entries in Tag that implement IDisposable are disposed. Tag is cleared before
        /// the panel itself is disposed.
        /// </summary>
        private static void DisposeEffectPanel(Control panel)
        {
            if (panel.Tag is IEnumerable<ParmBase> list)
            {
                foreach (var sb in list)
                {
                    if (sb is IDisposable d)
                        d.Dispose();
                }
            }
            panel.Tag = null;
            panel.Dispose();
        }

        private void ComboBoxEffect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectEffect(comboBoxEffect.SelectedItem as EffectInfo);
        }

        private void SelectEffect(EffectInfo info)
        {
            if (_effectGenerator == null || (info == null))
                return;

            // The combo is disabled while the effect is switched and the UI rebuilt, so no second
            // selection can start before this one finishes.
            comboBoxEffect.Enabled = false;

            var typeStr = info.ToString();

            // Parameters the generator already holds for this type are reapplied. Otherwise the
            // effect is started fresh and its parameters are reset to defaults.
            if (_effectGenerator.TryGetParms(typeStr, out var effectParms))
                _effectGenerator.SetEffectParms(effectParms, 0, -1);
            else
            {
                var effectInfo = EffectCollection.Instance.EffectTypes[typeStr];
                _effectGenerator.StartEffect(effectInfo, 0, -1, true);
                _effectGenerator.CurrentEffectObj.ResetParms();
            }

            LoadEffectUI(typeStr);

            comboBoxEffect.Enabled = true;
        }

        private void ShowPalette(bool visible)
        {
            // One value drives both the palette row's visibility and the palette button's enabled
            // state.
            tableLayoutPanelPalette.Visible = buttonPalettes.Enabled = visible;
        }




        /// <summary>
        /// Moves the dragged button to the target's column and shifts the buttons in between by
        /// one. Example: source in column 1, target in column 4. The list becomes [c2, c3, c4,
        /// source], which is re-added from column 1, so source ends in column 4 and the others move
        /// left. With source 4 and target 1 the list is [source, c1, c2, c3] and the others move
        /// right.
        /// </summary>
        private void PaletteButton_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data == null || !(e.Data.GetDataPresent(typeof(DualColorButton_Control))))
                return;

            if (!(e.Data.GetData(typeof(DualColorButton_Control)) is DualColorButton_Control source))
                return;

            if (!(sender is DualColorButton_Control dest))
                return;

            // Only reorders buttons within the same parent table.
            if (source == dest || source.Parent != dest.Parent)
                return;

            var startIndex = tableLayoutPanelPalette.GetColumn(source);
            var targetIndex = tableLayoutPanelPalette.GetColumn(dest);

            tableLayoutPanelPalette.SuspendLayout();

            var localList = new List<Control>();
            if (startIndex < targetIndex)
            {
                for (var i = startIndex + 1; i <= targetIndex; i++)
                {
                    var c = tableLayoutPanelPalette.GetControlFromPosition(i, 0);
                    tableLayoutPanelPalette.Controls.Remove(c);
                    localList.Add(c);
                }
                tableLayoutPanelPalette.Controls.Remove(source);
                localList.Add(source);
            }
            else
            {

                tableLayoutPanelPalette.Controls.Remove(source);
                localList.Add(source);
                for (var i = targetIndex; i < startIndex; i++)
                {
                    var c = tableLayoutPanelPalette.GetControlFromPosition(i, 0);
                    tableLayoutPanelPalette.Controls.Remove(c);
                    localList.Add(c);
                }
            }

            var column = Math.Min(startIndex, targetIndex);
            foreach (var c in localList)
            {
                tableLayoutPanelPalette.Controls.Add(c, column, 0);
                column++;
            }

            tableLayoutPanelPalette.ResumeLayout();
            // The buffer palette is rebuilt so its entry order follows the new column order.
            UpdatePaletteFromButtons();

        }

        /// <summary>
        /// Applies the same checks as DragDrop, so the Move cursor appears only where a drop would
        /// be accepted.
        /// </summary>
        private void PaletteButton_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data != null && e.Data.GetDataPresent(typeof(DualColorButton_Control)))
            {
                if (e.Data.GetData(typeof(DualColorButton_Control)) is DualColorButton_Control source)
                {
                    if (sender is DualColorButton_Control dest)
                    {
                        if (source != dest && source.Parent == dest.Parent)
                        {
                            e.Effect = DragDropEffects.Move;
                            return;
                        }
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void EffectGenerator_BufferChanged(object sender, EventArgs e)
        {
            // Whenever the generator reports a buffer change, the palette from the buttons is
            // written into the buffer.
            UpdatePaletteFromButtons();
        }

        private void ManagePalettesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var buffer = _effectGenerator?.EffectBuffer;
            if (buffer == null)
            {
                _logger?.LogWarning("Can't access the effect buffer right now.");
                return;
            }
            
            try
            {
                using (var dlg = new FormPaletteManagement())
                {
                    // The dialog starts from the buffer's current palette in string form.
                    dlg.CurrentPalette = buffer.Palette2String();
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // On OK, a non-empty selected palette replaces the current one. On any
                        // other result, the palette collection is saved only if the dialog reports
                        // changes.
                        var s = dlg.GetSelectedPaletteString();
                        if (!string.IsNullOrEmpty(s))
                            LoadPalette(s);
                    }
                    else
                    {
                        if (dlg.Changed)
                            SavePalettes();
                    }
                }
            }

            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR(_logger, ex, "Error loading effect palettes.");
                FlexibleMessageBox.Show("Error loading effect palettes.");
            }

        }

        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        private void UpdatePaletteButtons()
        {
            var buffer = _effectGenerator?.EffectBuffer;
            if (buffer == null)
                return;
            _paletteUpdateEnabled = false;
            // Each palette column is assumed to hold a DualColorButton_Control. Columns with no
            // buffer entry are unchecked, and their colours are left as they were.
            for (var i = 0; i < tableLayoutPanelPalette.ColumnCount; i++)
            {
                var select = (DualColorButton_Control)tableLayoutPanelPalette.GetControlFromPosition(i, 0);
                if (buffer.GetPaletteEntry(i, out var startColor, out var endColor, out var auto))
                {
                    select.SetColors(startColor, endColor);
                    select.Checked = auto;
                }
                else
                {
                    select.Checked = false;
                }
            }

            _paletteUpdateEnabled = true;
        }

        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        private void SavePalettes()
        {
            // Save reports its errors through the result object rather than by throwing, so the
            // error count is checked afterwards.
            var retVal = new LORResult();
            PaletteCollection.Instance.Save(retVal);
            if (retVal.ErrorCount > 0)
                FlexibleMessageBox.Show(ParentForm, @"Error saving effect palettes to AppData directory: " + retVal.AllErrors, Text);

        }

        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        private void UpdatePaletteFromButtons()
        {
            var buffer = _effectGenerator?.EffectBuffer;
            if (buffer == null)
                return;

            // The palette is cleared and then rebuilt, so the order of buffer entries follows the
            // button columns from left to right. Any empty cell is skipped.
            buffer.ClearPalette();
            for (var i = 0; i < tableLayoutPanelPalette.ColumnCount; i++)
            {
                if (!(tableLayoutPanelPalette.GetControlFromPosition(i, 0) is DualColorButton_Control select))
                    continue;

                buffer.AddPaletteEntry(select.StartColor, select.EndColor, select.Checked);
            }
        }


        [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
        private void ResetButton_Click(object sender, EventArgs e)
        {
            // Ctrl+click switches the effect to None. The combo is set explicitly because
            // SelectEffect does not change SelectedItem. A plain click only resets the current
            // effect's parameters.
            var modKeys = Control.ModifierKeys;
            if (modKeys.HasFlag(Keys.Control))
            {
                comboBoxEffect.SelectedItem = EffectCollection.Instance.NoneInfo;
                SelectEffect(EffectCollection.Instance.NoneInfo);
                return;
            }

            var obj = _effectGenerator?.CurrentEffectObj;
            obj?.ResetParms();
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // The host handles the copy and paste logic.
            EffectCopy?.Invoke(this, EventArgs.Empty);
        }

        private void PasteButton_Click(object sender, EventArgs e)
        {
            EffectPaste?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // LoadEffectUI(null) disposes the current parameter panel and its UI objects, and logs
            // a not-found warning. It must run before the generator is cleared, because
            // LoadEffectUI returns early when the generator is null.
            LoadEffectUI(null);
            if (_effectGenerator != null)
                _effectGenerator.BufferChanged -= EffectGenerator_BufferChanged;
            _effectGenerator = null;
            base.Dispose(disposing);
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private FlowLayoutPanel flowLayoutPanelEffect;
        private DualColorButton_Control paletteButton1;
        private DualColorButton_Control paletteButton2;
        private DualColorButton_Control paletteButton3;
        private DualColorButton_Control paletteButton4;
        private DualColorButton_Control paletteButton5;
        private DualColorButton_Control paletteButton6;
        private ToolStrip toolStripEffect;
        private GroupedComboBox comboBoxEffect;
        private ToolStripButton buttonPalettes;
        private TableLayoutPanel tableLayoutPanelPalette;
        private ToolStripButton ResetButton;
        private ToolStripButton buttonCopy;
        private ToolStripButton buttonPaste;

        /// <summary>
        /// Builds a three-row main table. Row 0 holds the effect combo and the toolstrip, row 1 the
        /// six-column palette, and row 2, which takes the remaining height, receives the parameter
        /// panel. All palette buttons share the same handlers and accept drops, and buttons 1 and 2
        /// start checked.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(EffectGeneratorSettings_Control));
            tableLayoutPanelMain = new TableLayoutPanel();
            flowLayoutPanelEffect = new FlowLayoutPanel();
            comboBoxEffect = new GroupedComboBox();
            toolStripEffect = new ToolStrip();
            ResetButton = new ToolStripButton();
            buttonPalettes = new ToolStripButton();
            buttonCopy = new ToolStripButton();
            buttonPaste = new ToolStripButton();
            tableLayoutPanelPalette = new TableLayoutPanel();
            paletteButton6 = new DualColorButton_Control();
            paletteButton5 = new DualColorButton_Control();
            paletteButton4 = new DualColorButton_Control();
            paletteButton3 = new DualColorButton_Control();
            paletteButton2 = new DualColorButton_Control();
            paletteButton1 = new DualColorButton_Control();
            tableLayoutPanelMain.SuspendLayout();
            flowLayoutPanelEffect.SuspendLayout();
            toolStripEffect.SuspendLayout();
            tableLayoutPanelPalette.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(flowLayoutPanelEffect, 0, 0);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelPalette, 0, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Size = new Size(296, 336);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // flowLayoutPanelEffect
            // 
            flowLayoutPanelEffect.AutoSize = true;
            flowLayoutPanelEffect.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanelEffect.Controls.Add(comboBoxEffect);
            flowLayoutPanelEffect.Controls.Add(toolStripEffect);
            flowLayoutPanelEffect.Dock = DockStyle.Fill;
            flowLayoutPanelEffect.Location = new Point(0, 0);
            flowLayoutPanelEffect.Margin = new Padding(0);
            flowLayoutPanelEffect.Name = "flowLayoutPanelEffect";
            flowLayoutPanelEffect.Size = new Size(296, 31);
            flowLayoutPanelEffect.TabIndex = 0;
            // 
            // comboBoxEffect
            // 
            comboBoxEffect.DataSource = null;
            comboBoxEffect.DropDownHeight = 200;
            comboBoxEffect.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEffect.FormattingEnabled = true;
            comboBoxEffect.IntegralHeight = false;
            comboBoxEffect.Location = new Point(3, 3);
            comboBoxEffect.Margin = new Padding(3, 3, 6, 3);
            comboBoxEffect.Name = "comboBoxEffect";
            comboBoxEffect.Size = new Size(121, 21);
            comboBoxEffect.TabIndex = 0;
            comboBoxEffect.SelectionChangeCommitted += ComboBoxEffect_SelectionChangeCommitted;
            // 
            // toolStripEffect
            // 
            toolStripEffect.GripStyle = ToolStripGripStyle.Hidden;
            toolStripEffect.Items.AddRange(new ToolStripItem[] { ResetButton, buttonPalettes, buttonCopy, buttonPaste });
            toolStripEffect.Location = new Point(130, 0);
            toolStripEffect.Name = "toolStripEffect";
            toolStripEffect.Size = new Size(115, 31);
            toolStripEffect.TabIndex = 1;
            toolStripEffect.Text = "";
            // 
            // ResetButton
            // 
            ResetButton.AutoToolTip = false;
            ResetButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ResetButton.Image = Properties.Resources.ResetSlider24;
            ResetButton.ImageScaling = ToolStripItemImageScaling.None;
            ResetButton.ImageTransparentColor = Color.Magenta;
            ResetButton.Name = "ResetButton";
            ResetButton.Size = new Size(28, 28);
            ResetButton.ToolTipText = "";
            ResetButton.Click += ResetButton_Click;
            // 
            // buttonPalettes
            // 
            buttonPalettes.AutoToolTip = false;
            buttonPalettes.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonPalettes.Image = Properties.Resources.color_swatch24;
            buttonPalettes.ImageScaling = ToolStripItemImageScaling.None;
            buttonPalettes.ImageTransparentColor = Color.Magenta;
            buttonPalettes.Name = "buttonPalettes";
            buttonPalettes.Size = new Size(28, 28);
            buttonPalettes.ToolTipText = "";
            buttonPalettes.Click += ManagePalettesToolStripMenuItem_Click;
            // 
            // buttonCopy
            // 
            buttonCopy.AutoToolTip = false;
            buttonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonCopy.Image = Properties.Resources.CopyHL;
            buttonCopy.ImageScaling = ToolStripItemImageScaling.None;
            buttonCopy.ImageTransparentColor = Color.Magenta;
            buttonCopy.Name = "buttonCopy";
            buttonCopy.Size = new Size(28, 28);
            buttonCopy.ToolTipText = "";
            buttonCopy.Click += CopyButton_Click;
            // 
            // buttonPaste
            // 
            buttonPaste.AutoToolTip = false;
            buttonPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonPaste.Image = Properties.Resources.PasteHL;
            buttonPaste.ImageScaling = ToolStripItemImageScaling.None;
            buttonPaste.ImageTransparentColor = Color.Magenta;
            buttonPaste.Name = "buttonPaste";
            buttonPaste.Size = new Size(28, 28);
            buttonPaste.ToolTipText = "";
            buttonPaste.Click += PasteButton_Click;
            // 
            // tableLayoutPanelPalette
            // 
            tableLayoutPanelPalette.AutoSize = true;
            tableLayoutPanelPalette.ColumnCount = 6;
            tableLayoutPanelPalette.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanelPalette.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanelPalette.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanelPalette.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanelPalette.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanelPalette.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanelPalette.Controls.Add(paletteButton6, 5, 0);
            tableLayoutPanelPalette.Controls.Add(paletteButton5, 4, 0);
            tableLayoutPanelPalette.Controls.Add(paletteButton4, 3, 0);
            tableLayoutPanelPalette.Controls.Add(paletteButton3, 2, 0);
            tableLayoutPanelPalette.Controls.Add(paletteButton2, 1, 0);
            tableLayoutPanelPalette.Controls.Add(paletteButton1, 0, 0);
            tableLayoutPanelPalette.Dock = DockStyle.Top;
            tableLayoutPanelPalette.Location = new Point(0, 31);
            tableLayoutPanelPalette.Margin = new Padding(0);
            tableLayoutPanelPalette.Name = "tableLayoutPanelPalette";
            tableLayoutPanelPalette.RowCount = 1;
            tableLayoutPanelPalette.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelPalette.Size = new Size(296, 28);
            tableLayoutPanelPalette.TabIndex = 3;
            // 
            // paletteButton6
            // 
            paletteButton6.AllowDrop = true;
            paletteButton6.AutoSize = true;
            paletteButton6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            paletteButton6.BackgroundImage = (Image)resources.GetObject("paletteButton6.BackgroundImage");
            paletteButton6.BorderStyle = BorderStyle.FixedSingle;
            paletteButton6.Checked = false;
            paletteButton6.Cursor = Cursors.Hand;
            paletteButton6.Dock = DockStyle.Fill;
            paletteButton6.Location = new Point(248, 3);
            paletteButton6.MinimumSize = new Size(25, 22);
            paletteButton6.Name = "paletteButton6";
            paletteButton6.Size = new Size(45, 22);
            paletteButton6.TabIndex = 5;
            paletteButton6.CheckedChanged += PaletteButton_CheckedChanged;
            paletteButton6.Click += PaletteButton_Click;
            paletteButton6.DragDrop += PaletteButton_DragDrop;
            paletteButton6.DragEnter += PaletteButton_DragEnter;
            paletteButton6.MouseDown += PaletteButton_MouseDown;
            paletteButton6.MouseMove += PaletteButton_MouseMove;
            paletteButton6.MouseUp += PaletteButton_MouseUp;
            // 
            // paletteButton5
            // 
            paletteButton5.AllowDrop = true;
            paletteButton5.AutoSize = true;
            paletteButton5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            paletteButton5.BackgroundImage = (Image)resources.GetObject("paletteButton5.BackgroundImage");
            paletteButton5.BorderStyle = BorderStyle.FixedSingle;
            paletteButton5.Checked = false;
            paletteButton5.Cursor = Cursors.Hand;
            paletteButton5.Dock = DockStyle.Fill;
            paletteButton5.Location = new Point(199, 3);
            paletteButton5.MinimumSize = new Size(25, 22);
            paletteButton5.Name = "paletteButton5";
            paletteButton5.Size = new Size(43, 22);
            paletteButton5.TabIndex = 4;
            paletteButton5.CheckedChanged += PaletteButton_CheckedChanged;
            paletteButton5.Click += PaletteButton_Click;
            paletteButton5.DragDrop += PaletteButton_DragDrop;
            paletteButton5.DragEnter += PaletteButton_DragEnter;
            paletteButton5.MouseDown += PaletteButton_MouseDown;
            paletteButton5.MouseMove += PaletteButton_MouseMove;
            paletteButton5.MouseUp += PaletteButton_MouseUp;
            // 
            // paletteButton4
            // 
            paletteButton4.AllowDrop = true;
            paletteButton4.AutoSize = true;
            paletteButton4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            paletteButton4.BackgroundImage = (Image)resources.GetObject("paletteButton4.BackgroundImage");
            paletteButton4.BorderStyle = BorderStyle.FixedSingle;
            paletteButton4.Checked = false;
            paletteButton4.Cursor = Cursors.Hand;
            paletteButton4.Dock = DockStyle.Fill;
            paletteButton4.Location = new Point(150, 3);
            paletteButton4.MinimumSize = new Size(25, 22);
            paletteButton4.Name = "paletteButton4";
            paletteButton4.Size = new Size(43, 22);
            paletteButton4.TabIndex = 3;
            paletteButton4.CheckedChanged += PaletteButton_CheckedChanged;
            paletteButton4.Click += PaletteButton_Click;
            paletteButton4.DragDrop += PaletteButton_DragDrop;
            paletteButton4.DragEnter += PaletteButton_DragEnter;
            paletteButton4.MouseDown += PaletteButton_MouseDown;
            paletteButton4.MouseMove += PaletteButton_MouseMove;
            paletteButton4.MouseUp += PaletteButton_MouseUp;
            // 
            // paletteButton3
            // 
            paletteButton3.AllowDrop = true;
            paletteButton3.AutoSize = true;
            paletteButton3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            paletteButton3.BackgroundImage = (Image)resources.GetObject("paletteButton3.BackgroundImage");
            paletteButton3.BorderStyle = BorderStyle.FixedSingle;
            paletteButton3.Checked = false;
            paletteButton3.Cursor = Cursors.Hand;
            paletteButton3.Dock = DockStyle.Fill;
            paletteButton3.Location = new Point(101, 3);
            paletteButton3.MinimumSize = new Size(25, 22);
            paletteButton3.Name = "paletteButton3";
            paletteButton3.Size = new Size(43, 22);
            paletteButton3.TabIndex = 2;
            paletteButton3.CheckedChanged += PaletteButton_CheckedChanged;
            paletteButton3.Click += PaletteButton_Click;
            paletteButton3.DragDrop += PaletteButton_DragDrop;
            paletteButton3.DragEnter += PaletteButton_DragEnter;
            paletteButton3.MouseDown += PaletteButton_MouseDown;
            paletteButton3.MouseMove += PaletteButton_MouseMove;
            paletteButton3.MouseUp += PaletteButton_MouseUp;
            // 
            // paletteButton2
            // 
            paletteButton2.AllowDrop = true;
            paletteButton2.AutoSize = true;
            paletteButton2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            paletteButton2.BackgroundImage = (Image)resources.GetObject("paletteButton2.BackgroundImage");
            paletteButton2.BorderStyle = BorderStyle.FixedSingle;
            paletteButton2.Checked = true;
            paletteButton2.Cursor = Cursors.Hand;
            paletteButton2.Dock = DockStyle.Fill;
            paletteButton2.Location = new Point(52, 3);
            paletteButton2.MinimumSize = new Size(25, 22);
            paletteButton2.Name = "paletteButton2";
            paletteButton2.Size = new Size(43, 22);
            paletteButton2.TabIndex = 1;
            paletteButton2.CheckedChanged += PaletteButton_CheckedChanged;
            paletteButton2.Click += PaletteButton_Click;
            paletteButton2.DragDrop += PaletteButton_DragDrop;
            paletteButton2.DragEnter += PaletteButton_DragEnter;
            paletteButton2.MouseDown += PaletteButton_MouseDown;
            paletteButton2.MouseMove += PaletteButton_MouseMove;
            paletteButton2.MouseUp += PaletteButton_MouseUp;
            // 
            // paletteButton1
            // 
            paletteButton1.AllowDrop = true;
            paletteButton1.AutoSize = true;
            paletteButton1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            paletteButton1.BackgroundImage = (Image)resources.GetObject("paletteButton1.BackgroundImage");
            paletteButton1.BorderStyle = BorderStyle.FixedSingle;
            paletteButton1.Checked = true;
            paletteButton1.Cursor = Cursors.Hand;
            paletteButton1.Dock = DockStyle.Fill;
            paletteButton1.Location = new Point(3, 3);
            paletteButton1.MinimumSize = new Size(25, 22);
            paletteButton1.Name = "paletteButton1";
            paletteButton1.Size = new Size(43, 22);
            paletteButton1.TabIndex = 0;
            paletteButton1.CheckedChanged += PaletteButton_CheckedChanged;
            paletteButton1.Click += PaletteButton_Click;
            paletteButton1.DragDrop += PaletteButton_DragDrop;
            paletteButton1.DragEnter += PaletteButton_DragEnter;
            paletteButton1.MouseDown += PaletteButton_MouseDown;
            paletteButton1.MouseMove += PaletteButton_MouseMove;
            paletteButton1.MouseUp += PaletteButton_MouseUp;
            // 
            // EffectGeneratorSettings_Control
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            Margin = new Padding(0);
            Name = "EffectGeneratorSettings_Control";
            Size = new Size(296, 336);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            flowLayoutPanelEffect.ResumeLayout(false);
            flowLayoutPanelEffect.PerformLayout();
            toolStripEffect.ResumeLayout(false);
            toolStripEffect.PerformLayout();
            tableLayoutPanelPalette.ResumeLayout(false);
            tableLayoutPanelPalette.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
