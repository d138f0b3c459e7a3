namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanelOuter = new System.Windows.Forms.TableLayoutPanel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            tableLayoutPanelLeft = new System.Windows.Forms.TableLayoutPanel();
            toolStripGridView = new ZenriVel.CommonControls.TableLayoutToolStrip();
            toolStripComboBoxGridView = new ZenriVel.CommonControls.ComboBoxEx();
            toolStripDropDownButtonGridViewMenu = new System.Windows.Forms.ToolStripDropDownButton();
            addNewViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            renameViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveViewAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorGridViews = new System.Windows.Forms.ToolStripSeparator();
            appendPropsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resetPropsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resetBeatChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loopLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            beatChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            subsequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rGBAggregateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sortFirstLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            condensedViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            expandAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            collapseAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            beatChannelRowCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gridConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeView1 = new ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv();
            contextMenuStripProps = new System.Windows.Forms.ContextMenuStrip(components);
            viewPropDefinitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorPropDef = new System.Windows.Forms.ToolStripSeparator();
            expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorExpandCollapse = new System.Windows.Forms.ToolStripSeparator();
            insertPropsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertPropsAboveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertPropsBelowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertToGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            duplicateChildrenToNewGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            degroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeGroupNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hideItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hideShowGroupMembersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToOtherGridViewToolStripMenuItemProps = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            sortChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            byNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            byColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            byRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            byColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            byPhysicalChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            reverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setChannelNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            motionEffectRowPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addMotionEffectRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            subdivideIntoSectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeMotionEffectRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeArchivePropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modifySubsequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeSubsequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modifyRGBAggregateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteRGBAggregateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            addChannelLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeChannelLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            displayThumbnailsUsingThisPropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            nodeTextBox1 = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            treeView0 = new ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv();
            contextMenuStripMetaChannels = new System.Windows.Forms.ContextMenuStrip(components);
            addBeatChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modifyBeatChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeBeatChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            beatWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mIDIWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tapperWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            vUWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addLoopRowAboveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addLoopLevelBelowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeLoopLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeAllLoopsOnLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorBeats = new System.Windows.Forms.ToolStripSeparator();
            convertToGroupToolStripMenuItemBeats = new System.Windows.Forms.ToolStripMenuItem();
            duplicateChildrenToNewGroupToolStripMenuItemBeats = new System.Windows.Forms.ToolStripMenuItem();
            degroupToolStripMenuItemBeats = new System.Windows.Forms.ToolStripMenuItem();
            changeGroupNameToolStripMenuItemBeats = new System.Windows.Forms.ToolStripMenuItem();
            removeChannelFromGridViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            nodeTextBox0 = new ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox();
            tableLayoutPanelRight = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelGrid = new System.Windows.Forms.TableLayoutPanel();
            timeline_Control1 = new TimelineControl();
            contextMenuStripTimeline = new System.Windows.Forms.ContextMenuStrip(components);
            zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoom5SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoom10SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoom15SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoomToPlayRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            setPlayRangeStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setPlayRangeEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            showAudioSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            playbackMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMarker0 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMarker1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMarker2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMarker3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMarker4 = new System.Windows.Forms.ToolStripMenuItem();
            hScrollBar1 = new System.Windows.Forms.HScrollBar();
            tableLayoutPanelScroll = new System.Windows.Forms.TableLayoutPanel();
            vScrollBar1 = new System.Windows.Forms.VScrollBar();
            vScrollBar0 = new System.Windows.Forms.VScrollBar();
            glControlGrid = new OpenTK.GLControl();
            contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(components);
            insertLoopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertOnEffectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            twinkleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            shimmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertMotionEffectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            superStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemFadeDown = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemFadeUp = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMax = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemMin = new System.Windows.Forms.ToolStripMenuItem();
            chaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            customChaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            matchingFillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            promptForNewEffectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fadeDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fadeUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            maxIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            minIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modifyExistingEffectsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            backgroundEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertToolbarEffectAsFadeDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertToolbarEffectAsFadeUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertToolbarEffectAtMaxIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertToolbarEffectAtMinIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            foregroundEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modifyMaxIntensityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            modifyMinIntensityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            modifyFadeUpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            modifyFadeDownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            changeToFadeDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeToFadeUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modifyExistingEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            applyColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            applyHueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            capAtMaxIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            floorAtMinIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            increaseIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            decreaseIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            scaleIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            advancedToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            soundLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            skewRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toggleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fadeDownEachCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fadeUpEachCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            effectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            pasteSpecialToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            timingMarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertTimingAtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertTimingAtSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            insertMultipleTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            subdivideTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteSelectedTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resizeTimingsToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resizeTimingsToEqualTimesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            copyTimingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteTimingAt0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteTimingAtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteMultipleTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            flowLayoutPanelSelectActions = new System.Windows.Forms.FlowLayoutPanel();
            contextMenuStripToolbar3 = new System.Windows.Forms.ContextMenuStrip(components);
            iconAndTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            iconOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            clickingEffectTypeSelectsCreateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            essentialColorButtonsOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tableLayoutPanelAction = new System.Windows.Forms.TableLayoutPanel();
            toolStripSelectAction = new ZenriVel.CommonControls.ToolStripEx();
            toolStripRadioButtonSelect = new ZenriVel.CommonControls.ToolStripRadioButtonSplit();
            selectCellsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            effectSegmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectFreeformToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            withCTRLKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectCellsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            selectEffectsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            effectSegmentsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            selectRowsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            selectFreeformToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            selectModeSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripRadioButtonCreateEffect = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonToggle = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonFill = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonSplitChase = new ZenriVel.CommonControls.ToolStripRadioButtonSplit();
            rowModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chaseAutomaticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chaseEachRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chaseEachPropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearSelectionFirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sameRowTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripRadioButtonChangeIntensity = new ZenriVel.CommonControls.ToolStripRadioButton();
            labelSelectAction = new System.Windows.Forms.Label();
            tableLayoutPanelRange = new System.Windows.Forms.TableLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            toolStripIntensity = new ZenriVel.CommonControls.ToolStripEx();
            toolStripNumericUpDown1 = new ZenriVel.CommonControls.ToolStripNumericUpDown();
            toolStripNumericUpDown2 = new ZenriVel.CommonControls.ToolStripNumericUpDown();
            toolStripDropDownButtonIntensityPresets = new System.Windows.Forms.ToolStripDropDownButton();
            fullScale0100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            lowerHalf050ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            upperHalf50100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            manageIntensityPresetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripRadioButtonMax = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonMin = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonFadeUp = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonFadeDown = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonDragFade = new ZenriVel.CommonControls.ToolStripRadioButton();
            tableLayoutPanelEffectCategory = new System.Windows.Forms.TableLayoutPanel();
            labelCurrentEffect = new System.Windows.Forms.Label();
            toolStripEffectType = new ZenriVel.CommonControls.ToolStripEx();
            toolStripRadioButtonChannel = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonColor = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonMotion = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripRadioButtonSuperStar = new ZenriVel.CommonControls.ToolStripRadioButton();
            tableLayoutPanelChannelEffect = new System.Windows.Forms.TableLayoutPanel();
            toolStripChannelEffect = new System.Windows.Forms.ToolStrip();
            toolStripButtonEffectOn = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripButtonEffectShimmer = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripButtonEffectTwinkle = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripButtonEffectDmx = new ZenriVel.CommonControls.ToolStripRadioButton();
            label4 = new System.Windows.Forms.Label();
            tableLayoutPanelChannelDmxIntensity = new System.Windows.Forms.TableLayoutPanel();
            toolStripDmxIntensity = new System.Windows.Forms.ToolStrip();
            toolStripNumericUpDownDmx1 = new ZenriVel.CommonControls.ToolStripNumericUpDown();
            toolStripNumericUpDownDmx2 = new ZenriVel.CommonControls.ToolStripNumericUpDown();
            label5 = new System.Windows.Forms.Label();
            tableLayoutPanelColorStart = new System.Windows.Forms.TableLayoutPanel();
            toolStripColorStart = new System.Windows.Forms.ToolStrip();
            toolStripButtonColorStartChoose = new System.Windows.Forms.ToolStripButton();
            toolStripButtonColorStartRandom = new System.Windows.Forms.ToolStripButton();
            toolStripButtonColorStartCopy = new System.Windows.Forms.ToolStripButton();
            label7 = new System.Windows.Forms.Label();
            tableLayoutPanelColorSample = new System.Windows.Forms.TableLayoutPanel();
            label9 = new System.Windows.Forms.Label();
            colorTransitionPanelSample = new ZenriVel.CommonControls.ColorTransitionPanel();
            tableLayoutPanelColorEnd = new System.Windows.Forms.TableLayoutPanel();
            label11 = new System.Windows.Forms.Label();
            toolStripColorEnd = new System.Windows.Forms.ToolStrip();
            toolStripButtonColorEndChoose = new System.Windows.Forms.ToolStripButton();
            toolStripButtonColorEndRandom = new System.Windows.Forms.ToolStripButton();
            toolStripButtonColorEndCopy = new System.Windows.Forms.ToolStripButton();
            toolStripCheckboxIgnoreEndColor = new ZenriVel.CommonControls.ToolStripCheckbox();
            tableLayoutPanelColorBoth = new System.Windows.Forms.TableLayoutPanel();
            label6 = new System.Windows.Forms.Label();
            toolStripColorBoth = new System.Windows.Forms.ToolStrip();
            toolStripButtonColorBothRandom = new System.Windows.Forms.ToolStripButton();
            toolStripButtonColorBothSwap = new System.Windows.Forms.ToolStripButton();
            tableLayoutPanelColorFav = new System.Windows.Forms.TableLayoutPanel();
            label8 = new System.Windows.Forms.Label();
            toolStripColorFav = new System.Windows.Forms.ToolStrip();
            toolStripButtonColorSave = new System.Windows.Forms.ToolStripButton();
            tableLayoutPanelColorClick = new System.Windows.Forms.TableLayoutPanel();
            toolStripColorClick = new System.Windows.Forms.ToolStrip();
            toolStripCheckboxColorFillOnClick = new ZenriVel.CommonControls.ToolStripCheckbox();
            label14 = new System.Windows.Forms.Label();
            tableLayoutPanelSourceMotion = new System.Windows.Forms.TableLayoutPanel();
            toolStripSourceMotion = new System.Windows.Forms.ToolStrip();
            toolStripButtonSourceNew = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripButtonSourcePlayback = new ZenriVel.CommonControls.ToolStripRadioButton();
            toolStripButtonSourceSamples = new ZenriVel.CommonControls.ToolStripRadioButton();
            label12 = new System.Windows.Forms.Label();
            tableLayoutPanelSourceSuperStar = new System.Windows.Forms.TableLayoutPanel();
            toolStripSourceSuperStar = new System.Windows.Forms.ToolStrip();
            toolStripRadioButtonSuperStarNew = new ZenriVel.CommonControls.ToolStripRadioButton();
            label13 = new System.Windows.Forms.Label();
            ribbon1 = new System.Windows.Forms.Ribbon();
            contextMenuStripToolbar2 = new System.Windows.Forms.ContextMenuStrip(components);
            largeRibbonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mediumRibbonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            compactRibbonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ribbonTab1 = new System.Windows.Forms.RibbonTab();
            ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
            ribbonButtonSave = new System.Windows.Forms.RibbonButton();
            ribbonButtonUndo = new System.Windows.Forms.RibbonButton();
            ribbonButtonRedo = new System.Windows.Forms.RibbonButton();
            ribbonPanelClipboard = new System.Windows.Forms.RibbonPanel();
            ribbonButtonCut = new System.Windows.Forms.RibbonButton();
            ribbonButtonCopy = new System.Windows.Forms.RibbonButton();
            ribbonButtonPaste = new System.Windows.Forms.RibbonButton();
            ribbonButtonPasteSpecial = new System.Windows.Forms.RibbonButton();
            ribbonButtonRepeat = new System.Windows.Forms.RibbonButton();
            ribbonPanelPasteMode = new System.Windows.Forms.RibbonPanel();
            ribbonButtonClipboardName = new System.Windows.Forms.RibbonButton();
            ribbonComboBoxPasteMode = new System.Windows.Forms.RibbonComboBox();
            ribbonButtonPasteByCell = new System.Windows.Forms.RibbonButton();
            ribbonButtonPasteByTime = new System.Windows.Forms.RibbonButton();
            ribbonButtonPasteStretch = new System.Windows.Forms.RibbonButton();
            ribbonButtonPasteRepeat = new System.Windows.Forms.RibbonButton();
            ribbonPanelPlay = new System.Windows.Forms.RibbonPanel();
            ribbonButtonPlayAll = new System.Windows.Forms.RibbonButton();
            ribbonButtonPlayHereToEnd = new System.Windows.Forms.RibbonButton();
            ribbonButtonPlayStartToHere = new System.Windows.Forms.RibbonButton();
            ribbonButtonPlayVisible = new System.Windows.Forms.RibbonButton();
            ribbonButtonPlaySelection = new System.Windows.Forms.RibbonButton();
            ribbonButtonPause = new System.Windows.Forms.RibbonButton();
            ribbonButtonStop = new System.Windows.Forms.RibbonButton();
            ribbonButtonPlayLoop = new System.Windows.Forms.RibbonButton();
            ribbonComboBoxPlaySpeed = new System.Windows.Forms.RibbonComboBox();
            ribbonButtonSpeed1_2x = new System.Windows.Forms.RibbonButton();
            ribbonButtonSpeed3_4x = new System.Windows.Forms.RibbonButton();
            ribbonButtonSpeedNormal = new System.Windows.Forms.RibbonButton();
            ribbonButtonSpeed2x = new System.Windows.Forms.RibbonButton();
            ribbonPanelNudge = new System.Windows.Forms.RibbonPanel();
            ribbonButtonNudgeLeft = new System.Windows.Forms.RibbonButton();
            ribbonButtonNudgeRight = new System.Windows.Forms.RibbonButton();
            ribbonButtonNudgeShorten = new System.Windows.Forms.RibbonButton();
            ribbonButtonNudgeLengthen = new System.Windows.Forms.RibbonButton();
            ribbonButtonNudgeDrag = new System.Windows.Forms.RibbonButton();
            ribbonPanelZoom = new System.Windows.Forms.RibbonPanel();
            ribbonButtonZoomShorter = new System.Windows.Forms.RibbonButton();
            ribbonButtonZoomTaller = new System.Windows.Forms.RibbonButton();
            ribbonButtonZoomTimeOut = new System.Windows.Forms.RibbonButton();
            ribbonButtonZoomTimeIn = new System.Windows.Forms.RibbonButton();
            ribbonPanelVisibility = new System.Windows.Forms.RibbonPanel();
            ribbonButtonPlaybackWindow = new System.Windows.Forms.RibbonButton();
            ribbonButtonWaveform = new System.Windows.Forms.RibbonButton();
            tableLayoutPanelToolbarTop = new System.Windows.Forms.TableLayoutPanel();
            toolStripPreview = new ZenriVel.CommonControls.ToolStripEx();
            contextMenuStripToolbar1 = new System.Windows.Forms.ContextMenuStrip(components);
            timingToolbarLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            timingToolbarRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripPictureBoxPreviewCalc = new ZenriVel.CommonControls.ToolStripPictureBox();
            toolStripButtonPreview = new System.Windows.Forms.ToolStripButton();
            toolStripTimingGrid = new ZenriVel.CommonControls.ToolStripEx();
            toolStripDropDownButtonTimingGrid = new System.Windows.Forms.ToolStripDropDownButton();
            changeTimingGridNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addNewFixedGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addNewFreeformGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            duplicateToNewFreeformGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteTimingGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            dragEventsWithTimingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            highlightTimingsOnTheSecondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripButtonTimingLocked = new System.Windows.Forms.ToolStripButton();
            toolStripComboBoxTimingGrid = new System.Windows.Forms.ToolStripComboBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            fontDialog1 = new System.Windows.Forms.FontDialog();
            timerDrag = new System.Windows.Forms.Timer(components);
            timerGridTip = new System.Windows.Forms.Timer(components);
            backgroundWorkerUpdateLights = new System.ComponentModel.BackgroundWorker();
            backgroundWorkerCutCopy = new System.ComponentModel.BackgroundWorker();
            backgroundWorkerPaste = new System.ComponentModel.BackgroundWorker();
            timerPlayRepeat = new System.Windows.Forms.Timer(components);
            timerPlayback = new System.Windows.Forms.Timer(components);
            contextMenuStripTiming = new System.Windows.Forms.ContextMenuStrip(components);
            timerMouse = new System.Windows.Forms.Timer(components);
            tableLayoutPanelOuter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tableLayoutPanelLeft.SuspendLayout();
            toolStripGridView.SuspendLayout();
            contextMenuStripProps.SuspendLayout();
            contextMenuStripMetaChannels.SuspendLayout();
            tableLayoutPanelRight.SuspendLayout();
            tableLayoutPanelGrid.SuspendLayout();
            contextMenuStripTimeline.SuspendLayout();
            tableLayoutPanelScroll.SuspendLayout();
            contextMenuStripGrid.SuspendLayout();
            flowLayoutPanelSelectActions.SuspendLayout();
            contextMenuStripToolbar3.SuspendLayout();
            tableLayoutPanelAction.SuspendLayout();
            toolStripSelectAction.SuspendLayout();
            tableLayoutPanelRange.SuspendLayout();
            toolStripIntensity.SuspendLayout();
            tableLayoutPanelEffectCategory.SuspendLayout();
            toolStripEffectType.SuspendLayout();
            tableLayoutPanelChannelEffect.SuspendLayout();
            toolStripChannelEffect.SuspendLayout();
            tableLayoutPanelChannelDmxIntensity.SuspendLayout();
            toolStripDmxIntensity.SuspendLayout();
            tableLayoutPanelColorStart.SuspendLayout();
            toolStripColorStart.SuspendLayout();
            tableLayoutPanelColorSample.SuspendLayout();
            tableLayoutPanelColorEnd.SuspendLayout();
            toolStripColorEnd.SuspendLayout();
            tableLayoutPanelColorBoth.SuspendLayout();
            toolStripColorBoth.SuspendLayout();
            tableLayoutPanelColorFav.SuspendLayout();
            toolStripColorFav.SuspendLayout();
            tableLayoutPanelColorClick.SuspendLayout();
            toolStripColorClick.SuspendLayout();
            tableLayoutPanelSourceMotion.SuspendLayout();
            toolStripSourceMotion.SuspendLayout();
            tableLayoutPanelSourceSuperStar.SuspendLayout();
            toolStripSourceSuperStar.SuspendLayout();
            contextMenuStripToolbar2.SuspendLayout();
            tableLayoutPanelToolbarTop.SuspendLayout();
            toolStripPreview.SuspendLayout();
            contextMenuStripToolbar1.SuspendLayout();
            toolStripTimingGrid.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelOuter
            // 
            tableLayoutPanelOuter.ColumnCount = 1;
            tableLayoutPanelOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelOuter.Controls.Add(splitContainer1, 0, 3);
            tableLayoutPanelOuter.Controls.Add(flowLayoutPanelSelectActions, 0, 2);
            tableLayoutPanelOuter.Controls.Add(ribbon1, 0, 1);
            tableLayoutPanelOuter.Controls.Add(tableLayoutPanelToolbarTop, 0, 0);
            tableLayoutPanelOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelOuter.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelOuter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanelOuter.Name = "tableLayoutPanelOuter";
            tableLayoutPanelOuter.RowCount = 4;
            tableLayoutPanelOuter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelOuter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelOuter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelOuter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelOuter.Size = new System.Drawing.Size(1710, 864);
            tableLayoutPanelOuter.TabIndex = 0;
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 251);
            splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            splitContainer1.Panel1.Controls.Add(tableLayoutPanelLeft);
            splitContainer1.Panel1MinSize = 80;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            splitContainer1.Panel2.Controls.Add(tableLayoutPanelRight);
            splitContainer1.Panel2MinSize = 140;
            splitContainer1.Size = new System.Drawing.Size(1710, 613);
            splitContainer1.SplitterDistance = 160;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 1;
            splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(SplitContainer1_MouseDown);
            splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(SplitContainer1_MouseMove);
            splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(SplitContainer1_MouseUp);
            // 
            // tableLayoutPanelLeft
            // 
            tableLayoutPanelLeft.ColumnCount = 1;
            tableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelLeft.Controls.Add(toolStripGridView, 0, 0);
            tableLayoutPanelLeft.Controls.Add(treeView1, 0, 3);
            tableLayoutPanelLeft.Controls.Add(treeView0, 0, 2);
            tableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelLeft.Name = "tableLayoutPanelLeft";
            tableLayoutPanelLeft.RowCount = 4;
            tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelLeft.Size = new System.Drawing.Size(160, 613);
            tableLayoutPanelLeft.TabIndex = 0;
            // 
            // toolStripGridView
            // 
            toolStripGridView.CanOverflow = false;
            toolStripGridView.ClickThrough = true;
            toolStripGridView.ColumnCount = 2;
            toolStripGridView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            toolStripGridView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            toolStripGridView.Dock = System.Windows.Forms.DockStyle.Top;
            toolStripGridView.Enabled = false;
            toolStripGridView.Font = new System.Drawing.Font("Segoe UI", 9F);
            toolStripGridView.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripComboBoxGridView, toolStripDropDownButtonGridViewMenu });
            toolStripGridView.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            toolStripGridView.Location = new System.Drawing.Point(0, 6);
            toolStripGridView.Name = "toolStripGridView";
            toolStripGridView.RowCount = 1;
            toolStripGridView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            toolStripGridView.Size = new System.Drawing.Size(160, 23);
            toolStripGridView.Stretch = true;
            toolStripGridView.TabIndex = 1;
            toolStripGridView.Text = "toolStrip1";
            // 
            // toolStripComboBoxGridView
            // 
            toolStripComboBoxGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripComboBoxGridView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toolStripComboBoxGridView.Name = "toolStripComboBoxGridView";
            toolStripComboBoxGridView.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolStripComboBoxGridView.Size = new System.Drawing.Size(128, 23);
            // 
            // toolStripDropDownButtonGridViewMenu
            // 
            toolStripDropDownButtonGridViewMenu.AutoToolTip = false;
            toolStripDropDownButtonGridViewMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButtonGridViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addNewViewToolStripMenuItem, renameViewToolStripMenuItem, saveViewAsToolStripMenuItem, deleteViewToolStripMenuItem, toolStripSeparatorGridViews, appendPropsToolStripMenuItem, resetPropsToolStripMenuItem, resetBeatChannelsToolStripMenuItem, addNewToolStripMenuItem, sortFirstLevelToolStripMenuItem, toolStripSeparator12, condensedViewToolStripMenuItem, showLinesToolStripMenuItem, toolStripSeparator7, expandAllToolStripMenuItem1, collapseAllToolStripMenuItem1, toolStripSeparator14, beatChannelRowCountToolStripMenuItem, gridConfigurationToolStripMenuItem });
            toolStripDropDownButtonGridViewMenu.Image = Properties.Resources.menu;
            toolStripDropDownButtonGridViewMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButtonGridViewMenu.Name = "toolStripDropDownButtonGridViewMenu";
            toolStripDropDownButtonGridViewMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolStripDropDownButtonGridViewMenu.Size = new System.Drawing.Size(29, 20);
            toolStripDropDownButtonGridViewMenu.Text = "toolStripDropDownButton2";
            toolStripDropDownButtonGridViewMenu.DropDownOpening += ToolStripDropDownButtonGridViewMenu_DropDownOpening;
            // 
            // addNewViewToolStripMenuItem
            // 
            addNewViewToolStripMenuItem.Name = "addNewViewToolStripMenuItem";
            addNewViewToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            addNewViewToolStripMenuItem.Text = "Add New View";
            addNewViewToolStripMenuItem.Click += AddNewViewToolStripMenuItem_Click;
            // 
            // renameViewToolStripMenuItem
            // 
            renameViewToolStripMenuItem.Name = "renameViewToolStripMenuItem";
            renameViewToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            renameViewToolStripMenuItem.Text = "Rename View";
            renameViewToolStripMenuItem.Click += RenameViewToolStripMenuItem_Click;
            // 
            // saveViewAsToolStripMenuItem
            // 
            saveViewAsToolStripMenuItem.Name = "saveViewAsToolStripMenuItem";
            saveViewAsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            saveViewAsToolStripMenuItem.Text = "Save View As";
            saveViewAsToolStripMenuItem.Click += SaveViewAsToolStripMenuItem_Click;
            // 
            // deleteViewToolStripMenuItem
            // 
            deleteViewToolStripMenuItem.Name = "deleteViewToolStripMenuItem";
            deleteViewToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            deleteViewToolStripMenuItem.Text = "Delete View";
            deleteViewToolStripMenuItem.Click += DeleteViewToolStripMenuItem_Click;
            // 
            // toolStripSeparatorGridViews
            // 
            toolStripSeparatorGridViews.Name = "toolStripSeparatorGridViews";
            toolStripSeparatorGridViews.Size = new System.Drawing.Size(250, 6);
            // 
            // appendPropsToolStripMenuItem
            // 
            appendPropsToolStripMenuItem.Name = "appendPropsToolStripMenuItem";
            appendPropsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            appendPropsToolStripMenuItem.Text = "Append Items to View";
            appendPropsToolStripMenuItem.Click += AppendPropsToolStripMenuItem_Click;
            // 
            // resetPropsToolStripMenuItem
            // 
            resetPropsToolStripMenuItem.Name = "resetPropsToolStripMenuItem";
            resetPropsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            resetPropsToolStripMenuItem.Text = "Reset Displayed Props and Groups";
            resetPropsToolStripMenuItem.Click += ResetPropsToolStripMenuItem_Click;
            // 
            // resetBeatChannelsToolStripMenuItem
            // 
            resetBeatChannelsToolStripMenuItem.Name = "resetBeatChannelsToolStripMenuItem";
            resetBeatChannelsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            resetBeatChannelsToolStripMenuItem.Text = "Reset Displayed Beat Channels";
            resetBeatChannelsToolStripMenuItem.Click += ResetBeatChannelsToolStripMenuItem_Click;
            // 
            // addNewToolStripMenuItem
            // 
            addNewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { loopLevelToolStripMenuItem, beatChannelToolStripMenuItem, subsequenceToolStripMenuItem, rGBAggregateToolStripMenuItem });
            addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            addNewToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            addNewToolStripMenuItem.Text = "Add New";
            // 
            // loopLevelToolStripMenuItem
            // 
            loopLevelToolStripMenuItem.Name = "loopLevelToolStripMenuItem";
            loopLevelToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            loopLevelToolStripMenuItem.Text = "Loop Level";
            loopLevelToolStripMenuItem.Click += LoopLevelToolStripMenuItem_Click;
            // 
            // beatChannelToolStripMenuItem
            // 
            beatChannelToolStripMenuItem.Name = "beatChannelToolStripMenuItem";
            beatChannelToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            beatChannelToolStripMenuItem.Text = "Beat Channel";
            beatChannelToolStripMenuItem.Click += AddBeatChannelToolStripMenuItem_Click;
            // 
            // subsequenceToolStripMenuItem
            // 
            subsequenceToolStripMenuItem.Name = "subsequenceToolStripMenuItem";
            subsequenceToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            subsequenceToolStripMenuItem.Text = "Subsequence";
            subsequenceToolStripMenuItem.Click += SubsequenceToolStripMenuItem_Click;
            // 
            // rGBAggregateToolStripMenuItem
            // 
            rGBAggregateToolStripMenuItem.Name = "rGBAggregateToolStripMenuItem";
            rGBAggregateToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            rGBAggregateToolStripMenuItem.Text = "RGB Aggregate";
            rGBAggregateToolStripMenuItem.Click += RGBAggregateToolStripMenuItem_Click;
            // 
            // sortFirstLevelToolStripMenuItem
            // 
            sortFirstLevelToolStripMenuItem.Name = "sortFirstLevelToolStripMenuItem";
            sortFirstLevelToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            sortFirstLevelToolStripMenuItem.Text = "Sort Item List";
            sortFirstLevelToolStripMenuItem.Click += SortFirstLevelToolStripMenuItem_Click;
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(250, 6);
            // 
            // condensedViewToolStripMenuItem
            // 
            condensedViewToolStripMenuItem.Checked = true;
            condensedViewToolStripMenuItem.CheckOnClick = true;
            condensedViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            condensedViewToolStripMenuItem.Name = "condensedViewToolStripMenuItem";
            condensedViewToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            condensedViewToolStripMenuItem.Text = "Condensed View";
            condensedViewToolStripMenuItem.Click += CondensedViewToolStripMenuItem_Click;
            // 
            // showLinesToolStripMenuItem
            // 
            showLinesToolStripMenuItem.Checked = true;
            showLinesToolStripMenuItem.CheckOnClick = true;
            showLinesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            showLinesToolStripMenuItem.Name = "showLinesToolStripMenuItem";
            showLinesToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            showLinesToolStripMenuItem.Text = "Show Tree Lines";
            showLinesToolStripMenuItem.Click += ShowLinesToolStripMenuItem_Click;
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(250, 6);
            // 
            // expandAllToolStripMenuItem1
            // 
            expandAllToolStripMenuItem1.Name = "expandAllToolStripMenuItem1";
            expandAllToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            expandAllToolStripMenuItem1.Text = "Expand All";
            expandAllToolStripMenuItem1.Click += ExpandAllToolStripMenuItem1_Click;
            // 
            // collapseAllToolStripMenuItem1
            // 
            collapseAllToolStripMenuItem1.Name = "collapseAllToolStripMenuItem1";
            collapseAllToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            collapseAllToolStripMenuItem1.Text = "Collapse All";
            collapseAllToolStripMenuItem1.Click += CollapseAllToolStripMenuItem1_Click;
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new System.Drawing.Size(250, 6);
            // 
            // beatChannelRowCountToolStripMenuItem
            // 
            beatChannelRowCountToolStripMenuItem.Name = "beatChannelRowCountToolStripMenuItem";
            beatChannelRowCountToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            beatChannelRowCountToolStripMenuItem.Text = "Beat Channel Row Count";
            beatChannelRowCountToolStripMenuItem.Click += BeatChannelRowCountToolStripMenuItem_Click;
            // 
            // gridConfigurationToolStripMenuItem
            // 
            gridConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { exportToolStripMenuItem, importToolStripMenuItem });
            gridConfigurationToolStripMenuItem.Name = "gridConfigurationToolStripMenuItem";
            gridConfigurationToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            gridConfigurationToolStripMenuItem.Text = "Grid Configuration";
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            exportToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            exportToolStripMenuItem.Text = "Export";
            exportToolStripMenuItem.Click += ExportToolStripMenuItem_Click;
            // 
            // importToolStripMenuItem
            // 
            importToolStripMenuItem.Name = "importToolStripMenuItem";
            importToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            importToolStripMenuItem.Text = "Import";
            importToolStripMenuItem.Click += ImportToolStripMenuItem_Click;
            // 
            // treeView1
            // 
            treeView1.AllowDrop = true;
            treeView1.BackColor = System.Drawing.Color.LightGray;
            treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeView1.ContextMenuStrip = contextMenuStripProps;
            treeView1.DefaultToolTipProvider = null;
            treeView1.DisplayDraggingNodes = true;
            treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView1.DragDropMarkColor = System.Drawing.Color.Black;
            InitializeComponentPart2();

            InitializeComponentPart3();

            InitializeComponentPart4();

            InitializeComponentPart5();

            InitializeComponentPart6();

            InitializeComponentPart7();
        }

        #endregion
    }
}
