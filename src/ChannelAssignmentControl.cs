/*
 * Edits a prop's channel rows in a grid and keeps the prop in step with the control's settings. A
 * caller sets SourceProp and calls LoadChannelGrid, which binds the grid to the prop's channel
 * list, records the current device and string type, and attaches the change handlers; LoadStart
 * and LoadFinish detach and reattach those handlers around bulk setup. A user change to a grid
 * value, the max-channel box, the device combo, the consecutive radio button or the separate-ID
 * checkbox runs UpdateChannels. UpdateChannels copies the settings into the prop and has it
 * rebuild the grid with handlers detached, so the rebuild does not call back into it. Parsing,
 * validation and key filters keep the start columns numeric, with LOR unit IDs in hex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;

namespace ZenriVel.Sequencer
{
    [Obfuscation(Feature = "preset(maximum)", Exclude = false)]
    public partial class ChannelAssignmentControl : UserControl
    {
        /// <summary>
        /// String type recorded at the last bind or device change; UpdateChannels compares it and
        /// lastDeviceType with the current values to decide whether to reset the channel limit and
        /// recalculate every row.
        /// </summary>
        private PropStringType lastStringType;
        /// <summary>
        /// Current cell saved when focus left the grid with no edit open, so
        /// DataGridViewChannels_Enter can restore it.
        /// </summary>
        private DataGridViewCell savedCurrentCell;
        /// <summary>
        /// Starts as Unknown, so the first UpdateChannels counts the device type as changed unless
        /// LoadChannelGrid has already recorded one.
        /// </summary>
        private LORDeviceType lastDeviceType = LORDeviceType.Unknown;

        public ChannelAssignmentControl()
        {
            InitializeComponent();
            // Without Global initialized the constructor stops after layout, leaving the network
            // column unbound and the device combo empty.
            if (!Global.IsInitialized)
            {
                return;
            }
            ColumnNetwork.ValueMember = "Index";
            ColumnNetwork.DisplayMember = "Name";
            ColumnNetwork.DataSource = NetworkPreferences.Instance.LorNetworkIndexAndName;
            // The active types are added as plain objects; the DeviceType getter matches them
            // again by their ToString text.
            comboBoxDeviceType.Items.AddRange(((System.Collections.IEnumerable)NetworkPreferences.ActiveDeviceTypes).OfType<object>().ToArray());
            // No change handlers are attached yet, so selecting the default here only updates the
            // labels and starts no grid update.
            DeviceType = SeqRegistry.Instance.DefaultDeviceType;
            // Stops the grid from adding columns of its own, so binding fills only the six
            // designer columns through their DataPropertyName values.
            dataGridViewChannels.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Backed by the NumericUpDown, whose range is 1 to 512; NumericUpDown throws
        /// ArgumentOutOfRangeException when set outside its range.
        /// </summary>
        public int ChannelLimit
        {
            get { return (int) numericUpDownUnivSize.Value; }
            set { numericUpDownUnivSize.Value = value; }
        }

        /// <summary>
        /// Reads None when nothing is selected. The setter uses FindString, a case-insensitive
        /// prefix match; when no item matches, the index becomes -1 and the selection is cleared.
        /// </summary>
        public LORDeviceType DeviceType
        {
            get
            {
                var dt = comboBoxDeviceType.SelectedItem;
                return dt == null ? LORDeviceType.None : NetworkPreferences.FromDeviceTypeName(dt.ToString());
            }
            set
            {
                var dtName = NetworkPreferences.ToDeviceTypeName(value);
                comboBoxDeviceType.SelectedIndex = comboBoxDeviceType.FindString(dtName);
                UpdateSepIdLabel();
            }
        }

        /// <summary>
        /// The two radio buttons share a container, so checking one unchecks the other; the setter
        /// then refreshes which rows are locked.
        /// </summary>
        public bool IndividualStartChannels
        {
            get { return radioButtonIndividualChannels.Checked; }
            set
            {
                if (value)
                {
                    radioButtonIndividualChannels.Checked = true;
                }
                else
                {
                    radioButtonConsecutiveChannels.Checked = true;
                }
                SetChannelRowsReadOnly();
            }
        }

        /// <summary>
        /// Reports false while the checkbox is disabled, even when it is checked.
        /// </summary>
        public bool SeparateIds
        {
            get { return checkBoxSepID.Enabled && checkBoxSepID.Checked; }
            set { checkBoxSepID.Checked = value; }
        }

        public bool SeparateIdsEnabled
        {
            get { return checkBoxSepID.Enabled; }
            set { checkBoxSepID.Enabled = value; }
        }

        public PropClass SourceProp { get; set; }
        public ChannelGridItem OriginalStartChannel { get; set; }

        /// <summary>
        /// Handlers are detached first, so resetting the device type and unbinding start no update;
        /// they stay detached until LoadChannelGrid or LoadFinish.
        /// </summary>
        public void Clear()
        {
            DisconnectEvents();
            SourceProp = null;
            DeviceType = LORDeviceType.None;
            dataGridViewChannels.DataSource = null;
            SetGridHeadings();
        }

        /// <summary>
        /// The saved cell belongs to the previous binding, so it is dropped. Recording the device
        /// and string type here means the next UpdateChannels forces a recalculation only if the
        /// user changes one of them.
        /// </summary>
        public void LoadChannelGrid()
        {
            DisconnectEvents();
            savedCurrentCell = null;
            dataGridViewChannels.DataSource = SourceProp?.ChannelInfo.ChannelList;
            SetGridHeadings();
            lastDeviceType = DeviceType;
            if (SourceProp != null)
            {
                lastStringType = SourceProp.StringType;
            }
            ConnectEvents();
        }

        /// <summary>
        /// ConnectEvents subscribes with +=, so each call should follow a detach; otherwise every
        /// change would run UpdateChannels more than once.
        /// </summary>
        public void LoadFinish()
        {
            ConnectEvents();
        }

        public void LoadStart()
        {
            DisconnectEvents();
        }

        /// <summary>
        /// Indexes follow the designer order: network, start unit/universe, start circuit/channel,
        /// end unit/universe, end circuit/channel, color. For LOR, format "X2" shows unit IDs as
        /// two hex digits (unit 26 appears as 1A). The color column is hidden when the prop uses
        /// BlinkOffsets. Any other device type hides network and color and blanks the headings.
        /// </summary>
        public void SetGridHeadings()
        {
            var autoOffsets = SourceProp != null && SourceProp.ChannelInfo.ChannelGridFormat == ChannelGridFormats.BlinkOffsets;
            switch (DeviceType)
            {
                case LORDeviceType.LOR:
                    dataGridViewChannels.Columns[0].Visible = true;
                    dataGridViewChannels.Columns[1].HeaderText = "Start Unit ID";
                    dataGridViewChannels.Columns[1].DefaultCellStyle.Format = "X2";
                    dataGridViewChannels.Columns[2].HeaderText = "Start Circuit";
                    dataGridViewChannels.Columns[3].HeaderText = "End Unit ID";
                    dataGridViewChannels.Columns[3].DefaultCellStyle.Format = "X2";
                    dataGridViewChannels.Columns[4].HeaderText = "End Circuit";
                    dataGridViewChannels.Columns[5].Visible = !autoOffsets;
                    break;

                case LORDeviceType.SACN:
                    dataGridViewChannels.Columns[0].Visible = false;
                    dataGridViewChannels.Columns[1].HeaderText = "Start Universe";
                    dataGridViewChannels.Columns[1].DefaultCellStyle.Format = "0";
                    dataGridViewChannels.Columns[2].HeaderText = "Start Channel";
                    dataGridViewChannels.Columns[3].HeaderText = "End Universe";
                    dataGridViewChannels.Columns[3].DefaultCellStyle.Format = "0";
                    dataGridViewChannels.Columns[4].HeaderText = "End Channel";
                    dataGridViewChannels.Columns[5].Visible = !autoOffsets;
                    break;

                default:
                    dataGridViewChannels.Columns[0].Visible = false;
                    dataGridViewChannels.Columns[1].HeaderText = "";
                    dataGridViewChannels.Columns[1].DefaultCellStyle.Format = "0";
                    dataGridViewChannels.Columns[2].HeaderText = "";
                    dataGridViewChannels.Columns[3].HeaderText = "";
                    dataGridViewChannels.Columns[3].DefaultCellStyle.Format = "0";
                    dataGridViewChannels.Columns[4].HeaderText = "";
                    dataGridViewChannels.Columns[5].Visible = false;
                    break;
            }
        }


        public void UpdateChannels(bool forceRecalcExistingRows = false)
        {
            if (SourceProp == null)
            {
                return;
            }

            // Detached so that setting ChannelLimit and rebuilding the grid below do not fire
            // ValueChanged or CellValueChanged back into this method.
            DisconnectEvents();

            SourceProp.IndividualChannels = IndividualStartChannels;
            SourceProp.SeparateIds = SeparateIds;
            var newDeviceType = SourceProp.DeviceType = DeviceType;

            if (newDeviceType != lastDeviceType || SourceProp.StringType != lastStringType)
            {
                // An edit is ended before its column may be hidden: Mono would send the keys on to the hidden column's editor.
                dataGridViewChannels.EndEdit();
                // Example: switching to LOR with an RGB string gives a limit of 510, either servo
                // type gives 24, and other strings give 16; sACN gives 512. Any other device type
                // keeps the current limit.
                switch (newDeviceType)
                {
                    case LORDeviceType.LOR:
                        switch (SourceProp.StringType)
                        {
                            case PropStringType.RGB:
                            case PropStringType.Dimmer:
                                ChannelLimit = 510;
                                break;

                            case PropStringType.Servo2:
                                ChannelLimit = 24;
                                break;

                            case PropStringType.Servo3:
                                ChannelLimit = 24;
                                break;

                            default:
                                ChannelLimit = 16;
                                break;
                        }
                        break;

                    case LORDeviceType.SACN:
                        ChannelLimit = 512;
                        break;
                }
                // The limit and the headings may both have changed, so every row is recalculated.
                forceRecalcExistingRows = true;
                lastDeviceType = newDeviceType;
                lastStringType = SourceProp.StringType;
            }

            // Read back from the box every time, so a limit the user typed is used when the device
            // type is unchanged.
            SourceProp.MaxChannels = ChannelLimit;
            SourceProp.UpdateChannelGrid(forceRecalcExistingRows, OriginalStartChannel);

            // Headings depend only on the device type and grid format, so they are reapplied only
            // on a forced update.
            if (forceRecalcExistingRows)
            {
                SetGridHeadings();
            }
            ConnectEvents();
        }

        /// <summary>
        /// Device types other than LOR and sACN keep the texts as they were.
        /// </summary>
        public void UpdateSepIdLabel()
        {
            switch (DeviceType)
            {
                case LORDeviceType.LOR:
                    checkBoxSepID.Text = "Separate Unit ID for each RGB string";
                    this.labelMaxChannel.Text = "Max Circuit";
                    break;

                case LORDeviceType.SACN:
                    checkBoxSepID.Text = "Separate Universe for each RGB string";
                    this.labelMaxChannel.Text = "Max Channel";
                    break;
            }
        }

        /// <summary>
        /// Binds here only when a prop was assigned before the control loaded and no binding has
        /// happened yet.
        /// </summary>
        private void ChannelAssignment_Control_Load(object sender, EventArgs e)
        {
            if (dataGridViewChannels.DataSource == null && SourceProp != null)
            {
                LoadChannelGrid();
            }
        }

        private void CheckBoxSepID_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChannels(true);
        }

        /// <summary>
        /// SelectionChangeCommitted fires for user choices, not when code sets SelectedIndex, so
        /// the DeviceType setter does not start an update.
        /// </summary>
        private void ComboBoxNetworkType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateChannels(true);
            UpdateSepIdLabel();
        }

        private void ConnectEvents()
        {
            this.dataGridViewChannels.CellValueChanged += this.DataGridViewChannels_CellValueChanged;
            this.numericUpDownUnivSize.ValueChanged += this.NumericUpDownUnivSize_ValueChanged;
            this.comboBoxDeviceType.SelectionChangeCommitted += this.ComboBoxNetworkType_SelectionChangeCommitted;
            this.radioButtonConsecutiveChannels.CheckedChanged += this.RadioButtonConsecutiveChannels_CheckedChanged;
            this.checkBoxSepID.CheckedChanged += this.CheckBoxSepID_CheckedChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so this can run any number of
        /// times.
        /// </summary>
        private void DisconnectEvents()
        {
            this.dataGridViewChannels.CellValueChanged -= this.DataGridViewChannels_CellValueChanged;
            this.numericUpDownUnivSize.ValueChanged -= this.NumericUpDownUnivSize_ValueChanged;
            this.comboBoxDeviceType.SelectionChangeCommitted -= this.ComboBoxNetworkType_SelectionChangeCommitted;
            this.radioButtonConsecutiveChannels.CheckedChanged -= this.RadioButtonConsecutiveChannels_CheckedChanged;
            this.checkBoxSepID.CheckedChanged -= this.CheckBoxSepID_CheckedChanged;
        }

#pragma warning disable IDE1006 // Naming Styles

        /// <summary>
        /// Only the two start columns are parsed. Column 1 is read as hex while the network column
        /// is visible (LOR), so "1A" becomes 26; otherwise decimal. Text that fails to parse keeps
        /// the cell's old value and adds one to DataErrorCount. ParsingApplied tells the grid to
        /// take e.Value as final.
        /// </summary>
        private void DataGridViewChannels_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 1:
                case 2:
                    var normalAllowedChars = dataGridViewChannels.Columns[0].Visible && e.ColumnIndex == 1
                        ? NumberStyles.HexNumber
                        : (NumberStyles.Integer | NumberStyles.AllowLeadingWhite);
                    if (e.Value != null && int.TryParse(e.Value.ToString(), normalAllowedChars, CultureInfo.InvariantCulture, out var num))
                    {
                        e.Value = num; // if I don't do this it will save it as a string
                    }
                    else
                    {
                        e.Value = dataGridViewChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        dataGridViewChannels.DataErrorCount++;
                    }

                    e.ParsingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Network and both start and end unit columns must be non-empty; the end circuit and color
        /// columns are skipped. Cancel keeps focus in the cell until it is filled.
        /// </summary>
        private void DataGridViewChannels_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex >= 4)
            {
                return;
            }

            if (e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                dataGridViewChannels.Rows[e.RowIndex].ErrorText = dataGridViewChannels.Columns[e.ColumnIndex].HeaderText + " is required";
                e.Cancel = true;
            }
            else
            {
                dataGridViewChannels.Rows[e.RowIndex].ErrorText = string.Empty; // note: this is done on the row NOT the cell
            }
        }

        /// <summary>
        /// Negative indexes mean header cells. UpdateChannels detaches this handler, so its own
        /// writes to the grid do not loop back here.
        /// </summary>
        private void DataGridViewChannels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                UpdateChannels(true);
            }
        }

        /// <summary>
        /// Runs after each rebind so the new rows get the current read-only state, and clears
        /// selection so no row starts highlighted.
        /// </summary>
        private void DataGridViewChannels_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            SetChannelRowsReadOnly();
            dataGridViewChannels.ClearSelection();
        }

        /// <summary>
        /// The grid can reuse one editing TextBox across cells, so both filters are removed before
        /// one is attached; otherwise they would stack. Combo-box editors return early and get no
        /// filter.
        /// </summary>
        private void DataGridViewChannels_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Detach the KeyPress event handler in case it was already attached.
            e.Control.KeyPress -= NumericColumn_KeyPress;
            e.Control.KeyPress -= HexColumn_KeyPress;

            if (!(e.Control is TextBox cell))
            {
                return;
            }

            switch (dataGridViewChannels.CurrentCell.ColumnIndex)
            {
                case 1:
                    if (dataGridViewChannels.Columns[0].Visible)
                    {
                        cell.KeyPress += HexColumn_KeyPress;
                    }
                    else
                    {
                        cell.KeyPress += NumericColumn_KeyPress;

                    }
                    break;
                case 2:
                    cell.KeyPress += NumericColumn_KeyPress;
                    break;
            }
        }

        /// <summary>
        /// A negative row index means the saved cell is no longer in the grid, so it is discarded.
        /// The Visible check covers a column hidden by a heading change. An exception while setting
        /// the cell is ignored, and the grid keeps its default cell.
        /// </summary>
        private void DataGridViewChannels_Enter(object sender, EventArgs e)
        {
            if (savedCurrentCell == null)
            {
                return;
            }

            if (savedCurrentCell.RowIndex >= 0)
            {
                try
                {
                    if (savedCurrentCell.Visible)
                    {
                        dataGridViewChannels.CurrentCell = savedCurrentCell;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                savedCurrentCell = null;
            }
        }

        /// <summary>
        /// While an edit is open nothing is saved; otherwise the current cell is kept and then
        /// cleared, so no cell stays highlighted while the grid lacks focus.
        /// </summary>
        private void DataGridViewChannels_Leave(object sender, EventArgs e)
        {
            if (dataGridViewChannels.IsCurrentCellInEditMode)
            {
                savedCurrentCell = null;
            }
            else
            {
                savedCurrentCell = dataGridViewChannels.CurrentCell;
                dataGridViewChannels.CurrentCell = null;
            }
        }

        /// <summary>
        /// Control characters such as backspace always pass. A character is refused when IsHex
        /// rejects it or when the text, less the selection that typing would replace, already has
        /// two characters. For example, "1A" with nothing selected blocks a third digit, but with
        /// "A" selected it accepts one.
        /// </summary>
        private static void HexColumn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(sender is TextBox tb)) return;

            if (!char.IsControl(e.KeyChar) && (!e.KeyChar.IsHex() || tb.Text.Length - tb.SelectionLength >= 2))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only digits and control characters are accepted; the column's MaxInputLength of 6 limits
        /// the length.
        /// </summary>
        private static void NumericColumn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void NumericUpDownUnivSize_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannels(true);
        }

        /// <summary>
        /// The handler is attached only to the consecutive button, and it fires both when that
        /// button is checked and when it is unchecked. Choosing individual entry only unlocks rows;
        /// choosing consecutive entry also rebuilds the grid so the rows after the first are
        /// renumbered.
        /// </summary>
        private void RadioButtonConsecutiveChannels_CheckedChanged(object sender, EventArgs e)
        {
            SetChannelRowsReadOnly();
            // we might already be updating from upstream, don't do it twice
            if (!IndividualStartChannels)
            {
                UpdateChannels(true);
            }
        }

        /// <summary>
        /// The first row is never locked because its start values seed the others. In consecutive
        /// mode, every later row is read-only and greyed; Color.Empty restores the inherited
        /// colour. With zero or one row the loop does nothing.
        /// </summary>
        private void SetChannelRowsReadOnly()
        {
            var readOnly = !IndividualStartChannels;
            var defaultCellStyle = IndividualStartChannels ? Color.Empty : SystemColors.Control;
            dataGridViewChannels.SuspendLayout();
            for (var i = 1; i < dataGridViewChannels.RowCount; i++)
            {
                dataGridViewChannels.Rows[i].ReadOnly = readOnly;
                dataGridViewChannels.Rows[i].DefaultCellStyle.BackColor = defaultCellStyle;
            }

            dataGridViewChannels.UpdateRowNumbers();
            dataGridViewChannels.ResumeLayout();
        }
    }
}
