/*
 * A dockable tool window where the user picks which configured networks to drive and switches
 * light output on or off. UpdateNetworks fills the network check list from the licensed LOR
 * network numbers plus one DMX entry, and keeps earlier checks. It runs at construction, when
 * network preferences change and when license activation changes. UpdateLabel then sets the status
 * text and which controls are enabled. Toggling the main check box refreshes the label, asks
 * SharedOutput to update connections and raises LightControlChanged. The read-only properties
 * report the checked networks to callers.
 */
using System.Drawing;
using System.Reflection;

using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequencer.Properties;

using Microsoft.Extensions.DependencyInjection;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'CheckedListBox' is unsupported on: 'ios', 'maccatalyst', 'tvos'
namespace ZenriVel.Sequencer;

[Obfuscation(Feature = "preset(maximum)", Exclude = false)]
public class ControlLights_Control : LORDockContent, IControlLights
{
    #region Fields

    /// <summary>
    /// Items are rebuilt on every UpdateNetworks call. UpdateLabel reads its count to tell whether
    /// any network is configured at all.
    /// </summary>
    private readonly List<ListBoxNetwork> networkList = [];

    private readonly ILORActivation lorActivation;

    /// <summary>
    /// Stays true until the first UpdateNetworks pass ends. On that pass every listed network is
    /// checked instead of restoring earlier checks.
    /// </summary>
    private bool firstTime = true;

    private System.ComponentModel.IContainer? components = null;

    private CheckBox checkBoxControlLights;

    private Label label1;

    private TableLayoutPanel tableLayoutPanel2;

    private PictureBox pictureBoxOnOff;

    private CheckBox checkBoxLightsOffWhenStopped;

    private Button buttonOffNow;

    private TableLayoutPanel tableLayoutPanel1;

    private CheckedListBox checkedListBoxNetworks;

    #endregion

    #region Construction and Destruction

    /// <summary>
    ///  Initializes a new instance of the <see cref="ControlLights_Control" /> class.
    /// </summary>
    public ControlLights_Control()
    {
        // Must run first, because UpdateNetworks below uses the list box and label it creates.
        this.InitializeComponent();

        // GetRequiredService throws if no ILORActivation is registered, so construction fails in
        // that case.
        this.lorActivation = Global.Services.GetRequiredService<ILORActivation>();

        // When preferences are not loaded yet, the list stays empty until the Updated event below
        // fills it.
        if (NetworkPreferences.Instance.IsLoaded)
        {
            this.UpdateNetworks();
        }

        // Both subscriptions are removed in Dispose.
        NetworkPreferences.Instance.Updated += this.LORNetworks_OnRegistryUpdated;

        this.lorActivation.ActivationUpdate += this.Activation_ActivationUpdate;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns true if it's okay to light the lights
    /// </summary>
    public bool LightsEnabled
    {
        get => checkBoxControlLights.Checked;
        set
        {
            // The setter may be called off the UI thread, so it re-enters itself on the UI thread
            // and returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.LightsEnabled = value; }));
                return;
            }
            // Checking is refused without a licensed LOR network. With MaxLorNetwork of -1,
            // setting true leaves the box unchecked.
            checkBoxControlLights.Checked = value && this.lorActivation.MaxLorNetwork >= 0;
        }
    }

    public bool LightsOffWhenStopped
    {
        get => checkBoxLightsOffWhenStopped.Checked;
        set => checkBoxLightsOffWhenStopped.Checked = value;
    }


    /// <summary>
    /// Returns true if the user checked one or more networks, and comm listeners should run
    /// </summary>
    public bool NeedsCommListener =>
        checkedListBoxNetworks.CheckedItems.OfType<ListBoxNetwork>().Any();

    /// <summary>
    /// Returns the enabled LOR networks
    /// </summary>
    public List<int> EnabledLorNetworks => checkedListBoxNetworks.CheckedItems.OfType<ListBoxNetwork>()
        .Where(n => n.DeviceType == LORDeviceType.TheLOR)
        .Select(n => n.NetworkNumber).ToList();

    /// <summary>
    /// Returns true if we also need to trasmit DMX data
    /// </summary>
    public bool DmxEnabled => checkedListBoxNetworks.CheckedItems.OfType<ListBoxNetwork>()
        .Any(n => n.DeviceType == LORDeviceType.OpenSource);

    #endregion

    #region Methods

    /// <summary>
    /// Called when the user changes the theme on the UI
    /// </summary>
    internal void UpdateTheme()
    {
        // Theme colors come from the hosting DockPanel; until the content is docked there is none,
        // so nothing changes.
        if (this.DockPanel == null)
        {
            return;
        }
        var co = this.DockPanel.Theme.ColorPalette.CommandBarToolbarDefault.Background;
        var fo = this.DockPanel.Theme.ColorPalette.CommandBarMenuDefault.Text;
        this.BackColor = co;
        this.ForeColor = fo;
        checkedListBoxNetworks.BackColor = co;
        checkedListBoxNetworks.ForeColor = fo;
    }

    /// <summary>
    /// Event handler. Raises the <see cref="LightControlChanged"/> event.
    /// </summary>
    /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
    protected void OnLightControlChanged(EventArgs e)
    {
        this.LightControlChanged?.Invoke(this, e);
    }

    #endregion

    #region Overrides

    /// <summary>
    ///     Releases the unmanaged resources used by the <see cref="System.ComponentModel.Component" /> and optionally releases
    ///     the managed resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.components?.Dispose();
        }
        // Unsubscribed even when disposing is false, so the long-lived preferences instance and
        // activation service stop calling into this control.
        NetworkPreferences.Instance.Updated -= this.LORNetworks_OnRegistryUpdated;
        this.lorActivation.ActivationUpdate -= this.Activation_ActivationUpdate;

        base.Dispose(disposing);
    }

    #endregion

    #region Implementation

    /// <summary>
    /// A list item. ToString supplies the text the list box shows, and DeviceType plus
    /// NetworkNumber identify it when checks are restored.
    /// </summary>
    private class ListBoxNetwork(LORDeviceType deviceType, int networkNumber, string description)
    {
        public LORDeviceType DeviceType { get; } = deviceType;

        public int NetworkNumber { get; } = networkNumber;

        public override string ToString()
        {
            return description;
        }
    }

    /// <summary>
    /// May be raised on any thread; UpdateNetworks moves the work to the UI thread itself.
    /// </summary>
    private void LORNetworks_OnRegistryUpdated(object? sender, EventArgs e)
    {
        this.UpdateNetworks();
    }

    private void UpdateNetworks()
    {
        // invoke on UI thread
        if (this.InvokeRequired)
        {
            this.Invoke(this.UpdateNetworks);
            return;
        }
        // Detached while rebuilding, so Items.Clear and SetItemChecked below do not queue
        // UpdateLabel calls. It is reattached at the end.
        checkedListBoxNetworks.ItemCheck -= this.CheckedListBoxNetworks_ItemCheck;
        // Snapshot taken before Items.Clear, which drops all check states.
        var oldCheckedList = checkedListBoxNetworks.CheckedItems.OfType<ListBoxNetwork>().ToList();

        this.networkList.Clear();
        // search through all licensed LOR networks
        var maxLorNetwork = this.lorActivation.MaxLorNetwork;
        // Inclusive bound. MaxLorNetwork 2 examines networks 0, 1 and 2; -1 examines none.
        for (var i = 0; i <= maxLorNetwork; i++)
        {
            var thisOne = NetworkPreferences.Instance.GetLorNetworkInfo(i);
            if (thisOne == null)
            {
                continue;
            }

            // A network with no assigned port cannot be driven, so it is not offered.
            if (thisOne.PortId == null)
            {
                continue;
            }
            var enhanced = thisOne.Enhanced ? ", enhanced" : string.Empty;
            var description = $"LOR {thisOne.Name} on {thisOne.PortId.UnqualifiedName}{enhanced}";
            var x = new ListBoxNetwork(LORDeviceType.TheLOR, i, description);
            this.networkList.Add(x);
        }

        // add DMX if needed
        if (NetworkPreferences.Instance.DefinedDmxNetworks > 0 && this.lorActivation.SupportsNonLorNetworks)
        {
            var description = "DMX: " + NetworkPreferences.Instance.DefinedDmxNetworks.Pluralize("universe");
            var x = new ListBoxNetwork(LORDeviceType.OpenSource, 1, description);
            this.networkList.Add(x);
        } 

        // update list
        checkedListBoxNetworks.SuspendLayout();
        checkedListBoxNetworks.Items.Clear();
        // AddRange takes an object array, hence the OfType<object> conversion.
        checkedListBoxNetworks.Items.AddRange(this.networkList.OfType<object>().ToArray());

        // restore checked if needed
        for (var i = 0; i < checkedListBoxNetworks.Items.Count; i++)
        {
            var item = checkedListBoxNetworks.Items[i];
            if (item is not ListBoxNetwork network)
            {
                continue;
            }

            // Items are new instances, so matching is by device type and network number, not by
            // reference.
            if (this.firstTime || oldCheckedList.Any(ci =>
                    ci.DeviceType == network.DeviceType && ci.NetworkNumber == network.NetworkNumber))
            {
                checkedListBoxNetworks.SetItemChecked(i, true);
            }
        }

        // do not show if zero
        var visible = checkedListBoxNetworks.Items.Count > 0;
        // Hidden when no network qualifies; UpdateLabel's message then explains why.
        checkedListBoxNetworks.Visible = visible;

        checkedListBoxNetworks.ResumeLayout();

        // now okay to update checked box
        this.UpdateLabel();
        // Later rebuilds restore only the user's own checks.
        this.firstTime = false;

        checkedListBoxNetworks.ItemCheck += this.CheckedListBoxNetworks_ItemCheck;
    }

    /// <summary>
    /// Cases are tested in priority order: no license, no configured network, nothing checked,
    /// lights on, ready. While lights are on, the network list is locked.
    /// </summary>
    private void UpdateLabel()
    {
        if (this.lorActivation.MaxLorNetwork < 0)
        {
            label1.Text = "Controlling lights requires a license";
            // If the box was checked, this raises CheckedChanged and runs its handler.
            checkBoxControlLights.Checked = false;
            checkBoxControlLights.Enabled = false;
            checkedListBoxNetworks.Enabled = false;
        }
        else if (this.networkList.Count == 0)
        {
            label1.Text = "Network Preferences must be set before you can control lights";
            checkBoxControlLights.Checked = false;
            checkBoxControlLights.Enabled = false;
            checkedListBoxNetworks.Enabled = true;

        }
        else if (checkedListBoxNetworks.CheckedItems.Count == 0)
        {
            label1.Text = "Select which networks you wish to control:";
            checkBoxControlLights.Checked = false;
            checkBoxControlLights.Enabled = false;
            checkedListBoxNetworks.Enabled = true;
        }
        else if (checkBoxControlLights.Checked)
        {
            label1.Text = "To change which networks are controlled, stop controlling lights";
            checkBoxControlLights.Enabled = true;
            checkedListBoxNetworks.Enabled = false;
        }
        else
        {
            label1.Text = "Ready to control lights";
            checkBoxControlLights.Enabled = true;
            checkedListBoxNetworks.Enabled = true;
        }

        // The bulb image and the Off Now button follow the final checked state, after any
        // unchecking above.
        pictureBoxOnOff.Image =
            checkBoxControlLights.Checked ? Resources.light_bulb64_on : Resources.light_bulb64_off;
        buttonOffNow.Enabled = checkBoxControlLights.Checked;
    }

    private void CheckBoxControlLights_CheckedChanged(object? sender, EventArgs e)
    {
        // Read before UpdateLabel, which may uncheck the box, so the title matches what the user
        // asked for.
        var title = this.LightsEnabled ? "Enabling Comm Ports" : "Disabling Comm Ports";

        // Detached so that UpdateLabel unchecking the box does not re-enter this handler.
        checkBoxControlLights.CheckedChanged -= this.CheckBoxControlLights_CheckedChanged;
        this.UpdateLabel();
        checkBoxControlLights.CheckedChanged += this.CheckBoxControlLights_CheckedChanged;

        // Connections are only refreshed when a license allows LOR networks.
        if (this.lorActivation.MaxLorNetwork >= 0)
        {
            var result = SharedOutput.Instance.UpdateConnections();

            // A non-empty result is an error message to show the user.
            if (!string.IsNullOrEmpty(result))
            {
                FlexibleMessageBox.Show(this.ParentForm, result, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        this.OnLightControlChanged(EventArgs.Empty);
    }

    private void CheckedListBoxNetworks_ItemCheck(object? sender, ItemCheckEventArgs e)
    {
        // ItemCheck fires before CheckedItems changes, so UpdateLabel is deferred with BeginInvoke
        // to see the new state.
        this.BeginInvoke(this.UpdateLabel);
    }

    private void ControlLights_Control_Shown(object? sender, EventArgs e)
    {
        // Scrolls back to the top each time the window is shown.
        this.AutoScrollPosition = new Point(0, 0);
    }

    private void ButtonOffNow_Click(object? sender, EventArgs e)
    {
        // Does nothing unless light control is on.
        if (this.LightsEnabled)
        {
            SharedOutput.Instance.LightsOff();
        }
    }

    private void Activation_ActivationUpdate(object? sender, EventArgs e)
    {
        // A license change can alter MaxLorNetwork and SupportsNonLorNetworks, so the list and the
        // label are both rebuilt.
        this.UpdateNetworks();
        this.UpdateLabel();
    }

    /// <summary>
    /// Raised after every toggle of the Control Lights check box.
    /// </summary>
    public event EventHandler? LightControlChanged;

    #endregion

    #region Designer

    /// <summary>
    /// Builds the layout: a bulb row with the main check box, then the lights-off option, the Off
    /// Now button, the status label and the network list, stacked in tableLayoutPanel1. It also
    /// wires the CheckedChanged, Click and Shown handlers.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlLights_Control));
        this.label1 = new Label();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.checkBoxControlLights = new CheckBox();
        this.pictureBoxOnOff = new PictureBox();
        this.checkBoxLightsOffWhenStopped = new CheckBox();
        this.buttonOffNow = new Button();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.checkedListBoxNetworks = new CheckedListBox();
        this.tableLayoutPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxOnOff).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        //
        // label1
        //
        this.label1.AutoSize = true;
        this.label1.Location = new Point(6, 153);
        this.label1.Margin = new Padding(6, 12, 6, 6);
        this.label1.Name = "label1";
        this.label1.Size = new Size(232, 15);
        this.label1.TabIndex = 2;
        this.label1.Text = "Select which networks you wish to control:";
        //
        // tableLayoutPanel2
        //
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel2.Controls.Add(this.checkBoxControlLights, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.pictureBoxOnOff, 1, 0);
        this.tableLayoutPanel2.Location = new Point(0, 0);
        this.tableLayoutPanel2.Margin = new Padding(0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
        this.tableLayoutPanel2.Size = new Size(127, 64);
        this.tableLayoutPanel2.TabIndex = 3;
        //
        // checkBoxControlLights
        //
        this.checkBoxControlLights.Anchor = AnchorStyles.Left;
        this.checkBoxControlLights.AutoSize = true;
        this.checkBoxControlLights.FlatStyle = FlatStyle.Flat;
        this.checkBoxControlLights.Location = new Point(6, 15);
        this.checkBoxControlLights.Margin = new Padding(6, 3, 6, 3);
        this.checkBoxControlLights.Name = "checkBoxControlLights";
        this.checkBoxControlLights.Size = new Size(63, 34);
        this.checkBoxControlLights.TabIndex = 0;
        this.checkBoxControlLights.Text = "Control\r\nLights";
        this.checkBoxControlLights.UseVisualStyleBackColor = true;
        this.checkBoxControlLights.CheckedChanged += this.CheckBoxControlLights_CheckedChanged;
        //
        // pictureBoxOnOff
        //
        this.pictureBoxOnOff.Anchor = AnchorStyles.Left;
        this.pictureBoxOnOff.Image = Resources.light_bulb64_off;
        this.pictureBoxOnOff.InitialImage = null;
        this.pictureBoxOnOff.Location = new Point(75, 0);
        this.pictureBoxOnOff.Margin = new Padding(0);
        this.pictureBoxOnOff.MinimumSize = new Size(52, 64);
        this.pictureBoxOnOff.Name = "pictureBoxOnOff";
        this.pictureBoxOnOff.Size = new Size(52, 64);
        this.pictureBoxOnOff.SizeMode = PictureBoxSizeMode.Zoom;
        this.pictureBoxOnOff.TabIndex = 1;
        this.pictureBoxOnOff.TabStop = false;
        //
        // checkBoxLightsOffWhenStopped
        //
        this.checkBoxLightsOffWhenStopped.AutoSize = true;
        this.checkBoxLightsOffWhenStopped.Checked = true;
        this.checkBoxLightsOffWhenStopped.CheckState = CheckState.Checked;
        this.checkBoxLightsOffWhenStopped.FlatStyle = FlatStyle.Flat;
        this.checkBoxLightsOffWhenStopped.Location = new Point(6, 64);
        this.checkBoxLightsOffWhenStopped.Margin = new Padding(6, 0, 0, 0);
        this.checkBoxLightsOffWhenStopped.Name = "checkBoxLightsOffWhenStopped";
        this.checkBoxLightsOffWhenStopped.Size = new Size(132, 34);
        this.checkBoxLightsOffWhenStopped.TabIndex = 4;
        this.checkBoxLightsOffWhenStopped.Text = "Turn lights off when \r\nplayback stops";
        this.checkBoxLightsOffWhenStopped.UseVisualStyleBackColor = true;
        //
        // buttonOffNow
        //
        this.buttonOffNow.AutoSize = true;
        this.buttonOffNow.FlatStyle = FlatStyle.Flat;
        this.buttonOffNow.Location = new Point(6, 106);
        this.buttonOffNow.Margin = new Padding(6, 8, 0, 8);
        this.buttonOffNow.Name = "buttonOffNow";
        this.buttonOffNow.Size = new Size(136, 27);
        this.buttonOffNow.TabIndex = 5;
        this.buttonOffNow.Text = "Lights Off Now";
        this.buttonOffNow.UseVisualStyleBackColor = true;
        this.buttonOffNow.Click += this.ButtonOffNow_Click;
        //
        // tableLayoutPanel1
        //
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.checkedListBoxNetworks, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.buttonOffNow, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.checkBoxLightsOffWhenStopped, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Top;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new Size(289, 274);
        this.tableLayoutPanel1.TabIndex = 4;
        //
        // checkedListBoxNetworks
        //
        this.checkedListBoxNetworks.CheckOnClick = true;
        this.checkedListBoxNetworks.Dock = DockStyle.Top;
        this.checkedListBoxNetworks.Location = new Point(6, 174);
        this.checkedListBoxNetworks.Margin = new Padding(6, 0, 6, 6);
        this.checkedListBoxNetworks.MinimumSize = new Size(60, 100);
        this.checkedListBoxNetworks.Name = "checkedListBoxNetworks";
        this.checkedListBoxNetworks.Size = new Size(277, 94);
        this.checkedListBoxNetworks.TabIndex = 1;
        //
        // ControlLights_Control
        //
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new Size(289, 357);
        this.Controls.Add(this.tableLayoutPanel1);
        this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float
                         | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
                         | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight
                         | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop
                         | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
        this.DoubleBuffered = true;
        this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        this.HideOnClose = true;
        this.Icon = (Icon?)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new Size(140, 140);
        this.Name = "ControlLights_Control";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "Control Lights";
        this.Shown += this.ControlLights_Control_Shown;
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxOnOff).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'CheckedListBox' is unsupported on: 'ios', 'maccatalyst', 'tvos'
