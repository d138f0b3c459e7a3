/*
 * Runs a two-step import dialog that brings timing grids and beat channels into an existing
 * sequence. In step one the user picks a source kind with radio buttons and then a file. One of
 * four loaders parses that file and adds each candidate as a row in a grid, keeping the parsed
 * object in the row's Tag. In step two the user can untick rows and edit names, and every ticked
 * object is then added to the sequence before the dialog closes. One button drives both steps,
 * choosing by which tab is showing, and each loader swaps the tabs when parsing ends, even after
 * an error.
 */
using Microsoft.Extensions.Logging;
using Microsoft.VisualBasic;
using System.Globalization;

namespace ZenriVel.Sequencer
{
    [System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class FormTimingImport : CommonControls.FormFixedDialog
    {
        /// <summary>
        /// The sequence that receives the import. Its total length decides which grids are listed,
        /// and channels are already built through it while parsing, before the user confirms
        /// anything.
        /// </summary>
        private readonly Sequence.SequenceClass sequence;

        private System.ComponentModel.IContainer? components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton radioButtonS5Timing;
        private RadioButton radioButtonLegacy;
        private RadioButton radioButtonAudacity;
        private TableLayoutPanel tableLayoutPanel2;
        private Button buttonDoStep;
        private Button button;
        private TableLayoutPanel tableLayoutPanel3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView dataGridView1;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private RadioButton radioButtonS5Seq;

        /// <summary>
        /// Created on first use, so the logger factory is only touched when a loader reports an
        /// error.
        /// </summary>
        readonly Lazy<ILogger> logger = new(() => DotNetShared.Global.LogFactory.CreateLogger<FormTimingImport>());
        public FormTimingImport(Sequence.SequenceClass sequence)
        {
            this.sequence = sequence;
            InitializeComponent();
        }

        /// <summary>
        /// Starts with only the step one tab, so the user must pick a file before the row grid can
        /// be reached.
        /// </summary>
        private void FormTimingImport_Load(object? sender, EventArgs e)
        {
            tabControl1.TabPages.Remove(tabPage2);
        }

        /// <summary>
        /// Moves the dialog to step two. Because ButtonDoStep_Click checks the selected tab, the
        /// next click goes to DoStep2. The button is not re-enabled here, so a loader that failed
        /// leaves step two showing with the button disabled and only Cancel useful.
        /// </summary>
        private void StartStep2()
        {
            buttonDoStep.Text = "Import";
            tabControl1.TabPages.Add(tabPage2);
            // Mono shows the added tab only once it is selected; removing tabPage1 alone leaves the control blank.
            tabControl1.SelectedTab = tabPage2;
            tabControl1.TabPages.Remove(tabPage1);
        }

        /// <summary>
        /// Reads an XML timing file node by node. Each TimingGridFree element becomes a grid row
        /// and each channel element becomes a beat channel row.
        /// </summary>
        private void LoadTimingFile(string filename)
        {
            int channelCount = 0;

            try
            {
                using var reader = System.Xml.XmlReader.Create(filename);
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "TimingGridFree":
                                var newGrid = new Sequence.TimingGridFree();
                                // Parsing the grid through a subtree reader keeps it inside this
                                // element. Disposing the subtree leaves the outer reader on the
                                // element's end, so nested elements are not matched again by the
                                // switch.
                                using (var subtree = reader.ReadSubtree())
                                    newGrid.ReadXml(subtree);
                                AddGridToView(newGrid);
                                break;
                            case "channel":
                                //Read in the channel
                                var newChannel = sequence.BeatChannels.ReadChannel(reader);
                                // Counts every channel element, named or not, so an unnamed fourth
                                // channel gets "Beat Channel 4" even if the first three had names.
                                ++channelCount;

                                //If there is no name - use a default one.  This is for legacy S5 sequences
                                if (string.IsNullOrEmpty(newChannel.GridDisplayName))
                                    newChannel.SetChannelName($"Beat Channel {channelCount}");

                                AddChannelToView(newChannel);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any parse or I/O error stops reading. Rows added before the failure stay in the
                // grid, the error is logged and shown, and the action button is disabled.
                DotNetShared.LogUtils.Instance.SendErrorToLOR(logger.Value, ex, $"LoadTimingFile: {filename}");
                MessageBox.Show(this, $"There was a problem reading the file:\n\n{ex.Message}", this.Text);
                buttonDoStep.Enabled = false;
            }

            // Runs on success and on failure alike.
            StartStep2();
        }

        /// <summary>
        /// Takes only timing grids from a sequence file; channel elements in it are ignored.
        /// </summary>
        private void LoadSequenceFile(string filename)
        {
            try
            {
                using var reader = System.Xml.XmlReader.Create(filename);
                while (reader.Read())
                {
                    if (reader.IsStartElement() && reader.Name == "TimingGridFree")
                    {
                        var newGrid = new Sequence.TimingGridFree();
                        using (var subtree = reader.ReadSubtree())
                            newGrid.ReadXml(subtree);
                        AddGridToView(newGrid);
                    }
                }
            }
            catch (Exception ex)
            {
                DotNetShared.LogUtils.Instance.SendErrorToLOR(logger.Value, ex, $"LoadSequenceFile: {filename}");
                MessageBox.Show(this, $"There was a problem reading the file:\n\n{ex.Message}", this.Text);
                buttonDoStep.Enabled = false;
            }

            StartStep2();
        }

        /// <summary>
        /// Reads a legacy sequence, accepting only freeform timing grids and only channels that
        /// pass the attribute checks below.
        /// </summary>
        private void LoadLegacyFile(string filename)
        {
            int channelCount = 0;
            try
            {
                // The wait cursor is reset on both the normal path and the error path.
                Cursor.Current = Cursors.WaitCursor;
                using var reader = System.Xml.XmlReader.Create(filename);
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "timingGrid":
                                // This continue moves the outer while loop to the next node, so
                                // grids of any other type are skipped.
                                if (reader.GetAttribute("type") != "freeform")
                                    continue;

                                var newGrid = new Sequence.TimingGridFree();
                                using (var subtree = reader.ReadSubtree())
                                    newGrid.ReadXml(subtree);
                                AddGridToView(newGrid);
                                break;
                            case "channel":
                                string? name = reader.GetAttribute("name");
                                string? color = reader.GetAttribute("color");
                                string? deviceType = reader.GetAttribute("deviceType");

                                //Make sure its not missing data and that its a valid channel of type other.
                                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(color) || !int.TryParse(color, out var colorInt) || deviceType != null)
                                    continue;

                                var skColor = DotNetShared.ColorUtils.FromS4Color(colorInt);

                                // The channel is created from its name and color first, and its
                                // events are then read from the element's subtree.
                                var newChannel = sequence.ImportBeatChannel(name, skColor, false);

                                using (var subtree = reader.ReadSubtree())
                                    newChannel.ReadEvents(subtree, "type");   //Legacy has "type"

                                // Only accepted channels are counted, so default names number the
                                // kept ones: the second kept channel becomes "Beat Channel 2"
                                // however many were skipped.
                                ++channelCount;

                                if (string.IsNullOrEmpty(newChannel.GridDisplayName))
                                    newChannel.SetChannelName($"Beat Channel {channelCount}");

                                AddChannelToView(newChannel);
                                break;
                            default:
                                break;
                        }
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                DotNetShared.LogUtils.Instance.SendErrorToLOR(logger.Value, ex, $"LoadLegacyFile: {filename}");
                MessageBox.Show(this, $"There was a problem reading the file:\n\n{ex.Message}", this.Text);
                buttonDoStep.Enabled = false;
            }

            StartStep2();
        }

        /// <summary>
        /// Reads a plain text label file whose lines start with a time in seconds. Each positive
        /// time becomes a mark in one grid named after the file.
        /// </summary>
        private void LoadAudacityFile(string filename)
        {
            try
            {
                using var reader = new StreamReader(filename);
                var grid = new Sequence.TimingGridFree();
                string? line;
                var delimiter = new[] { ' ', '\t' };
                while ((line = reader.ReadLine()) != null)
                {
                    var trimmed = line.Trim();
                    if (!string.IsNullOrEmpty(trimmed))
                    {
                        // Lines are split on spaces and tabs with empty pieces dropped, and only
                        // the first field is used; blank lines never reach here.
                        var split = trimmed.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                        // A first field of 20 or more characters is not parsed at all.
                        if (split.Length > 0 && split[0].Length < 20)
                        {
                            // The invariant culture is tried first, so "1.5" reads as 1.5 seconds
                            // in any locale. The current culture is the fallback for files written
                            // with a local decimal separator.
                            if (double.TryParse(split[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var timing) || 
                                double.TryParse(split[0], NumberStyles.Float, CultureInfo.CurrentCulture, out timing))
                            {
                                // Seconds become centiseconds, so 1.5 gives 150. Convert.ToInt32
                                // rounds to the nearest integer, and a value outside the int range
                                // throws, which lands in the catch below.
                                var timingInCenti = Convert.ToInt32(timing * 100);
                                // Zero and negative times add no mark.
                                if (timingInCenti > 0)
                                    grid.AddTimingMark(timingInCenti);
                            }
                        }

                    }
                }
                // The grid is named and offered even if no line parsed; AddGridToView then drops
                // it when it has too few marks.
                grid.Name = Path.GetFileNameWithoutExtension(filename);
                AddGridToView(grid);
            }
            catch (Exception ex)
            {
                DotNetShared.LogUtils.Instance.SendErrorToLOR(logger.Value, ex, $"LoadAudacityFile: {filename}");
                MessageBox.Show(this, $"There was a problem reading the file:\n\n{ex.Message}", this.Text);
                buttonDoStep.Enabled = false;
            }

            StartStep2();
        }

        /// <summary>
        /// Lists a grid only when its timing count against the sequence's total length is more than
        /// one, so a grid with zero or one mark is silently left out. The columns are import tick,
        /// type, description and editable name, and DoStep2 reads columns 0 and 3 by index.
        /// </summary>
        private void AddGridToView(Sequence.TimingGridFree grid)
        {
            if (grid.GetTimingCount(sequence.TotalCentiseconds) > 1)
            {
                var row = dataGridView1.Rows.Add(1); //Must add a full row so row is in factory state for the tag assignment to work...
                dataGridView1[0, row].Value = true;
                dataGridView1[1, row].Value = "timing grid";
                dataGridView1[2, row].Value = DotNetShared.TextUtils.Pluralize(grid.GetTimingCount(sequence.TotalCentiseconds), "timing mark");
                dataGridView1[3, row].Value = grid.Name;

                // The Tag carries the grid itself, and DoStep2 switches on its type to decide how
                // to add it.
                dataGridView1.Rows[row].Tag = grid;
            }
        }

        /// <summary>
        /// Adds a channel row the same way as a grid row, but with no minimum, so a channel with
        /// zero events is still listed.
        /// </summary>
        private void AddChannelToView(Sequence.SeqEventCollectionChannel channel)
        {
            var row = dataGridView1.Rows.Add(1); //Must add a full row so row is in factory state for the tag assignment to work...
            dataGridView1[0, row].Value = true;
            dataGridView1[1, row].Value = "channel";
            dataGridView1[2, row].Value = DotNetShared.TextUtils.Pluralize(channel.EventCount, "event");
            dataGridView1[3, row].Value = channel.GridDisplayName;

            dataGridView1.Rows[row].Tag = channel;
        }

        /// <summary>
        /// Opens a file dialog for whichever radio button is checked and passes the chosen path to
        /// the matching loader. If the user cancels the file dialog, nothing changes and the form
        /// stays on step one.
        /// </summary>
        private void DoStep1()
        {
            if (radioButtonS5Timing.Checked)
            {
                using var sfd = new OpenFileDialog { CheckFileExists = true, Title = "Import Timings From LOR S5 Time File", Filter = "LOR S5 timing file (*.lortime)|*.lortime", InitialDirectory = DotNetShared.Global.LORPath.GetDirectory(DotNetShared.OS.Interfaces.PathIds.ValueBasedTimingsDirectory) };
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    LoadTimingFile(sfd.FileName);
            }
            else if (radioButtonS5Seq.Checked)
            {
                using var sfd = new OpenFileDialog { CheckFileExists = true, Title = "Import Timings From LOR S5 Sequence", Filter = "LOR S5 sequence (*.loredit)|*.loredit", InitialDirectory = DotNetShared.Global.LORPath.GetDirectory(DotNetShared.OS.Interfaces.PathIds.Sequences) };
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    LoadSequenceFile(sfd.FileName);
            }
            else if (radioButtonLegacy.Checked)
            {
                using var sfd = new OpenFileDialog { CheckFileExists = true, Title = "Import Timings From LOR Legacy Sequence", Filter = "LOR Legacy Sequence (*.lms, *.las)|*.lms;*.las", InitialDirectory = DotNetShared.Global.LORPath.GetDirectory(DotNetShared.OS.Interfaces.PathIds.Sequences) };
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    LoadLegacyFile(sfd.FileName);
            }
            else if (radioButtonAudacity.Checked)
            {
                // No starting folder is set for label files.
                using var sfd = new OpenFileDialog { CheckFileExists = true, Title = "Import Timings From Audacity Label File", Filter = "Audacity Label File (*.txt)|*.txt" };
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    LoadAudacityFile(sfd.FileName);
            }
        }

        /// <summary>
        /// Validates the rows, then commits every ticked row to the sequence.
        /// </summary>
        private void DoStep2()
        {
            //Just run some checks for validity
            int totalChecked = 0;
            bool missingName = false;
            // The loop stops at the first ticked row whose name is empty or all whitespace.
            // Unticked rows may have blank names.
            for (int i = 0; i < dataGridView1.RowCount && !missingName; i++)
            {
                var item = Convert.ToBoolean(dataGridView1[0, i].Value);
                var name = dataGridView1[3, i].Value?.ToString() ?? string.Empty;
                var isWhiteSpace = string.IsNullOrEmpty(name) || name.Trim().Length == 0;

                missingName = item && isWhiteSpace;
                totalChecked += item ? 1 : 0;
            }

            // The blank-name message is checked before the count, because the count may be partial
            // when the loop stopped early.
            if (missingName)
                MessageBox.Show(this, $"Names cannot be blank!", this.Text);
            else if (totalChecked == 0)
                MessageBox.Show(this, $"No items are checked!", this.Text);
            else
            {
                //That's it - move timingGrid to display
                int totalGridsSelected = 0;
                int totalChannelsSelected = 0;
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView1[0, i].Value))
                    {
                        // Names are trimmed before use, so "  Beat  " is stored as "Beat".
                        string name = (dataGridView1[3, i].Value?.ToString() ?? string.Empty).Trim();
                        switch (dataGridView1.Rows[i].Tag)
                        {
                            case Sequence.TimingGridFree grid:
                                // The imported grid is a new grid of this sequence, with an id of its own.
                                grid.Id = Guid.NewGuid().ToString("N");
                                grid.Name = name;
                                sequence.AddTimingGrid(grid);
                                totalGridsSelected++;
                                break;
                            case Sequence.SeqEventCollectionChannel channel:
                                channel.SetChannelName(name);
                                sequence.AddBeatChannel(channel);
                                totalChannelsSelected++;
                                break;
                            default:
                                break;
                        }                        
                    }
                }

                // The counts come from the second loop only, so a ticked row whose Tag is neither
                // a grid nor a channel is not counted.
                var finalMsg = "Successfully imported " + DotNetShared.TextUtils.Pluralize(totalGridsSelected, "timing grid") + " and " + DotNetShared.TextUtils.Pluralize(totalChannelsSelected, "beat channel");

                MessageBox.Show(this, finalMsg, this.Text);
                // The form closes only after a successful import; after a validation message it
                // stays open for corrections.
                Close();
            }
        }

        /// <summary>
        /// The tab being shown selects the step: tab one loads a file and tab two commits the rows.
        /// </summary>
        private void ButtonDoStep_Click(object? sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1)
                DoStep1();
            else if (tabControl1.SelectedTab == tabPage2)
                DoStep2();
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form cleans up its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Both tabs are added here, and tab two is removed again on Load. The
        /// grid's column order (tick, type, description, name) matches the indices 0 to 3 used in
        /// code. Users cannot add or delete rows, only the tick and name columns are editable, and
        /// names are capped at 500 characters. The Cancel button closes the dialog through its
        /// Cancel dialog result.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            radioButtonS5Timing = new RadioButton();
            radioButtonLegacy = new RadioButton();
            radioButtonAudacity = new RadioButton();
            radioButtonS5Seq = new RadioButton();
            tableLayoutPanel2 = new TableLayoutPanel();
            buttonDoStep = new Button();
            button = new Button();
            tableLayoutPanel3 = new TableLayoutPanel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewCheckBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(radioButtonS5Timing, 0, 0);
            tableLayoutPanel1.Controls.Add(radioButtonLegacy, 0, 2);
            tableLayoutPanel1.Controls.Add(radioButtonAudacity, 0, 3);
            tableLayoutPanel1.Controls.Add(radioButtonS5Seq, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(6);
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(550, 170);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // radioButtonS5Timing
            // 
            radioButtonS5Timing.AutoSize = true;
            radioButtonS5Timing.Checked = true;
            radioButtonS5Timing.Location = new Point(9, 9);
            radioButtonS5Timing.Name = "radioButtonS5Timing";
            radioButtonS5Timing.Size = new Size(219, 19);
            radioButtonS5Timing.TabIndex = 0;
            radioButtonS5Timing.TabStop = true;
            radioButtonS5Timing.Text = "Import from S5 (or newer) timing file";
            radioButtonS5Timing.UseVisualStyleBackColor = true;
            // 
            // radioButtonLegacy
            // 
            radioButtonLegacy.AutoSize = true;
            radioButtonLegacy.Location = new Point(9, 87);
            radioButtonLegacy.Name = "radioButtonLegacy";
            radioButtonLegacy.Size = new Size(270, 19);
            radioButtonLegacy.TabIndex = 1;
            radioButtonLegacy.Text = "Import from legacy sequence (LMS or LAS file)";
            radioButtonLegacy.UseVisualStyleBackColor = true;
            // 
            // radioButtonAudacity
            // 
            radioButtonAudacity.AutoSize = true;
            radioButtonAudacity.Location = new Point(9, 126);
            radioButtonAudacity.Name = "radioButtonAudacity";
            radioButtonAudacity.Size = new Size(187, 19);
            radioButtonAudacity.TabIndex = 2;
            radioButtonAudacity.Text = "Import from Audacity label file";
            radioButtonAudacity.UseVisualStyleBackColor = true;
            // 
            // radioButtonS5Seq
            // 
            radioButtonS5Seq.AutoSize = true;
            radioButtonS5Seq.Location = new Point(9, 48);
            radioButtonS5Seq.Name = "radioButtonS5Seq";
            radioButtonS5Seq.Size = new Size(274, 19);
            radioButtonS5Seq.TabIndex = 3;
            radioButtonS5Seq.TabStop = true;
            radioButtonS5Seq.Text = "Import from S5 (or newer)  sequence (LOREDIT)";
            radioButtonS5Seq.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(buttonDoStep, 0, 0);
            tableLayoutPanel2.Controls.Add(button, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Right;
            tableLayoutPanel2.Location = new Point(337, 213);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(230, 51);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // buttonDoStep
            // 
            buttonDoStep.Anchor = AnchorStyles.None;
            buttonDoStep.Location = new Point(3, 12);
            buttonDoStep.Margin = new Padding(3, 12, 25, 12);
            buttonDoStep.Name = "buttonDoStep";
            buttonDoStep.Size = new Size(87, 27);
            buttonDoStep.TabIndex = 0;
            buttonDoStep.Text = "Select File";
            buttonDoStep.UseVisualStyleBackColor = true;
            buttonDoStep.Click += ButtonDoStep_Click;
            // 
            // button
            // 
            button.Anchor = AnchorStyles.None;
            button.DialogResult = DialogResult.Cancel;
            button.Location = new Point(118, 12);
            button.Margin = new Padding(3, 12, 25, 12);
            button.Name = "button";
            button.Size = new Size(87, 27);
            button.TabIndex = 1;
            button.Text = "Cancel";
            button.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel3.Controls.Add(tabControl1, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(570, 267);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(564, 204);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tableLayoutPanel1);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(556, 176);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Step 1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(dataGridView1);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(556, 176);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Step 2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1, Column4, Column2, Column3 });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(3, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Size = new Size(550, 170);
            dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            Column1.HeaderText = "Import?";
            Column1.Name = "Column1";
            Column1.Resizable = DataGridViewTriState.True;
            Column1.SortMode = DataGridViewColumnSortMode.Automatic;
            Column1.Width = 73;
            // 
            // Column4
            // 
            Column4.HeaderText = "Type";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 75;
            // 
            // Column2
            // 
            Column2.HeaderText = "Description";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column3
            // 
            Column3.HeaderText = "Name (click to edit)";
            Column3.MaxInputLength = 500;
            Column3.Name = "Column3";
            Column3.Width = 200;
            // 
            // FormTimingImport
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(570, 267);
            Controls.Add(tableLayoutPanel3);
            Name = "FormTimingImport";
            Text = "Timing Import";
            Load += FormTimingImport_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
