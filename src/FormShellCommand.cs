/*
 * Lets the user choose what shell command a sequence runs: none, one picked from the shared
 * ShellCommands list, or a new command line typed in or chosen through a file dialog, along with
 * the window style to launch it with. The constructor binds the combo box to CommandList and
 * preselects the entry matching the given key. After the dialog returns OK, callers read IsNone,
 * IsExisting, IsNew, ExistingKey, ShellCommand and WindowStyle. Delete calls DeleteEntry on
 * shellCommands at once rather than waiting for OK.
 */
using ZenriVel.DotNetShared;

namespace ZenriVel.Sequencer;

[System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
#pragma warning disable CA1001
public partial class FormShellCommand : CommonControls.FormFixedDialog
#pragma warning restore CA1001
{
	/// <summary>
	/// Shared command store; it fills the combo box and receives deletions directly.
	/// </summary>
	private readonly ShellCommands shellCommands;

	public FormShellCommand(ShellCommands shellCommands, string commandKey)
	{
		InitializeComponent();
		this.shellCommands = shellCommands;
		var list = this.shellCommands.CommandList;

		// With no saved commands the Existing option is disabled and the combo box stays unbound,
		// so ExistingKey yields null.
		if (0 == list.Count)
		{
			radioButtonCmdExisting.Enabled = false;
			return;
		}

		_ = comboBoxCmdExisting.DataSource = list;
		// A blank key or no match gives -1; a key matching the third entry gives 2, which is then
		// selected.
		int x = string.IsNullOrWhiteSpace(commandKey) ? -1 : list.FindIndex(c => c.Key == commandKey);
		if (x >= 0)
		{
			radioButtonCmdExisting.Checked = true;
			comboBoxCmdExisting.SelectedIndex = x;
			return;
		}

		// Falls back to No command but still selects the first entry, so switching to Existing
		// shows a valid item.
		radioButtonCmdNone.Checked = true;
		comboBoxCmdExisting.SelectedIndex = 0;
	}

	internal bool IsNone =>
		radioButtonCmdNone.Checked;

	internal bool IsExisting =>
		radioButtonCmdExisting.Checked;

	internal bool IsNew =>
		radioButtonCmdNew.Checked;

	/// <summary>
	/// Null when nothing is selected or the combo box is unbound.
	/// </summary>
	internal string? ExistingKey =>
		comboBoxCmdExisting.SelectedItem is ShellCommands.ReadonlyCommand c ? c.Key : null;

	internal string? ShellCommand
	{
		get => textBoxCmdNew.Text;

		set => textBoxCmdNew.Text = value;
	}

	internal int WindowStyle
	{
		get
		{
			// Checked in a fixed order with MinFocus as the fallback, so any unmatched state reads
			// as minimized with focus.
			if (radioButtonHidden.Checked) { return (int)ShellCommands.ShowStyle.Hidden; }
			if (radioButtonNormalFocus.Checked) { return (int)ShellCommands.ShowStyle.NormalFocus; }
			if (radioButtonMaxFocus.Checked) { return (int)ShellCommands.ShowStyle.MaximizedFocus; }
			if (radioButtonNormalNoFocus.Checked) { return (int)ShellCommands.ShowStyle.NormalNoFocus; }
			if (radioButtonMinNoFocus.Checked) { return (int)ShellCommands.ShowStyle.MinNoFocus; }
			return (int)ShellCommands.ShowStyle.MinFocus;
		}

		set
		{
			switch (value)
			{
				case (int)ShellCommands.ShowStyle.Hidden:
					radioButtonHidden.Checked = true;
					break;

				case (int)ShellCommands.ShowStyle.NormalFocus:
					radioButtonNormalFocus.Checked = true;
					break;

				case (int)ShellCommands.ShowStyle.MaximizedFocus:
					radioButtonMaxFocus.Checked = true;
					break;

				case (int)ShellCommands.ShowStyle.NormalNoFocus:
					radioButtonNormalNoFocus.Checked = true;
					break;

				case (int)ShellCommands.ShowStyle.MinNoFocus:
					radioButtonMinNoFocus.Checked = true;
					break;

				// Unknown values select MinFocus, matching the getter's fallback, so setting an
				// unknown number and reading it back returns MinFocus.
				default:
					radioButtonMinFocus.Checked = true;
					break;
			}
		}
	}

	private void RadioButtonCmdExisting_CheckedChanged(object sender, EventArgs e)
	{
		// The chained assignment enables or disables the combo box and both of its buttons along
		// with the Existing option.
		_ = buttonDelete.Enabled = comboBoxCmdExisting.Enabled = buttonCopy.Enabled = radioButtonCmdExisting.Checked;
	}

	private void RadioButtonCmdNew_CheckedChanged(object sender, EventArgs e)
	{
		_ = buttonSelectNew.Enabled = textBoxCmdNew.Enabled = radioButtonCmdNew.Checked;
	}

	private void ButtonSelectNew_Click(object sender, EventArgs e)
	{
		if (DialogResult.OK == openFileDialog1.ShowDialog(this))
		{
			textBoxCmdNew.Text = openFileDialog1.FileName;
		}
	}

	private void ButtonOK_Click(object sender, EventArgs e)
	{
		if ((radioButtonCmdNew.Checked) && (string.IsNullOrWhiteSpace(textBoxCmdNew.Text)))
		{
			CommonControls.FlexibleMessageBox.Show(this, "New command cannot be blank", Text);
			// buttonOK carries no DialogResult (under Mono a modal dialog closes as soon as it is
			// set), so the dialog stays open for the user to correct the entry.
			DialogResult = DialogResult.None;
		}
		else
		{
			DialogResult = DialogResult.OK;
		}
	}

	private void ButtonHelp_Click(object sender, EventArgs e)
	{
		HelpFile.ShowHelpTopic(HelpFile.Topics.shell_commands);
	}

	/// <summary>
	/// Copies the selected entry into the New fields without switching options, so the text box
	/// stays disabled until New is checked.
	/// </summary>
	private void ButtonCopy_Click(object sender, EventArgs e)
	{
		if (comboBoxCmdExisting.SelectedItem is ShellCommands.ReadonlyCommand c)
		{
			textBoxCmdNew.Text = c.ShellCommand;
			WindowStyle = c.WindowStyle;
		}
	}

	private void ButtonDelete_Click(object sender, EventArgs e)
	{
		if (comboBoxCmdExisting.SelectedItem is not ShellCommands.ReadonlyCommand c)
		{
			return;
		}

		string s1 = "Are you sure you want to remove:\n\n" + c.ShellCommand;

		if (DialogResult.Yes != CommonControls.FlexibleMessageBox.Show(this, s1, Text, MessageBoxButtons.YesNo))
		{
			return;
		}

		shellCommands.DeleteEntry(c.Key);

		// Clearing the binding first lets the rebind below show the list without the deleted
		// entry.
		comboBoxCmdExisting.DataSource = null;

		var list = shellCommands.CommandList;

		// Once the last entry is gone, Existing is disabled and the combo box is left unbound.
		if (list.Count == 0)
		{
			radioButtonCmdExisting.Enabled = false;
			return;
		}

		_ = comboBoxCmdExisting.DataSource = list;
		comboBoxCmdExisting.SelectedIndex = 0;
	}
}
