/*
 * Hosts the settings panel for one effect renderer. The panel holds a grouped combo box of
 * user-selectable effects, a toolstrip, two mirror checkboxes, a one-row table of six dual color
 * buttons, and a parameter panel built at runtime in row 3 of the outer table. InitializeControl
 * binds the RenderEffect, and each public method and handler returns early or does nothing while
 * none is bound. Palette data flows both ways, always by column index: UpdatePaletteUI copies
 * RenderParms entries onto the buttons, and UpdatePaletteFromUI reads the buttons back into
 * RenderParms. The _allowPaletteChange flag keeps the first direction from echoing into the
 * second. Dragging a button to another column reorders the palette. Copy, paste and help only
 * raise events for the host.
 */
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using static ZenriVel.Sequence.SequenceCollections;
using SkiaSharp;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.MotionEffectUI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZenriVel.Sequencer
{
    /// <summary>
    /// This control is for setting up the parameters for effects in the sequencer.
    /// </summary>
    public sealed partial class EffectGeneratorSettings_Control : UserControl
    {
        #region Private Properties/Variables

        /// <summary>
        /// Created on first use, so building the control does not touch Global.LogFactory until a
        /// warning or error is logged.
        /// </summary>
        private readonly Lazy<ILogger> _logger = new Lazy<ILogger>(() => Global.LogFactory.CreateLogger<EffectGeneratorSettings_Control>());
        /// <summary>
        /// Passed with _normalPadding to Utils.CreateUI when the parameter panel is built; its
        /// right side is the width of a vertical scroll bar.
        /// </summary>
        private readonly Padding _collapsedPadding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
        private readonly Padding _normalPadding = new Padding(0);
        /// <summary>
        /// Cleared while UpdatePaletteUI writes colors onto the buttons, so Both_ColorChanged does
        /// not write a half-updated button row back into RenderParms.
        /// </summary>
        private bool _allowPaletteChange = true;
        /// <summary>
        /// Set by a left press on a color button and cleared on release or when a drag starts;
        /// _startDragPoint is the press location in that button's coordinates.
        /// </summary>
        private bool _dragging;
        private Point _startDragPoint;

        /// <summary>
        /// Raised with empty args by the Copy and Paste buttons; this control copies and pastes
        /// nothing itself. Help carries the current effect's Name.
        /// </summary>
        public event EventHandler EffectCopy;
        public event EventHandler EffectPaste;
        public event EventHandler<string> Help;

        /// <summary>
        /// Renderer whose effect, parameters, palette and mirror flags this control edits; null
        /// before InitializeControl and after Dispose.
        /// </summary>
        private RenderEffect _effectRenderer;

        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="EffectGeneratorSettings_Control"/> class.
        /// </summary>
        public EffectGeneratorSettings_Control()
        {
            InitializeComponent();

            // This is a hackish way to force double buffer enabled but it works.
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Gets whether the "none" effect is selected.
        /// </summary>
        public bool IsNone => cmbBoxForEffects.SelectedItem == Effects.NoneInfo;

        /// <summary>
        /// Sets the tooltip of the paste button and enables it.
        /// </summary>
        public void SetPasteButtonTooltip(string text)
        {
            // Paste stays disabled from InitializeControl until the host calls this, supplying the
            // text shown on hover.
            PasteToolStripButton.ToolTipText = text;
            PasteToolStripButton.Enabled = true;
        }

        /// <summary>
        /// Intializes this control to its empty state.
        /// </summary>
        /// <param name="newEffectGenerator">The effect we want.</param>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        public void InitializeControl(RenderEffect newEffectGenerator)
        {
            // Stored before the null check, so passing null leaves no renderer bound, and every
            // later method returns early.
            _effectRenderer = newEffectGenerator;

            if (_effectRenderer == null)
            {
                // You can only set to null _EffectRenderer on dispose.
                return;
            }

            _effectRenderer.CacheEffectParameters = true;

            PasteToolStripButton.Enabled = false;

            // GroupMember and DisplayMember name EffectInfo properties through nameof, so the list
            // groups by Category and shows Name, and a rename of either property stays in step.
            cmbBoxForEffects.DataSource = Effects.UserSelectableEffects;
            cmbBoxForEffects.GroupMember = nameof(EffectInfo.Category);
            cmbBoxForEffects.DisplayMember = nameof(EffectInfo.Name);

            // Each call adds one subscription; Dispose removes one.
            _effectRenderer.ParmsChanged += EffectParameters_parmsChanged;
        }

        /// <summary>
        /// Called when parms have changed.
        /// </summary>
        private void EffectParameters_parmsChanged(object sender, EventArgs e)
        {
            // Any parameter change re-reads the button row into RenderParms, so the palette the
            // renderer holds matches what is on screen.
            UpdatePaletteFromUI();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// We are getting a palette from some other preset.  Set the UI to this.
        /// </summary>
        /// <param name="paletteString">The palette string.</param>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        public void LoadPalette(string paletteString)
        {
            if (_effectRenderer == null)
            {
                return;
            }

            // Parses into RenderParms first, then copies the parsed entries onto the buttons;
            // ColorChanged echoes are suppressed inside UpdatePaletteUI.
            _effectRenderer.RenderParms.String2Palette(paletteString);
            UpdatePaletteUI();
        }

        /// <summary>
        /// Updates the ui.
        /// </summary>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        public void UpdateUI()
        {
            if (_effectRenderer == null)
            {
                return;
            }

            // Order matters: the palette buttons are refreshed before UpdateEffectParametersUI,
            // because that method calls UpdatePaletteFromUI. Stale button colors would otherwise
            // overwrite the renderer's palette.
            SuspendLayout();

            // Setting SelectedItem from code does not raise SelectionChangeCommitted, so this only
            // changes what is shown and does not call SetEffect.
            cmbBoxForEffects.SelectedItem = _effectRenderer.CurrentEffectInfo;
            UpdatePaletteUI();

            // CurrentEffectInfo.ToString() is the same key SetEffect uses and the one checked
            // against Effects.ContainsId.
            UpdateEffectParametersUI(_effectRenderer.CurrentEffectInfo.ToString());

            // Changing Checked raises CheckedChanged, which writes the same value back to the
            // renderer.
            chkBoxHorizMirror.Checked = _effectRenderer.MirrorHorizontal;
            chkBoxVertMirror.Checked = _effectRenderer.MirrorVertical;

            ResumeLayout();
        }

        #endregion

        #region UI Events

        /// <summary>
        /// general handler for oncolorchanged
        /// </summary>
        private void Both_ColorChanged(object sender, EventArgs e)
        {
            // The flag is false only during UpdatePaletteUI; user edits refresh the tooltip and
            // push the whole row into RenderParms.
            if (sender is DualColorButton colorButton && _allowPaletteChange)
            {
                toolTip.SetToolTip(colorButton, colorButton.GetToolTipText(SequenceTooltipSettings.ToolTipRgbPct));
                UpdatePaletteFromUI();
            }
        }

        /// <summary>
        /// if we press down on a button, allow dragging
        /// </summary>
        private void Both_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button arms a drag; other buttons leave any earlier state alone.
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                _startDragPoint = e.Location;
            }
        }

        /// <summary>
        /// Button up, stop dragging
        /// </summary>
        private void Both_MouseUp(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                _dragging = false;
            }
        }

        /// <summary>
        /// Begin the drag if we move while pressed down
        /// </summary>
        private void Both_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only after moving more than 10 pixels on either axis. From a press at
            // (5,5), a move to (16,5) gives 11 and starts it; (15,5) gives 10 and does not.
            if (_dragging)
            {
                //only drag if 10 pixels away in either direction
                if (Math.Abs(e.X - _startDragPoint.X) > 10 || Math.Abs(e.Y - _startDragPoint.Y) > 10)
                {
                    // Cleared before DoDragDrop, which runs until the drop or cancel, so later
                    // moves do not start a second drag.
                    _dragging = false;
                    //begin the drag
                    var myButton = (DualColorButton)sender;
                    // The button itself is the drag data; DragEnter and DragDrop fetch it back by
                    // the DualColorButton type.
                    myButton.DoDragDrop(myButton, DragDropEffects.Move);
                }
            }
        }

        #endregion
        #region Update/Validate UI

        /// <summary>
        /// gets an effect class by name and updates the UI with its parms
        /// </summary>
        private void UpdateEffectParametersUI(string name)
        {
            if (_effectRenderer == null)
            {
                return;
            }

            try
            {
                // Row 3 is the percent row that takes the remaining height. The old panel is
                // removed and disposed first, so each call leaves at most one panel there.
                var oldControl = Effect_tableLayout.GetControlFromPosition(0, 3);
                if (oldControl != null)
                {
                    oldControl.Dock = DockStyle.None;
                    Effect_tableLayout.Controls.Remove(oldControl);
                    Utils.DisposePanel(oldControl);
                }

                // Null or empty only clears the panel; Dispose relies on this by passing null.
                if (string.IsNullOrEmpty(name))
                {
                    return;
                }

                // An unknown name logs a warning and leaves row 3 empty; the palette and the Reset
                // button are not touched.
                if (Effects.ContainsId(name) == false)
                {
                    var message = "Invalid effect name = " + name + ".  This could be due to different versions of LOR, or due to when you downloaded a script.";
                    _logger.Value.LogWarning(message);
                    return;
                }

                // Saves the current button colors into RenderParms before the panel is rebuilt.
                // The call below then shows or hides the color row depending on whether
                // MaxColorsUsed is above zero.
                UpdatePaletteFromUI();

                //update number of colors 
                UpdateUIWithNumColors(_effectRenderer.CurrentEffectObj.MaxColorsUsed > 0);

                (var table, int allowedColors) = Utils.CreateUI(_effectRenderer.CurrentEffectObj, _normalPadding, _collapsedPadding);

                // Column 0, row 3, the slot cleared above.
                Effect_tableLayout.Controls.Add(table, 0, 3);
                table.Dock = DockStyle.Fill;

                // Forces a layout pass on the new table now that it is docked into the outer
                // table.
                table.ResumeLayout(true);
                // Reset is enabled only when CreateUI reports at least one allowed color; zero
                // disables it.
                ResetToolStripButton.Enabled = allowedColors > 0;
            }
            catch (Exception ex)
            {
                // Errors are logged and shown but not rethrown, so row 3 may be left empty.
                LogUtils.Instance.SendErrorToLOR(_logger.Value, ex, @"Error updating UI for effect: " + name);
                FlexibleMessageBox.Show(@"Error updating UI for effect: " + name);
            }
        }

        #endregion

        #region Drop down events - ComboBox

        /// <summary>
        /// this is called when the selection changes in the combo box - we want partial updates.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbBoxForEffects_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A null selection or one that is not an EffectInfo is ignored.
            if (!(cmbBoxForEffects.SelectedItem is EffectInfo info))
            {
                return;
            }

            // Both this handler and DropDownClosed call SetEffect. For a single choice the second
            // call finds the effect already current and returns.
            SetEffect(info);
        }

        /// <summary>
        /// this is called when the selection changes in the combo box - we want everything reset
        /// </summary>
        private void cmbBoxForEffects_DropDownClosed(object sender, EventArgs e)
        {
            if (!(cmbBoxForEffects.SelectedItem is EffectInfo info))
            {
                return;
            }

            SetEffect(info);
        }

        private void SetEffect(EffectInfo selectedItem)
        {
            // Reselecting the current effect is a no-op, so the parameter panel is not rebuilt.
            if (_effectRenderer == null || selectedItem == null || _effectRenderer.CurrentEffectInfo == selectedItem)
            {
                return;
            }

            // Disabled for the switch so the user cannot pick again mid-way; enabled again at the
            // end.
            cmbBoxForEffects.Enabled = false;

            var effectName = selectedItem.ToString();

            // Uses parms the renderer already holds under this name. Otherwise it starts a fresh
            // effect object from Effects and resets its parms. If neither lookup succeeds, no
            // effect is started here.
            if (_effectRenderer.TryGetParms(effectName, out EffectParms parms))
            {
                _effectRenderer.SetEffectParms(parms, true);
            }
            else if (Effects.TryGetValue(effectName, out var effectObj))
            {
                _effectRenderer.StartEffect(effectObj, false);
                _effectRenderer.CurrentEffectObj.ResetParms();
            }

            // The checkbox states are copied onto the renderer after the switch, so mirroring
            // carries over from one effect to the next.
            _effectRenderer.MirrorHorizontal = chkBoxHorizMirror.Checked;
            _effectRenderer.MirrorVertical = chkBoxVertMirror.Checked;

            UpdateEffectParametersUI(effectName);

            cmbBoxForEffects.Enabled = true;
        }

        #endregion

        #region Update Drag and Drop + Buttons

        /// <summary>
        /// Updates (Shows/hides) the num colors tal.
        /// </summary>
        private void UpdateUIWithNumColors(bool enabled)
        {
            // One bool, set from MaxColorsUsed > 0, both enables the palette button and shows or
            // hides the color row.
            Palette_ColorList_tableLayoutPanel.Visible = (AddRemoveColorToolStripButton.Enabled = enabled);
        }

        /// <summary>
        /// called when a color button is dropped
        /// </summary>
        private void Both_DragDrop(object sender, DragEventArgs e)
        {
            // Accepts only a DualColorButton payload; other drag data is ignored.
            if (e.Data == null || !e.Data.GetDataPresent(typeof(DualColorButton)))
            {
                return;
            }

            var droppedButton = e.Data.GetData(typeof(DualColorButton)) as DualColorButton;
            if (droppedButton == null)
            {
                return;
            }

            // Drops onto the same button, or from a button with a different parent, change
            // nothing.
            if (!(sender is DualColorButton dragTarget) || droppedButton == dragTarget || droppedButton.Parent != dragTarget.Parent)
            {
                return;
            }

            // Columns are read before any control is removed, since removal clears a control's
            // cell.
            var droppedColumn = Palette_ColorList_tableLayoutPanel.GetColumn(droppedButton);
            var targetColumn = Palette_ColorList_tableLayoutPanel.GetColumn(dragTarget);

            //pause it for faster processing
            Palette_ColorList_tableLayoutPanel.SuspendLayout();

            //List of controls in Table Layout
            var controlList = new List<Control>();

            // Moving right, for example from column 1 to 4, removes columns 2, 3 and 4 and then
            // the dragged button, giving [c2,c3,c4,c1]. These go back into columns 1 to 4, so the
            // others shift left one and the dragged button lands in column 4.
            if (droppedColumn < targetColumn)
            {
                for (int i = droppedColumn + 1; i <= targetColumn; i++)
                {
                    var control = Palette_ColorList_tableLayoutPanel.GetControlFromPosition(i, 0);
                    if (control != null)
                    {
                        Palette_ColorList_tableLayoutPanel.Controls.Remove(control);
                        controlList.Add(control);
                    }
                }

                // Added last so it ends up in the target column.
                Palette_ColorList_tableLayoutPanel.Controls.Remove(droppedButton);
                controlList.Add(droppedButton);
            }
            else
            {
                // Moving left, for example from 4 to 1, the list is [c4,c1,c2,c3]. The dragged
                // button goes first, into column 1, and the rest shift right one.
                Palette_ColorList_tableLayoutPanel.Controls.Remove(droppedButton);
                controlList.Add(droppedButton);

                for (int i = targetColumn; i < droppedColumn; i++)
                {
                    var control = Palette_ColorList_tableLayoutPanel.GetControlFromPosition(i, 0);
                    if (control != null)
                    {
                        Palette_ColorList_tableLayoutPanel.Controls.Remove(control);
                        controlList.Add(control);
                    }
                }
            }

            // Buttons outside the min–max column range keep their cells.
            int startColumn = Math.Min(droppedColumn, targetColumn);
            foreach (var aControl in controlList)
            {
                Palette_ColorList_tableLayoutPanel.Controls.Add(aControl, startColumn, 0);
                startColumn++;
            }

            //resume
            Palette_ColorList_tableLayoutPanel.ResumeLayout();

            // Palette order follows column order, so the reorder is written into RenderParms here.
            UpdatePaletteFromUI();
        }

        /// <summary>
        /// allow both move effects if drag enter
        /// </summary>
        private void Both_DragEnter(object sender, DragEventArgs e)
        {
            // Applies the same checks as Both_DragDrop, so the move cursor shows only when that
            // drop would reorder.
            if (e.Data == null || !e.Data.GetDataPresent(typeof(DualColorButton)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            var droppedButton = e.Data.GetData(typeof(DualColorButton)) as DualColorButton;
            if (droppedButton == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (!(sender is DualColorButton presentButton) || droppedButton == presentButton || droppedButton.Parent != presentButton.Parent)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region Manage Palettes Button

        private void ManagePalettesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a bound renderer, nothing opens and a warning is logged.
            var parms = _effectRenderer?.RenderParms;

            if (parms == null)
            {
                _logger.Value.LogWarning("Error setting palette");
                return;
            }

            try
            {
                // The using block disposes the dialog on every path, including exceptions.
                using (var form = new FormPaletteManagement())
                {
                    // The current palette goes in as a string; a chosen palette comes back as a
                    // string through LoadPalette.
                    form.CurrentPalette = parms.Palette2String();
                    form.StartPosition = FormStartPosition.CenterParent;

                    // show the UI - If they pressed okay, set the new palette
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        var value = form.GetSelectedPaletteString();
                        // An OK with an empty selection leaves the palette unchanged.
                        if (!string.IsNullOrEmpty(value))
                        {
                            LoadPalette(value);
                        }
                    }

                    // If they changed the library, save it to the xml file
                    if (form.Changed)
                    {
                        // Runs whether or not OK was pressed, because library edits are separate
                        // from choosing a palette.
                        SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, not rethrown.
                LogUtils.Instance.SendErrorToLOR(_logger.Value, ex, @"Error managing palettes");
                FlexibleMessageBox.Show(@"Error managing palettes.");
            }
        }
        #endregion

        #region Palette Settings
        /// <summary>
        /// we got a new palette from the ouside world, so we need to set the UI
        /// </summary>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        private void UpdatePaletteUI()
        {
            var parms = _effectRenderer?.RenderParms;
            if (parms == null)
            {
                return;
            }

            // Suppresses Both_ColorChanged until every button is set; re-enabled at the end of the
            // loop.
            _allowPaletteChange = false;
            // Works by column, not by button name, so after a drag the button in column i shows
            // palette entry i.
            for (int columnIndex = 0; columnIndex < Palette_ColorList_tableLayoutPanel.ColumnCount; columnIndex++)
            {
                if (Palette_ColorList_tableLayoutPanel.GetControlFromPosition(columnIndex, 0) is DualColorButton colorButton)
                {
                    // When there is no entry for this column, the button is unchecked and keeps
                    // its old colors.
                    if (parms.GetPaletteEntry(columnIndex, out SKColor color1, out SKColor color2, out bool selected))
                    {
                        colorButton.SetColors(color1, color2);
                        colorButton.IsChecked = selected;
                    }
                    else
                    {
                        colorButton.IsChecked = false;
                    }

                    toolTip.SetToolTip(colorButton, colorButton.GetToolTipText(SequenceTooltipSettings.ToolTipRgbPct));
                }
            }

            _allowPaletteChange = true;
        }

        #endregion

        /// <summary>
        /// We have a new palette settings, we should update wonderous to serialize global sequence library file.
        /// </summary>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        private void SaveChanges()
        {
            // Palettes.Save reports failures into result instead of throwing; any errors are then
            // shown together.
            var result = new LORResult();
            Palettes.Save(result);
            if (result.ErrorCount > 0)
            {
                FlexibleMessageBox.Show(ParentForm, @"Error saving: " + result.AllErrors, Text);
            }
        }

        #region Save to Global Palettes Manager

        /// <summary>
        /// This has to be called when we are about to render, we want to provide the RenderParms with the current palette
        /// the user has been setting.
        /// </summary>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        private void UpdatePaletteFromUI()
        {
            var parms = _effectRenderer?.RenderParms;
            if (parms == null)
            {
                return;
            }

            // Built in column order; empty cells are skipped, so the list can be shorter than
            // ColumnCount.
            var colorsAndChecked = new List<ColorPairChecked>();

            for (int columnIndex = 0; columnIndex < Palette_ColorList_tableLayoutPanel.ColumnCount; columnIndex++)
            {
                if (Palette_ColorList_tableLayoutPanel.GetControlFromPosition(columnIndex, 0) is DualColorButton colorButton)
                {
                    colorsAndChecked.Add(colorButton.State);
                }
            }

            parms.UpdatePalette(colorsAndChecked);
        }

        #endregion

        #region Top Toolstrip

        /// <summary>
        /// reset
        /// </summary>
        [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
        private void ResetToolStripButton_Click(object sender, EventArgs e)
        {
            // Ctrl+click switches to the none effect. SelectedItem is set first because setting it
            // from code does not call SetEffect.
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                cmbBoxForEffects.SelectedItem = Effects.NoneInfo;
                SetEffect(Effects.NoneInfo);
                return;
            }

            var effectObj = _effectRenderer?.CurrentEffectObj;
            if (effectObj == null)
            {
                return;
            }

            // A plain click resets the current effect's parms without rebuilding the parameter
            // panel.
            effectObj.ResetParms();
        }

        private void CopyToolStripButton_Click(object sender, EventArgs e)
        {
            EffectCopy?.Invoke(this, EventArgs.Empty);
        }

        private void PasteToolStripButton_Click(object sender, EventArgs e)
        {
            EffectPaste?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Do mirror horiz
        /// </summary>
        private void chkBoxHorizMirror_CheckedChanged(object sender, EventArgs e)
        {
            if (_effectRenderer != null)
            {
                _effectRenderer.MirrorHorizontal = chkBoxHorizMirror.Checked;
            }
        }

        /// <summary>
        /// Do mirror vert
        /// </summary>
        private void chkBoxVertMirror_CheckedChanged(object sender, EventArgs e)
        {
            if (_effectRenderer != null)
            {
                _effectRenderer.MirrorVertical = chkBoxVertMirror.Checked;
            }
        }

        /// <summary>
        /// pop up the help info
        /// </summary>
        private void HelpToolStripButton_Click(object sender, EventArgs e)
        {
            // Nothing is raised when no effect is current.
            var effectInfo = _effectRenderer?.CurrentEffectInfo;
            if (effectInfo != null)
            {
                Help?.Invoke(this, effectInfo.Name);
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Must run before _effectRenderer is cleared: UpdateEffectParametersUI returns early
            // on a null renderer and would then leave the panel undisposed.
            UpdateEffectParametersUI(null);

            if (_effectRenderer != null)
            {
                // Detaches the handler so the renderer stops calling into this control after
                // disposal.
                _effectRenderer.ParmsChanged -= EffectParameters_parmsChanged;
            }
            _effectRenderer = null;
            base.Dispose(disposing);
        }
        #endregion
    }
}
