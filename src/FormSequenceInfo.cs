/*
 * Dialog that shows a sequence's metadata (files, length, audio analysis level, preview,
 * authorship and music tags) and lets the user edit some of it. Callers fill it through string
 * properties that read and write the designer's text boxes directly, show it, then read the values
 * back if it closes with Save (OK) rather than Cancel. The constructor fills the audio-level list
 * first, so later AudioInfo sets have items to clamp against. DisplayAnimationFields and
 * MakeReadonly rework those same controls for animation sequences and view-only use, after
 * construction.
 */
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ZenriVel.Sequencer
{
    [Obfuscation(Exclude = false, Feature = "preset(maximum)", ApplyToMembers = true)]
    public partial class FormSequenceInfo : FormFixedDialog
    {
        /// <summary>
        /// Backing field for Preview; the dialog shows only its Name and Revision.
        /// </summary>
        private PreviewClass preview;

        public FormSequenceInfo()
        {
            InitializeComponent();

            var audioLevels = FormUtils.GetEnumNiceNames(typeof(AudioAnalysisLevel));
            // Without spectrogram support, only the first nice name is added, so the list holds
            // one item and AudioInfo can only select index 0.
            if (Global.Services.GetRequiredService<ILORActivation>().SupportsSpectrograms)
            {
                comboBoxAudioInfo.DataSource = audioLevels;
            }
            else
            {
                comboBoxAudioInfo.Items.Add(audioLevels[0]);
            }
        }

        public string SeqFileName
        {
            get => textBoxFile.Text;
            set => textBoxFile.Text = value;
        }
        public string SeqLength
        {
            get => textBoxLength.Text;
            set => textBoxLength.Text = value;
        }

        public string MediaFileName
        {
            get => textBoxMedia.Text;
            set => textBoxMedia.Text = value;
        }

        public AudioAnalysisLevel AudioInfo
        {
            // Relies on the list order matching the enum's numeric values; with nothing selected,
            // SelectedIndex is -1 and the cast yields (AudioAnalysisLevel)-1.
            get => (AudioAnalysisLevel)comboBoxAudioInfo.SelectedIndex;
            // Keeps the index inside the list: with one item, Count - 1 is 0, so a value of 2
            // selects index 0; with the full list, an in-range value passes unchanged.
            set => comboBoxAudioInfo.SelectedIndex = Math.Clamp((int)value, 0, comboBoxAudioInfo.Items.Count - 1);
        }

        public string CreatedBy
        {
            get => textBoxCreatedBy.Text;
            set => textBoxCreatedBy.Text = value;
        }

        public string CreatedAt
        {
            get => textBoxCreatedAt.Text;
            set => textBoxCreatedAt.Text = value;
        }

        public string ModifiedBy
        {
            get => textBoxModifiedBy.Text;
            set => textBoxModifiedBy.Text = value;
        }

        public string MusicArtist
        {
            get => textBoxArtist.Text;
            set => textBoxArtist.Text = value;
        }

        public string MusicTitle
        {
            get => textBoxTitle.Text;
            set => textBoxTitle.Text = value;
        }

        public string MusicAlbum
        {
            get => textBoxAlbum.Text;
            set => textBoxAlbum.Text = value;
        }

        public string SampleRate
        {
            get => textBoxSampleRate.Text;
            set => textBoxSampleRate.Text = value;
        }

        public PreviewClass Preview
        {
            get => preview;
            set
            {
                preview = value;
                // A null preview clears both the name and revision boxes.
                textBoxPreview.Text = value == null ? string.Empty : value.Name;
                textBoxPreviewRev.Text = value == null ? string.Empty : value.Revision.ToString();
            }
        }

        /// <summary>
        /// Only hides controls; the hidden boxes keep their text, so the music properties still
        /// return whatever was set.
        /// </summary>
        public void DisplayAnimationFields()
        {
            textBoxTitle.Visible = false;
            textBoxArtist.Visible = false;
            textBoxAlbum.Visible = false;
            textBoxSampleRate.Visible = false;
            comboBoxAudioInfo.Visible = false;
            labelTitle.Visible = false;
            labelArtist.Visible = false;
            labelAlbum.Visible = false;
            labelSampleRate.Visible = false;
            labelAudioInfo.Visible = false;

            textBoxType.Text = "Animation Sequence";
            textBoxMedia.Text = "n/a";
        }

        /// <summary>
        /// Besides Modified By and the music fields, the other boxes are already read-only from the
        /// designer; hiding Save leaves Cancel as the dialog's visible button.
        /// </summary>
        public void MakeReadonly()
        {
            textBoxModifiedBy.ReadOnly = true;
            textBoxTitle.ReadOnly = true;
            textBoxArtist.ReadOnly = true;
            textBoxAlbum.ReadOnly = true;
            buttonOK.Visible = false;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;


        #endregion
    }
}
