/*
 * Presents the shared palette collection, `SequenceCollections.Palettes`, in a dialog and edits it
 * there. The user can pick a palette, save `CurrentPalette` under a new name, rename, copy,
 * delete, reorder or sort entries, or build a palette from colour text on the clipboard. Each
 * handler works on the shared collection first, then calls `LoadPalette` to rebuild the list from
 * it. Handlers set `Changed` after their edit; rename, copy and delete set it only when the call
 * does not throw. After the dialog closes with OK, the caller reads the choice through
 * `GetSelectedPaletteString`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.NameIdCollection;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer.Properties;
using SkiaSharp;

namespace ZenriVel.Sequencer;

[System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
public partial class FormPaletteManagement : FormBaseSequencer
{
	/// <summary>
	/// The list is left empty here; the `Load` handler fills it.
	/// </summary>
	public FormPaletteManagement()
	{
		InitializeComponent();
		Changed = false;
		InitContent();
		listBoxPalette.CalcItemHeight(24);
	}

	/// <summary>
	/// Only the constructor clears this, so it stays true for the life of the form once any edit
	/// succeeds.
	/// </summary>
	public bool Changed { get; private set; }

	/// <summary>
	/// Parsed by `String2Palette` when Save Current is clicked, so it must be set before the dialog
	/// is shown.
	/// </summary>
	public string CurrentPalette { get; set; }

	/// <summary>
	/// Yields null when no row is selected.
	/// </summary>
	public string GetSelectedPaletteString()
	{
		return (listBoxPalette.SelectedItem as PaletteClass)?.Palette2String();
	}

	private void FormPaletteManagement_Load(object sender, EventArgs e)
	{
		LoadPalette();
		listBoxPalette.Focus();
	}

	/// <summary>
	/// Rebuilding the items drops the selection, so handlers that want to keep a row selected set
	/// it again afterwards.
	/// </summary>
	private void LoadPalette()
	{
		listBoxPalette.SuspendLayout();
		listBoxPalette.Items.Clear();
		listBoxPalette.Items.AddRange(SequenceCollections.Palettes.ObjectArray());
		listBoxPalette.ResumeLayout();
	}

	/// <summary>
	/// Returns true when a row is selected; otherwise it warns the user and returns false.
	/// </summary>
	private bool Validate()
	{
		if (listBoxPalette.SelectedIndex >= 0)
		{
			return true;
		}

		FlexibleMessageBox.Show(this, Resources.Invalid_Index, Resources.Index_Under_Selected,
			MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		return false;
	}

	/// <summary>
	/// A null selection simply returns without the warning that `Validate` would show.
	/// </summary>
	private void buttonRename_Click(object sender, EventArgs e)
	{
		var oldName = listBoxPalette.SelectedItem?.ToString();
		if (oldName == null)
		{
			return;
		}

		if (InputBox.ShowDialog(Resources.Rename_Title, Resources.Rename_Message + oldName + Resources.Rename_Message2, oldName,
			    out var newName, InputBoxResultType.FileName) !=
		    DialogResult.OK)
		{
			return;
		}

		try
		{
			SequenceCollections.Palettes.Rename(oldName, newName);
			Changed = true;
		}
		catch (Exception ex)
		{
			FlexibleMessageBox.Show(this, ex.Message, Resources.Invalid_Operation, MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
		}

		// Reloads even after a failed rename, so the list always matches the collection.
		LoadPalette();
	}

	private void buttonDelete_Click(object sender, EventArgs e)
	{
		if (!Validate())
		{
			return;
		}

		var name = listBoxPalette.SelectedItem?.ToString();
		if (name == null)
		{
			return;
		}

		var question = Resources.Delete_Message + name + Resources.Delete_Message2;
		if (FlexibleMessageBox.Show(this, question, Resources.Delete_Title, MessageBoxButtons.YesNo) !=
		    DialogResult.Yes)
		{
			return;
		}

		// Selection is cleared before the removal, and the list is rebuilt with selection disabled
		// before the previous mode is restored.
		var selectionMode = listBoxPalette.SelectionMode;
		try
		{
			listBoxPalette.SelectedIndex = -1;
			SequenceCollections.Palettes.RemoveName(name);
			Changed = true;
		}
		catch (Exception ex)
		{
			FlexibleMessageBox.Show(this, ex.Message, Resources.Invalid_Operation, MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
		}

		listBoxPalette.SelectionMode = System.Windows.Forms.SelectionMode.None;
		LoadPalette();
		listBoxPalette.SelectionMode = selectionMode;
	}

	private void buttonCopy_Click(object sender, EventArgs e)
	{
		if (!Validate())
		{
			return;
		}

		var srcName = listBoxPalette.SelectedItem?.ToString();
		if (srcName == null)
		{
			return;
		}

		// The suggested name is the source name plus a suffix.
		if (InputBox.ShowDialog(Resources.Copy_Title, Resources.Copy_Name, srcName + Resources.Copy_Suffix,
			    out var newName) != DialogResult.OK)
		{
			return;
		}

		try
		{
			SequenceCollections.Palettes.CopyName(srcName, newName);
			Changed = true;
		}
		catch (Exception ex)
		{
			FlexibleMessageBox.Show(this, ex.Message, Resources.Invalid_Operation, MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
		}

		LoadPalette();
	}

	private void buttonSelect_Click(object sender, EventArgs e)
	{
		if (listBoxPalette.SelectedIndex < 0)
		{
			return;
		}

		DialogResult = DialogResult.OK;
		Close();
	}

	/// <summary>
	/// Prompts again on empty or whitespace-only input until the user cancels, which returns null.
	/// The name comes back untrimmed, so callers trim it.
	/// </summary>
	private static string AskName(string hint)
	{
		string name;
		while (InputBox.ShowDialog(Resources.Save_Title, hint, out name, InputBoxResultType.FileName) != DialogResult.Cancel)
		{
			if (!string.IsNullOrEmpty(name) && name.Trim().Length != 0)
			{
				return name;
			}
		}

		return null;
	}

	private void buttonSave_Click(object sender, EventArgs e)
	{
		var name = AskName(Resources.Save_Message);
		if (string.IsNullOrEmpty(name))
		{
			return;
		}

		var palette = new PaletteClass();
		palette.String2Palette(CurrentPalette);
		palette.Name = name.Trim();
		SequenceCollections.Palettes.Add(palette);
		Changed = true;
		LoadPalette();
	}

	private void buttonUp_Click(object sender, EventArgs e)
	{
		var i = listBoxPalette.SelectedIndex;
		// Index 0 is already at the top, and -1 means nothing is selected.
		if (i <= 0)
		{
			return;
		}

		SequenceCollections.Palettes.MoveUp(i);
		LoadPalette();
		// Keeps the moved item selected, for example an item at index 3 moves to 2 and row 2 is
		// reselected.
		listBoxPalette.SelectedIndex = i - 1;
		Changed = true;
	}

	private void buttonDown_Click(object sender, EventArgs e)
	{
		var i = listBoxPalette.SelectedIndex;
		// The last row cannot move down; with 5 items, i = 4 returns here.
		if (i < 0 || i >= listBoxPalette.Items.Count - 1)
		{
			return;
		}

		SequenceCollections.Palettes.MoveDown(i);
		LoadPalette();
		listBoxPalette.SelectedIndex = i + 1;
		Changed = true;
	}

	private void buttonSort_Click(object sender, EventArgs e)
	{
		if (SequenceCollections.Palettes.Count == 0)
		{
			return;
		}

		// Orders by name without regard to case, in the current culture. No row is reselected
		// afterwards.
		SequenceCollections.Palettes.Sort(delegate(PaletteClass x, PaletteClass y)
		{
			return string.Compare(x.Name, y.Name, StringComparison.CurrentCultureIgnoreCase);
		});
		LoadPalette();
		Changed = true;
	}

	private void buttonCreate_Click(object sender, EventArgs e)
	{
		try
		{
			var data = Clipboard.GetText();
			if (string.IsNullOrEmpty(data))
			{
				FlexibleMessageBox.Show(this, Resources.Invalid_Data, Resources.Create_Title);
				return;
			}

			// Splits on commas when any are present, otherwise on whitespace. Tokens that
			// `SKColor.TryParse` rejects are skipped.
			var arr = data.Contains(',') ? data.Split(',') : data.Split();
			var pl = new List<ColorPairChecked>();
			foreach (var i in arr)
			{
				if (SKColor.TryParse(i, out var cl))
				{
					// Only the first parsed colour is marked checked.
					pl.Add(new ColorPairChecked(cl, cl, pl.Count == 0));
				}

				if (pl.Count >= 6)
				{
					break;
				}
			}

			if (pl.Count == 0)
			{
				FlexibleMessageBox.Show(this, Resources.Invalid_Data2, Resources.Create_Title);
				return;
			}

			// Pads to exactly six entries, so "#FF0000 #00FF00" gives two colours plus four
			// unchecked black ones.
			while (pl.Count < 6)
			{
				pl.Add(new ColorPairChecked(SKColors.Black, SKColors.Black, false));
			}

			var name = AskName(Resources.Create_Title);
			if (string.IsNullOrEmpty(name))
			{
				return;
			}

			var palette = new PaletteClass { Name = name.Trim() };
			palette.Load(pl);
			SequenceCollections.Palettes.Add(palette);
			Changed = true;
			LoadPalette();
		}
		catch (Exception ex)
		{
			// Any failure from the clipboard, parsing or adding is reported here, with its
			// exception message appended.
			FlexibleMessageBox.Show(this, Resources.Error_Message2 + ex.Message, Resources.Create_Title);
		}
	}
}
