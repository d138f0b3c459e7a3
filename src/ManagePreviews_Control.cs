/*
 * Shows the previews in PreviewCollections.Previews as a sorted list in a dockable panel and lets
 * the user add, edit, copy, delete, import and export them. Toolbar buttons, context-menu items
 * and key and mouse handlers all route into a few shared helpers: CheckSingleSelection,
 * ModifyPreview, ShowNewPreview and DeleteSelectedItems. Editing goes through ShowDesignView,
 * which opens FormPreviewDesign modally and records how long it stayed open. Each change to the
 * collection that goes through is followed by LoadListOfPreviews, to rebuild the list, and
 * SavePreviewFile, which hands the save to the main form. Most actions do nothing when no main
 * form can be found, and previews used by open sequence tabs are protected from editing during
 * playback and from deletion.
 */
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenriVel.Sequencer
{
    [System.Reflection.Obfuscation( Exclude = false, Feature = "preset(maximum)" )]
    public partial class ManagePreviews_Control : LORDockContent
    {
        /// <summary>
        /// Used as the window text and as the caption of most message boxes in this panel.
        /// </summary>
        private const string DialogCaption = "Previews";
        private readonly ILogger logger = Global.LogFactory.CreateLogger<ManagePreviews_Control>();

        public ManagePreviews_Control()
        {
            // Set before InitializeComponent so the designer's font-based autoscaling works from
            // this font rather than the default one.
            this.Font = SystemFonts.MessageBoxFont!;
            InitializeComponent();
        }

        /// <summary>
        /// The list allows extended multi-selection, so this can be 0, 1 or more; single-item
        /// actions check it through CheckSingleSelection.
        /// </summary>
        private int SelectedCount => listBoxItems.SelectedIndices.Count;

        /// <summary>Shows the preview design view; the time it stays open is added to the session's preview design time.</summary>
        private DialogResult ShowDesignView( FormPreviewDesign designForm )
        {
            // Elapsed time is taken from UtcNow so a local clock change while the dialog is open
            // does not skew it.
            var opened = DateTime.UtcNow;
            try
            {
                return designForm.ShowDialog( MainForm );
            }
            finally
            {
                // Runs in finally so the time is added even if the dialog throws; for example, a
                // dialog open from 10:00:00 to 10:02:30 adds 150 seconds. If no main form is
                // found, nothing is recorded.
                MainForm?.AddPreviewDesignTime( (DateTime.UtcNow - opened).TotalSeconds );
            }
        }

        private Form1? MainForm
        {
            get
            {
                // The panel may sit directly in Form1 or in a floating window owned by Form1, so
                // the owner is tried when the parent form is not Form1; otherwise the result is
                // null.
                Form1? mainForm = ParentForm as Form1;
                if (mainForm is null && ParentForm is not null)
                    mainForm = ParentForm.Owner as Form1;
                return mainForm;
            }
        }

        internal void LoadListOfPreviews()
        {
            // The selection is cleared before the items go so no selection event refers to a
            // removed item; the list is sorted, so display order does not follow the collection's
            // order.
            listBoxItems.BeginUpdate();
            listBoxItems.SelectedIndex = -1;
            listBoxItems.Items.Clear();
            listBoxItems.Items.AddRange( PreviewCollections.Previews.OfType<object>().ToArray() );
            listBoxItems.EndUpdate();
        }

        /// <summary>
        /// Edits an existing preview in place through the design dialog, then pushes the result to
        /// open sequences, the list, the saved file and the playback toolbar, but only when the
        /// dialog ends with OK.
        /// </summary>
        internal void ModifyPreview( PreviewClass preview )
        {
            Form1? mainForm = MainForm;
            if (mainForm is null)
                return;

            // A tab whose play state is not the default value counts as playing; editing is
            // refused while any such tab uses this preview.
            if (DockPanel.Contents.OfType<SequenceTab_Control>().Any( s => s.Sequence is not null && s.Sequence.Preview == preview && s.PlayState != default ))
            {
                FlexibleMessageBox.Show( mainForm, "Cannot open the preview because it is currently being used in the playback of a sequence.", DialogCaption );
                return;
            }

            try
            {
                mainForm.Cursor = Cursors.WaitCursor;
                // Kept so the list is rebuilt, and the preview reselected, only when the name
                // changed; otherwise the existing entries stay as they are.
                string previousName = preview.Name;
                using (FormPreviewDesign designForm = new FormPreviewDesign( preview, null ))
                {
                    if (ShowDesignView( designForm ) == DialogResult.OK)
                    {
                        // Raised on every accepted edit; the preview import compares this number
                        // to decide whether a file holds a newer version.
                        preview.Revision++;
                        // Open sequences on the preview take its new props and groups.
                        foreach (SequenceTab_Control tab in DockPanel.Contents.OfType<SequenceTab_Control>().Where( s => s.Sequence is not null && s.Sequence.Preview == preview ))
                            tab.Sequence.Preview = preview;
                        if (previousName != preview.Name)
                        {
                            LoadListOfPreviews();
                            listBoxItems.SelectedItem = preview;
                        }
                        SavePreviewFile();
                        mainForm.UpdatePlaybackWindowToolbar();
                    }
                }
                // The cursor is reset on both the normal and the exception path, since the main
                // form's cursor was changed for the whole operation.
                mainForm.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                mainForm.Cursor = Cursors.Default;
                // Failures are logged and reported, and the preview is not saved on this path.
                LogUtils.Instance.SendErrorToLOR( logger, ex, "ModifyPreview: " + preview.Name );
                FlexibleMessageBox.Show( mainForm, "A problem occurred while editing the preview", DialogCaption );
            }
        }

        /// <summary>
        /// Does nothing until the panel is docked; once docked it takes its background and text
        /// colours from the dock panel's theme palette.
        /// </summary>
        internal void UpdateTheme()
        {
            if (DockPanel is null)
                return;

            Color background = DockPanel.Theme.ColorPalette.CommandBarToolbarDefault.Background;
            Color text = DockPanel.Theme.ColorPalette.CommandBarMenuDefault.Text;
            this.BackColor = background;
            this.ForeColor = text;
            listBoxItems.BackColor = background;
            listBoxItems.ForeColor = text;
            DockPanel.Theme.ApplyTo( toolStrip1 );
        }

        /// <summary>
        /// Catches Delete anywhere in the panel before the focused child sees it and returns true
        /// so it goes no further; with nothing selected the user gets the "Nothing is selected"
        /// warning.
        /// </summary>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            if (keyData == Keys.Delete)
            {
                DeleteSelectedItems();
                return true;
            }
            return base.ProcessCmdKey( ref msg, keyData );
        }

        #region Event Handlers
        private void ButtonCopy_Click( object sender, EventArgs e )
        {
            CopySelectedItem();
        }

        private void ButtonDelete_Click( object sender, EventArgs e )
        {
            DeleteSelectedItems();
        }

        private void ButtonImportVis_Click( object sender, EventArgs e )
        {
            // A null result, such as from a cancelled import, makes ShowNewPreview show the cancel
            // message.
            PreviewClass? preview = PreviewHelper.ImportVisualizerToNewPreview( MainForm, logger );
            ShowNewPreview( preview, "Import of Visualizer file cancelled." );
        }

        private void ButtonModify_Click( object sender, EventArgs e )
        {
            ModifySelectedItem();
        }

        private void ButtonNew_Click( object sender, EventArgs e )
        {
            // Starts from a blank preview that is only added to the collection if the design
            // dialog ends with OK.
            ShowNewPreview( new PreviewClass( (string?)null ), "Addition of new preview cancelled." );
        }

        private void ContextMenuStrip1_Opening( object sender, CancelEventArgs e )
        {
            // The menu only opens when something is selected; right-click selection in
            // ListBoxItems_MouseDown happens first, so right-clicking blank space suppresses it.
            if (listBoxItems.SelectedIndex < 0)
                e.Cancel = true;
        }

        private void CopyToolStripMenuItem_Click( object sender, EventArgs e )
        {
            CopySelectedItem();
        }

        private void DeleteToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DeleteSelectedItems();
        }

        private void ExportPreviewToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ExportSelectedPreview();
        }

        private void ExportToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ExportSelectedPreview();
        }

        private void FormManagePreviews_Load( object sender, EventArgs e )
        {
            LoadListOfPreviews();
        }

        private void ListBoxItems_KeyDown( object sender, KeyEventArgs e )
        {
            if (e.KeyCode == Keys.Enter)
                ModifySelectedItem();
        }

        private void ListBoxItems_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            // A double-click on empty space below the items returns -1 and is ignored, so it does
            // not edit a leftover selection.
            if (listBoxItems.IndexFromPoint( e.Location ) == -1)
                return;
            ModifySelectedItem();
        }

        private void ListBoxItems_MouseDown( object sender, MouseEventArgs e )
        {
            // Right-click replaces any multi-selection with the single item under the pointer, or
            // clears it when the pointer is over no item.
            if (e.Button == MouseButtons.Right)
                listBoxItems.SelectedIndex = listBoxItems.IndexFromPoint( e.Location );
        }

        private void ModifyToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ModifySelectedItem();
        }

        private void NewAnimationSequenceToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // CheckSingleSelection has already shown a warning when the selection is not exactly
            // one preview.
            if (CheckSingleSelection() is not null)
                MainForm?.CreateSequenceAnim( listBoxItems.SelectedItem as PreviewClass );
        }

        private void NewMusicalSequenceToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if (CheckSingleSelection() is not null)
                MainForm?.CreateSequenceMusic( listBoxItems.SelectedItem as PreviewClass );
        }

        private void ToolStripButtonHelp_Click( object sender, EventArgs e )
        {
            HelpFile.ShowHelpTopic( HelpFile.Topics.preview_management );
        }
        #endregion

        /// <summary>
        /// Returns null after a warning when zero or several previews are selected, so callers only
        /// need a null check.
        /// </summary>
        private PreviewClass? CheckSingleSelection()
        {
            if (SelectedCount != 1)
            {
                FlexibleMessageBox.Show( MainForm, "Select one preview", DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return null;
            }
            return listBoxItems.SelectedItem as PreviewClass;
        }

        private void CopySelectedItem()
        {
            PreviewClass? preview = CheckSingleSelection();
            Form1? mainForm = MainForm;
            if (preview is null || mainForm is null)
                return;

            // The proposed name starts as the original name plus " - COPY", made unique by the
            // collection; a null reply from the prompt means the user cancelled.
            string? newName = PreviewHelper.PromptForPreviewName( PreviewCollections.Previews.CreateUniqueName( preview.Name + " - COPY" ) );
            if (newName is null)
                return;

            try
            {
                PreviewCollections.Previews.CreateCopy( preview, newName );
                LoadListOfPreviews();
                SavePreviewFile();
            }
            catch (Exception ex)
            {
                FlexibleMessageBox.Show( mainForm, ex.Message, DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        private void DeleteSelectedItems()
        {
            // Taken as an array before the list is rebuilt, since LoadListOfPreviews clears the
            // list's selection.
            PreviewClass[] selected = listBoxItems.SelectedItems.OfType<PreviewClass>().ToArray();
            if (selected.Length == 0)
            {
                FlexibleMessageBox.Show( MainForm, "Nothing is selected", DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            Form1? mainForm = MainForm;
            if (mainForm is null)
                return;

            if (DockPanel is not null)
            {
                // If any selected preview is used by an open sequence tab, the whole delete is
                // abandoned; only the first match is named in the message.
                PreviewClass[] inUse = DockPanel.Contents.OfType<SequenceTab_Control>()
                    .Select( t => t.Sequence?.Preview )
                    .OfType<PreviewClass>()
                    .Intersect( selected )
                    .ToArray();
                if (inUse.Length != 0)
                {
                    string inUseMessage = "\"" + inUse[0].Name + "\" cannot be deleted because it is referenced by an open sequence.";
                    FlexibleMessageBox.Show( mainForm, inUseMessage, DialogCaption );
                    return;
                }
            }

            string question = selected.Length == 1
                ? "Are you sure you want to delete \"" + selected[0].Name + "\"?"
                : $"Are you sure you want to delete {selected.Length} previews?";
            if (FlexibleMessageBox.Show( mainForm, question, DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes)
                return;

            try
            {
                // Saved so the scroll position survives the rebuild; it is restored only when it
                // is past the top and still inside the shorter list, for example 12 with only 10
                // items left stays at the default.
                int topIndex = listBoxItems.TopIndex;
                foreach (PreviewClass preview in selected)
                {
                    logger.LogInformation( "Deleting preview: {0}", preview.Name );
                    PreviewCollections.Previews.Remove( preview );
                }
                LoadListOfPreviews();
                if (topIndex > 0 && topIndex < listBoxItems.Items.Count)
                    listBoxItems.TopIndex = topIndex;
                SavePreviewFile();
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR( logger, ex, "DeleteSelectedItems" );
                FlexibleMessageBox.Show( mainForm, ex.Message, DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        private void ExportSelectedPreview()
        {
            PreviewClass? preview = CheckSingleSelection();
            Form1? mainForm = MainForm;
            if (preview is null || mainForm is null)
                return;

            using SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = Global.LORPath.GetDirectory( PathIds.Previews );
            fd.FileName = FileUtils.MakeSafeFilename( preview.Name, '_' ) + ".lorprev";
            fd.Title = "Export Preview";
            fd.OverwritePrompt = true;
            fd.CheckPathExists = true;
            fd.AddExtension = true;
            fd.DefaultExt = "lorprev";
            if (fd.ShowDialog( this ) != DialogResult.OK)
                return;

            // ExportFile reports problems into result; an exception is turned into an error there
            // as well, so one message path covers both.
            LORResult result = new LORResult();
            string? successMessage = null;
            string message;
            try
            {
                string filename = fd.FileName;
                preview.ExportFile( filename, result );
                successMessage = "Successfully exported to:\n\n" + filename;
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR( logger, ex, "ExportSelectedPreview" );
                result.AddError( ex.Message );
            }

            // Success needs both a completed call and no errors recorded; warnings alone still
            // count as success and are appended to the message.
            if (successMessage is not null && result.Success)
            {
                message = successMessage;
                if (result.WarningCount > 0)
                    message = message + "\n\nWith these warnings:\n" + result.AllWarnings;
            }
            else
            {
                message = "A problem occurred while saving the file:\n\n" + result.AllErrors;
            }
            FlexibleMessageBox.Show( mainForm, message, "Export Preview" );
        }

        private void ImportAnimationToolStripMenuItem_Click( object sender, EventArgs e )
        {
            string? filename = null;
            PreviewClass? preview;

            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.CheckFileExists = true;
                fd.Title = "Import Animation From LOR Legacy Sequence";
                fd.Filter = "LOR Legacy Sequence (*.lms, *.las)|*.lms;*.las";
                fd.InitialDirectory = Global.LORPath.GetDirectory( PathIds.Sequences );
                if (fd.ShowDialog( MainForm ) == DialogResult.OK)
                    filename = fd.FileName;
            }

            if (string.IsNullOrEmpty( filename ))
                return;

            // The new preview is named after the file, for example "Yard.lms" gives "Yard".
            preview = new PreviewClass( (string?)null ) { Name = Path.GetFileNameWithoutExtension( filename ) };
            ILORActivation activation = Global.Services.GetRequiredService<ILORActivation>();
            try
            {
                using (FormLoadLegacyAnim loadForm = new FormLoadLegacyAnim( new LegacySequenceUpgrader( filename, activation ), preview ))
                {
                    // Cancelling the load form leaves preview null, so ShowNewPreview shows the
                    // cancel message.
                    if (loadForm.ShowDialog( this ) != DialogResult.OK)
                        preview = null;
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR( logger, ex, "ImportAnimation" );
                FlexibleMessageBox.Show( MainForm, TextUtils.GetExceptionMessage( "Unable to load:\n" + filename + "\n", ex ), DialogCaption );
                // Returns here so the user sees the error and not the cancel message as well.
                return;
            }
            ShowNewPreview( preview, "Import of legacy animation cancelled." );
        }

        private void ImportPreviewToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Form1? mainForm = MainForm;
            if (mainForm is null)
                return;

            using OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Import Preview";
            fd.Filter = "Preview file (*.lorprev)|*.lorprev";
            fd.CheckFileExists = true;
            fd.InitialDirectory = Global.LORPath.GetDirectory( PathIds.Previews );
            if (fd.ShowDialog( this ) != DialogResult.OK)
                return;

            string filename = fd.FileName;
            try
            {
                // An empty Id is treated like a missing preview, since matching against existing
                // previews is done by Id.
                PreviewClass? imported = PreviewCollections.OpenPreviewImportFile( filename );
                if (imported is null || string.IsNullOrEmpty( imported.Id ))
                    throw new Exception( "No preview found in the file" );

                // With no match the file is added as a new preview; with a match the branch
                // depends on which revision is higher.
                PreviewClass? existing = PreviewCollections.Previews.FindById( imported.Id );
                if (existing is null)
                {
                    ShowNewPreview( imported, "Preview import cancelled" );
                }
                else if (existing.Revision < imported.Revision)
                {
                    string question = "The preview you are importing already exists as '" + existing.Name + "', but the import file contains a NEWER version.\nClick YES to update the existing preview with data from the import file.\nClick NO to load the import file as a new preview.";
                    DialogResult answer = FlexibleMessageBox.Show( mainForm, question, "Import Preview", MessageBoxButtons.YesNoCancel );
                    if (answer == DialogResult.Yes)
                    {
                        using FormPreviewDesign designForm = new FormPreviewDesign( existing, imported );
                        if (ShowDesignView( designForm ) == DialogResult.OK)
                        {
                            // Set one past the imported revision so the existing preview now ranks
                            // above the file; for example, importing revision 5 gives 6, and
                            // re-importing the same file then lands in the older-version branch.
                            existing.Revision = imported.Revision + 1;
                            LoadListOfPreviews();
                            SavePreviewFile();
                        }
                    }
                    else if (answer == DialogResult.No)
                    {
                        // A clone is added in place of the imported object; if Clone gives back
                        // something that is not a PreviewClass, the outer catch reports the
                        // exception.
                        PreviewClass copy = imported.Clone( true, false ) as PreviewClass
                            ?? throw new ApplicationException( "Unable to copy preview '" + imported.Name + "'" );
                        ShowNewPreview( copy, "Preview import cancelled" );
                    }
                }
                else
                {
                    // Reached when the existing revision is equal to or higher than the imported
                    // one; the user may only add the file as a separate preview or cancel.
                    string version = existing.Revision > imported.Revision ? "an OLDER version" : "the SAME version";
                    string question = $"The preview you are importing already exists as '{existing.Name}', and the import file contains {version}.\n" + "Click OK to load the import file as a separate (new) preview.";
                    if (FlexibleMessageBox.Show( mainForm, question, "Import Preview", MessageBoxButtons.OKCancel ) == DialogResult.OK)
                    {
                        PreviewClass copy = imported.Clone( true, false ) as PreviewClass
                            ?? throw new ApplicationException( "Unable to copy preview '" + imported.Name + "'" );
                        ShowNewPreview( copy, "Preview import cancelled" );
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR( logger, ex, "ImportPreviewToolStripMenuItem_Click" );
                string message = TextUtils.GetExceptionMessage( "Unable to load:\n" + filename + "\n", ex );
                FlexibleMessageBox.Show( mainForm, message, "Import Preview" );
            }
        }

        private void ModifySelectedItem()
        {
            PreviewClass? preview = CheckSingleSelection();
            if (preview is not null)
                ModifyPreview( preview );
        }

        /// <summary>
        /// Saving is handed to the main form; if none is found, nothing is saved.
        /// </summary>
        private void SavePreviewFile()
        {
            MainForm?.SavePreviewFile();
        }

        /// <summary>
        /// Runs the design dialog for a preview not yet in the collection and adds it only after
        /// OK; a null preview, or a dialog that ends without OK, shows the caller's cancel message.
        /// </summary>
        private void ShowNewPreview( PreviewClass? preview, string cancelMessage )
        {
            Form1? mainForm = MainForm;
            if (preview is null)
            {
                FlexibleMessageBox.Show( mainForm, cancelMessage, DialogCaption );
                return;
            }

            using FormPreviewDesign designForm = new FormPreviewDesign( preview, null ) { CheckForUniqueName = true };
            if (ShowDesignView( designForm ) != DialogResult.OK)
            {
                FlexibleMessageBox.Show( mainForm, cancelMessage, DialogCaption );
                return;
            }

            try
            {
                // Errors from adding or saving are shown as a warning; if the add throws, the list
                // and file stay as they were.
                PreviewCollections.Previews.Add( preview );
                LoadListOfPreviews();
                listBoxItems.SelectedItem = preview;
                SavePreviewFile();
            }
            catch (Exception ex)
            {
                FlexibleMessageBox.Show( mainForm, ex.Message, DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }
    }
}
