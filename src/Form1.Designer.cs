namespace ZenriVel.Sequencer {
    public partial class Form1 : FormBaseSequencer, MediaPlayer.IProcessKey {
        #region Windows Form Designer generated code
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            openFileDialogSeq = new System.Windows.Forms.OpenFileDialog();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            musicalSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            animationSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            file8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportAsS4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportAsProtectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportFSEQFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            v1UncompressedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            v2UncompressedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sequenceInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileReferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewSequenceFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mediaFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertMediaToWAVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertToAnimationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeSequenceLengthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            skewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            windowsCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openDesignViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            assignPreviewToSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manageArchivedPropsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manageRGBAggregatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            managePictureEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteGridRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addLoopLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addEmptyBeatChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addSubsequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addRGBAggregateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            smoothToFadesLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            moderateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aggressiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            makeSelectionTheDefaultForNewSequencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gridConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            effectGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            beatWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mIDIWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tapperWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            vUWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            sequencerPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            keyboardPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            themeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoomPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveZoomPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            applySavedPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            applySystemDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewStartPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            playbackWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            controlLightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewCurrentEffectWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewAudioSettingsWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorWindow = new System.Windows.Forms.ToolStripSeparator();
            floatCurrentWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resetWindowLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            shortcutKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            visitZenriVelOnTheWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            upgradeZenriVelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            timerFileWatcher = new System.Windows.Forms.Timer(components);
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabelLeft = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelFiller = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelControlLights = new System.Windows.Forms.ToolStripStatusLabel();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, sequenceToolStripMenuItem, toolsToolStripMenuItem, windowsToolStripMenuItem, helpToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            menuStrip1.Size = new System.Drawing.Size(784, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newToolStripMenuItem, openToolStripMenuItem, recentFilesToolStripMenuItem, saveToolStripMenuItem, saveAsToolStripMenuItem, saveCopyToolStripMenuItem, exportAsS4ToolStripMenuItem, exportAsProtectedToolStripMenuItem, exportFSEQFileToolStripMenuItem, closeToolStripMenuItem, closeAllToolStripMenuItem, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { musicalSequenceToolStripMenuItem, animationSequenceToolStripMenuItem });
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            newToolStripMenuItem.Text = "&New";
            // 
            // musicalSequenceToolStripMenuItem
            // 
            musicalSequenceToolStripMenuItem.Name = "musicalSequenceToolStripMenuItem";
            musicalSequenceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            musicalSequenceToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            musicalSequenceToolStripMenuItem.Tag = "File_New_Musical";
            musicalSequenceToolStripMenuItem.Text = "Musical Sequence";
            musicalSequenceToolStripMenuItem.Click += NewMusicalSequenceToolStripMenuItem_Click;
            // 
            // animationSequenceToolStripMenuItem
            // 
            animationSequenceToolStripMenuItem.Name = "animationSequenceToolStripMenuItem";
            animationSequenceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt;
            animationSequenceToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            animationSequenceToolStripMenuItem.Tag = "File_New_Animation";
            animationSequenceToolStripMenuItem.Text = "Animation Sequence";
            animationSequenceToolStripMenuItem.Click += NewAnimationSequenceToolStripMenuItem_Click;
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeyDisplayString = "";
            openToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            openToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            openToolStripMenuItem.Tag = "File_Open";
            openToolStripMenuItem.Text = "&Open...";
            openToolStripMenuItem.Click += OpenToolStripMenuItem_Click;
            // 
            // recentFilesToolStripMenuItem
            // 
            recentFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { file1ToolStripMenuItem, file2ToolStripMenuItem, file3ToolStripMenuItem, file4ToolStripMenuItem, file5ToolStripMenuItem, file6ToolStripMenuItem, file7ToolStripMenuItem, file8ToolStripMenuItem });
            recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            recentFilesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            recentFilesToolStripMenuItem.Text = "&Recent Files";
            // 
            // file1ToolStripMenuItem
            // 
            file1ToolStripMenuItem.Name = "file1ToolStripMenuItem";
            file1ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file1ToolStripMenuItem.Text = "File 1";
            file1ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file2ToolStripMenuItem
            // 
            file2ToolStripMenuItem.Name = "file2ToolStripMenuItem";
            file2ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file2ToolStripMenuItem.Text = "File 2";
            file2ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file3ToolStripMenuItem
            // 
            file3ToolStripMenuItem.Name = "file3ToolStripMenuItem";
            file3ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file3ToolStripMenuItem.Text = "File 3";
            file3ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file4ToolStripMenuItem
            // 
            file4ToolStripMenuItem.Name = "file4ToolStripMenuItem";
            file4ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file4ToolStripMenuItem.Text = "File 4";
            file4ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file5ToolStripMenuItem
            // 
            file5ToolStripMenuItem.Name = "file5ToolStripMenuItem";
            file5ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file5ToolStripMenuItem.Text = "File 5";
            file5ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file6ToolStripMenuItem
            // 
            file6ToolStripMenuItem.Name = "file6ToolStripMenuItem";
            file6ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file6ToolStripMenuItem.Text = "File 6";
            file6ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file7ToolStripMenuItem
            // 
            file7ToolStripMenuItem.Name = "file7ToolStripMenuItem";
            file7ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file7ToolStripMenuItem.Text = "File 7";
            file7ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // file8ToolStripMenuItem
            // 
            file8ToolStripMenuItem.Name = "file8ToolStripMenuItem";
            file8ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            file8ToolStripMenuItem.Text = "File 8";
            file8ToolStripMenuItem.Click += OpenMRUFile;
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Image = Properties.Resources.Save;
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeyDisplayString = "";
            saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            saveToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            saveToolStripMenuItem.Tag = "File_Save";
            saveToolStripMenuItem.Text = "&Save";
            saveToolStripMenuItem.Click += SaveToolStripMenuItem_Click;
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift;
            saveAsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            saveAsToolStripMenuItem.Tag = "File_Save_As";
            saveAsToolStripMenuItem.Text = "Save &As...";
            saveAsToolStripMenuItem.Click += SaveAsToolStripMenuItem_Click;
            // 
            // saveCopyToolStripMenuItem
            // 
            saveCopyToolStripMenuItem.Name = "saveCopyToolStripMenuItem";
            saveCopyToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control;
            saveCopyToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            saveCopyToolStripMenuItem.Tag = "File_Save_Copy";
            saveCopyToolStripMenuItem.Text = "Save A C&opy";
            saveCopyToolStripMenuItem.Click += SaveCopyToolStripMenuItem_Click;
            // 
            // exportAsS4ToolStripMenuItem
            // 
            exportAsS4ToolStripMenuItem.Name = "exportAsS4ToolStripMenuItem";
            exportAsS4ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            exportAsS4ToolStripMenuItem.Tag = "File_Export_Legacy";
            exportAsS4ToolStripMenuItem.Text = "Export as LMS/LAS";
            exportAsS4ToolStripMenuItem.Click += ExportAsLegacyToolStripMenuItem_Click;
            // 
            // exportAsProtectedToolStripMenuItem
            // 
            exportAsProtectedToolStripMenuItem.Name = "exportAsProtectedToolStripMenuItem";
            exportAsProtectedToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            exportAsProtectedToolStripMenuItem.Text = "&Export as Protected";
            exportAsProtectedToolStripMenuItem.Click += ExportAsProtectedToolStripMenuItem_Click;
            // 
            // exportFSEQFileToolStripMenuItem
            // 
            exportFSEQFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { v1UncompressedToolStripMenuItem, v2UncompressedToolStripMenuItem });
            exportFSEQFileToolStripMenuItem.Name = "exportFSEQFileToolStripMenuItem";
            exportFSEQFileToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            exportFSEQFileToolStripMenuItem.Text = "Export as FSEQ File";
            // 
            // v1UncompressedToolStripMenuItem
            // 
            v1UncompressedToolStripMenuItem.Name = "v1UncompressedToolStripMenuItem";
            v1UncompressedToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            v1UncompressedToolStripMenuItem.Text = "V1 Uncompressed";
            v1UncompressedToolStripMenuItem.Click += ExportFseqV1UncompressedToolStripMenuItem_Click;
            // 
            // v2UncompressedToolStripMenuItem
            // 
            v2UncompressedToolStripMenuItem.Name = "v2UncompressedToolStripMenuItem";
            v2UncompressedToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            v2UncompressedToolStripMenuItem.Text = "V2 Uncompressed";
            v2UncompressedToolStripMenuItem.Click += ExportFseqV2UncompressedToolStripMenuItem_Click;
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.ShortcutKeyDisplayString = "";
            closeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control;
            closeToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            closeToolStripMenuItem.Tag = "File_Close";
            closeToolStripMenuItem.Text = "&Close";
            closeToolStripMenuItem.Click += CloseToolStripMenuItem_Click;
            // 
            // closeAllToolStripMenuItem
            // 
            closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            closeAllToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift;
            closeAllToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            closeAllToolStripMenuItem.Tag = "File_Close_All";
            closeAllToolStripMenuItem.Text = "C&lose All";
            closeAllToolStripMenuItem.Click += CloseAllToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            exitToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            exitToolStripMenuItem.Tag = "Exit_Program";
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += ExitToolStripMenuItem_Click;
            // 
            // sequenceToolStripMenuItem
            // 
            sequenceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { sequenceInformationToolStripMenuItem, fileReferencesToolStripMenuItem, viewSequenceFolderToolStripMenuItem, mediaFileToolStripMenuItem, convertMediaToWAVFileToolStripMenuItem, convertToAnimationToolStripMenuItem, changeSequenceLengthToolStripMenuItem, skewToolStripMenuItem, windowsCommandToolStripMenuItem, openDesignViewToolStripMenuItem, assignPreviewToSequenceToolStripMenuItem, manageArchivedPropsToolStripMenuItem, manageRGBAggregatesToolStripMenuItem, managePictureEffectsToolStripMenuItem, deleteGridRowsToolStripMenuItem, addNewToolStripMenuItem, smoothToFadesLevelToolStripMenuItem, gridConfigToolStripMenuItem });
            sequenceToolStripMenuItem.Name = "sequenceToolStripMenuItem";
            sequenceToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            sequenceToolStripMenuItem.Text = "&Sequence";
            sequenceToolStripMenuItem.DropDownOpening += SequenceToolStripMenuItem_DropDownOpening;
            // 
            // sequenceInformationToolStripMenuItem
            // 
            sequenceInformationToolStripMenuItem.Name = "sequenceInformationToolStripMenuItem";
            sequenceInformationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            sequenceInformationToolStripMenuItem.Text = "Sequence &Information";
            sequenceInformationToolStripMenuItem.Click += SequenceInformationToolStripMenuItem_Click;
            // 
            // fileReferencesToolStripMenuItem
            // 
            fileReferencesToolStripMenuItem.Name = "fileReferencesToolStripMenuItem";
            fileReferencesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            fileReferencesToolStripMenuItem.Text = "&File References";
            fileReferencesToolStripMenuItem.Click += FileReferencesToolStripMenuItem_Click;
            // 
            // viewSequenceFolderToolStripMenuItem
            // 
            viewSequenceFolderToolStripMenuItem.Image = Properties.Resources.FolderClosed;
            viewSequenceFolderToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            viewSequenceFolderToolStripMenuItem.Name = "viewSequenceFolderToolStripMenuItem";
            viewSequenceFolderToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            viewSequenceFolderToolStripMenuItem.Text = "&View Sequence Folder";
            viewSequenceFolderToolStripMenuItem.Click += ViewSequenceFolderToolStripMenuItem_Click;
            // 
            // mediaFileToolStripMenuItem
            // 
            mediaFileToolStripMenuItem.Image = Properties.Resources.Music_Note_Double_16;
            mediaFileToolStripMenuItem.Name = "mediaFileToolStripMenuItem";
            mediaFileToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            mediaFileToolStripMenuItem.Text = "&Media File";
            mediaFileToolStripMenuItem.Click += MediaFileToolStripMenuItem_Click;
            // 
            // convertMediaToWAVFileToolStripMenuItem
            // 
            convertMediaToWAVFileToolStripMenuItem.Name = "convertMediaToWAVFileToolStripMenuItem";
            convertMediaToWAVFileToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            convertMediaToWAVFileToolStripMenuItem.Text = "C&onvert Media to WAV file";
            convertMediaToWAVFileToolStripMenuItem.Click += ConvertMediaToWavFileToolStripMenuItem_Click;
            // 
            // convertToAnimationToolStripMenuItem
            // 
            convertToAnimationToolStripMenuItem.Name = "convertToAnimationToolStripMenuItem";
            convertToAnimationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            convertToAnimationToolStripMenuItem.Text = "Conv&ert to Animation";
            convertToAnimationToolStripMenuItem.Click += ConvertToAnimationToolStripMenuItem_Click;
            // 
            // changeSequenceLengthToolStripMenuItem
            // 
            changeSequenceLengthToolStripMenuItem.Name = "changeSequenceLengthToolStripMenuItem";
            changeSequenceLengthToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            changeSequenceLengthToolStripMenuItem.Text = "Change Sequence &Length";
            changeSequenceLengthToolStripMenuItem.Click += ChangeSequenceLengthToolStripMenuItem_Click;
            // 
            // skewToolStripMenuItem
            // 
            skewToolStripMenuItem.Name = "skewToolStripMenuItem";
            skewToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            skewToolStripMenuItem.Text = "S&kew All";
            skewToolStripMenuItem.Click += SkewToolStripMenuItem_Click;
            // 
            // windowsCommandToolStripMenuItem
            // 
            windowsCommandToolStripMenuItem.Image = Properties.Resources.command_prompt_c;
            windowsCommandToolStripMenuItem.Name = "windowsCommandToolStripMenuItem";
            windowsCommandToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            windowsCommandToolStripMenuItem.Text = "Windows &Command";
            windowsCommandToolStripMenuItem.Click += WindowsCommandToolStripMenuItem_Click;
            // 
            // openDesignViewToolStripMenuItem
            // 
            openDesignViewToolStripMenuItem.Name = "openDesignViewToolStripMenuItem";
            openDesignViewToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            openDesignViewToolStripMenuItem.Text = "Preview &Design";
            openDesignViewToolStripMenuItem.Click += OpenDesignViewToolStripMenuItem_Click;
            // 
            // assignPreviewToSequenceToolStripMenuItem
            // 
            assignPreviewToSequenceToolStripMenuItem.Name = "assignPreviewToSequenceToolStripMenuItem";
            assignPreviewToSequenceToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            assignPreviewToSequenceToolStripMenuItem.Text = "Assign Different &Preview";
            assignPreviewToSequenceToolStripMenuItem.Click += AssignPreviewToSequenceToolStripMenuItem_Click;
            // 
            // manageArchivedPropsToolStripMenuItem
            // 
            manageArchivedPropsToolStripMenuItem.Image = Properties.Resources.at_sign2;
            manageArchivedPropsToolStripMenuItem.Name = "manageArchivedPropsToolStripMenuItem";
            manageArchivedPropsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            manageArchivedPropsToolStripMenuItem.Text = "Manage &Archived Props";
            manageArchivedPropsToolStripMenuItem.Click += ManageArchivedPropsToolStripMenuItem_Click;
            // 
            // manageRGBAggregatesToolStripMenuItem
            // 
            manageRGBAggregatesToolStripMenuItem.Name = "manageRGBAggregatesToolStripMenuItem";
            manageRGBAggregatesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            manageRGBAggregatesToolStripMenuItem.Text = "Manage &RGB Aggregates";
            manageRGBAggregatesToolStripMenuItem.Click += ManageRGBAggregatesToolStripMenuItem_Click;
            // 
            // managePictureEffectsToolStripMenuItem
            // 
            managePictureEffectsToolStripMenuItem.Name = "managePictureEffectsToolStripMenuItem";
            managePictureEffectsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            managePictureEffectsToolStripMenuItem.Text = "Manage Picture Effects";
            managePictureEffectsToolStripMenuItem.Click += ManagePictureEffectsToolStripMenuItem_Click;
            // 
            // deleteGridRowsToolStripMenuItem
            // 
            deleteGridRowsToolStripMenuItem.Image = Properties.Resources.DeleteHS;
            deleteGridRowsToolStripMenuItem.Name = "deleteGridRowsToolStripMenuItem";
            deleteGridRowsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            deleteGridRowsToolStripMenuItem.Text = "Motion Row Cleanup";
            deleteGridRowsToolStripMenuItem.Click += DeleteGridRowsToolStripMenuItem_Click;
            // 
            // addNewToolStripMenuItem
            // 
            addNewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addLoopLevelToolStripMenuItem, addEmptyBeatChannelToolStripMenuItem, addSubsequenceToolStripMenuItem, addRGBAggregateToolStripMenuItem });
            addNewToolStripMenuItem.Image = Properties.Resources.plus_16;
            addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            addNewToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            addNewToolStripMenuItem.Text = "Add &New";
            // 
            // addLoopLevelToolStripMenuItem
            // 
            addLoopLevelToolStripMenuItem.Name = "addLoopLevelToolStripMenuItem";
            addLoopLevelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            addLoopLevelToolStripMenuItem.Text = "L&oop Level";
            addLoopLevelToolStripMenuItem.Click += AddLoopLevelToolStripMenuItem_Click;
            // 
            // addEmptyBeatChannelToolStripMenuItem
            // 
            addEmptyBeatChannelToolStripMenuItem.Name = "addEmptyBeatChannelToolStripMenuItem";
            addEmptyBeatChannelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            addEmptyBeatChannelToolStripMenuItem.Text = "Beat Channel";
            addEmptyBeatChannelToolStripMenuItem.Click += AddEmptyBeatChannelToolStripMenuItem_Click;
            // 
            // addSubsequenceToolStripMenuItem
            // 
            addSubsequenceToolStripMenuItem.Name = "addSubsequenceToolStripMenuItem";
            addSubsequenceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            addSubsequenceToolStripMenuItem.Text = "Subse&quence";
            addSubsequenceToolStripMenuItem.Click += AddSubsequenceToolStripMenuItem_Click;
            // 
            // addRGBAggregateToolStripMenuItem
            // 
            addRGBAggregateToolStripMenuItem.Name = "addRGBAggregateToolStripMenuItem";
            addRGBAggregateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            addRGBAggregateToolStripMenuItem.Text = "RGB Aggregate";
            addRGBAggregateToolStripMenuItem.Click += AddRGBAggregateToolStripMenuItem_Click;
            // 
            // smoothToFadesLevelToolStripMenuItem
            // 
            smoothToFadesLevelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { noneToolStripMenuItem, mildToolStripMenuItem, moderateToolStripMenuItem, aggressiveToolStripMenuItem, toolStripSeparator4, makeSelectionTheDefaultForNewSequencesToolStripMenuItem });
            smoothToFadesLevelToolStripMenuItem.Name = "smoothToFadesLevelToolStripMenuItem";
            smoothToFadesLevelToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            smoothToFadesLevelToolStripMenuItem.Text = "Smooth To Fades Level";
            // 
            // noneToolStripMenuItem
            // 
            noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            noneToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            noneToolStripMenuItem.Tag = "";
            noneToolStripMenuItem.Text = "None";
            noneToolStripMenuItem.Click += NoneToolStripMenuItem_Click;
            // 
            // mildToolStripMenuItem
            // 
            mildToolStripMenuItem.Name = "mildToolStripMenuItem";
            mildToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            mildToolStripMenuItem.Tag = "";
            mildToolStripMenuItem.Text = "Mild";
            mildToolStripMenuItem.Click += MildToolStripMenuItem_Click;
            // 
            // moderateToolStripMenuItem
            // 
            moderateToolStripMenuItem.Name = "moderateToolStripMenuItem";
            moderateToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            moderateToolStripMenuItem.Tag = "";
            moderateToolStripMenuItem.Text = "Moderate";
            moderateToolStripMenuItem.Click += ModerateToolStripMenuItem_Click;
            // 
            // aggressiveToolStripMenuItem
            // 
            aggressiveToolStripMenuItem.Name = "aggressiveToolStripMenuItem";
            aggressiveToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            aggressiveToolStripMenuItem.Tag = "";
            aggressiveToolStripMenuItem.Text = "Aggressive";
            aggressiveToolStripMenuItem.Click += AggressiveToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(341, 6);
            // 
            // makeSelectionTheDefaultForNewSequencesToolStripMenuItem
            // 
            makeSelectionTheDefaultForNewSequencesToolStripMenuItem.Name = "makeSelectionTheDefaultForNewSequencesToolStripMenuItem";
            makeSelectionTheDefaultForNewSequencesToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            makeSelectionTheDefaultForNewSequencesToolStripMenuItem.Text = "Make current setting the default for new sequences";
            makeSelectionTheDefaultForNewSequencesToolStripMenuItem.Click += SetSmoothToFadesDefaultToolStripMenuItem_Click;
            // 
            // gridConfigToolStripMenuItem
            // 
            gridConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { exportToolStripMenuItem, importToolStripMenuItem });
            gridConfigToolStripMenuItem.Name = "gridConfigToolStripMenuItem";
            gridConfigToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            gridConfigToolStripMenuItem.Text = "&Grid Configuration";
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            exportToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            exportToolStripMenuItem.Text = "&Export";
            exportToolStripMenuItem.Click += ExportChannelConfigToolStripMenuItem_Click;
            // 
            // importToolStripMenuItem
            // 
            importToolStripMenuItem.Name = "importToolStripMenuItem";
            importToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            importToolStripMenuItem.Text = "&Import";
            importToolStripMenuItem.Click += ImportChannelConfigToolStripMenuItem_Click;
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { effectGeneratorToolStripMenuItem, toolStripSeparator1, beatWizardToolStripMenuItem, mIDIWizardToolStripMenuItem, tapperWizardToolStripMenuItem, vUWizardToolStripMenuItem, toolStripSeparator3, sequencerPreferencesToolStripMenuItem, keyboardPreferencesToolStripMenuItem, themeToolStripMenuItem, zoomPreferencesToolStripMenuItem });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            toolsToolStripMenuItem.Text = "&Tools";
            toolsToolStripMenuItem.DropDownOpening += ToolsToolStripMenuItem_DropDownOpening;
            // 
            // effectGeneratorToolStripMenuItem
            // 
            effectGeneratorToolStripMenuItem.Image = Properties.Resources.MotionEffect;
            effectGeneratorToolStripMenuItem.Name = "effectGeneratorToolStripMenuItem";
            effectGeneratorToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            effectGeneratorToolStripMenuItem.Tag = "Motion_Effect_Generator";
            effectGeneratorToolStripMenuItem.Text = "&Motion Effect Generator";
            effectGeneratorToolStripMenuItem.Click += EffectGeneratorToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // beatWizardToolStripMenuItem
            // 
            beatWizardToolStripMenuItem.Name = "beatWizardToolStripMenuItem";
            beatWizardToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            beatWizardToolStripMenuItem.Tag = "Audio_Beats_Wizard";
            beatWizardToolStripMenuItem.Text = "Beat Wizard";
            beatWizardToolStripMenuItem.Click += BeatWizardToolStripMenuItem_Click;
            // 
            // mIDIWizardToolStripMenuItem
            // 
            mIDIWizardToolStripMenuItem.Name = "mIDIWizardToolStripMenuItem";
            mIDIWizardToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            mIDIWizardToolStripMenuItem.Tag = "Audio_MIDI_Wizard";
            mIDIWizardToolStripMenuItem.Text = "MIDI File Wizard";
            mIDIWizardToolStripMenuItem.Click += MidiWizardToolStripMenuItem_Click;
            // 
            // tapperWizardToolStripMenuItem
            // 
            tapperWizardToolStripMenuItem.Name = "tapperWizardToolStripMenuItem";
            tapperWizardToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            tapperWizardToolStripMenuItem.Tag = "Audio_Tapper_Wizard";
            tapperWizardToolStripMenuItem.Text = "Tapper Wizard";
            tapperWizardToolStripMenuItem.Click += TapperWizardToolStripMenuItem_Click;
            // 
            // vUWizardToolStripMenuItem
            // 
            vUWizardToolStripMenuItem.Name = "vUWizardToolStripMenuItem";
            vUWizardToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            vUWizardToolStripMenuItem.Tag = "Audio_VU_Wizard";
            vUWizardToolStripMenuItem.Text = "VU Wizard";
            vUWizardToolStripMenuItem.Click += VuWizardToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // sequencerPreferencesToolStripMenuItem
            // 
            sequencerPreferencesToolStripMenuItem.Image = Properties.Resources.gear3;
            sequencerPreferencesToolStripMenuItem.Name = "sequencerPreferencesToolStripMenuItem";
            sequencerPreferencesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            sequencerPreferencesToolStripMenuItem.Tag = "Sequencer_Preferences";
            sequencerPreferencesToolStripMenuItem.Text = "Sequencer Preferences";
            sequencerPreferencesToolStripMenuItem.Click += SequencerPreferencesToolStripMenuItem_Click;
            // 
            // keyboardPreferencesToolStripMenuItem
            // 
            keyboardPreferencesToolStripMenuItem.Image = Properties.Resources.keyboard;
            keyboardPreferencesToolStripMenuItem.Name = "keyboardPreferencesToolStripMenuItem";
            keyboardPreferencesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            keyboardPreferencesToolStripMenuItem.Text = "Keyboard Preferences";
            keyboardPreferencesToolStripMenuItem.Click += KeyboardPreferencesToolStripMenuItem_Click;
            // 
            // themeToolStripMenuItem
            // 
            themeToolStripMenuItem.Name = "themeToolStripMenuItem";
            themeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            themeToolStripMenuItem.Text = "Theme";
            themeToolStripMenuItem.Click += ThemeToolStripMenuItem_Click;
            // 
            // zoomPreferencesToolStripMenuItem
            // 
            zoomPreferencesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { saveZoomPreferencesToolStripMenuItem, applySavedPreferencesToolStripMenuItem, applySystemDefaultsToolStripMenuItem });
            zoomPreferencesToolStripMenuItem.Image = Properties.Resources.zoom;
            zoomPreferencesToolStripMenuItem.Name = "zoomPreferencesToolStripMenuItem";
            zoomPreferencesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            zoomPreferencesToolStripMenuItem.Text = "Zoom Preferences";
            // 
            // saveZoomPreferencesToolStripMenuItem
            // 
            saveZoomPreferencesToolStripMenuItem.Name = "saveZoomPreferencesToolStripMenuItem";
            saveZoomPreferencesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            saveZoomPreferencesToolStripMenuItem.Text = "Save Zoom Preferences";
            saveZoomPreferencesToolStripMenuItem.Click += SaveZoomPreferencesToolStripMenuItem_Click;
            // 
            // applySavedPreferencesToolStripMenuItem
            // 
            applySavedPreferencesToolStripMenuItem.Name = "applySavedPreferencesToolStripMenuItem";
            applySavedPreferencesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            applySavedPreferencesToolStripMenuItem.Text = "Apply Saved Preferences";
            applySavedPreferencesToolStripMenuItem.Click += ApplySavedPreferencesToolStripMenuItem_Click;
            // 
            // applySystemDefaultsToolStripMenuItem
            // 
            applySystemDefaultsToolStripMenuItem.Name = "applySystemDefaultsToolStripMenuItem";
            applySystemDefaultsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            applySystemDefaultsToolStripMenuItem.Text = "Apply System Defaults";
            applySystemDefaultsToolStripMenuItem.Click += ApplySystemDefaultsToolStripMenuItem_Click;
            // 
            // windowsToolStripMenuItem
            // 
            windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { viewStartPageToolStripMenuItem, playbackWindowToolStripMenuItem, previewsToolStripMenuItem, controlLightsToolStripMenuItem, viewCurrentEffectWindowToolStripMenuItem, viewAudioSettingsWindowToolStripMenuItem, toolStripSeparatorWindow, floatCurrentWindowToolStripMenuItem, resetWindowLayoutToolStripMenuItem });
            windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            windowsToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            windowsToolStripMenuItem.Text = "&Window";
            windowsToolStripMenuItem.DropDownOpening += WindowsToolStripMenuItem_DropDownOpening;
            // 
            // viewStartPageToolStripMenuItem
            // 
            viewStartPageToolStripMenuItem.Name = "viewStartPageToolStripMenuItem";
            viewStartPageToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            viewStartPageToolStripMenuItem.Text = "View Start Page";
            viewStartPageToolStripMenuItem.Click += ViewStartPageToolStripMenuItem_Click;
            // 
            // playbackWindowToolStripMenuItem
            // 
            playbackWindowToolStripMenuItem.Name = "playbackWindowToolStripMenuItem";
            playbackWindowToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            playbackWindowToolStripMenuItem.Text = "View Playback Window";
            playbackWindowToolStripMenuItem.Click += PlaybackWindowToolStripMenuItem_Click;
            // 
            // previewsToolStripMenuItem
            // 
            previewsToolStripMenuItem.Name = "previewsToolStripMenuItem";
            previewsToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            previewsToolStripMenuItem.Text = "View Previews Window";
            previewsToolStripMenuItem.Click += PreviewsToolStripMenuItem_Click;
            // 
            // controlLightsToolStripMenuItem
            // 
            controlLightsToolStripMenuItem.Name = "controlLightsToolStripMenuItem";
            controlLightsToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            controlLightsToolStripMenuItem.Text = "View Control Lights Window";
            controlLightsToolStripMenuItem.Click += ControlLightsToolStripMenuItem_Click;
            // 
            // viewCurrentEffectWindowToolStripMenuItem
            // 
            viewCurrentEffectWindowToolStripMenuItem.Name = "viewCurrentEffectWindowToolStripMenuItem";
            viewCurrentEffectWindowToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            viewCurrentEffectWindowToolStripMenuItem.Text = "View Effect Samples Window";
            viewCurrentEffectWindowToolStripMenuItem.Click += ViewEffectSamplesWindowToolStripMenuItem_Click;
            // 
            // viewAudioSettingsWindowToolStripMenuItem
            // 
            viewAudioSettingsWindowToolStripMenuItem.Name = "viewAudioSettingsWindowToolStripMenuItem";
            viewAudioSettingsWindowToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            viewAudioSettingsWindowToolStripMenuItem.Text = "View Audio Settings Window";
            viewAudioSettingsWindowToolStripMenuItem.Click += ViewAudioSettingsWindowToolStripMenuItem_Click;
            // 
            // toolStripSeparatorWindow
            // 
            toolStripSeparatorWindow.Name = "toolStripSeparatorWindow";
            toolStripSeparatorWindow.Size = new System.Drawing.Size(223, 6);
            // 
            // floatCurrentWindowToolStripMenuItem
            // 
            floatCurrentWindowToolStripMenuItem.Name = "floatCurrentWindowToolStripMenuItem";
            floatCurrentWindowToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            floatCurrentWindowToolStripMenuItem.Text = "Float Current Window";
            floatCurrentWindowToolStripMenuItem.Click += FloatCurrentWindowToolStripMenuItem_Click;
            // 
            // resetWindowLayoutToolStripMenuItem
            // 
            resetWindowLayoutToolStripMenuItem.Name = "resetWindowLayoutToolStripMenuItem";
            resetWindowLayoutToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            resetWindowLayoutToolStripMenuItem.Text = "Reset Window Layout";
            resetWindowLayoutToolStripMenuItem.Click += ResetWindowLayoutToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { viewHelpToolStripMenuItem, indexToolStripMenuItem, searchToolStripMenuItem, shortcutKeysToolStripMenuItem, toolStripSeparator2, visitZenriVelOnTheWebToolStripMenuItem, aboutToolStripMenuItem, upgradeZenriVelToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "&Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            viewHelpToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            viewHelpToolStripMenuItem.Text = "&Contents";
            viewHelpToolStripMenuItem.Click += ViewHelpToolStripMenuItem_Click;
            // 
            // indexToolStripMenuItem
            // 
            indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            indexToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            indexToolStripMenuItem.Text = "&Index";
            indexToolStripMenuItem.Click += HelpIndexToolStripMenuItem_Click;
            // 
            // searchToolStripMenuItem
            // 
            searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            searchToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            searchToolStripMenuItem.Text = "&Search";
            searchToolStripMenuItem.Click += HelpSearchToolStripMenuItem_Click;
            // 
            // shortcutKeysToolStripMenuItem
            // 
            shortcutKeysToolStripMenuItem.Image = Properties.Resources.keyboard;
            shortcutKeysToolStripMenuItem.Name = "shortcutKeysToolStripMenuItem";
            shortcutKeysToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            shortcutKeysToolStripMenuItem.Text = "Shortcut &Keys";
            shortcutKeysToolStripMenuItem.Click += ShortcutKeysToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(261, 6);
            // 
            // visitZenriVelOnTheWebToolStripMenuItem
            // 
            visitZenriVelOnTheWebToolStripMenuItem.Image = Properties.Resources.RALLEREX_animation_24;
            visitZenriVelOnTheWebToolStripMenuItem.Name = "visitZenriVelOnTheWebToolStripMenuItem";
            visitZenriVelOnTheWebToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            visitZenriVelOnTheWebToolStripMenuItem.Text = "&Visit ZenriVel on the Web";
            visitZenriVelOnTheWebToolStripMenuItem.Click += VisitZenriVelOnTheWebToolStripMenuItem_Click;
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            aboutToolStripMenuItem.Text = "&About the ZenriVel Sequencer";
            aboutToolStripMenuItem.Click += AboutToolStripMenuItem_Click;
            // 
            // upgradeZenriVelToolStripMenuItem
            // 
            upgradeZenriVelToolStripMenuItem.Name = "upgradeZenriVelToolStripMenuItem";
            upgradeZenriVelToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            upgradeZenriVelToolStripMenuItem.Text = "&Register or Upgrade ZenriVel";
            upgradeZenriVelToolStripMenuItem.Click += UpgradeZenriVelToolStripMenuItem_Click;
            // 
            // dockPanel1
            // 
            dockPanel1.DefaultFloatWindowSize = new System.Drawing.Size(600, 400);
            dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel1.Location = new System.Drawing.Point(0, 24);
            dockPanel1.Name = "dockPanel1";
            dockPanel1.Size = new System.Drawing.Size(784, 515);
            dockPanel1.TabIndex = 1;
            dockPanel1.ActiveDocumentChanged += DockPanel1_ActiveDocumentChanged;
            // 
            // timerFileWatcher
            // 
            timerFileWatcher.Interval = 1000;
            timerFileWatcher.Tick += TimerFileWatcher_Tick;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabelLeft, toolStripStatusLabelFiller, toolStripStatusLabelControlLights });
            statusStrip1.Location = new System.Drawing.Point(0, 539);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(784, 22);
            statusStrip1.TabIndex = 4;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelLeft
            // 
            toolStripStatusLabelLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripStatusLabelLeft.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            toolStripStatusLabelLeft.Name = "toolStripStatusLabelLeft";
            toolStripStatusLabelLeft.Size = new System.Drawing.Size(10, 20);
            toolStripStatusLabelLeft.Text = " ";
            // 
            // toolStripStatusLabelFiller
            // 
            toolStripStatusLabelFiller.Name = "toolStripStatusLabelFiller";
            toolStripStatusLabelFiller.Size = new System.Drawing.Size(738, 17);
            toolStripStatusLabelFiller.Spring = true;
            // 
            // toolStripStatusLabelControlLights
            // 
            toolStripStatusLabelControlLights.Image = Properties.Resources.LightsOff;
            toolStripStatusLabelControlLights.Name = "toolStripStatusLabelControlLights";
            toolStripStatusLabelControlLights.Size = new System.Drawing.Size(16, 17);
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(dockPanel1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            ForeColor = System.Drawing.SystemColors.ControlText;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            MinimumSize = new System.Drawing.Size(800, 600);
            Name = "Form1";
            Text = "ZenriVel S6 Sequencer";
            FormClosing += Form1_FormClosing;
            FormClosed += Form1_FormClosed;
            Load += Form1_Load;
            Shown += Form1_ShownAsync;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
                #endregion

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
                // The watcher and the shared presets' event would otherwise hand changes to this closed window.
                fileSystemWatcherCommonData?.Dispose();
                IntensityRangeCollection.DataUpdated -= IntensityRangeCollection_DataUpdated;
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.OpenFileDialog openFileDialogSeq;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem musicalSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem animationSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAsS4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAsProtectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportFSEQFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem v1UncompressedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem v2UncompressedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sequenceInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileReferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewSequenceFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediaFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertMediaToWAVFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToAnimationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeSequenceLengthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDesignViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignPreviewToSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageArchivedPropsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageRGBAggregatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem managePictureEffectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGridRowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addLoopLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEmptyBeatChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSubsequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRGBAggregateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smoothToFadesLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mildToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moderateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggressiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem makeSelectionTheDefaultForNewSequencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem effectGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem beatWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mIDIWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tapperWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vUWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem sequencerPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keyboardPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem themeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveZoomPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applySavedPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applySystemDefaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewStartPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playbackWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlLightsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewCurrentEffectWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewAudioSettingsWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorWindow;
        private System.Windows.Forms.ToolStripMenuItem floatCurrentWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetWindowLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shortcutKeysToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem visitZenriVelOnTheWebToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeZenriVelToolStripMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.Timer timerFileWatcher;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLeft;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFiller;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelControlLights;
    }
}
