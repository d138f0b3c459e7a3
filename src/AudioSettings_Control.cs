/*
 * Implements a dockable panel that sets how a timeline's audio is drawn: display mode, display
 * height, waveform filter and scale, spectrogram frequency window, brightness and colors.
 * SetTimelineControl binds the panel to one IWaveformControl. It copies that control's current
 * values into the widgets while their handlers are detached, then subscribes to the control's
 * DisplayChanged and AudioDataChanged events. From then on, each user change is written straight
 * to a property of the control. Sections are shown or hidden by their Tag, "W" or "S", according
 * to the display type. Color choices are saved to SeqRegistry, applied through Colormap.SetCurrent
 * and previewed in a shared bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using SkiaSharp;
using WeifenLuo.WinFormsUI.Docking;
using ZenriVel.Sequence;
using static ZenriVel.Sequence.AudioData;
using ZenriVel.Sequencer.Colormaps;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.ColorPicker;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using static ZenriVel.Sequencer.SkiaSeqUtils;
using static ZenriVel.DotNetShared.MathUtils;

namespace ZenriVel.Sequencer
{
    /// <summary>
    /// The panel holds at most one bound IWaveformControl at a time. Every handler checks that
    /// field for null, so the widgets can fire before any control is bound.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class AudioSettings_Control : LORDockContent
    {
        /// <summary>
        /// Preview image for the color section. It is 256 pixels wide, so each pixel column gets
        /// one colormap index. It is redrawn in place on each color change and released in Dispose.
        /// </summary>
        private readonly Bitmap specColors = new Bitmap(256, 25);
        private readonly ILORActivation lorActivation;

        /// <summary>
        /// Order matters here. SetButtonColorsFromRegistry must run before the colormap combo gets
        /// its selection. Setting that selection raises SelectedIndexChanged, which calls
        /// UpdateRegistry, and UpdateRegistry saves the three button colors. Without this order,
        /// the designer's White defaults would be saved over the stored colors.
        /// </summary>
        public AudioSettings_Control()
        {
            InitializeComponent();

            lorActivation = Global.Services.GetRequiredService<ILORActivation>();

            EnableDisplayButtons();
            
            SetButtonColorsFromRegistry();

            string[] colormaps = Colormap.ColormapNames;
            // "<custom colors>" sits at index 0, so colormap k of ColormapNames sits at combo
            // index k+1. Every later "SelectedIndex > 0" test relies on this offset.
            toolStripComboBoxSpecColors.Items.Add("<custom colors>");
            toolStripComboBoxSpecColors.Items.AddRange(colormaps.OfType<object>().ToArray());

            string spectrogramColorScheme = SeqRegistry.Instance.SpectrogramColorScheme;
            int selection = Array.FindIndex(colormaps, (string n) => n.Equals(spectrogramColorScheme, StringComparison.OrdinalIgnoreCase));
            // Example: with names {"a","b"}, a stored scheme "B" is found at index 1 (the match
            // ignores case) and selects combo item 2. A scheme that is not found gives index 0, as
            // does UseSpectrogramColors being false.
            selection = selection < 0 || !SeqRegistry.Instance.UseSpectrogramColors ? 0 : selection + 1;
            // The combo starts at index -1, so this assignment always raises SelectedIndexChanged.
            // That draws the preview and saves the colors back. No control is bound yet, so
            // WaveColorsUpdated is skipped.
            toolStripComboBoxSpecColors.SelectedIndex = selection;

            // This raises the filter handler, which does nothing while no control is bound.
            toolStripComboBoxWaveFilter.SelectedIndex = 0;
            // This subscription is removed again in Dispose.
            lorActivation.ActivationUpdate += LORActivation_ActivationUpdate;
        }
        private IWaveformControl waveformControl;
        /// <summary>
        /// Brightness limits for the intensity slider. Intensity is 0.25 at the slider's minimum,
        /// 1.0 at its center and 4.0 at its maximum.
        /// </summary>
        private const double SpecIntensityMin = 0.25;
        private const double SpecIntensityStd = 1.0;
        private const double SpecIntensityMax = 4.0;

        /// <summary>
        /// Binds the panel to a control, or unbinds it when given null; a null also disables the
        /// whole table. audioDisplayHt only positions the height slider and is not sent back to the
        /// control here.
        /// </summary>
        public void SetTimelineControl(IWaveformControl control, int audioDisplayHt)
        {
            // Unsubscribes from the previous control first, so its events stop driving this panel.
            if (waveformControl != null)
            {
                waveformControl.DisplayChanged -= TimelineControl_DisplayChanged;
                waveformControl.AudioDataChanged -= TimelineControl_AudioDataChanged;
            }

            waveformControl = control;

            // Layout is suspended on both branches and resumed once, at the end.
            SuspendLayout();

            if (waveformControl != null)
            {
                UpdateDisplayCheckboxes();

                // The combo item order must match the numbering of FilterType. This assignment can
                // raise SelectedIndexChanged, which writes the same Filter back to the control.
                toolStripComboBoxWaveFilter.SelectedIndex = (int) waveformControl.Filter;
                EnableFrequencyTrackbar();

                // Each slider's Scroll handler is detached while Value is loaded, so a Scroll
                // raised by the assignment cannot write the value back to the control.
                toolStripTrackbarWaveFreq.TrackBar.Scroll -= TrackBarFreq_Scroll;
                toolStripTrackbarWaveFreq.Value = waveformControl.FilterFrequency;
                toolStripTrackbarWaveFreq.TrackBar.Scroll += TrackBarFreq_Scroll;

                toolStripTrackbarWaveScale.TrackBar.Scroll -= TrackBarVScale_Scroll;
                toolStripTrackbarWaveScale.Value = waveformControl.WaveformScale;
                toolStripTrackbarWaveScale.TrackBar.Scroll += TrackBarVScale_Scroll;

                toolStripTrackbarDisplayHt.TrackBar.Scroll -= ToolStripTrackbarDisplayHt_Scroll;
                toolStripTrackbarDisplayHt.Value = audioDisplayHt;
                toolStripTrackbarDisplayHt.TrackBar.Scroll += ToolStripTrackbarDisplayHt_Scroll;

                toolStripCheckboxSpecAllFreq.CheckBoxControl.CheckedChanged -= CheckBoxAllFreq_CheckedChanged;
                toolStripCheckboxSpecAllFreq.Checked = waveformControl.SpectrogramNoFilter;
                // The CheckedChanged handler is detached at this point, so the filter sliders are
                // enabled or disabled here directly.
                EnableSpectrogramFilterControls();
                toolStripCheckboxSpecAllFreq.CheckBoxControl.CheckedChanged += CheckBoxAllFreq_CheckedChanged;

                toolStripTrackbarSpecCenter.TrackBar.Scroll -= TrackBarCenterFreq_Scroll;
                toolStripTrackbarSpecCenter.Value = waveformControl.SpectrogramFilterCenter;
                // Called directly because the center slider's Scroll handler is detached.
                UpdateSpectrogramNote();
                toolStripTrackbarSpecCenter.TrackBar.Scroll += TrackBarCenterFreq_Scroll;

                toolStripTrackbarSpecFreqRange.TrackBar.Scroll -= TrackBarFreqRange_Scroll;
                toolStripTrackbarSpecFreqRange.Value = waveformControl.SpectrogramFilterWidth;
                toolStripTrackbarSpecFreqRange.TrackBar.Scroll += TrackBarFreqRange_Scroll;

                toolStripTrackbarSpecIntensity.TrackBar.Scroll -= TrackBarIntensity_Scroll;
                // Intensity maps piecewise onto the -50..50 slider, with 1.0 at position 0.
                // Example: 0.25 gives -50, 0.625 gives (0.375/0.75)*-50 = -25, 2.5 gives
                // (1.5/3)*50 = 25 and 4.0 gives 50. Values outside 0.25..4 are clamped first.
                double intensity = Math.Clamp(waveformControl.SpectrogramIntensity, SpecIntensityMin, SpecIntensityMax);
                toolStripTrackbarSpecIntensity.Value = intensity < 1.0 
                    ? Convert.ToInt32((1.0 - intensity) / 0.75 * toolStripTrackbarSpecIntensity.Minimum)
                    : Convert.ToInt32((intensity - 1.0) / 3 * toolStripTrackbarSpecIntensity.Maximum);
                DisplayIntensityValue();
                toolStripTrackbarSpecIntensity.TrackBar.Scroll += TrackBarIntensity_Scroll;

                // Subscribes only after every widget holds the new control's values.
                waveformControl.DisplayChanged += TimelineControl_DisplayChanged;
                waveformControl.AudioDataChanged += TimelineControl_AudioDataChanged;
            }
            else
            {
                // With no control bound, EnableControls disables the table and hides every tagged
                // section.
                EnableControls();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Reads DockPanel.Theme, so call this only while the panel belongs to a DockPanel. Only
        /// the section panels directly inside the main table are scanned, along with their own
        /// child labels and tool strips.
        /// </summary>
        internal void UpdateTheme()
        {
            var theme = DockPanel.Theme;
            var bgColor = theme.ColorPalette.CommandBarToolbarDefault.Background;
            var textColor = theme.ColorPalette.CommandBarMenuDefault.Text;
            BackColor = bgColor;
            ForeColor = textColor;
            toolStripLabelSpecSpecIntensity.ForeColor = theme.ColorPalette.CommandBarMenuPopupHovered.Text;
            tableLayoutPanelMain.BackColor = bgColor;
            Color innerControlsBgColor = theme.ColorPalette.CommandBarMenuDefault.Background;
            Color innerControlsTextColor = theme.ColorPalette.CommandBarMenuDefault.Text;
            foreach (TableLayoutPanel t in tableLayoutPanelMain.Controls.OfType<TableLayoutPanel>())
            {
                foreach (object obj in t.Controls)
                {
                    if (obj is ToolStrip s)
                    {
                        // The renderer is replaced only when the theme implements IThemeExt.
                        // Otherwise each tool strip keeps its current renderer.
                        if (DockPanel.Theme is IThemeExt te)
                        {
                             s.Renderer = te.ToolStripRenderer;
                        }
                    }
                    else if (obj is Label l)
                    {
                        l.BackColor = innerControlsBgColor;
                        l.ForeColor = innerControlsTextColor;
                    }
                }
            }
            // The two combo hosts sit inside tool strips, which the loop above does not enter, so
            // they are colored here.
            foreach (ToolStripControlHost h in new[] {toolStripComboBoxWaveFilter, toolStripComboBoxSpecColors})
            {
                h.BackColor = innerControlsBgColor;
                h.ForeColor = innerControlsTextColor;
            }
        }

        private void SetButtonColorsFromRegistry()
        {
            colorToolStripButtonCustomForeColor.Value = SeqRegistry.Instance.CustomForeColor.ToColor();
            colorToolStripButtonCustomBackColor.Value = SeqRegistry.Instance.CustomBackColor.ToColor();
            colorToolStripButtonCustomMarkerColor.Value = SeqRegistry.Instance.CustomMarkerColor.ToColor();
        }

        /// <summary>
        /// The height slider value is passed to the control unchanged.
        /// </summary>
        private void ToolStripTrackbarDisplayHt_Scroll(object sender, EventArgs e)
        {
            waveformControl?.ChangeAudioDisplayHeight(toolStripTrackbarDisplayHt.Value);
        }

        /// <summary>
        /// Persists the current color choice, makes it the current colormap and asks the bound
        /// control to redraw. When index 0 is selected, SeqRegistry still receives the selected
        /// item text as the name, while Colormap.SetCurrent receives null, selecting the three
        /// custom colors.
        /// </summary>
        private void UpdateRegistry()
        {
            string colormapName = toolStripComboBoxSpecColors.SelectedItem as string;
            bool useSpectrogramColors = toolStripComboBoxSpecColors.SelectedIndex > 0;
            
            SKColor foreColor = colorToolStripButtonCustomForeColor.Value.ToSKColor();
            SKColor backColor = colorToolStripButtonCustomBackColor.Value.ToSKColor();
            SKColor markerColor = colorToolStripButtonCustomMarkerColor.Value.ToSKColor();
            
            SeqRegistry.Instance.SaveWaveColors(foreColor, backColor, markerColor, useSpectrogramColors, colormapName);
            
            Colormap.SetCurrent(useSpectrogramColors ? colormapName : null, foreColor, backColor, markerColor);
            
            waveformControl?.WaveColorsUpdated();
        }

        private void LORActivation_ActivationUpdate(object sender, EventArgs e)
        {
            EnableDisplayButtons();
        }

        /// <summary>
        /// Waveform mode stays enabled in every case. The four spectrogram modes follow
        /// SupportsSpectrograms, and this is rerun on every ActivationUpdate.
        /// </summary>
        private void EnableDisplayButtons()
        {
            bool enabled = lorActivation.SupportsSpectrograms;
            string tooltip = enabled ? string.Empty : "Requires PRO license";
            toolStripRadioButtonFreqRaw.Enabled = enabled;
            toolStripRadioButtonPitchRaw.Enabled = enabled;
            toolStripRadioButtonPitchLog.Enabled = enabled;
            toolStripRadioButtonFreqLog.Enabled = enabled;
            toolStripRadioButtonFreqRaw.ToolTipText = tooltip;
            toolStripRadioButtonPitchRaw.ToolTipText = tooltip;
            toolStripRadioButtonPitchLog.ToolTipText = tooltip;
            toolStripRadioButtonFreqLog.ToolTipText = tooltip;
        }

        /// <summary>
        /// Shared Click handler for all three color buttons; the sender determines which button
        /// changes. The dialog opens on the button's current color. Cancel leaves everything
        /// unchanged, and OK stores the color and calls UpdateRegistry.
        /// </summary>
        private void ColorToolStripButtonCustomForeColor_Click(object sender, ColorPickerEventArgs e)
        {
            if (!(sender is ColorToolStripButton b))
            {
                return;
            }

            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = e.Value;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    b.Value = dlg.Color;
                    UpdateRegistry();
                }
            }
        }

        /// <summary>
        /// Hides the custom color buttons while a named colormap is selected, then redraws the
        /// preview bitmap. If GetColormap returns null, the bitmap keeps its previous image.
        /// </summary>
        private void UpdateSpecColorSample()
        {
            using(Graphics g = Graphics.FromImage(specColors))
            {
                SuspendLayout();
                bool colormapEnabled = toolStripComboBoxSpecColors.SelectedIndex > 0;
                colorToolStripButtonCustomBackColor.Visible = !colormapEnabled;
                colorToolStripButtonCustomForeColor.Visible = !colormapEnabled;
                colorToolStripButtonCustomMarkerColor.Visible = !colormapEnabled;
                ResumeLayout();
                if (colormapEnabled)
                {
                    if (Colormap.GetColormap(toolStripComboBoxSpecColors.SelectedItem as string) is Colormap cm)
                    {
                        int w = specColors.Width;
                        int h = specColors.Height;
                        for (int i = 0; i < w; ++i)
                        {
                            // With the 256-pixel bitmap, colorIdx equals i. For any width,
                            // (w-1)*256/w stays below 256, so the byte cast cannot wrap.
                            int colorIdx = i * 256 / w;
                            using (Pen pen = new Pen(cm.GetColor((byte) colorIdx)))
                            {
                                g.DrawLine(pen, i, 0, i, h);
                            }
                        }
                    }
                }
                else
                {
                    // The custom preview is a horizontal gradient that runs from the background
                    // color to the foreground color.
                    Color backgroundColor = colorToolStripButtonCustomBackColor.Value;
                    Color foregroundColor = colorToolStripButtonCustomForeColor.Value;
                    Rectangle rect = new Rectangle(0, 0, specColors.Width, specColors.Height);
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, backgroundColor,
                        foregroundColor, LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
            }

            toolStripPictureBoxSpecSample.PictureBoxImage = specColors;
        }

        /// <summary>
        /// Redraws the preview before saving, so both reflect the same selection.
        /// </summary>
        private void ToolStripComboBoxSpecColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSpecColorSample();
            UpdateRegistry();
        }

        private void TrackBarFreqRange_Scroll(object sender, EventArgs e)
        {
            if (waveformControl is IWaveformControl c)
            {
                c.SpectrogramFilterWidth = toolStripTrackbarSpecFreqRange.Value;    
            }
        }
        
        /// <summary>
        /// The center slider runs from 24 to 102, set in the designer. Its value is passed to
        /// MidiNoteToNoteName for the label text.
        /// </summary>
        private void UpdateSpectrogramNote()
        {
            int note = toolStripTrackbarSpecCenter.Value;
            toolStripLabelSpecNote.Text = MidiNoteToNoteName(note);
        }

        private void TrackBarCenterFreq_Scroll(object sender, EventArgs e)
        {
            if (waveformControl is IWaveformControl c)
            {
                c.SpectrogramFilterCenter = toolStripTrackbarSpecCenter.Value;    
            }
            UpdateSpectrogramNote();
        }

        /// <summary>
        /// The filter sliders are re-enabled or disabled only while a control is bound.
        /// </summary>
        private void CheckBoxAllFreq_CheckedChanged(object sender, EventArgs e)
        {
            if (waveformControl is IWaveformControl c)
            {
                c.SpectrogramNoFilter = toolStripCheckboxSpecAllFreq.Checked;    
                EnableSpectrogramFilterControls();
            }
        }

        /// <summary>
        /// The center and range widgets are active only while "All Frequencies" is unchecked.
        /// </summary>
        private void EnableSpectrogramFilterControls()
        {
            bool enable = !toolStripCheckboxSpecAllFreq.Checked;
            toolStripTrackbarSpecCenter.Enabled = enable;
            toolStripTrackbarSpecFreqRange.Enabled = enable;
            toolStripLabelSpecCenterFreq.Enabled = enable;
            toolStripLabelSpecNote.Enabled = enable;
            toolStripLabelSpecFreqRange.Enabled = enable;
        }

        /// <summary>
        /// Goes through the thread-checking variant, since this event may be raised off the UI
        /// thread.
        /// </summary>
        private void TimelineControl_AudioDataChanged(object sender, EventArgs e)
        {
            EnableControlsSafe();
        }

        private void TimelineControl_DisplayChanged(object sender, EventArgs e)
        {
            UpdateDisplayCheckboxes();
        }

        /// <summary>
        /// The radio handlers are detached while each Checked state is set. Otherwise every
        /// intermediate toggle would call CheckBoxDisplay_CheckedChanged, which writes DisplayType
        /// back and switches sections partway through the update.
        /// </summary>
        private void UpdateDisplayCheckboxes()
        {
            if (waveformControl == null)
            {
                return;
            }

            toolStripRadioButtonWave.CheckedChanged -= CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonFreqRaw.CheckedChanged -= CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonPitchRaw.CheckedChanged -= CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonFreqLog.CheckedChanged -= CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonPitchLog.CheckedChanged -= CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonWave.Checked = waveformControl.DisplayType == AudioDisplayType.Waveform;
            toolStripRadioButtonFreqRaw.Checked = waveformControl.DisplayType == AudioDisplayType.SpectrogramFreqRaw;
            toolStripRadioButtonPitchRaw.Checked = waveformControl.DisplayType == AudioDisplayType.SpectrogramPitchRaw;
            toolStripRadioButtonFreqLog.Checked = waveformControl.DisplayType == AudioDisplayType.SpectrogramFreqLog;
            toolStripRadioButtonPitchLog.Checked = waveformControl.DisplayType == AudioDisplayType.SpectrogramPitchLog;
            EnableControls();
            toolStripRadioButtonWave.CheckedChanged += CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonFreqRaw.CheckedChanged += CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonPitchRaw.CheckedChanged += CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonFreqLog.CheckedChanged += CheckBoxDisplay_CheckedChanged;
            toolStripRadioButtonPitchLog.CheckedChanged += CheckBoxDisplay_CheckedChanged;
        }

        private void EnableControlsSafe()
        {
            // When called from another thread, this runs itself again on the UI thread through
            // Invoke, which blocks until it finishes, and then returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(EnableControlsSafe));
                return;
            }

            SuspendLayout();
            EnableControls();
            ResumeLayout();
        }

        /// <summary>
        /// Shows the "W" sections for waveform mode and the "S" sections for any spectrogram mode.
        /// "X" matches no tag, so without audio every tagged section is hidden.
        /// </summary>
        private void EnableControls()
        {
            if (waveformControl != null && waveformControl.HasAudio)
            {
                tableLayoutPanelMain.Enabled = true;
                string tagId = waveformControl.DisplayType == AudioDisplayType.Waveform ? "W" : "S";
                EnableSections(tagId);
            }
            else
            {
                tableLayoutPanelMain.Enabled = false;
                EnableSections("X");
            }
        }

        private void TrackBarIntensity_Scroll(object sender, EventArgs e)
        {
            if (waveformControl == null)
            {
                return;
            }

            // Dividing by Maximum also covers the negative half, because the slider range is -50
            // to 50. Example: -25 gives -0.5*0.75+1 = 0.625, 25 gives 0.5*3+1 = 2.5, and -50 gives
            // 0.25.
            double value = (double) toolStripTrackbarSpecIntensity.Value / toolStripTrackbarSpecIntensity.Maximum;
            waveformControl.SpectrogramIntensity = value < 0 ? (value * 0.75 + 1) : value * 3 + 1;
            DisplayIntensityValue();
        }

        private void DisplayIntensityValue()
        {
            // The label shows two decimals followed by "x", for example 2.50x. It is empty when no
            // control is bound.
            toolStripLabelSpecSpecIntensity.Text =
                waveformControl == null ? string.Empty : $"{waveformControl.SpectrogramIntensity:F2}x";
        }

        private void EnableFrequencyTrackbar()
        {
            // The frequency slider matters only while a filter is active.
            bool enable = waveformControl != null && waveformControl.Filter != FilterType.Off;
            toolStripTrackbarWaveFreq.TrackBar.Enabled = enable;
            toolStripLabelWaveFreq.Enabled = enable;
        }

        private void ToolStripComboBoxWaveFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (waveformControl != null)
            {
                // The combo index is cast straight to FilterType, so the item order is part of the
                // contract.
                waveformControl.Filter = (FilterType) toolStripComboBoxWaveFilter.SelectedIndex;
                EnableFrequencyTrackbar();
            }
        }

        private void TrackBarFreq_Scroll(object sender, EventArgs e)
        {
            if (waveformControl != null)
            {
                waveformControl.FilterFrequency = toolStripTrackbarWaveFreq.Value;
            }
        }

        private void TrackBarVScale_Scroll(object sender, EventArgs e)
        {
            if (waveformControl != null)
            {
                waveformControl.WaveformScale = toolStripTrackbarWaveScale.Value;
            }
        }

        /// <summary>
        /// Compares tags case-sensitively. Panels whose Tag is null or empty are left as they are:
        /// the colors panel (Tag ""), the audio display panel and the display height panel.
        /// </summary>
        private void EnableSections(string tagId)
        {
            tableLayoutPanelMain.SuspendLayout();
            foreach (TableLayoutPanel t in tableLayoutPanelMain.Controls.OfType<TableLayoutPanel>())
            {
                if(t.Tag is string tag && !string.IsNullOrEmpty(tag))
                {
                    t.Visible = tag.Equals(tagId);
                }
            }
            tableLayoutPanelMain.ResumeLayout();
        }

        /// <summary>
        /// This fires both for the radio that unchecks and for the one that checks. The first
        /// checked radio in the chain wins, and nothing changes while none is checked.
        /// </summary>
        private void CheckBoxDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (waveformControl == null)
            {
                return;
            }
            
            if (toolStripRadioButtonWave.Checked)
            {
                waveformControl.DisplayType = AudioDisplayType.Waveform;
                EnableSections("W");
            }
            else if (toolStripRadioButtonFreqRaw.Checked)
            {
                waveformControl.DisplayType =AudioDisplayType.SpectrogramFreqRaw;
                EnableSections("S");
            }
            else if (toolStripRadioButtonPitchRaw.Checked)
            {
                waveformControl.DisplayType =AudioDisplayType.SpectrogramPitchRaw;
                EnableSections("S");
            }
            else if (toolStripRadioButtonFreqLog.Checked)
            {
                waveformControl.DisplayType =AudioDisplayType.SpectrogramFreqLog;
                EnableSections("S");
            }
            else if (toolStripRadioButtonPitchLog.Checked)
            {
                waveformControl.DisplayType =AudioDisplayType.SpectrogramPitchLog;
                EnableSections("S");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaches from the activation service's event, so the service no longer holds this
            // panel's handler.
            lorActivation.ActivationUpdate -= LORActivation_ActivationUpdate;
            
            base.Dispose(disposing);

            // The sample bitmap is released whether or not disposing is true, after base disposal so
            // that no tool strip still shows it. Any exception from releasing it is ignored.
            try
            {
                specColors.Dispose();
            }
            catch (Exception)
            {}
        }

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelAudioDisplay;
        private ToolStripEx toolStripExAudioDisplay;
        private ToolStripRadioButton toolStripRadioButtonWave;
        private ToolStripRadioButton toolStripRadioButtonFreqRaw;
        private ToolStripRadioButton toolStripRadioButtonPitchRaw;
        private Label label1;
        private TableLayoutPanel tableLayoutPanelWaveFilter;
        private Label label2;
        private ToolStripEx toolStripExWaveFilter;
        private ToolStripComboBox toolStripComboBoxWaveFilter;
        private ToolStripLabel toolStripLabelWaveFreq;
        private ToolStripTrackbar toolStripTrackbarWaveFreq;
        private TableLayoutPanel tableLayoutPanelWaveScale;
        private Label label3;
        private ToolStripEx toolStripExWaveHt;
        private ToolStripTrackbar toolStripTrackbarWaveScale;
        private TableLayoutPanel tableLayoutPanelColors;
        private Label label4;
        private ToolStripEx toolStripExColors;
        private ColorToolStripButton colorToolStripButtonCustomForeColor;
        private ColorToolStripButton colorToolStripButtonCustomBackColor;
        private ColorToolStripButton colorToolStripButtonCustomMarkerColor;
        private TableLayoutPanel tableLayoutPanelSpecFreq;
        private Label label5;
        private ToolStripEx toolStripExSpecFreq;
        private ToolStripCheckbox toolStripCheckboxSpecAllFreq;
        private ToolStripLabel toolStripLabelSpecCenterFreq;
        private ToolStripTrackbar toolStripTrackbarSpecCenter;
        private ToolStripLabel toolStripLabelSpecFreqRange;
        private ToolStripTrackbar toolStripTrackbarSpecFreqRange;
        private TableLayoutPanel tableLayoutPanelSpecIntensity;
        private Label label6;
        private ToolStripEx toolStripExSpecIntensity;
        private ToolStripTrackbar toolStripTrackbarSpecIntensity;
        private ToolStripLabel toolStripLabelSpecSpecIntensity;
        private ToolStripRadioButton toolStripRadioButtonFreqLog;
        private ToolStripRadioButton toolStripRadioButtonPitchLog;
        private ToolStripLabel toolStripLabelSpecNote;
        private ToolStripComboBox toolStripComboBoxSpecColors;
        private ToolStripPictureBox toolStripPictureBoxSpecSample;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label7;
        private ToolStrip toolStrip1;
        private ToolStripTrackbar toolStripTrackbarDisplayHt;

        /// <summary>
        /// Builds an eight-row main table whose section panels carry the tags used by
        /// EnableSections. The designer sets these slider ranges: center 24..102, width 5..50,
        /// intensity -50..50 and filter frequency 0..20. The pitch-raw radio is created hidden. All
        /// three color buttons share one Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AudioSettings_Control));
            tableLayoutPanelMain = new TableLayoutPanel();
            tableLayoutPanelAudioDisplay = new TableLayoutPanel();
            toolStripExAudioDisplay = new ToolStripEx();
            toolStripRadioButtonWave = new ToolStripRadioButton();
            toolStripRadioButtonFreqRaw = new ToolStripRadioButton();
            toolStripRadioButtonPitchRaw = new ToolStripRadioButton();
            toolStripRadioButtonFreqLog = new ToolStripRadioButton();
            toolStripRadioButtonPitchLog = new ToolStripRadioButton();
            label1 = new Label();
            tableLayoutPanelWaveFilter = new TableLayoutPanel();
            label2 = new Label();
            toolStripExWaveFilter = new ToolStripEx();
            toolStripComboBoxWaveFilter = new ToolStripComboBox();
            toolStripLabelWaveFreq = new ToolStripLabel();
            toolStripTrackbarWaveFreq = new ToolStripTrackbar();
            tableLayoutPanelWaveScale = new TableLayoutPanel();
            label3 = new Label();
            toolStripExWaveHt = new ToolStripEx();
            toolStripTrackbarWaveScale = new ToolStripTrackbar();
            tableLayoutPanelSpecFreq = new TableLayoutPanel();
            label5 = new Label();
            toolStripExSpecFreq = new ToolStripEx();
            toolStripCheckboxSpecAllFreq = new ToolStripCheckbox();
            toolStripLabelSpecCenterFreq = new ToolStripLabel();
            toolStripTrackbarSpecCenter = new ToolStripTrackbar();
            toolStripLabelSpecNote = new ToolStripLabel();
            toolStripLabelSpecFreqRange = new ToolStripLabel();
            toolStripTrackbarSpecFreqRange = new ToolStripTrackbar();
            tableLayoutPanelSpecIntensity = new TableLayoutPanel();
            label6 = new Label();
            toolStripExSpecIntensity = new ToolStripEx();
            toolStripTrackbarSpecIntensity = new ToolStripTrackbar();
            toolStripLabelSpecSpecIntensity = new ToolStripLabel();
            tableLayoutPanelColors = new TableLayoutPanel();
            label4 = new Label();
            toolStripExColors = new ToolStripEx();
            toolStripComboBoxSpecColors = new ToolStripComboBox();
            toolStripPictureBoxSpecSample = new ToolStripPictureBox();
            colorToolStripButtonCustomForeColor = new ColorToolStripButton();
            colorToolStripButtonCustomBackColor = new ColorToolStripButton();
            colorToolStripButtonCustomMarkerColor = new ColorToolStripButton();
            tableLayoutPanel1 = new TableLayoutPanel();
            label7 = new Label();
            toolStrip1 = new ToolStrip();
            toolStripTrackbarDisplayHt = new ToolStripTrackbar();
            tableLayoutPanelMain.SuspendLayout();
            tableLayoutPanelAudioDisplay.SuspendLayout();
            toolStripExAudioDisplay.SuspendLayout();
            tableLayoutPanelWaveFilter.SuspendLayout();
            toolStripExWaveFilter.SuspendLayout();
            tableLayoutPanelWaveScale.SuspendLayout();
            toolStripExWaveHt.SuspendLayout();
            tableLayoutPanelSpecFreq.SuspendLayout();
            toolStripExSpecFreq.SuspendLayout();
            tableLayoutPanelSpecIntensity.SuspendLayout();
            toolStripExSpecIntensity.SuspendLayout();
            tableLayoutPanelColors.SuspendLayout();
            toolStripExColors.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelAudioDisplay, 0, 0);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelWaveFilter, 0, 3);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelWaveScale, 0, 4);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelSpecFreq, 0, 5);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelSpecIntensity, 0, 6);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelColors, 0, 2);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanel1, 0, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 8;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanelMain.Size = new Size(168, 956);
            tableLayoutPanelMain.TabIndex = 4;
            // 
            // tableLayoutPanelAudioDisplay
            // 
            tableLayoutPanelAudioDisplay.AutoSize = true;
            tableLayoutPanelAudioDisplay.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelAudioDisplay.ColumnCount = 1;
            tableLayoutPanelAudioDisplay.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelAudioDisplay.Controls.Add(toolStripExAudioDisplay, 0, 1);
            tableLayoutPanelAudioDisplay.Controls.Add(label1, 0, 0);
            tableLayoutPanelAudioDisplay.Dock = DockStyle.Top;
            tableLayoutPanelAudioDisplay.Location = new Point(3, 3);
            tableLayoutPanelAudioDisplay.MinimumSize = new Size(10, 10);
            tableLayoutPanelAudioDisplay.Name = "tableLayoutPanelAudioDisplay";
            tableLayoutPanelAudioDisplay.RowCount = 2;
            tableLayoutPanelAudioDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelAudioDisplay.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelAudioDisplay.Size = new Size(162, 116);
            tableLayoutPanelAudioDisplay.TabIndex = 0;
            // 
            // toolStripExAudioDisplay
            // 
            toolStripExAudioDisplay.CanOverflow = false;
            toolStripExAudioDisplay.ClickThrough = false;
            toolStripExAudioDisplay.GripStyle = ToolStripGripStyle.Hidden;
            toolStripExAudioDisplay.Items.AddRange(new ToolStripItem[] { toolStripRadioButtonWave, toolStripRadioButtonFreqRaw, toolStripRadioButtonPitchRaw, toolStripRadioButtonFreqLog, toolStripRadioButtonPitchLog });
            toolStripExAudioDisplay.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripExAudioDisplay.Location = new Point(1, 23);
            toolStripExAudioDisplay.Name = "toolStripExAudioDisplay";
            toolStripExAudioDisplay.Padding = new Padding(1);
            toolStripExAudioDisplay.Size = new Size(160, 92);
            toolStripExAudioDisplay.TabIndex = 1;
            // 
            // toolStripRadioButtonWave
            // 
            toolStripRadioButtonWave.AutoToolTip = false;
            toolStripRadioButtonWave.CheckOnClick = true;
            toolStripRadioButtonWave.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripRadioButtonWave.Image = (Image)resources.GetObject("toolStripRadioButtonWave.Image");
            toolStripRadioButtonWave.ImageTransparentColor = Color.Magenta;
            toolStripRadioButtonWave.Name = "toolStripRadioButtonWave";
            toolStripRadioButtonWave.RadioButtonGroupId = 0;
            toolStripRadioButtonWave.Size = new Size(157, 19);
            toolStripRadioButtonWave.Text = "Waveform";
            // 
            // toolStripRadioButtonFreqRaw
            // 
            toolStripRadioButtonFreqRaw.AutoToolTip = false;
            toolStripRadioButtonFreqRaw.CheckOnClick = true;
            toolStripRadioButtonFreqRaw.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripRadioButtonFreqRaw.Image = (Image)resources.GetObject("toolStripRadioButtonFreqRaw.Image");
            toolStripRadioButtonFreqRaw.ImageTransparentColor = Color.Magenta;
            toolStripRadioButtonFreqRaw.Name = "toolStripRadioButtonFreqRaw";
            toolStripRadioButtonFreqRaw.RadioButtonGroupId = 0;
            toolStripRadioButtonFreqRaw.Size = new Size(157, 19);
            toolStripRadioButtonFreqRaw.Text = "Spectrogram-Freq-Lin";
            // 
            // toolStripRadioButtonPitchRaw
            // 
            toolStripRadioButtonPitchRaw.AutoToolTip = false;
            toolStripRadioButtonPitchRaw.CheckOnClick = true;
            toolStripRadioButtonPitchRaw.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripRadioButtonPitchRaw.Image = (Image)resources.GetObject("toolStripRadioButtonPitchRaw.Image");
            toolStripRadioButtonPitchRaw.ImageTransparentColor = Color.Magenta;
            toolStripRadioButtonPitchRaw.Name = "toolStripRadioButtonPitchRaw";
            toolStripRadioButtonPitchRaw.RadioButtonGroupId = 0;
            toolStripRadioButtonPitchRaw.Size = new Size(157, 19);
            toolStripRadioButtonPitchRaw.Text = "Spectrogram-Pitch-Raw";
            toolStripRadioButtonPitchRaw.Visible = false;
            // 
            // toolStripRadioButtonFreqLog
            // 
            toolStripRadioButtonFreqLog.AutoToolTip = false;
            toolStripRadioButtonFreqLog.CheckOnClick = true;
            toolStripRadioButtonFreqLog.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripRadioButtonFreqLog.Image = (Image)resources.GetObject("toolStripRadioButtonFreqLog.Image");
            toolStripRadioButtonFreqLog.ImageTransparentColor = Color.Magenta;
            toolStripRadioButtonFreqLog.Name = "toolStripRadioButtonFreqLog";
            toolStripRadioButtonFreqLog.RadioButtonGroupId = 0;
            toolStripRadioButtonFreqLog.Size = new Size(157, 19);
            toolStripRadioButtonFreqLog.Text = "Spectrogram-Freq-Log";
            // 
            // toolStripRadioButtonPitchLog
            // 
            toolStripRadioButtonPitchLog.AutoToolTip = false;
            toolStripRadioButtonPitchLog.CheckOnClick = true;
            toolStripRadioButtonPitchLog.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripRadioButtonPitchLog.Image = (Image)resources.GetObject("toolStripRadioButtonPitchLog.Image");
            toolStripRadioButtonPitchLog.ImageTransparentColor = Color.Magenta;
            toolStripRadioButtonPitchLog.Name = "toolStripRadioButtonPitchLog";
            toolStripRadioButtonPitchLog.RadioButtonGroupId = 0;
            toolStripRadioButtonPitchLog.Size = new Size(157, 19);
            toolStripRadioButtonPitchLog.Text = "Spectrogram-Pitch-Log";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new Point(48, 4);
            label1.Margin = new Padding(3);
            label1.Name = "label1";
            label1.Size = new Size(66, 15);
            label1.TabIndex = 0;
            label1.Text = "Audio Data";
            // 
            // tableLayoutPanelWaveFilter
            // 
            tableLayoutPanelWaveFilter.AutoSize = true;
            tableLayoutPanelWaveFilter.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelWaveFilter.ColumnCount = 1;
            tableLayoutPanelWaveFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelWaveFilter.Controls.Add(label2, 0, 0);
            tableLayoutPanelWaveFilter.Controls.Add(toolStripExWaveFilter, 0, 1);
            tableLayoutPanelWaveFilter.Dock = DockStyle.Top;
            tableLayoutPanelWaveFilter.Location = new Point(3, 377);
            tableLayoutPanelWaveFilter.Name = "tableLayoutPanelWaveFilter";
            tableLayoutPanelWaveFilter.RowCount = 2;
            tableLayoutPanelWaveFilter.RowStyles.Add(new RowStyle());
            tableLayoutPanelWaveFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelWaveFilter.Size = new Size(162, 126);
            tableLayoutPanelWaveFilter.TabIndex = 1;
            tableLayoutPanelWaveFilter.Tag = "W";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.Location = new Point(35, 4);
            label2.Margin = new Padding(3);
            label2.Name = "label2";
            label2.Size = new Size(91, 15);
            label2.TabIndex = 0;
            label2.Text = "Waveform Filter";
            // 
            // toolStripExWaveFilter
            // 
            toolStripExWaveFilter.ClickThrough = true;
            toolStripExWaveFilter.GripStyle = ToolStripGripStyle.Hidden;
            toolStripExWaveFilter.Items.AddRange(new ToolStripItem[] { toolStripComboBoxWaveFilter, toolStripLabelWaveFreq, toolStripTrackbarWaveFreq });
            toolStripExWaveFilter.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripExWaveFilter.Location = new Point(1, 23);
            toolStripExWaveFilter.Name = "toolStripExWaveFilter";
            toolStripExWaveFilter.Padding = new Padding(1);
            toolStripExWaveFilter.Size = new Size(160, 102);
            toolStripExWaveFilter.TabIndex = 1;
            // 
            // toolStripComboBoxWaveFilter
            // 
            toolStripComboBoxWaveFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxWaveFilter.Items.AddRange(new object[] { "No Filtering", "Emphasize Low Tones (low-pass)", "Emphasize Mid Tones (band-pass)", "Emphasize High Tones (high-pass)" });
            toolStripComboBoxWaveFilter.Name = "toolStripComboBoxWaveFilter";
            toolStripComboBoxWaveFilter.Size = new Size(155, 23);
            toolStripComboBoxWaveFilter.Tag = "0";
            toolStripComboBoxWaveFilter.SelectedIndexChanged += ToolStripComboBoxWaveFilter_SelectedIndexChanged;
            // 
            // toolStripLabelWaveFreq
            // 
            toolStripLabelWaveFreq.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripLabelWaveFreq.Margin = new Padding(0, 10, 0, 2);
            toolStripLabelWaveFreq.Name = "toolStripLabelWaveFreq";
            toolStripLabelWaveFreq.Size = new Size(157, 15);
            toolStripLabelWaveFreq.Tag = "0";
            toolStripLabelWaveFreq.Text = "Frequency";
            // 
            // toolStripTrackbarWaveFreq
            // 
            toolStripTrackbarWaveFreq.LabelMax = "High";
            toolStripTrackbarWaveFreq.LabelMin = "Low";
            toolStripTrackbarWaveFreq.Maximum = 20;
            toolStripTrackbarWaveFreq.MaximumSize = new Size(0, 0);
            toolStripTrackbarWaveFreq.Name = "toolStripTrackbarWaveFreq";
            toolStripTrackbarWaveFreq.Size = new Size(157, 45);
            toolStripTrackbarWaveFreq.Tag = "0";
            toolStripTrackbarWaveFreq.TickFrequency = 2;
            toolStripTrackbarWaveFreq.TickStyle = TickStyle.BottomRight;
            toolStripTrackbarWaveFreq.Value = 10;
            // 
            // tableLayoutPanelWaveScale
            // 
            tableLayoutPanelWaveScale.AutoSize = true;
            tableLayoutPanelWaveScale.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelWaveScale.ColumnCount = 1;
            tableLayoutPanelWaveScale.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelWaveScale.Controls.Add(label3, 0, 0);
            tableLayoutPanelWaveScale.Controls.Add(toolStripExWaveHt, 0, 1);
            tableLayoutPanelWaveScale.Dock = DockStyle.Top;
            tableLayoutPanelWaveScale.Location = new Point(3, 509);
            tableLayoutPanelWaveScale.Name = "tableLayoutPanelWaveScale";
            tableLayoutPanelWaveScale.RowCount = 2;
            tableLayoutPanelWaveScale.RowStyles.Add(new RowStyle());
            tableLayoutPanelWaveScale.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelWaveScale.Size = new Size(162, 76);
            tableLayoutPanelWaveScale.TabIndex = 2;
            tableLayoutPanelWaveScale.Tag = "W";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.AutoSize = true;
            label3.Location = new Point(29, 4);
            label3.Margin = new Padding(3);
            label3.Name = "label3";
            label3.Size = new Size(103, 15);
            label3.TabIndex = 0;
            label3.Text = "Waveform Scaling";
            // 
            // toolStripExWaveHt
            // 
            toolStripExWaveHt.ClickThrough = false;
            toolStripExWaveHt.GripStyle = ToolStripGripStyle.Hidden;
            toolStripExWaveHt.Items.AddRange(new ToolStripItem[] { toolStripTrackbarWaveScale });
            toolStripExWaveHt.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripExWaveHt.Location = new Point(1, 23);
            toolStripExWaveHt.Name = "toolStripExWaveHt";
            toolStripExWaveHt.Padding = new Padding(1);
            toolStripExWaveHt.Size = new Size(160, 52);
            toolStripExWaveHt.TabIndex = 1;
            toolStripExWaveHt.Text = "toolStripExWaveScale";
            // 
            // toolStripTrackbarWaveScale
            // 
            toolStripTrackbarWaveScale.LabelMax = "Taller";
            toolStripTrackbarWaveScale.LabelMin = "Normal";
            toolStripTrackbarWaveScale.MaximumSize = new Size(0, 0);
            toolStripTrackbarWaveScale.Name = "toolStripTrackbarWaveScale";
            toolStripTrackbarWaveScale.Size = new Size(157, 45);
            toolStripTrackbarWaveScale.Tag = "0";
            toolStripTrackbarWaveScale.TickStyle = TickStyle.BottomRight;
            // 
            // tableLayoutPanelSpecFreq
            // 
            tableLayoutPanelSpecFreq.AutoSize = true;
            tableLayoutPanelSpecFreq.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelSpecFreq.ColumnCount = 1;
            tableLayoutPanelSpecFreq.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpecFreq.Controls.Add(label5, 0, 0);
            tableLayoutPanelSpecFreq.Controls.Add(toolStripExSpecFreq, 0, 1);
            tableLayoutPanelSpecFreq.Dock = DockStyle.Top;
            tableLayoutPanelSpecFreq.Location = new Point(3, 591);
            tableLayoutPanelSpecFreq.Name = "tableLayoutPanelSpecFreq";
            tableLayoutPanelSpecFreq.RowCount = 2;
            tableLayoutPanelSpecFreq.RowStyles.Add(new RowStyle());
            tableLayoutPanelSpecFreq.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpecFreq.Size = new Size(162, 216);
            tableLayoutPanelSpecFreq.TabIndex = 4;
            tableLayoutPanelSpecFreq.Tag = "S";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.None;
            label5.AutoSize = true;
            label5.Location = new Point(30, 4);
            label5.Margin = new Padding(3);
            label5.Name = "label5";
            label5.Size = new Size(101, 15);
            label5.TabIndex = 0;
            label5.Text = "Spectrogram Freq";
            // 
            // toolStripExSpecFreq
            // 
            toolStripExSpecFreq.ClickThrough = false;
            toolStripExSpecFreq.GripStyle = ToolStripGripStyle.Hidden;
            toolStripExSpecFreq.Items.AddRange(new ToolStripItem[] { toolStripCheckboxSpecAllFreq, toolStripLabelSpecCenterFreq, toolStripTrackbarSpecCenter, toolStripLabelSpecNote, toolStripLabelSpecFreqRange, toolStripTrackbarSpecFreqRange });
            toolStripExSpecFreq.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripExSpecFreq.Location = new Point(1, 23);
            toolStripExSpecFreq.Name = "toolStripExSpecFreq";
            toolStripExSpecFreq.Padding = new Padding(1);
            toolStripExSpecFreq.Size = new Size(160, 192);
            toolStripExSpecFreq.TabIndex = 1;
            // 
            // toolStripCheckboxSpecAllFreq
            // 
            toolStripCheckboxSpecAllFreq.Checked = false;
            toolStripCheckboxSpecAllFreq.Margin = new Padding(10, 5, 0, 5);
            toolStripCheckboxSpecAllFreq.Name = "toolStripCheckboxSpecAllFreq";
            toolStripCheckboxSpecAllFreq.Size = new Size(147, 19);
            toolStripCheckboxSpecAllFreq.Tag = "1";
            toolStripCheckboxSpecAllFreq.Text = "All Frequencies";
            toolStripCheckboxSpecAllFreq.ToolTipText = "When checked, all frequencies in the spectrogram are displayed";
            // 
            // toolStripLabelSpecCenterFreq
            // 
            toolStripLabelSpecCenterFreq.Name = "toolStripLabelSpecCenterFreq";
            toolStripLabelSpecCenterFreq.Size = new Size(157, 15);
            toolStripLabelSpecCenterFreq.Tag = "1";
            toolStripLabelSpecCenterFreq.Text = "Center Frequency";
            // 
            // toolStripTrackbarSpecCenter
            // 
            toolStripTrackbarSpecCenter.LabelMax = "High";
            toolStripTrackbarSpecCenter.LabelMin = "Low";
            toolStripTrackbarSpecCenter.Maximum = 102;
            toolStripTrackbarSpecCenter.MaximumSize = new Size(0, 0);
            toolStripTrackbarSpecCenter.Minimum = 24;
            toolStripTrackbarSpecCenter.Name = "toolStripTrackbarSpecCenter";
            toolStripTrackbarSpecCenter.Size = new Size(157, 45);
            toolStripTrackbarSpecCenter.Tag = "1";
            toolStripTrackbarSpecCenter.TickFrequency = 12;
            toolStripTrackbarSpecCenter.TickStyle = TickStyle.BottomRight;
            toolStripTrackbarSpecCenter.Value = 50;
            // 
            // toolStripLabelSpecNote
            // 
            toolStripLabelSpecNote.Name = "toolStripLabelSpecNote";
            toolStripLabelSpecNote.Size = new Size(157, 15);
            toolStripLabelSpecNote.Text = "Note";
            // 
            // toolStripLabelSpecFreqRange
            // 
            toolStripLabelSpecFreqRange.Margin = new Padding(0, 10, 0, 2);
            toolStripLabelSpecFreqRange.Name = "toolStripLabelSpecFreqRange";
            toolStripLabelSpecFreqRange.Size = new Size(157, 15);
            toolStripLabelSpecFreqRange.Tag = "1";
            toolStripLabelSpecFreqRange.Text = "Frequency Range (%)";
            // 
            // toolStripTrackbarSpecFreqRange
            // 
            toolStripTrackbarSpecFreqRange.LabelMax = "50";
            toolStripTrackbarSpecFreqRange.LabelMin = "5";
            toolStripTrackbarSpecFreqRange.Maximum = 50;
            toolStripTrackbarSpecFreqRange.MaximumSize = new Size(0, 0);
            toolStripTrackbarSpecFreqRange.Minimum = 5;
            toolStripTrackbarSpecFreqRange.Name = "toolStripTrackbarSpecFreqRange";
            toolStripTrackbarSpecFreqRange.Size = new Size(157, 45);
            toolStripTrackbarSpecFreqRange.Tag = "1";
            toolStripTrackbarSpecFreqRange.Text = "toolStripTrackbar1";
            toolStripTrackbarSpecFreqRange.TickFrequency = 5;
            toolStripTrackbarSpecFreqRange.TickStyle = TickStyle.BottomRight;
            toolStripTrackbarSpecFreqRange.Value = 25;
            // 
            // tableLayoutPanelSpecIntensity
            // 
            tableLayoutPanelSpecIntensity.AutoSize = true;
            tableLayoutPanelSpecIntensity.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelSpecIntensity.ColumnCount = 1;
            tableLayoutPanelSpecIntensity.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpecIntensity.Controls.Add(label6, 0, 0);
            tableLayoutPanelSpecIntensity.Controls.Add(toolStripExSpecIntensity, 0, 1);
            tableLayoutPanelSpecIntensity.Dock = DockStyle.Top;
            tableLayoutPanelSpecIntensity.Location = new Point(3, 813);
            tableLayoutPanelSpecIntensity.Name = "tableLayoutPanelSpecIntensity";
            tableLayoutPanelSpecIntensity.RowCount = 2;
            tableLayoutPanelSpecIntensity.RowStyles.Add(new RowStyle());
            tableLayoutPanelSpecIntensity.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpecIntensity.Size = new Size(162, 94);
            tableLayoutPanelSpecIntensity.TabIndex = 5;
            tableLayoutPanelSpecIntensity.Tag = "S";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.None;
            label6.AutoSize = true;
            label6.Location = new Point(50, 4);
            label6.Margin = new Padding(3);
            label6.Name = "label6";
            label6.Size = new Size(62, 15);
            label6.TabIndex = 0;
            label6.Text = "Brightness";
            // 
            // toolStripExSpecIntensity
            // 
            toolStripExSpecIntensity.ClickThrough = false;
            toolStripExSpecIntensity.GripStyle = ToolStripGripStyle.Hidden;
            toolStripExSpecIntensity.Items.AddRange(new ToolStripItem[] { toolStripTrackbarSpecIntensity, toolStripLabelSpecSpecIntensity });
            toolStripExSpecIntensity.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripExSpecIntensity.Location = new Point(1, 23);
            toolStripExSpecIntensity.Name = "toolStripExSpecIntensity";
            toolStripExSpecIntensity.Padding = new Padding(1);
            toolStripExSpecIntensity.Size = new Size(160, 70);
            toolStripExSpecIntensity.TabIndex = 1;
            // 
            // toolStripTrackbarSpecIntensity
            // 
            toolStripTrackbarSpecIntensity.LabelMax = "Brighter";
            toolStripTrackbarSpecIntensity.LabelMin = "Fainter";
            toolStripTrackbarSpecIntensity.Maximum = 50;
            toolStripTrackbarSpecIntensity.MaximumSize = new Size(0, 0);
            toolStripTrackbarSpecIntensity.Minimum = -50;
            toolStripTrackbarSpecIntensity.Name = "toolStripTrackbarSpecIntensity";
            toolStripTrackbarSpecIntensity.Size = new Size(157, 45);
            toolStripTrackbarSpecIntensity.Tag = "1";
            toolStripTrackbarSpecIntensity.Text = "toolStripTrackbar1";
            toolStripTrackbarSpecIntensity.TickFrequency = 10;
            toolStripTrackbarSpecIntensity.TickStyle = TickStyle.BottomRight;
            // 
            // toolStripLabelSpecSpecIntensity
            // 
            toolStripLabelSpecSpecIntensity.Name = "toolStripLabelSpecSpecIntensity";
            toolStripLabelSpecSpecIntensity.Size = new Size(157, 15);
            toolStripLabelSpecSpecIntensity.Tag = "1";
            toolStripLabelSpecSpecIntensity.Text = "Value";
            // 
            // tableLayoutPanelColors
            // 
            tableLayoutPanelColors.AutoSize = true;
            tableLayoutPanelColors.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelColors.ColumnCount = 1;
            tableLayoutPanelColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelColors.Controls.Add(label4, 0, 0);
            tableLayoutPanelColors.Controls.Add(toolStripExColors, 0, 1);
            tableLayoutPanelColors.Dock = DockStyle.Top;
            tableLayoutPanelColors.Location = new Point(3, 205);
            tableLayoutPanelColors.Name = "tableLayoutPanelColors";
            tableLayoutPanelColors.RowCount = 2;
            tableLayoutPanelColors.RowStyles.Add(new RowStyle());
            tableLayoutPanelColors.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelColors.Size = new Size(162, 166);
            tableLayoutPanelColors.TabIndex = 3;
            tableLayoutPanelColors.Tag = "";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            label4.AutoSize = true;
            label4.Location = new Point(60, 4);
            label4.Margin = new Padding(3);
            label4.Name = "label4";
            label4.Size = new Size(41, 15);
            label4.TabIndex = 0;
            label4.Text = "Colors";
            // 
            // toolStripExColors
            // 
            toolStripExColors.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            toolStripExColors.ClickThrough = true;
            toolStripExColors.Dock = DockStyle.None;
            toolStripExColors.GripStyle = ToolStripGripStyle.Hidden;
            toolStripExColors.Items.AddRange(new ToolStripItem[] { toolStripComboBoxSpecColors, toolStripPictureBoxSpecSample, colorToolStripButtonCustomForeColor, colorToolStripButtonCustomBackColor, colorToolStripButtonCustomMarkerColor });
            toolStripExColors.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStripExColors.Location = new Point(1, 23);
            toolStripExColors.Name = "toolStripExColors";
            toolStripExColors.Padding = new Padding(1);
            toolStripExColors.Size = new Size(160, 142);
            toolStripExColors.TabIndex = 1;
            toolStripExColors.Text = "toolStripEx4";
            // 
            // toolStripComboBoxSpecColors
            // 
            toolStripComboBoxSpecColors.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxSpecColors.Margin = new Padding(3);
            toolStripComboBoxSpecColors.Name = "toolStripComboBoxSpecColors";
            toolStripComboBoxSpecColors.Overflow = ToolStripItemOverflow.Never;
            toolStripComboBoxSpecColors.Size = new Size(151, 23);
            toolStripComboBoxSpecColors.Tag = "2";
            toolStripComboBoxSpecColors.SelectedIndexChanged += ToolStripComboBoxSpecColors_SelectedIndexChanged;
            // 
            // toolStripPictureBoxSpecSample
            // 
            toolStripPictureBoxSpecSample.Margin = new Padding(3);
            toolStripPictureBoxSpecSample.Name = "toolStripPictureBoxSpecSample";
            toolStripPictureBoxSpecSample.Overflow = ToolStripItemOverflow.Never;
            toolStripPictureBoxSpecSample.PictureBoxImage = null;
            toolStripPictureBoxSpecSample.Size = new Size(151, 25);
            toolStripPictureBoxSpecSample.SizeMode = PictureBoxSizeMode.StretchImage;
            toolStripPictureBoxSpecSample.Tag = "2";
            // 
            // colorToolStripButtonCustomForeColor
            // 
            colorToolStripButtonCustomForeColor.AutoToolTip = false;
            colorToolStripButtonCustomForeColor.Image = (Image)resources.GetObject("colorToolStripButtonCustomForeColor.Image");
            colorToolStripButtonCustomForeColor.ImageTransparentColor = Color.Magenta;
            colorToolStripButtonCustomForeColor.Margin = new Padding(3);
            colorToolStripButtonCustomForeColor.Name = "colorToolStripButtonCustomForeColor";
            colorToolStripButtonCustomForeColor.Size = new Size(151, 20);
            colorToolStripButtonCustomForeColor.Tag = "2";
            colorToolStripButtonCustomForeColor.Text = " Foreground";
            colorToolStripButtonCustomForeColor.ToolTipText = "Click to change audio color";
            colorToolStripButtonCustomForeColor.Value = Color.White;
            colorToolStripButtonCustomForeColor.Click += ColorToolStripButtonCustomForeColor_Click;
            // 
            // colorToolStripButtonCustomBackColor
            // 
            colorToolStripButtonCustomBackColor.AutoToolTip = false;
            colorToolStripButtonCustomBackColor.Image = (Image)resources.GetObject("colorToolStripButtonCustomBackColor.Image");
            colorToolStripButtonCustomBackColor.ImageTransparentColor = Color.Magenta;
            colorToolStripButtonCustomBackColor.Margin = new Padding(3);
            colorToolStripButtonCustomBackColor.Name = "colorToolStripButtonCustomBackColor";
            colorToolStripButtonCustomBackColor.Size = new Size(151, 20);
            colorToolStripButtonCustomBackColor.Tag = "2";
            colorToolStripButtonCustomBackColor.Text = " Background";
            colorToolStripButtonCustomBackColor.ToolTipText = "Click to change the background color";
            colorToolStripButtonCustomBackColor.Value = Color.White;
            colorToolStripButtonCustomBackColor.Click += ColorToolStripButtonCustomForeColor_Click;
            // 
            // colorToolStripButtonCustomMarkerColor
            // 
            colorToolStripButtonCustomMarkerColor.AutoToolTip = false;
            colorToolStripButtonCustomMarkerColor.Image = (Image)resources.GetObject("colorToolStripButtonCustomMarkerColor.Image");
            colorToolStripButtonCustomMarkerColor.ImageTransparentColor = Color.Magenta;
            colorToolStripButtonCustomMarkerColor.Margin = new Padding(3);
            colorToolStripButtonCustomMarkerColor.Name = "colorToolStripButtonCustomMarkerColor";
            colorToolStripButtonCustomMarkerColor.Overflow = ToolStripItemOverflow.Never;
            colorToolStripButtonCustomMarkerColor.Size = new Size(151, 20);
            colorToolStripButtonCustomMarkerColor.Tag = "2";
            colorToolStripButtonCustomMarkerColor.Text = " Marker         ";
            colorToolStripButtonCustomMarkerColor.ToolTipText = "Click to change the marker color";
            colorToolStripButtonCustomMarkerColor.Value = Color.White;
            colorToolStripButtonCustomMarkerColor.Click += ColorToolStripButtonCustomForeColor_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(label7, 0, 0);
            tableLayoutPanel1.Controls.Add(toolStrip1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(3, 125);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(162, 74);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.None;
            label7.AutoSize = true;
            label7.Location = new Point(39, 4);
            label7.Margin = new Padding(3);
            label7.Name = "label7";
            label7.Size = new Size(84, 15);
            label7.TabIndex = 0;
            label7.Text = "Display Height";
            // 
            // toolStrip1
            // 
            toolStrip1.CanOverflow = false;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripTrackbarDisplayHt });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            toolStrip1.Location = new Point(1, 23);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(160, 50);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStripDisplayHt";
            // 
            // toolStripTrackbarDisplayHt
            // 
            toolStripTrackbarDisplayHt.LabelMax = "Tall";
            toolStripTrackbarDisplayHt.LabelMin = "Short";
            toolStripTrackbarDisplayHt.MaximumSize = new Size(0, 0);
            toolStripTrackbarDisplayHt.Name = "toolStripTrackbarDisplayHt";
            toolStripTrackbarDisplayHt.Size = new Size(158, 45);
            toolStripTrackbarDisplayHt.Text = "toolStripTrackbar1";
            toolStripTrackbarDisplayHt.TickStyle = TickStyle.BottomRight;
            // 
            // AudioSettings_Control
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new Size(168, 956);
            Controls.Add(tableLayoutPanelMain);
            DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            HideOnClose = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AudioSettings_Control";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Audio Settings";
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            tableLayoutPanelAudioDisplay.ResumeLayout(false);
            tableLayoutPanelAudioDisplay.PerformLayout();
            toolStripExAudioDisplay.ResumeLayout(false);
            toolStripExAudioDisplay.PerformLayout();
            tableLayoutPanelWaveFilter.ResumeLayout(false);
            tableLayoutPanelWaveFilter.PerformLayout();
            toolStripExWaveFilter.ResumeLayout(false);
            toolStripExWaveFilter.PerformLayout();
            tableLayoutPanelWaveScale.ResumeLayout(false);
            tableLayoutPanelWaveScale.PerformLayout();
            toolStripExWaveHt.ResumeLayout(false);
            toolStripExWaveHt.PerformLayout();
            tableLayoutPanelSpecFreq.ResumeLayout(false);
            tableLayoutPanelSpecFreq.PerformLayout();
            toolStripExSpecFreq.ResumeLayout(false);
            toolStripExSpecFreq.PerformLayout();
            tableLayoutPanelSpecIntensity.ResumeLayout(false);
            tableLayoutPanelSpecIntensity.PerformLayout();
            toolStripExSpecIntensity.ResumeLayout(false);
            toolStripExSpecIntensity.PerformLayout();
            tableLayoutPanelColors.ResumeLayout(false);
            tableLayoutPanelColors.PerformLayout();
            toolStripExColors.ResumeLayout(false);
            toolStripExColors.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
