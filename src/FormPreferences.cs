/*
 * Shows the Sequencer's preference dialog. On Load, Init copies the current values from
 * SequenceTooltipSettings, SeqRegistry.Instance and the injected ISettings into the controls.
 * ButtonOK_Click validates the entries and asks for any needed confirmation, then writes every
 * value back to those same three stores and sets DialogResult to OK. Private properties such as
 * SaveCopySuffix, SaveCopyFolder and VideoPreferenceSequencer turn one stored value into a group
 * of radio buttons plus a text box and back, so Init and ButtonOK_Click share one mapping in both
 * directions. EnableVideoOptions only changes which video buttons are enabled and checked; it
 * writes nothing to the stores.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence;
using Microsoft.Extensions.DependencyInjection;

namespace ZenriVel.Sequencer
{
    [System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public partial class FormPreferences : FormFixedDialog
    {
        /// <summary>
        /// Marker stored as the save-copy suffix when "Date and Time" is chosen. SaveCopySuffix
        /// reads any stored suffix equal to this string back as the date option, not as custom
        /// text.
        /// </summary>
        internal const string SuffixDateValue = "/DATETIME";

        /// <summary>
        /// Holds the motion row order and the accelerated-graphics flag, the only two values not
        /// kept in SeqRegistry or SequenceTooltipSettings.
        /// </summary>
        private readonly ISettings settings;

        public FormPreferences()
        {
            InitializeComponent();
            // GetRequiredService throws if no ISettings is registered, so the form can only be
            // built after Global.Services is set up.
            settings = Global.Services.GetRequiredService<ISettings>();
        }

        /// <summary>
        /// Called from FormPreferences_Load, so the controls show the stored values as they are
        /// when the dialog opens, not when it was constructed.
        /// </summary>
        private void Init()
        {
            checkBoxEnableTooltips.Checked = SequenceTooltipSettings.TooltipsEnabled;
            // Tooltip delays are stored in hundredths of a second and shown in seconds: a stored
            // 80 is displayed as 0.8.
            FormUtils.SetNumericUpDown(numericUpDownOpeningWaitTime, SequenceTooltipSettings.TooltipsOpenCSec / 100m);
            FormUtils.SetNumericUpDown(numericUpDownCloseWaitTime, SequenceTooltipSettings.TooltipsCloseCSec / 100m);
            checkBoxCloseWaitFlag.Checked = SequenceTooltipSettings.TooltipsCloseByTime;
            // Assigned as a pair so the stored choice wins over the designer default, which has
            // mouseover checked.
            radioButtonCloseOnMouseOver.Checked = SequenceTooltipSettings.TooltipsCloseOnMouseover;
            radioButtonCloseOnClick.Checked = !SequenceTooltipSettings.TooltipsCloseOnMouseover;
            checkBoxToolTipRgbPct.Checked = SequenceTooltipSettings.ToolTipRgbPct;

            // Clamp keeps an out-of-range stored index from throwing: with four sample sizes a
            // stored 7 becomes 3 and a negative value becomes 0.
            comboBoxPlaybackSampleSize.SelectedIndex = Math.Clamp(SeqRegistry.Instance.PlaybackColorSampleSize, 0, comboBoxPlaybackSampleSize.Items.Count - 1);
            comboBoxPlaybackProgress.SelectedIndex = Math.Clamp(SeqRegistry.Instance.PlaybackProgressIndicator, 0, comboBoxPlaybackProgress.Items.Count - 1);
            radioButtonSeqWindowsCommandsOn.Checked = SeqRegistry.Instance.RunShellCommandsInSequencer;
            radioButtonSeqWindowsCommandsOff.Checked = !SeqRegistry.Instance.RunShellCommandsInSequencer;

            // Expects MotionEffectColors to hold at least two entries.
            colorPickerMotion1.Value = SeqRegistry.Instance.MotionEffectColors[0];
            colorPickerMotion2.Value = SeqRegistry.Instance.MotionEffectColors[1];
            // If the stored display matches none of the three values, all three buttons end up
            // cleared, and ButtonOK_Click then falls back to icons.
            radioButtonMotionIcons.Checked = SeqRegistry.Instance.MotionEffectDisplay == MotionEffectDisplay.icons;
            radioButtonMotionLetters.Checked = SeqRegistry.Instance.MotionEffectDisplay == MotionEffectDisplay.letters;
            radioButtonMotionAlt.Checked = SeqRegistry.Instance.MotionEffectDisplay == MotionEffectDisplay.altcolors;
            // As with the display buttons, an unmatched order clears all three, and ButtonOK_Click
            // then falls back to ForegroundTop.
            radioButtonMotionRowsForeBottom.Checked = settings.MotionRowOrder == MotionRowOrder.ForegroundBottom;
            radioButtonMotionRowsForeTop.Checked = settings.MotionRowOrder == MotionRowOrder.ForegroundTop;
            radioButtonMotionRowsUnstructured.Checked = settings.MotionRowOrder == MotionRowOrder.Unstructured;

            checkBoxViewRamps.Checked = SeqRegistry.Instance.ViewFadesAsRamps;
            checkBoxSplitRGB.Checked = SeqRegistry.Instance.SplitRGB;
            // The swatch is a gray whose three components all equal the stored red value.
            SetChannelBackground(SeqRegistry.Instance.ChannelBackground.Red);
            // Inverse of TrackBarChannelBackground_Scroll: red 161 gives position 5. Integer
            // division drops the remainder, so red 165 also gives 5, while the swatch keeps 165
            // until the bar is moved.
            FormUtils.SetTrackbar(trackBarChannelBackground, (SeqRegistry.Instance.ChannelBackground.Red - 111) / 10);

            if (SeqRegistry.Instance.StretchBackgroundImage)
            {
                radioButtonImageStretch.Checked = true;
            }
            else
            {
                radioButtonImageFixed.Checked = true;
            }

            // Anti-alias sample counts: 2 or 4 map to Better, 8 or 16 to Best, and anything else,
            // including 0, to Good. ButtonOK_Click writes only 0, 4 or 8, so a stored 2 or 16 is
            // rewritten as 4 or 8 when OK is pressed, and the restart notice appears.
            switch (SeqRegistry.Instance.AntiAlias)
            {
                case 2:
                case 4:
                    radioButtonBulbQualityBetter.Checked = true;
                    break;
                case 8:
                case 16:
                    radioButtonBulbQualityBest.Checked = true;
                    break;
                default:
                    radioButtonBulbQualityGood.Checked = true;
                    break;
            }

            SaveCopySuffix = SeqRegistry.Instance.SaveCopySuffix;
            SaveCopyFolder = SeqRegistry.Instance.SaveCopyFolder;
            SaveCopyOnSave = SeqRegistry.Instance.SaveCopyOnSave;

            checkBoxControlLights.Checked = SeqRegistry.Instance.ControlLightsAtStart;
            checkBoxDefaultWindows.Checked = SeqRegistry.Instance.DefaultWindowsAtStart;
            checkBoxUseAcceleratedGraphics.Checked = settings.UseAcceleratedGraphics;
            // The enum's numeric value is used directly as the list position, in the order of the
            // four designer entries: cell, time, stretch, repeat.
            comboBoxPasteMode.SelectedIndex = (int)SeqRegistry.Instance.PasteModeDefault;
            FormUtils.SetNumericUpDown(numericUpDownStartPageMaxFiles, SeqRegistry.Instance.StartPageMaxFiles);

            // The yellow pencil is the default, which covers EditCursors.yellow and any value not
            // listed.
            switch (SeqRegistry.Instance.EditCursor)
            {
                case EditCursors.white:
                    radioButtonCursorWhite.Checked = true;
                    break;
                case EditCursors.uparrow:
                    radioButtonCursorUp.Checked = true;
                    break;
                default:
                    radioButtonCursorYellow.Checked = true;
                    break;
            }

            // True selects the option where double-clicking always opens the edit dialog.
            if (SeqRegistry.Instance.WaitForDoubleClickTimeBeforeGridAction)
            {
                radioButtonDoubleClickAlways.Checked = true;
            }
            else
            {
                radioButtonDoubleClickSelect.Checked = true;
            }

            checkBoxDragEdges.Checked = SeqRegistry.Instance.DragEdgesDefault;
            checkBoxEffectTypeSelectsCreate.Checked = SeqRegistry.Instance.ClickingEffectTypeSelectsCreateTool;
            checkBoxEssentialColorButtons.Checked = SeqRegistry.Instance.EssentialColorButtonsOnly;
            VideoPreferenceSequencer = SeqRegistry.Instance.VideoPlaybackSequencer;
        }

        /// <summary>
        /// Encodes the three suffix options in one string: custom text returns the text box as
        /// typed, date returns SuffixDateValue, and prompt returns empty. A custom suffix left
        /// empty is stored as empty, so it reads back as the prompt option.
        /// </summary>
        private string SaveCopySuffix
        {
            get
            {
                if (radioButtonSaveCopyText.Checked)
                {
                    return textBoxSaveCopyText.Text;
                }
                if (radioButtonSaveCopyDate.Checked)
                {
                    return SuffixDateValue;
                }
                return string.Empty;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    radioButtonSaveCopyPrompt.Checked = true;
                    return;
                }
                if (value == SuffixDateValue)
                {
                    radioButtonSaveCopyDate.Checked = true;
                    return;
                }
                radioButtonSaveCopyText.Checked = true;
                // The text box keeps its designer default " - Copy" unless a custom suffix is
                // stored.
                textBoxSaveCopyText.Text = value;
            }
        }

        /// <summary>
        /// An empty string means the sequence's own folder. Choosing the alternate folder without
        /// picking one also stores empty, so it reads back as the sequence folder.
        /// </summary>
        private string SaveCopyFolder
        {
            get
            {
                if (radioButtonSaveCopyAltFolder.Checked)
                {
                    return textBoxSaveCopyAltFolder.Text;
                }
                return string.Empty;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    radioButtonSaveCopySeqFolder.Checked = true;
                    return;
                }
                radioButtonSaveCopyAltFolder.Checked = true;
                textBoxSaveCopyAltFolder.Text = value;
            }
        }

        private bool SaveCopyOnSave
        {
            get => checkBoxSaveCopyOnSave.Checked;
            set => checkBoxSaveCopyOnSave.Checked = value;
        }

        /// <summary>
        /// Each video radio button's Tag holds an enum name ("window", "full", "audio"). The getter
        /// starts from the windowed tag and lets a checked full or audio button override it.
        /// Enum.TryParse is case-sensitive by default, and a tag that fails to parse yields window.
        /// </summary>
        private VideoPlaybackOptions VideoPreferenceSequencer
        {
            get
            {
                string tag = radioButtonVideoWindowSequence.Tag as string;
                if (radioButtonVideoFullSequence.Checked)
                {
                    tag = radioButtonVideoFullSequence.Tag as string;
                }
                if (radioButtonVideoNoneSequence.Checked)
                {
                    tag = radioButtonVideoNoneSequence.Tag as string;
                }
                if (Enum.TryParse(tag, out VideoPlaybackOptions option))
                {
                    return option;
                }
                return VideoPlaybackOptions.window;
            }
            set
            {
                // Only audio and full have their own buttons; every other value, including window,
                // checks the windowed button.
                switch (value)
                {
                    case VideoPlaybackOptions.audio:
                        radioButtonVideoNoneSequence.Checked = true;
                        return;
                    case VideoPlaybackOptions.full:
                        radioButtonVideoFullSequence.Checked = true;
                        return;
                    default:
                        radioButtonVideoWindowSequence.Checked = true;
                        return;
                }
            }
        }

        /// <summary>
        /// With no video allowed, the dialog is forced to audio only and windowed mode is disabled.
        /// Full screen stays enabled only when both flags are true. If full screen was checked but
        /// is now disabled, the choice falls back to audio only, not to windowed.
        /// </summary>
        internal void EnableVideoOptions(bool anyVideo, bool fullScreen)
        {
            if (!anyVideo)
            {
                // Replaces the explanatory label text for this dialog instance.
                labelVideo.Text = "Video playback is not supported at your license level";
                radioButtonVideoNoneSequence.Checked = true;
                radioButtonVideoWindowSequence.Enabled = false;
            }
            radioButtonVideoFullSequence.Enabled = anyVideo & fullScreen;
            if (!radioButtonVideoFullSequence.Enabled && radioButtonVideoFullSequence.Checked)
            {
                radioButtonVideoNoneSequence.Checked = true;
            }
        }

        private void SetChannelBackground(int intensity255)
        {
            panelChannelBackground.BackColor = Color.FromArgb(intensity255, intensity255, intensity255);
        }

        private void ButtonChooseSaveCopyFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Select Folder For 'Save A Copy'";
                string current = textBoxSaveCopyAltFolder.Text;
                // Browsing starts at the current alternate folder if it exists, otherwise at the
                // Sequences directory from Global.LORPath; a null result leaves SelectedPath at
                // its default.
                string startFolder = Directory.Exists(current) ? current : Global.LORPath.GetDirectory(PathIds.Sequences);
                if (startFolder != null)
                {
                    dialog.SelectedPath = startFolder;
                }
                // The text box is read-only, so this dialog is the only way to set the folder;
                // cancelling leaves it unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxSaveCopyAltFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void TrackBarChannelBackground_Scroll(object sender, EventArgs e)
        {
            // Position 0 gives intensity 111, and each step adds 10: position 5 gives 161. Init
            // reverses this with (Red - 111) / 10.
            int intensity = 111 + trackBarChannelBackground.Value * 10;
            SetChannelBackground(intensity);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // buttonOK carries no DialogResult (under Mono a modal dialog closes as soon as it is set):
            // the dialog closes with OK at the end, once every entry is accepted. This check and the
            // row-order prompt come before any setting is written, so cancelling leaves every setting
            // untouched.
            if (radioButtonSaveCopyText.Checked && textBoxSaveCopyText.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                // Only custom text is checked. It becomes part of a file name, so any character
                // invalid in a file name is rejected.
                errorProviderSaveCopy.SetError(textBoxSaveCopyText, "Contains invalid characters");
                DialogResult = DialogResult.None;
                return;
            }

            // The ForegroundTop default also covers the case where no row-order button is checked.
            MotionRowOrder rowOrder = MotionRowOrder.ForegroundTop;
            if (radioButtonMotionRowsForeTop.Checked)
            {
                rowOrder = MotionRowOrder.ForegroundTop;
            }
            else if (radioButtonMotionRowsForeBottom.Checked)
            {
                rowOrder = MotionRowOrder.ForegroundBottom;
            }
            else if (radioButtonMotionRowsUnstructured.Checked)
            {
                rowOrder = MotionRowOrder.Unstructured;
            }

            // Confirmation is asked only when leaving Unstructured. Switching into it, or between
            // the two structured orders, saves without a prompt.
            if (settings.MotionRowOrder == MotionRowOrder.Unstructured && rowOrder != MotionRowOrder.Unstructured)
            {
                string message = "You are about to change the motion row order from 'Unstructured' to " + rowOrder.ToString() + ". If you proceed, any motion row grouping or custom row ordering will be lost in any sequences you open from this point forward; however, all motion effects will be preserved. No sequencing will be lost. This will only change the way the motion rows appear in the sequence grid.\n\nDo you want to proceed? You cannot undo this action.";
                if (MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            SequenceTooltipSettings.TooltipsEnabled = checkBoxEnableTooltips.Checked;
            // Seconds go back to hundredths with truncation: 0.8 becomes 80.
            SequenceTooltipSettings.TooltipsOpenCSec = (int)(numericUpDownOpeningWaitTime.Value * 100m);
            SequenceTooltipSettings.TooltipsCloseCSec = (int)(numericUpDownCloseWaitTime.Value * 100m);
            SequenceTooltipSettings.TooltipsCloseByTime = checkBoxCloseWaitFlag.Checked;
            SequenceTooltipSettings.TooltipsCloseOnMouseover = radioButtonCloseOnMouseOver.Checked;
            SequenceTooltipSettings.ToolTipRgbPct = checkBoxToolTipRgbPct.Checked;
            // Called once, after all six tooltip values are assigned.
            SequenceTooltipSettings.Save();

            // Math.Max turns a missing selection (-1) into 0.
            SeqRegistry.Instance.PlaybackColorSampleSize = Math.Max(0, comboBoxPlaybackSampleSize.SelectedIndex);
            SeqRegistry.Instance.PlaybackProgressIndicator = Math.Max(0, comboBoxPlaybackProgress.SelectedIndex);
            SeqRegistry.Instance.RunShellCommandsInSequencer = radioButtonSeqWindowsCommandsOn.Checked;

            MotionEffectDisplay display = MotionEffectDisplay.icons;
            if (radioButtonMotionLetters.Checked)
            {
                display = MotionEffectDisplay.letters;
            }
            else if (radioButtonMotionAlt.Checked)
            {
                display = MotionEffectDisplay.altcolors;
            }
            // The two grid colors and the display mode are passed in a single call.
            SeqRegistry.Instance.SaveMotionEffectOptions(colorPickerMotion1.Value, colorPickerMotion2.Value, display);
            settings.MotionRowOrder = rowOrder;

            SeqRegistry.Instance.ViewFadesAsRamps = checkBoxViewRamps.Checked;
            SeqRegistry.Instance.SplitRGB = checkBoxSplitRGB.Checked;
            // The swatch color is stored, not the trackbar position, so Init recovers the position
            // from its red component.
            SeqRegistry.Instance.ChannelBackground = SkiaSeqUtils.ToSKColor(panelChannelBackground.BackColor);
            SeqRegistry.Instance.StretchBackgroundImage = radioButtonImageStretch.Checked;

            int antiAlias = 0;
            if (radioButtonBulbQualityBetter.Checked)
            {
                antiAlias = 4;
            }
            else if (radioButtonBulbQualityBest.Checked)
            {
                antiAlias = 8;
            }
            // The restart notice appears only when the value actually changes.
            if (SeqRegistry.Instance.AntiAlias != antiAlias)
            {
                SeqRegistry.Instance.AntiAlias = antiAlias;
                MessageBox.Show(this, "New bulb quality setting will take effect the next time the Sequencer is started.", Application.ProductName);
            }

            SeqRegistry.Instance.SaveCopySuffix = SaveCopySuffix;
            SeqRegistry.Instance.SaveCopyFolder = SaveCopyFolder;
            SeqRegistry.Instance.SaveCopyOnSave = SaveCopyOnSave;
            SeqRegistry.Instance.VideoPlaybackSequencer = VideoPreferenceSequencer;
            SeqRegistry.Instance.ControlLightsAtStart = checkBoxControlLights.Checked;
            SeqRegistry.Instance.DefaultWindowsAtStart = checkBoxDefaultWindows.Checked;
            settings.UseAcceleratedGraphics = checkBoxUseAcceleratedGraphics.Checked;
            // Inverse of the cast in Init: the list position is stored as the enum value.
            SeqRegistry.Instance.PasteModeDefault = (PasteMode)comboBoxPasteMode.SelectedIndex;
            SeqRegistry.Instance.StartPageMaxFiles = (int)numericUpDownStartPageMaxFiles.Value;

            // If no cursor button is checked, the stored cursor is left as it was.
            if (radioButtonCursorYellow.Checked)
            {
                SeqRegistry.Instance.EditCursor = EditCursors.yellow;
            }
            else if (radioButtonCursorWhite.Checked)
            {
                SeqRegistry.Instance.EditCursor = EditCursors.white;
            }
            else if (radioButtonCursorUp.Checked)
            {
                SeqRegistry.Instance.EditCursor = EditCursors.uparrow;
            }

            SeqRegistry.Instance.WaitForDoubleClickTimeBeforeGridAction = radioButtonDoubleClickAlways.Checked;
            SeqRegistry.Instance.DragEdgesDefault = checkBoxDragEdges.Checked;
            SeqRegistry.Instance.ClickingEffectTypeSelectsCreateTool = checkBoxEffectTypeSelectsCreate.Checked;
            SeqRegistry.Instance.EssentialColorButtonsOnly = checkBoxEssentialColorButtons.Checked;
            // Set only after every write has happened; this closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Init's assignment raises this only when the stored value differs from the designer
        /// default of checked. Otherwise the dependent controls keep their default enabled state,
        /// which already matches.
        /// </summary>
        private void CheckBoxEnableTooltips_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = checkBoxEnableTooltips.Checked;
            labelTooltip.Enabled = enabled;
            numericUpDownOpeningWaitTime.Enabled = enabled;
            labelClosingTooltips.Enabled = enabled;
            checkBoxCloseWaitFlag.Enabled = enabled;
            numericUpDownCloseWaitTime.Enabled = enabled;
            radioButtonCloseOnClick.Enabled = enabled;
            radioButtonCloseOnMouseOver.Enabled = enabled;
            checkBoxToolTipRgbPct.Enabled = enabled;
        }

        private void LinkLabelWindowsCommand_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpFile.ShowHelpTopic(HelpFile.Topics.shell_commands);
        }

        private void FormPreferences_Load(object sender, EventArgs e)
        {
            // Controls are filled here rather than in the constructor, so callers such as
            // EnableVideoOptions act on a form that has not loaded its values yet.
            Init();
        }
    }
}
