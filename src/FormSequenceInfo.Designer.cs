using ZenriVel.CommonControls;
using ZenriVel.Preview;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer
{
    partial class FormSequenceInfo
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private Label label3;
        private Label labelArtist;
        private Label labelTitle;
        private Label labelAlbum;
        private TextBox textBoxCreatedBy;
        private TextBox textBoxCreatedAt;
        private TextBox textBoxModifiedBy;
        private TextBox textBoxArtist;
        private TextBox textBoxTitle;
        private TextBox textBoxAlbum;
        private TableLayoutPanel tableLayoutPanel3;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelSequenceType;
        private TextBox textBoxType;
        private Label label4;
        private TextBox textBoxFile;
        private TextBox textBoxMedia;
        private Label label5;
        private Label label2;
        private TextBox textBoxLength;
        private Label label6;
        private TextBox textBoxPreview;
        private Label label7;
        private TextBox textBoxPreviewRev;
        private Label labelSampleRate;
        private TextBox textBoxSampleRate;
        private Label labelAudioInfo;
        private Label label9;
        private ComboBox comboBoxAudioInfo;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            label1 = new Label();
            label3 = new Label();
            labelArtist = new Label();
            labelTitle = new Label();
            labelAlbum = new Label();
            textBoxCreatedBy = new TextBox();
            textBoxModifiedBy = new TextBox();
            textBoxArtist = new TextBox();
            textBoxTitle = new TextBox();
            textBoxAlbum = new TextBox();
            labelSequenceType = new Label();
            textBoxType = new TextBox();
            label4 = new Label();
            textBoxFile = new TextBox();
            textBoxMedia = new TextBox();
            label5 = new Label();
            label6 = new Label();
            textBoxPreview = new TextBox();
            label7 = new Label();
            textBoxPreviewRev = new TextBox();
            label2 = new Label();
            textBoxLength = new TextBox();
            textBoxSampleRate = new TextBox();
            labelSampleRate = new Label();
            labelAudioInfo = new Label();
            textBoxCreatedAt = new TextBox();
            label9 = new Label();
            comboBoxAudioInfo = new ComboBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            buttonOK = new Button();
            buttonCancel = new Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(9);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(804, 447);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(label1, 0, 5);
            tableLayoutPanel2.Controls.Add(label3, 0, 6);
            tableLayoutPanel2.Controls.Add(labelArtist, 0, 7);
            tableLayoutPanel2.Controls.Add(labelTitle, 0, 8);
            tableLayoutPanel2.Controls.Add(labelAlbum, 0, 9);
            tableLayoutPanel2.Controls.Add(textBoxCreatedBy, 1, 5);
            tableLayoutPanel2.Controls.Add(textBoxModifiedBy, 1, 6);
            tableLayoutPanel2.Controls.Add(textBoxArtist, 1, 7);
            tableLayoutPanel2.Controls.Add(textBoxTitle, 1, 8);
            tableLayoutPanel2.Controls.Add(textBoxAlbum, 1, 9);
            tableLayoutPanel2.Controls.Add(labelSequenceType, 0, 0);
            tableLayoutPanel2.Controls.Add(textBoxType, 1, 0);
            tableLayoutPanel2.Controls.Add(label4, 0, 1);
            tableLayoutPanel2.Controls.Add(textBoxFile, 1, 1);
            tableLayoutPanel2.Controls.Add(textBoxMedia, 1, 2);
            tableLayoutPanel2.Controls.Add(label5, 0, 2);
            tableLayoutPanel2.Controls.Add(label6, 0, 4);
            tableLayoutPanel2.Controls.Add(textBoxPreview, 1, 4);
            tableLayoutPanel2.Controls.Add(label7, 2, 4);
            tableLayoutPanel2.Controls.Add(textBoxPreviewRev, 3, 4);
            tableLayoutPanel2.Controls.Add(label2, 2, 0);
            tableLayoutPanel2.Controls.Add(textBoxLength, 3, 0);
            tableLayoutPanel2.Controls.Add(textBoxSampleRate, 3, 3);
            tableLayoutPanel2.Controls.Add(labelSampleRate, 2, 3);
            tableLayoutPanel2.Controls.Add(labelAudioInfo, 0, 3);
            tableLayoutPanel2.Controls.Add(textBoxCreatedAt, 3, 5);
            tableLayoutPanel2.Controls.Add(label9, 2, 5);
            tableLayoutPanel2.Controls.Add(comboBoxAudioInfo, 1, 3);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(12, 12);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 10;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(780, 370);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(3, 196);
            label1.Name = "label1";
            label1.Size = new Size(64, 15);
            label1.TabIndex = 7;
            label1.Text = "Created By";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new Point(3, 233);
            label3.Name = "label3";
            label3.Size = new Size(71, 15);
            label3.TabIndex = 10;
            label3.Text = "Modified By";
            // 
            // labelArtist
            // 
            labelArtist.Anchor = AnchorStyles.Left;
            labelArtist.AutoSize = true;
            labelArtist.Location = new Point(3, 270);
            labelArtist.Name = "labelArtist";
            labelArtist.Size = new Size(70, 15);
            labelArtist.TabIndex = 12;
            labelArtist.Text = "Music Artist";
            // 
            // labelTitle
            // 
            labelTitle.Anchor = AnchorStyles.Left;
            labelTitle.AutoSize = true;
            labelTitle.Location = new Point(3, 307);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(64, 15);
            labelTitle.TabIndex = 14;
            labelTitle.Text = "Music Title";
            // 
            // labelAlbum
            // 
            labelAlbum.Anchor = AnchorStyles.Left;
            labelAlbum.AutoSize = true;
            labelAlbum.Location = new Point(3, 344);
            labelAlbum.Name = "labelAlbum";
            labelAlbum.Size = new Size(78, 15);
            labelAlbum.TabIndex = 16;
            labelAlbum.Text = "Music Album";
            // 
            // textBoxCreatedBy
            // 
            textBoxCreatedBy.Dock = DockStyle.Top;
            textBoxCreatedBy.Location = new Point(92, 192);
            textBoxCreatedBy.Margin = new Padding(7);
            textBoxCreatedBy.MaxLength = 300;
            textBoxCreatedBy.Name = "textBoxCreatedBy";
            textBoxCreatedBy.ReadOnly = true;
            textBoxCreatedBy.Size = new Size(419, 23);
            textBoxCreatedBy.TabIndex = 8;
            // 
            // textBoxModifiedBy
            // 
            tableLayoutPanel2.SetColumnSpan(textBoxModifiedBy, 3);
            textBoxModifiedBy.Dock = DockStyle.Top;
            textBoxModifiedBy.Location = new Point(92, 229);
            textBoxModifiedBy.Margin = new Padding(7);
            textBoxModifiedBy.MaxLength = 300;
            textBoxModifiedBy.Name = "textBoxModifiedBy";
            textBoxModifiedBy.Size = new Size(681, 23);
            textBoxModifiedBy.TabIndex = 10;
            // 
            // textBoxArtist
            // 
            tableLayoutPanel2.SetColumnSpan(textBoxArtist, 3);
            textBoxArtist.Dock = DockStyle.Top;
            textBoxArtist.Location = new Point(92, 266);
            textBoxArtist.Margin = new Padding(7);
            textBoxArtist.MaxLength = 300;
            textBoxArtist.Name = "textBoxArtist";
            textBoxArtist.Size = new Size(681, 23);
            textBoxArtist.TabIndex = 11;
            // 
            // textBoxTitle
            // 
            tableLayoutPanel2.SetColumnSpan(textBoxTitle, 3);
            textBoxTitle.Dock = DockStyle.Top;
            textBoxTitle.Location = new Point(92, 303);
            textBoxTitle.Margin = new Padding(7);
            textBoxTitle.MaxLength = 300;
            textBoxTitle.Name = "textBoxTitle";
            textBoxTitle.Size = new Size(681, 23);
            textBoxTitle.TabIndex = 12;
            // 
            // textBoxAlbum
            // 
            tableLayoutPanel2.SetColumnSpan(textBoxAlbum, 3);
            textBoxAlbum.Dock = DockStyle.Top;
            textBoxAlbum.Location = new Point(92, 340);
            textBoxAlbum.Margin = new Padding(7);
            textBoxAlbum.MaxLength = 300;
            textBoxAlbum.Name = "textBoxAlbum";
            textBoxAlbum.Size = new Size(681, 23);
            textBoxAlbum.TabIndex = 13;
            // 
            // labelSequenceType
            // 
            labelSequenceType.Anchor = AnchorStyles.Left;
            labelSequenceType.AutoSize = true;
            labelSequenceType.Location = new Point(3, 11);
            labelSequenceType.Margin = new Padding(3);
            labelSequenceType.Name = "labelSequenceType";
            labelSequenceType.Size = new Size(31, 15);
            labelSequenceType.TabIndex = 0;
            labelSequenceType.Text = "Type";
            // 
            // textBoxType
            // 
            textBoxType.Dock = DockStyle.Top;
            textBoxType.Location = new Point(92, 7);
            textBoxType.Margin = new Padding(7);
            textBoxType.Name = "textBoxType";
            textBoxType.ReadOnly = true;
            textBoxType.Size = new Size(419, 23);
            textBoxType.TabIndex = 0;
            textBoxType.Text = "Musical Sequence";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(3, 48);
            label4.Name = "label4";
            label4.Size = new Size(79, 15);
            label4.TabIndex = 3;
            label4.Text = "Sequence File";
            // 
            // textBoxFile
            // 
            tableLayoutPanel2.SetColumnSpan(textBoxFile, 3);
            textBoxFile.Dock = DockStyle.Top;
            textBoxFile.Location = new Point(92, 44);
            textBoxFile.Margin = new Padding(7);
            textBoxFile.Name = "textBoxFile";
            textBoxFile.ReadOnly = true;
            textBoxFile.Size = new Size(681, 23);
            textBoxFile.TabIndex = 2;
            // 
            // textBoxMedia
            // 
            tableLayoutPanel2.SetColumnSpan(textBoxMedia, 3);
            textBoxMedia.Dock = DockStyle.Top;
            textBoxMedia.Location = new Point(92, 81);
            textBoxMedia.Margin = new Padding(7);
            textBoxMedia.Name = "textBoxMedia";
            textBoxMedia.ReadOnly = true;
            textBoxMedia.Size = new Size(681, 23);
            textBoxMedia.TabIndex = 3;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new Point(3, 85);
            label5.Name = "label5";
            label5.Size = new Size(61, 15);
            label5.TabIndex = 5;
            label5.Text = "Media File";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new Point(3, 159);
            label6.Name = "label6";
            label6.Size = new Size(48, 15);
            label6.TabIndex = 18;
            label6.Text = "Preview";
            // 
            // textBoxPreview
            // 
            textBoxPreview.Dock = DockStyle.Top;
            textBoxPreview.Location = new Point(92, 155);
            textBoxPreview.Margin = new Padding(7);
            textBoxPreview.Name = "textBoxPreview";
            textBoxPreview.ReadOnly = true;
            textBoxPreview.Size = new Size(419, 23);
            textBoxPreview.TabIndex = 6;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Location = new Point(535, 159);
            label7.Margin = new Padding(17, 3, 3, 3);
            label7.Name = "label7";
            label7.Size = new Size(51, 15);
            label7.TabIndex = 0;
            label7.Text = "Revision";
            // 
            // textBoxPreviewRev
            // 
            textBoxPreviewRev.Location = new Point(617, 155);
            textBoxPreviewRev.Margin = new Padding(7);
            textBoxPreviewRev.Name = "textBoxPreviewRev";
            textBoxPreviewRev.ReadOnly = true;
            textBoxPreviewRev.Size = new Size(100, 23);
            textBoxPreviewRev.TabIndex = 7;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new Point(535, 11);
            label2.Margin = new Padding(17, 3, 3, 3);
            label2.Name = "label2";
            label2.Size = new Size(44, 15);
            label2.TabIndex = 0;
            label2.Text = "Length";
            // 
            // textBoxLength
            // 
            textBoxLength.Location = new Point(617, 7);
            textBoxLength.Margin = new Padding(7);
            textBoxLength.MaxLength = 20;
            textBoxLength.Name = "textBoxLength";
            textBoxLength.ReadOnly = true;
            textBoxLength.Size = new Size(100, 23);
            textBoxLength.TabIndex = 1;
            // 
            // textBoxSampleRate
            // 
            textBoxSampleRate.Location = new Point(617, 118);
            textBoxSampleRate.Margin = new Padding(7);
            textBoxSampleRate.Name = "textBoxSampleRate";
            textBoxSampleRate.ReadOnly = true;
            textBoxSampleRate.Size = new Size(100, 23);
            textBoxSampleRate.TabIndex = 5;
            // 
            // labelSampleRate
            // 
            labelSampleRate.Anchor = AnchorStyles.Left;
            labelSampleRate.AutoSize = true;
            labelSampleRate.Location = new Point(535, 122);
            labelSampleRate.Margin = new Padding(17, 3, 3, 3);
            labelSampleRate.Name = "labelSampleRate";
            labelSampleRate.Size = new Size(72, 15);
            labelSampleRate.TabIndex = 21;
            labelSampleRate.Text = "Sample Rate";
            // 
            // labelAudioInfo
            // 
            labelAudioInfo.Anchor = AnchorStyles.Left;
            labelAudioInfo.AutoSize = true;
            labelAudioInfo.Location = new Point(3, 122);
            labelAudioInfo.Name = "labelAudioInfo";
            labelAudioInfo.Size = new Size(63, 15);
            labelAudioInfo.TabIndex = 23;
            labelAudioInfo.Text = "Audio Info";
            // 
            // textBoxCreatedAt
            // 
            textBoxCreatedAt.Location = new Point(617, 192);
            textBoxCreatedAt.Margin = new Padding(7);
            textBoxCreatedAt.MaxLength = 300;
            textBoxCreatedAt.Name = "textBoxCreatedAt";
            textBoxCreatedAt.ReadOnly = true;
            textBoxCreatedAt.Size = new Size(156, 23);
            textBoxCreatedAt.TabIndex = 9;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new Point(535, 196);
            label9.Margin = new Padding(17, 3, 3, 3);
            label9.Name = "label9";
            label9.Size = new Size(31, 15);
            label9.TabIndex = 24;
            label9.Text = "Date";
            // 
            // comboBoxAudioInfo
            // 
            comboBoxAudioInfo.Anchor = AnchorStyles.Left;
            comboBoxAudioInfo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAudioInfo.FormattingEnabled = true;
            comboBoxAudioInfo.Location = new Point(92, 118);
            comboBoxAudioInfo.Margin = new Padding(7);
            comboBoxAudioInfo.Name = "comboBoxAudioInfo";
            comboBoxAudioInfo.Size = new Size(187, 23);
            comboBoxAudioInfo.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(buttonOK, 0, 0);
            tableLayoutPanel3.Controls.Add(buttonCancel, 1, 0);
            tableLayoutPanel3.Location = new Point(538, 402);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(254, 33);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(20, 0);
            buttonOK.Margin = new Padding(20, 0, 20, 6);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(87, 27);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "Save";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(147, 0);
            buttonCancel.Margin = new Padding(20, 0, 20, 6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(87, 27);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSequenceInfo
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(804, 447);
            Controls.Add(tableLayoutPanel1);
            Name = "FormSequenceInfo";
            Text = "Sequence Information";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
