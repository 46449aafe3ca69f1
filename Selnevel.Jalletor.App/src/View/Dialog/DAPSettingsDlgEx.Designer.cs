using Selnevel.Jalletor.App.BusinessLogic.Define;
using Selnevel.Jalletor.App.BusinessLogic.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.CustomControl.SettingDlgSubPanel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// オプションダイアログ
    /// </summary>
    public partial class DAPSettingsDlgEx : DAPDialog
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applySettingDiscriptionLabel = new System.Windows.Forms.Label();
            this.generalSettingsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.startFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.reservedFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.referReservedFolderButton = new System.Windows.Forms.Button();
            this.reservedFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.lastFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.saveRecipeGroupBox = new System.Windows.Forms.GroupBox();
            this.autoSaveRecipeRadioButton = new System.Windows.Forms.RadioButton();
            this.confirmSaveRecipeRadioButton = new System.Windows.Forms.RadioButton();
            this.moviePreviewGroupBox = new System.Windows.Forms.GroupBox();
            this.useOSRadioButton = new System.Windows.Forms.RadioButton();
            this.useJALLETORRadioButton = new System.Windows.Forms.RadioButton();
            this.useEOSMovieUtilityRadioButton = new System.Windows.Forms.RadioButton();
            this.useEMUDescriptionLabel = new System.Windows.Forms.Label();
            this.receiveFileGroupBox = new System.Windows.Forms.GroupBox();
            this.receiveFileAutoFocusCheckBox = new System.Windows.Forms.CheckBox();
            this.outputImageResolutionGroupBox = new System.Windows.Forms.GroupBox();
            this.outputImageResolutionTextBox = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox();
            this.dpiLabel = new System.Windows.Forms.Label();
            this.clearCacheGroupBox_for44 = new System.Windows.Forms.GroupBox();
            this.currentCacheSizeDPRAWLabel = new System.Windows.Forms.Label();
            this.cacheSizeUnitDPRAWLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.cacheSizeDPRAWLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.clearCacheDPRAWExecuteButton = new System.Windows.Forms.Button();
            this.resetPathButton = new System.Windows.Forms.Button();
            this.cachePathPanel = new System.Windows.Forms.Panel();
            this.savePathElipsisTextBox = new System.Windows.Forms.TextBox();
            this.maxValueLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.minValueLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.maxCacheSizeLabel = new System.Windows.Forms.Label();
            this.maxCacheSizeTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.maxCacheSizeValueLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.maxCacheSizeUnitLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.saveCacheFilePathLabel = new System.Windows.Forms.Label();
            this.saveFolderButton = new System.Windows.Forms.Button();
            this.currentCacheSizeLabel = new System.Windows.Forms.Label();
            this.cacheSizeUnitLabel_for44 = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.cacheSizeLabel_for44 = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.clearCacheExecuteButton_for44 = new System.Windows.Forms.Button();
            this.clearCacheGroupBox = new System.Windows.Forms.GroupBox();
            this.cacheSizeUnitLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.cacheSizeLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.clearCacheExecuteButton = new System.Windows.Forms.Button();
            this.imageProcessingFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.jpegImageQualityGroupBox = new System.Windows.Forms.GroupBox();
            this.jpegNoiseReductionCheckBox = new System.Windows.Forms.CheckBox();
            this.settingsPerPictureStyleGroupBox = new System.Windows.Forms.GroupBox();
            this.settingsPerPictureStyleCheckBox = new System.Windows.Forms.CheckBox();
            this.previewSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.applyCopyStampDescriptionLabel = new System.Windows.Forms.Label();
            this.applyCopyStampToPreviewCheckBox = new System.Windows.Forms.CheckBox();
            this.initNRSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.noiseForRAWImageDiscriptionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.NRParamPanel = new System.Windows.Forms.Panel();
            this.cNoiseReductionNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.cNoiseReductionTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.cNoiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.yNoiseReductionNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.yNoiseReductionTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.yNoiseReductionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.initSettingNRSetParamRadioButton = new System.Windows.Forms.RadioButton();
            this.initSettingNRUseCameraRadioButton = new System.Windows.Forms.RadioButton();
            this.sharpnessGroupBox = new System.Windows.Forms.GroupBox();
            this.sharpnessForRAWImageDiscriptionLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.sharpnessModePanel = new System.Windows.Forms.Panel();
            this.sharpnessModeComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPDropDownAdjustComboBox();
            this.unsharpMaskParamPanel = new System.Windows.Forms.Panel();
            this.sharpnessThresholdNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessThresholdTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessThresholdLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.sharpnessFrequencyNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessFrequencyTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessFrequencyLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.sharpnessLevelNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessLevelTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessLevelLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPRightAdjustLabel();
            this.sharpnessParamPanel = new System.Windows.Forms.Panel();
            this.sharpnessNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessLabel = new System.Windows.Forms.Label();
            this.sharpnessSetParamRadioButton = new System.Windows.Forms.RadioButton();
            this.sharpnessUseCameraRadioButton = new System.Windows.Forms.RadioButton();
            this.imageProcessing2FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.quickCheckSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.useRecipeSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.useCameraSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.GPUSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.useGPUDescriptionLabel = new System.Windows.Forms.Label();
            this.useGPUCheckBox = new System.Windows.Forms.CheckBox();
            this.CRAWSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.cRAWComboBox = new CustomControl.DAPComboBox();
            this.cRAWLabel = new System.Windows.Forms.Label();
            this.speedFirstModeGroupBox = new System.Windows.Forms.GroupBox();
            this.useQualityFirstRadioButton = new System.Windows.Forms.RadioButton();
            this.useSpeedFirstRadioButton = new System.Windows.Forms.RadioButton();
            this.colorManagementFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.defaultColorSpaceGroupBox = new System.Windows.Forms.GroupBox();
            this.colorSpaceCheckBox = new System.Windows.Forms.CheckBox();
            this.colorMatchRgbRadioButton = new System.Windows.Forms.RadioButton();
            this.appleRgbRadioButton = new System.Windows.Forms.RadioButton();
            this.wideGamutRgbRadioButton = new System.Windows.Forms.RadioButton();
            this.adobeRgbRadioButton = new System.Windows.Forms.RadioButton();
            this.sRgbRadioButton = new System.Windows.Forms.RadioButton();
            this.colorMatchingGroupBox = new System.Windows.Forms.GroupBox();
            this.moniterProfilePathTextBox = new System.Windows.Forms.TextBox();
            this.cmykMattchingPanel = new System.Windows.Forms.Panel();
            this.cmykMatchingPerceiveRadioButton = new System.Windows.Forms.RadioButton();
            this.cmykMatchingRelativelyRadioButton = new System.Windows.Forms.RadioButton();
            this.printMattchingPanel = new System.Windows.Forms.Panel();
            this.printMatchingPerceiveRadioButton = new System.Windows.Forms.RadioButton();
            this.printMatchingRelativelyRadioButton = new System.Windows.Forms.RadioButton();
            this.displayPanel = new System.Windows.Forms.Panel();
            this.sRgbDisplayRadioButton = new System.Windows.Forms.RadioButton();
            this.osSettingsRadioButton = new System.Windows.Forms.RadioButton();
            this.monitorProfileRadioButton = new System.Windows.Forms.RadioButton();
            this.cmykMattchingLabel = new System.Windows.Forms.Label();
            this.printMattchingLabel = new System.Windows.Forms.Label();
            this.cmykProfileLabel = new System.Windows.Forms.Label();
            this.printProfileLabel = new System.Windows.Forms.Label();
            this.referMoniterProfileButton = new System.Windows.Forms.Button();
            this.displayLabel = new System.Windows.Forms.Label();
            this.cmykProfilePanel = new System.Windows.Forms.Panel();
            this.cmykProfileComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPDropDownAdjustComboBox();
            this.printProfilePanel = new System.Windows.Forms.Panel();
            this.printProfileComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPDropDownAdjustComboBox();
            this.viewSettingsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.thumbnailSeqGroupBox = new System.Windows.Forms.GroupBox();
            this.defaultSortOrderDescendRadioButton = new System.Windows.Forms.RadioButton();
            this.defaultSortOrderAscendRadioButton = new System.Windows.Forms.RadioButton();
            this.labelDefaultThumbnailOrder = new System.Windows.Forms.Label();
            this.defaultSortKeyComboBox = new CustomControl.DAPComboBox();
            this.saveSeqCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTipGroupBox = new System.Windows.Forms.GroupBox();
            this.toolTipCheckBox = new System.Windows.Forms.CheckBox();
            this.userInterfaceGroupBox = new System.Windows.Forms.GroupBox();
            this.restoreDefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.userInterfaceGroupBox45 = new System.Windows.Forms.GroupBox();
            this.restoreAllRadioButton = new System.Windows.Forms.RadioButton();
            this.restoreSizePosRadioButton = new System.Windows.Forms.RadioButton();
            this.initUILocSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.imageBgColorGroupBox = new System.Windows.Forms.GroupBox();
            this.labelPreViewImageBGColor = new System.Windows.Forms.Label();
            this.imageBgColorPanel = new System.Windows.Forms.Panel();
            this.imageBgColorComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPBackgroundColorComboBox();
            this.largeDispChangeGroupBox = new System.Windows.Forms.GroupBox();
            this.doubleClickRadioButton = new System.Windows.Forms.RadioButton();
            this.singleClickRadioButton = new System.Windows.Forms.RadioButton();
            this.hdrGroupBox = new System.Windows.Forms.GroupBox();
            this.hdrCheckBox = new System.Windows.Forms.CheckBox();
            this.settingTabControl = new System.Windows.Forms.ListBox();
            this.metaDataViewSettingsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.previewPropatyAllInitButton = new System.Windows.Forms.Button();
            this.thumbnailMountSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.hdrIconOnPreviewCheckBox = new System.Windows.Forms.CheckBox();
            this.hdrIconOnThumbnailCheckBox = new System.Windows.Forms.CheckBox();
            this.thumbnailMountRecipeCheckBox = new System.Windows.Forms.CheckBox();
            this.thumbnailMountCheckBox = new System.Windows.Forms.CheckBox();
            this.previewFontSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.previewFontResetButton = new System.Windows.Forms.Button();
            this.previewFontButton = new System.Windows.Forms.Button();
            this.previewFontTextBox = new System.Windows.Forms.TextBox();
            this.metaDataSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.previewPropatyComboBox = new System.Windows.Forms.ComboBox();
            this.previewPropatyDownButton = new System.Windows.Forms.Button();
            this.previewPropatyUpButton = new System.Windows.Forms.Button();
            this.previewPropatyDeleteButton = new System.Windows.Forms.Button();
            this.previewPropatyAddButton = new System.Windows.Forms.Button();
            this.previewPropatyClearButton = new System.Windows.Forms.Button();
            this.previewPropatyInitButton = new System.Windows.Forms.Button();
            this.previewPropatySortListBox = new System.Windows.Forms.ListBox();
            this.previewPropatyBaseListBox = new System.Windows.Forms.ListBox();
            this.fontDialogForPreviewProperty = new System.Windows.Forms.FontDialog();
            this.HDRCompatibilityGroupBox = new System.Windows.Forms.GroupBox();
            this.hdrCompatibilityCheckBox = new System.Windows.Forms.CheckBox();
            this.hdrCompatibilityDescriptionLabel = new System.Windows.Forms.Label();
            this.cameraSurveyProgramFlowLayoutPanel = new CustomControl.SettingDlgSubPanel.DAPSettingsDlgCameraSurveyProgramPanel();
            this.hdrMovieGroupBox = new System.Windows.Forms.GroupBox();
            this.hdrMovieDescriptionLabel = new System.Windows.Forms.Label();
            this.hdrMovieViewAssist2RadioButton = new System.Windows.Forms.RadioButton();
            this.hdrMovieViewAssist1RadioButton = new System.Windows.Forms.RadioButton();
            this.UseSpeedFirstdescriptionlabel = new System.Windows.Forms.Label();
            this.generalSettingsFlowLayoutPanel.SuspendLayout();
            this.startFolderGroupBox.SuspendLayout();
            this.saveRecipeGroupBox.SuspendLayout();
            this.moviePreviewGroupBox.SuspendLayout();
            this.receiveFileGroupBox.SuspendLayout();
            this.outputImageResolutionGroupBox.SuspendLayout();
            this.clearCacheGroupBox_for44.SuspendLayout();
            this.cachePathPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCacheSizeTrackBar)).BeginInit();
            this.clearCacheGroupBox.SuspendLayout();
            this.imageProcessingFlowLayoutPanel.SuspendLayout();
            this.jpegImageQualityGroupBox.SuspendLayout();
            this.settingsPerPictureStyleGroupBox.SuspendLayout();
            this.previewSettingGroupBox.SuspendLayout();
            this.initNRSettingGroupBox.SuspendLayout();
            this.NRParamPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionTrackBar)).BeginInit();
            this.sharpnessGroupBox.SuspendLayout();
            this.sharpnessModePanel.SuspendLayout();
            this.unsharpMaskParamPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).BeginInit();
            this.sharpnessParamPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).BeginInit();
            this.imageProcessing2FlowLayoutPanel.SuspendLayout();
            this.quickCheckSettingGroupBox.SuspendLayout();
            this.GPUSettingsGroupBox.SuspendLayout();
            this.CRAWSettingsGroupBox.SuspendLayout();
            this.speedFirstModeGroupBox.SuspendLayout();
            this.colorManagementFlowLayoutPanel.SuspendLayout();
            this.defaultColorSpaceGroupBox.SuspendLayout();
            this.colorMatchingGroupBox.SuspendLayout();
            this.cmykMattchingPanel.SuspendLayout();
            this.printMattchingPanel.SuspendLayout();
            this.displayPanel.SuspendLayout();
            this.cmykProfilePanel.SuspendLayout();
            this.printProfilePanel.SuspendLayout();
            this.viewSettingsFlowLayoutPanel.SuspendLayout();
            this.thumbnailSeqGroupBox.SuspendLayout();
            this.toolTipGroupBox.SuspendLayout();
            this.userInterfaceGroupBox.SuspendLayout();
            this.userInterfaceGroupBox45.SuspendLayout();
            this.imageBgColorGroupBox.SuspendLayout();
            this.imageBgColorPanel.SuspendLayout();
            this.largeDispChangeGroupBox.SuspendLayout();
            this.hdrGroupBox.SuspendLayout();
            this.metaDataViewSettingsFlowLayoutPanel.SuspendLayout();
            this.thumbnailMountSettingGroupBox.SuspendLayout();
            this.previewFontSettingGroupBox.SuspendLayout();
            this.metaDataSettingGroupBox.SuspendLayout();
            this.HDRCompatibilityGroupBox.SuspendLayout();
            this.hdrMovieGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(724, 534);
            this.okButton.Margin = new System.Windows.Forms.Padding(5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(87, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "*CommonDlgOK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(821, 534);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(87, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "*CommonDlgCancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applySettingDiscriptionLabel
            // 
            this.applySettingDiscriptionLabel.AutoSize = true;
            this.applySettingDiscriptionLabel.BackColor = System.Drawing.SystemColors.Control;
            this.applySettingDiscriptionLabel.Location = new System.Drawing.Point(12, 545);
            this.applySettingDiscriptionLabel.Name = "applySettingDiscriptionLabel";
            this.applySettingDiscriptionLabel.Size = new System.Drawing.Size(203, 12);
            this.applySettingDiscriptionLabel.TabIndex = 3;
            this.applySettingDiscriptionLabel.Text = "*OptionGeneralApplySettingDiscription";
            // 
            // generalSettingsFlowLayoutPanel
            // 
            this.generalSettingsFlowLayoutPanel.AutoScroll = true;
            this.generalSettingsFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.startFolderGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.saveRecipeGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.moviePreviewGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.receiveFileGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.outputImageResolutionGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.clearCacheGroupBox_for44);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.clearCacheGroupBox);
            this.generalSettingsFlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.generalSettingsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.generalSettingsFlowLayoutPanel.Name = "generalSettingsFlowLayoutPanel";
            this.generalSettingsFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.generalSettingsFlowLayoutPanel.TabIndex = 0;
            // 
            // startFolderGroupBox
            // 
            this.startFolderGroupBox.Controls.Add(this.reservedFolderPathTextBox);
            this.startFolderGroupBox.Controls.Add(this.referReservedFolderButton);
            this.startFolderGroupBox.Controls.Add(this.reservedFolderRadioButton);
            this.startFolderGroupBox.Controls.Add(this.lastFolderRadioButton);
            this.startFolderGroupBox.Location = new System.Drawing.Point(5, 5);
            this.startFolderGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.startFolderGroupBox.Name = "startFolderGroupBox";
            this.startFolderGroupBox.Size = new System.Drawing.Size(756, 85);
            this.startFolderGroupBox.TabIndex = 0;
            this.startFolderGroupBox.TabStop = false;
            this.startFolderGroupBox.Text = "*OptionGeneralStartupFolder";
            // 
            // reservedFolderPathTextBox
            // 
            this.reservedFolderPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reservedFolderPathTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.reservedFolderPathTextBox.Location = new System.Drawing.Point(28, 60);
            this.reservedFolderPathTextBox.Margin = new System.Windows.Forms.Padding(28, 0, 6, 0);
            this.reservedFolderPathTextBox.Name = "reservedFolderPathTextBox";
            this.reservedFolderPathTextBox.ReadOnly = true;
            this.reservedFolderPathTextBox.Size = new System.Drawing.Size(610, 19);
            this.reservedFolderPathTextBox.TabIndex = 2;
            this.reservedFolderPathTextBox.TabStop = false;
            // 
            // referReservedFolderButton
            // 
            this.referReservedFolderButton.Location = new System.Drawing.Point(647, 58);
            this.referReservedFolderButton.Name = "referReservedFolderButton";
            this.referReservedFolderButton.Size = new System.Drawing.Size(100, 23);
            this.referReservedFolderButton.TabIndex = 3;
            this.referReservedFolderButton.Text = "*ButtonBrowse";
            this.referReservedFolderButton.UseVisualStyleBackColor = true;
            this.referReservedFolderButton.Click += new System.EventHandler(this.referReservedFolderButton_Click);
            // 
            // reservedFolderRadioButton
            // 
            this.reservedFolderRadioButton.AutoSize = true;
            this.reservedFolderRadioButton.Location = new System.Drawing.Point(10, 40);
            this.reservedFolderRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.reservedFolderRadioButton.Name = "reservedFolderRadioButton";
            this.reservedFolderRadioButton.Size = new System.Drawing.Size(180, 16);
            this.reservedFolderRadioButton.TabIndex = 1;
            this.reservedFolderRadioButton.TabStop = true;
            this.reservedFolderRadioButton.Text = "*OptionGeneralSpecifiedFolder";
            this.reservedFolderRadioButton.UseVisualStyleBackColor = true;
            // 
            // lastFolderRadioButton
            // 
            this.lastFolderRadioButton.AutoSize = true;
            this.lastFolderRadioButton.Checked = true;
            this.lastFolderRadioButton.Location = new System.Drawing.Point(10, 18);
            this.lastFolderRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lastFolderRadioButton.Name = "lastFolderRadioButton";
            this.lastFolderRadioButton.Size = new System.Drawing.Size(205, 16);
            this.lastFolderRadioButton.TabIndex = 0;
            this.lastFolderRadioButton.TabStop = true;
            this.lastFolderRadioButton.Text = "*OptionGeneralLastDisplayedFolder";
            this.lastFolderRadioButton.UseVisualStyleBackColor = true;
            // 
            // saveRecipeGroupBox
            // 
            this.saveRecipeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveRecipeGroupBox.Controls.Add(this.autoSaveRecipeRadioButton);
            this.saveRecipeGroupBox.Controls.Add(this.confirmSaveRecipeRadioButton);
            this.saveRecipeGroupBox.Location = new System.Drawing.Point(5, 100);
            this.saveRecipeGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.saveRecipeGroupBox.Name = "saveRecipeGroupBox";
            this.saveRecipeGroupBox.Size = new System.Drawing.Size(756, 54);
            this.saveRecipeGroupBox.TabIndex = 1;
            this.saveRecipeGroupBox.TabStop = false;
            this.saveRecipeGroupBox.Text = "*OptionGeneralSaveRecipe";
            // 
            // autoSaveRecipeRadioButton
            // 
            this.autoSaveRecipeRadioButton.AutoSize = true;
            this.autoSaveRecipeRadioButton.Location = new System.Drawing.Point(10, 35);
            this.autoSaveRecipeRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.autoSaveRecipeRadioButton.Name = "autoSaveRecipeRadioButton";
            this.autoSaveRecipeRadioButton.Size = new System.Drawing.Size(185, 16);
            this.autoSaveRecipeRadioButton.TabIndex = 1;
            this.autoSaveRecipeRadioButton.TabStop = true;
            this.autoSaveRecipeRadioButton.Text = "*OptionGeneralAutoSaveRecipe";
            this.autoSaveRecipeRadioButton.UseVisualStyleBackColor = true;
            // 
            // confirmSaveRecipeRadioButton
            // 
            this.confirmSaveRecipeRadioButton.AutoSize = true;
            this.confirmSaveRecipeRadioButton.Checked = true;
            this.confirmSaveRecipeRadioButton.Location = new System.Drawing.Point(10, 15);
            this.confirmSaveRecipeRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.confirmSaveRecipeRadioButton.Name = "confirmSaveRecipeRadioButton";
            this.confirmSaveRecipeRadioButton.Size = new System.Drawing.Size(201, 16);
            this.confirmSaveRecipeRadioButton.TabIndex = 0;
            this.confirmSaveRecipeRadioButton.TabStop = true;
            this.confirmSaveRecipeRadioButton.Text = "*OptionGeneralConfirmSaveRecipe";
            this.confirmSaveRecipeRadioButton.UseVisualStyleBackColor = true;
            // 
            // moviePreviewGroupBox
            // 
            this.moviePreviewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.moviePreviewGroupBox.Controls.Add(this.useOSRadioButton);
            this.moviePreviewGroupBox.Controls.Add(this.useJALLETORRadioButton);
            this.moviePreviewGroupBox.Controls.Add(this.useEOSMovieUtilityRadioButton);
            this.moviePreviewGroupBox.Controls.Add(this.useEMUDescriptionLabel);
            this.moviePreviewGroupBox.Location = new System.Drawing.Point(5, 164);
            this.moviePreviewGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.moviePreviewGroupBox.Name = "moviePreviewGroupBox";
            this.moviePreviewGroupBox.Size = new System.Drawing.Size(756, 97);
            this.moviePreviewGroupBox.TabIndex = 2;
            this.moviePreviewGroupBox.TabStop = false;
            this.moviePreviewGroupBox.Text = "*OptionGeneralMoviePreview";
            // 
            // useOSRadioButton
            // 
            this.useOSRadioButton.AutoSize = true;
            this.useOSRadioButton.Location = new System.Drawing.Point(9, 57);
            this.useOSRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useOSRadioButton.Name = "useOSRadioButton";
            this.useOSRadioButton.Size = new System.Drawing.Size(136, 16);
            this.useOSRadioButton.TabIndex = 2;
            this.useOSRadioButton.Text = "*OptionGeneralUseOS";
            this.useOSRadioButton.UseVisualStyleBackColor = true;
            // 
            // useJALLETORRadioButton
            // 
            this.useJALLETORRadioButton.AutoSize = true;
            this.useJALLETORRadioButton.Checked = true;
            this.useJALLETORRadioButton.Location = new System.Drawing.Point(9, 15);
            this.useJALLETORRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useJALLETORRadioButton.Name = "useJALLETORRadioButton";
            this.useJALLETORRadioButton.Size = new System.Drawing.Size(143, 16);
            this.useJALLETORRadioButton.TabIndex = 0;
            this.useJALLETORRadioButton.TabStop = true;
            this.useJALLETORRadioButton.Text = "*OptionGeneralUseJALLETOR";
            this.useJALLETORRadioButton.UseVisualStyleBackColor = true;
            // 
            // useEOSMovieUtilityRadioButton
            // 
            this.useEOSMovieUtilityRadioButton.AutoSize = true;
            this.useEOSMovieUtilityRadioButton.Location = new System.Drawing.Point(9, 36);
            this.useEOSMovieUtilityRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useEOSMovieUtilityRadioButton.Name = "useEOSMovieUtilityRadioButton";
            this.useEOSMovieUtilityRadioButton.Size = new System.Drawing.Size(204, 16);
            this.useEOSMovieUtilityRadioButton.TabIndex = 1;
            this.useEOSMovieUtilityRadioButton.Text = "*OptionGeneralUseEOSMovieUtility";
            this.useEOSMovieUtilityRadioButton.UseVisualStyleBackColor = true;
            // 
            // useEMUDescriptionLabel
            // 
            this.useEMUDescriptionLabel.AutoSize = true;
            this.useEMUDescriptionLabel.Location = new System.Drawing.Point(31, 79);
            this.useEMUDescriptionLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.useEMUDescriptionLabel.Name = "useEMUDescriptionLabel";
            this.useEMUDescriptionLabel.Size = new System.Drawing.Size(185, 12);
            this.useEMUDescriptionLabel.TabIndex = 1;
            this.useEMUDescriptionLabel.Text = "*OptionGeneralUseEMUDescription";
            // 
            // receiveFileGroupBox
            // 
            this.receiveFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.receiveFileGroupBox.Controls.Add(this.receiveFileAutoFocusCheckBox);
            this.receiveFileGroupBox.Location = new System.Drawing.Point(5, 271);
            this.receiveFileGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.receiveFileGroupBox.Name = "receiveFileGroupBox";
            this.receiveFileGroupBox.Size = new System.Drawing.Size(756, 38);
            this.receiveFileGroupBox.TabIndex = 3;
            this.receiveFileGroupBox.TabStop = false;
            this.receiveFileGroupBox.Text = "*OptionGeneralReceiveFileAction";
            // 
            // receiveFileAutoFocusCheckBox
            // 
            this.receiveFileAutoFocusCheckBox.AutoSize = true;
            this.receiveFileAutoFocusCheckBox.Location = new System.Drawing.Point(10, 18);
            this.receiveFileAutoFocusCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.receiveFileAutoFocusCheckBox.Name = "receiveFileAutoFocusCheckBox";
            this.receiveFileAutoFocusCheckBox.Size = new System.Drawing.Size(193, 16);
            this.receiveFileAutoFocusCheckBox.TabIndex = 0;
            this.receiveFileAutoFocusCheckBox.Text = "*OptionGeneralReceiveFileFocus";
            this.receiveFileAutoFocusCheckBox.UseVisualStyleBackColor = true;
            // 
            // outputImageResolutionGroupBox
            // 
            this.outputImageResolutionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputImageResolutionGroupBox.Controls.Add(this.outputImageResolutionTextBox);
            this.outputImageResolutionGroupBox.Controls.Add(this.dpiLabel);
            this.outputImageResolutionGroupBox.Location = new System.Drawing.Point(5, 319);
            this.outputImageResolutionGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.outputImageResolutionGroupBox.Name = "outputImageResolutionGroupBox";
            this.outputImageResolutionGroupBox.Size = new System.Drawing.Size(756, 44);
            this.outputImageResolutionGroupBox.TabIndex = 5;
            this.outputImageResolutionGroupBox.TabStop = false;
            this.outputImageResolutionGroupBox.Text = "*OptionGeneralDefaultOutputResolution";
            // 
            // outputImageResolutionTextBox
            // 
            this.outputImageResolutionTextBox.AdjustDigitsFunc = null;
            this.outputImageResolutionTextBox.FormatString = null;
            this.outputImageResolutionTextBox.IsDecimal = false;
            this.outputImageResolutionTextBox.IsText = false;
            this.outputImageResolutionTextBox.Location = new System.Drawing.Point(10, 18);
            this.outputImageResolutionTextBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.outputImageResolutionTextBox.Maximum = 60000D;
            this.outputImageResolutionTextBox.Minimum = 1D;
            this.outputImageResolutionTextBox.Name = "outputImageResolutionTextBox";
            this.outputImageResolutionTextBox.Size = new System.Drawing.Size(69, 19);
            this.outputImageResolutionTextBox.TabIndex = 0;
            this.outputImageResolutionTextBox.Text = "350";
            this.outputImageResolutionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dpiLabel
            // 
            this.dpiLabel.AutoSize = true;
            this.dpiLabel.Location = new System.Drawing.Point(89, 21);
            this.dpiLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.dpiLabel.Name = "dpiLabel";
            this.dpiLabel.Size = new System.Drawing.Size(139, 12);
            this.dpiLabel.TabIndex = 1;
            this.dpiLabel.Text = "*OptionGeneralDpiMinMax";
            // 
            // clearCacheGroupBox_for44
            // 
            this.clearCacheGroupBox_for44.Controls.Add(this.currentCacheSizeDPRAWLabel);
            this.clearCacheGroupBox_for44.Controls.Add(this.cacheSizeUnitDPRAWLabel);
            this.clearCacheGroupBox_for44.Controls.Add(this.cacheSizeDPRAWLabel);
            this.clearCacheGroupBox_for44.Controls.Add(this.clearCacheDPRAWExecuteButton);
            this.clearCacheGroupBox_for44.Controls.Add(this.resetPathButton);
            this.clearCacheGroupBox_for44.Controls.Add(this.cachePathPanel);
            this.clearCacheGroupBox_for44.Controls.Add(this.currentCacheSizeLabel);
            this.clearCacheGroupBox_for44.Controls.Add(this.cacheSizeUnitLabel_for44);
            this.clearCacheGroupBox_for44.Controls.Add(this.cacheSizeLabel_for44);
            this.clearCacheGroupBox_for44.Controls.Add(this.clearCacheExecuteButton_for44);
            this.clearCacheGroupBox_for44.Location = new System.Drawing.Point(5, 373);
            this.clearCacheGroupBox_for44.Margin = new System.Windows.Forms.Padding(5);
            this.clearCacheGroupBox_for44.Name = "clearCacheGroupBox_for44";
            this.clearCacheGroupBox_for44.Size = new System.Drawing.Size(756, 124);
            this.clearCacheGroupBox_for44.TabIndex = 6;
            this.clearCacheGroupBox_for44.TabStop = false;
            this.clearCacheGroupBox_for44.Text = "*OptionGeneralClearDB";
            // 
            // currentCacheSizeDPRAWLabel
            // 
            this.currentCacheSizeDPRAWLabel.AutoSize = true;
            this.currentCacheSizeDPRAWLabel.Location = new System.Drawing.Point(8, 48);
            this.currentCacheSizeDPRAWLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.currentCacheSizeDPRAWLabel.Name = "currentCacheSizeDPRAWLabel";
            this.currentCacheSizeDPRAWLabel.Size = new System.Drawing.Size(212, 12);
            this.currentCacheSizeDPRAWLabel.TabIndex = 6;
            this.currentCacheSizeDPRAWLabel.Tag = "";
            this.currentCacheSizeDPRAWLabel.Text = "*OptionGeneralcurrentDPRAWCacheSize";
            // 
            // cacheSizeUnitDPRAWLabel
            // 
            this.cacheSizeUnitDPRAWLabel.AutoSize = true;
            this.cacheSizeUnitDPRAWLabel.LabelSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitDPRAWLabel.Location = new System.Drawing.Point(359, 47);
            this.cacheSizeUnitDPRAWLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cacheSizeUnitDPRAWLabel.MaximumSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitDPRAWLabel.MinimumSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitDPRAWLabel.Name = "cacheSizeUnitDPRAWLabel";
            this.cacheSizeUnitDPRAWLabel.Size = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitDPRAWLabel.TabIndex = 8;
            this.cacheSizeUnitDPRAWLabel.Text = "*unit";
            this.cacheSizeUnitDPRAWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cacheSizeDPRAWLabel
            // 
            this.cacheSizeDPRAWLabel.AutoSize = true;
            this.cacheSizeDPRAWLabel.LabelSize = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.Location = new System.Drawing.Point(305, 47);
            this.cacheSizeDPRAWLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.cacheSizeDPRAWLabel.MaximumSize = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.MinimumSize = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.Name = "cacheSizeDPRAWLabel";
            this.cacheSizeDPRAWLabel.Size = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.TabIndex = 7;
            this.cacheSizeDPRAWLabel.Text = "0.0";
            this.cacheSizeDPRAWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clearCacheDPRAWExecuteButton
            // 
            this.clearCacheDPRAWExecuteButton.Location = new System.Drawing.Point(407, 43);
            this.clearCacheDPRAWExecuteButton.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.clearCacheDPRAWExecuteButton.Name = "clearCacheDPRAWExecuteButton";
            this.clearCacheDPRAWExecuteButton.Size = new System.Drawing.Size(100, 23);
            this.clearCacheDPRAWExecuteButton.TabIndex = 5;
            this.clearCacheDPRAWExecuteButton.Text = "*ButtonExecute";
            this.clearCacheDPRAWExecuteButton.UseVisualStyleBackColor = true;
            this.clearCacheDPRAWExecuteButton.Click += new System.EventHandler(this.clearDPRAWCacheButton_Click);
            // 
            // resetPathButton
            // 
            this.resetPathButton.Location = new System.Drawing.Point(647, 18);
            this.resetPathButton.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.resetPathButton.Name = "resetPathButton";
            this.resetPathButton.Size = new System.Drawing.Size(100, 23);
            this.resetPathButton.TabIndex = 3;
            this.resetPathButton.Text = "*ButtonDefault";
            this.resetPathButton.UseVisualStyleBackColor = true;
            this.resetPathButton.Click += new System.EventHandler(this.defaultPathButton_Click);
            // 
            // cachePathPanel
            // 
            this.cachePathPanel.Controls.Add(this.savePathElipsisTextBox);
            this.cachePathPanel.Controls.Add(this.maxValueLabel);
            this.cachePathPanel.Controls.Add(this.minValueLabel);
            this.cachePathPanel.Controls.Add(this.maxCacheSizeLabel);
            this.cachePathPanel.Controls.Add(this.maxCacheSizeTrackBar);
            this.cachePathPanel.Controls.Add(this.maxCacheSizeValueLabel);
            this.cachePathPanel.Controls.Add(this.maxCacheSizeUnitLabel);
            this.cachePathPanel.Controls.Add(this.saveCacheFilePathLabel);
            this.cachePathPanel.Controls.Add(this.saveFolderButton);
            this.cachePathPanel.Location = new System.Drawing.Point(6, 66);
            this.cachePathPanel.Name = "cachePathPanel";
            this.cachePathPanel.Size = new System.Drawing.Size(744, 52);
            this.cachePathPanel.TabIndex = 5;
            // 
            // savePathElipsisTextBox
            // 
            this.savePathElipsisTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.savePathElipsisTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.savePathElipsisTextBox.Location = new System.Drawing.Point(195, 29);
            this.savePathElipsisTextBox.Margin = new System.Windows.Forms.Padding(28, 0, 6, 0);
            this.savePathElipsisTextBox.Name = "savePathElipsisTextBox";
            this.savePathElipsisTextBox.ReadOnly = true;
            this.savePathElipsisTextBox.Size = new System.Drawing.Size(437, 19);
            this.savePathElipsisTextBox.TabIndex = 9;
            this.savePathElipsisTextBox.TabStop = false;
            // 
            // maxValueLabel
            // 
            this.maxValueLabel.AutoSize = true;
            this.maxValueLabel.LabelSize = new System.Drawing.Size(30, 14);
            this.maxValueLabel.Location = new System.Drawing.Point(617, 7);
            this.maxValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.maxValueLabel.MaximumSize = new System.Drawing.Size(30, 14);
            this.maxValueLabel.MinimumSize = new System.Drawing.Size(30, 14);
            this.maxValueLabel.Name = "maxValueLabel";
            this.maxValueLabel.Size = new System.Drawing.Size(30, 14);
            this.maxValueLabel.TabIndex = 5;
            this.maxValueLabel.Text = "32";
            this.maxValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // minValueLabel
            // 
            this.minValueLabel.AutoSize = true;
            this.minValueLabel.LabelSize = new System.Drawing.Size(30, 14);
            this.minValueLabel.Location = new System.Drawing.Point(381, 7);
            this.minValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.minValueLabel.MaximumSize = new System.Drawing.Size(30, 14);
            this.minValueLabel.MinimumSize = new System.Drawing.Size(30, 14);
            this.minValueLabel.Name = "minValueLabel";
            this.minValueLabel.Size = new System.Drawing.Size(30, 14);
            this.minValueLabel.TabIndex = 3;
            this.minValueLabel.Text = "0";
            this.minValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maxCacheSizeLabel
            // 
            this.maxCacheSizeLabel.AutoSize = true;
            this.maxCacheSizeLabel.Location = new System.Drawing.Point(2, 8);
            this.maxCacheSizeLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.maxCacheSizeLabel.Name = "maxCacheSizeLabel";
            this.maxCacheSizeLabel.Size = new System.Drawing.Size(157, 12);
            this.maxCacheSizeLabel.TabIndex = 0;
            this.maxCacheSizeLabel.Tag = "";
            this.maxCacheSizeLabel.Text = "*OptionGeneralmaxCacheSize";
            // 
            // maxCacheSizeTrackBar
            // 
            this.maxCacheSizeTrackBar.AutoSize = false;
            this.maxCacheSizeTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.maxCacheSizeTrackBar.LargeChange = 1;
            this.maxCacheSizeTrackBar.Location = new System.Drawing.Point(411, 4);
            this.maxCacheSizeTrackBar.Maximum = 32;
            this.maxCacheSizeTrackBar.Name = "maxCacheSizeTrackBar";
            this.maxCacheSizeTrackBar.Size = new System.Drawing.Size(204, 20);
            this.maxCacheSizeTrackBar.TabIndex = 6;
            this.maxCacheSizeTrackBar.TickFrequency = 2;
            this.maxCacheSizeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.maxCacheSizeTrackBar.ValueChanged += new System.EventHandler(this.maxCacheSizeTrackBar_ValueChanged);
            // 
            // maxCacheSizeValueLabel
            // 
            this.maxCacheSizeValueLabel.AutoSize = true;
            this.maxCacheSizeValueLabel.LabelSize = new System.Drawing.Size(50, 14);
            this.maxCacheSizeValueLabel.Location = new System.Drawing.Point(299, 7);
            this.maxCacheSizeValueLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.maxCacheSizeValueLabel.MaximumSize = new System.Drawing.Size(50, 14);
            this.maxCacheSizeValueLabel.MinimumSize = new System.Drawing.Size(50, 14);
            this.maxCacheSizeValueLabel.Name = "maxCacheSizeValueLabel";
            this.maxCacheSizeValueLabel.Size = new System.Drawing.Size(50, 14);
            this.maxCacheSizeValueLabel.TabIndex = 1;
            this.maxCacheSizeValueLabel.Text = "0";
            this.maxCacheSizeValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maxCacheSizeUnitLabel
            // 
            this.maxCacheSizeUnitLabel.AutoSize = true;
            this.maxCacheSizeUnitLabel.LabelSize = new System.Drawing.Size(30, 14);
            this.maxCacheSizeUnitLabel.Location = new System.Drawing.Point(353, 7);
            this.maxCacheSizeUnitLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.maxCacheSizeUnitLabel.MaximumSize = new System.Drawing.Size(30, 14);
            this.maxCacheSizeUnitLabel.MinimumSize = new System.Drawing.Size(30, 14);
            this.maxCacheSizeUnitLabel.Name = "maxCacheSizeUnitLabel";
            this.maxCacheSizeUnitLabel.Size = new System.Drawing.Size(30, 14);
            this.maxCacheSizeUnitLabel.TabIndex = 2;
            this.maxCacheSizeUnitLabel.Text = "*unit";
            this.maxCacheSizeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveCacheFilePathLabel
            // 
            this.saveCacheFilePathLabel.AutoSize = true;
            this.saveCacheFilePathLabel.Location = new System.Drawing.Point(1, 32);
            this.saveCacheFilePathLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.saveCacheFilePathLabel.Name = "saveCacheFilePathLabel";
            this.saveCacheFilePathLabel.Size = new System.Drawing.Size(163, 12);
            this.saveCacheFilePathLabel.TabIndex = 6;
            this.saveCacheFilePathLabel.Text = "*OptionGeneralSaveCachePath";
            // 
            // saveFolderButton
            // 
            this.saveFolderButton.Location = new System.Drawing.Point(641, 27);
            this.saveFolderButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.saveFolderButton.Name = "saveFolderButton";
            this.saveFolderButton.Size = new System.Drawing.Size(100, 23);
            this.saveFolderButton.TabIndex = 7;
            this.saveFolderButton.Text = "*ButtonBrowse";
            this.saveFolderButton.UseVisualStyleBackColor = true;
            this.saveFolderButton.Click += new System.EventHandler(this.saveFolderButton_Click);
            // 
            // currentCacheSizeLabel
            // 
            this.currentCacheSizeLabel.AutoSize = true;
            this.currentCacheSizeLabel.Location = new System.Drawing.Point(8, 23);
            this.currentCacheSizeLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.currentCacheSizeLabel.Name = "currentCacheSizeLabel";
            this.currentCacheSizeLabel.Size = new System.Drawing.Size(172, 12);
            this.currentCacheSizeLabel.TabIndex = 0;
            this.currentCacheSizeLabel.Tag = "";
            this.currentCacheSizeLabel.Text = "*OptionGeneralcurrentCacheSize";
            // 
            // cacheSizeUnitLabel_for44
            // 
            this.cacheSizeUnitLabel_for44.AutoSize = true;
            this.cacheSizeUnitLabel_for44.LabelSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitLabel_for44.Location = new System.Drawing.Point(359, 22);
            this.cacheSizeUnitLabel_for44.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cacheSizeUnitLabel_for44.MaximumSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitLabel_for44.MinimumSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitLabel_for44.Name = "cacheSizeUnitLabel_for44";
            this.cacheSizeUnitLabel_for44.Size = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitLabel_for44.TabIndex = 2;
            this.cacheSizeUnitLabel_for44.Text = "*unit";
            this.cacheSizeUnitLabel_for44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cacheSizeLabel_for44
            // 
            this.cacheSizeLabel_for44.AutoSize = true;
            this.cacheSizeLabel_for44.LabelSize = new System.Drawing.Size(50, 14);
            this.cacheSizeLabel_for44.Location = new System.Drawing.Point(305, 22);
            this.cacheSizeLabel_for44.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.cacheSizeLabel_for44.MaximumSize = new System.Drawing.Size(50, 14);
            this.cacheSizeLabel_for44.MinimumSize = new System.Drawing.Size(50, 14);
            this.cacheSizeLabel_for44.Name = "cacheSizeLabel_for44";
            this.cacheSizeLabel_for44.Size = new System.Drawing.Size(50, 14);
            this.cacheSizeLabel_for44.TabIndex = 1;
            this.cacheSizeLabel_for44.Text = "0.0";
            this.cacheSizeLabel_for44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clearCacheExecuteButton_for44
            // 
            this.clearCacheExecuteButton_for44.Location = new System.Drawing.Point(407, 18);
            this.clearCacheExecuteButton_for44.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.clearCacheExecuteButton_for44.Name = "clearCacheExecuteButton_for44";
            this.clearCacheExecuteButton_for44.Size = new System.Drawing.Size(100, 23);
            this.clearCacheExecuteButton_for44.TabIndex = 4;
            this.clearCacheExecuteButton_for44.Text = "*ButtonExecute";
            this.clearCacheExecuteButton_for44.UseVisualStyleBackColor = true;
            this.clearCacheExecuteButton_for44.Click += new System.EventHandler(this.clearCacheButton_Click);
            // 
            // clearCacheGroupBox
            // 
            this.clearCacheGroupBox.Controls.Add(this.cacheSizeUnitLabel);
            this.clearCacheGroupBox.Controls.Add(this.cacheSizeLabel);
            this.clearCacheGroupBox.Controls.Add(this.clearCacheExecuteButton);
            this.clearCacheGroupBox.Location = new System.Drawing.Point(5, 507);
            this.clearCacheGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.clearCacheGroupBox.Name = "clearCacheGroupBox";
            this.clearCacheGroupBox.Size = new System.Drawing.Size(756, 49);
            this.clearCacheGroupBox.TabIndex = 7;
            this.clearCacheGroupBox.TabStop = false;
            this.clearCacheGroupBox.Text = "*OptionGeneralClearDB";
            // 
            // cacheSizeUnitLabel
            // 
            this.cacheSizeUnitLabel.AutoSize = true;
            this.cacheSizeUnitLabel.LabelSize = new System.Drawing.Size(30, 17);
            this.cacheSizeUnitLabel.Location = new System.Drawing.Point(204, 21);
            this.cacheSizeUnitLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cacheSizeUnitLabel.MaximumSize = new System.Drawing.Size(30, 17);
            this.cacheSizeUnitLabel.MinimumSize = new System.Drawing.Size(30, 17);
            this.cacheSizeUnitLabel.Name = "cacheSizeUnitLabel";
            this.cacheSizeUnitLabel.Size = new System.Drawing.Size(30, 17);
            this.cacheSizeUnitLabel.TabIndex = 2;
            this.cacheSizeUnitLabel.Text = "*unit";
            this.cacheSizeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cacheSizeLabel
            // 
            this.cacheSizeLabel.AutoSize = true;
            this.cacheSizeLabel.LabelSize = new System.Drawing.Size(70, 17);
            this.cacheSizeLabel.Location = new System.Drawing.Point(125, 21);
            this.cacheSizeLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.cacheSizeLabel.MaximumSize = new System.Drawing.Size(70, 17);
            this.cacheSizeLabel.MinimumSize = new System.Drawing.Size(70, 17);
            this.cacheSizeLabel.Name = "cacheSizeLabel";
            this.cacheSizeLabel.Size = new System.Drawing.Size(70, 17);
            this.cacheSizeLabel.TabIndex = 1;
            this.cacheSizeLabel.Text = "0.0";
            this.cacheSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clearCacheExecuteButton
            // 
            this.clearCacheExecuteButton.Location = new System.Drawing.Point(9, 18);
            this.clearCacheExecuteButton.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.clearCacheExecuteButton.Name = "clearCacheExecuteButton";
            this.clearCacheExecuteButton.Size = new System.Drawing.Size(100, 23);
            this.clearCacheExecuteButton.TabIndex = 3;
            this.clearCacheExecuteButton.Text = "*ButtonExecute";
            this.clearCacheExecuteButton.UseVisualStyleBackColor = true;
            this.clearCacheExecuteButton.Click += new System.EventHandler(this.clearCacheButton_Click);
            // 
            // imageProcessingFlowLayoutPanel
            // 
            this.imageProcessingFlowLayoutPanel.AutoScroll = true;
            this.imageProcessingFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.jpegImageQualityGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.settingsPerPictureStyleGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.previewSettingGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.initNRSettingGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.sharpnessGroupBox);
            this.imageProcessingFlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.imageProcessingFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.imageProcessingFlowLayoutPanel.Name = "imageProcessingFlowLayoutPanel";
            this.imageProcessingFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.imageProcessingFlowLayoutPanel.TabIndex = 0;
            this.imageProcessingFlowLayoutPanel.Visible = false;
            // 
            // jpegImageQualityGroupBox
            // 
            this.jpegImageQualityGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jpegImageQualityGroupBox.Controls.Add(this.jpegNoiseReductionCheckBox);
            this.jpegImageQualityGroupBox.Location = new System.Drawing.Point(5, 5);
            this.jpegImageQualityGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.jpegImageQualityGroupBox.Name = "jpegImageQualityGroupBox";
            this.jpegImageQualityGroupBox.Size = new System.Drawing.Size(756, 44);
            this.jpegImageQualityGroupBox.TabIndex = 0;
            this.jpegImageQualityGroupBox.TabStop = false;
            this.jpegImageQualityGroupBox.Text = "*OptionGeneralJpegImageQuality";
            // 
            // jpegNoiseReductionCheckBox
            // 
            this.jpegNoiseReductionCheckBox.AutoSize = true;
            this.jpegNoiseReductionCheckBox.Location = new System.Drawing.Point(10, 18);
            this.jpegNoiseReductionCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.jpegNoiseReductionCheckBox.Name = "jpegNoiseReductionCheckBox";
            this.jpegNoiseReductionCheckBox.Size = new System.Drawing.Size(290, 16);
            this.jpegNoiseReductionCheckBox.TabIndex = 0;
            this.jpegNoiseReductionCheckBox.Text = "*OptionGeneralRemoveBlockNoiseAndMosuitoNoise";
            this.jpegNoiseReductionCheckBox.UseVisualStyleBackColor = true;
            // 
            // settingsPerPictureStyleGroupBox
            // 
            this.settingsPerPictureStyleGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsPerPictureStyleGroupBox.Controls.Add(this.settingsPerPictureStyleCheckBox);
            this.settingsPerPictureStyleGroupBox.Location = new System.Drawing.Point(5, 59);
            this.settingsPerPictureStyleGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.settingsPerPictureStyleGroupBox.Name = "settingsPerPictureStyleGroupBox";
            this.settingsPerPictureStyleGroupBox.Size = new System.Drawing.Size(756, 44);
            this.settingsPerPictureStyleGroupBox.TabIndex = 1;
            this.settingsPerPictureStyleGroupBox.TabStop = false;
            this.settingsPerPictureStyleGroupBox.Text = "*OptionGeneralModifiedPictureStyle";
            // 
            // settingsPerPictureStyleCheckBox
            // 
            this.settingsPerPictureStyleCheckBox.AutoSize = true;
            this.settingsPerPictureStyleCheckBox.Location = new System.Drawing.Point(10, 18);
            this.settingsPerPictureStyleCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.settingsPerPictureStyleCheckBox.Name = "settingsPerPictureStyleCheckBox";
            this.settingsPerPictureStyleCheckBox.Size = new System.Drawing.Size(258, 16);
            this.settingsPerPictureStyleCheckBox.TabIndex = 0;
            this.settingsPerPictureStyleCheckBox.Text = "*OptionGeneralRetainSettingEachPictureStyle";
            this.settingsPerPictureStyleCheckBox.UseVisualStyleBackColor = true;
            // 
            // previewSettingGroupBox
            // 
            this.previewSettingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewSettingGroupBox.Controls.Add(this.applyCopyStampDescriptionLabel);
            this.previewSettingGroupBox.Controls.Add(this.applyCopyStampToPreviewCheckBox);
            this.previewSettingGroupBox.Location = new System.Drawing.Point(5, 113);
            this.previewSettingGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.previewSettingGroupBox.Name = "previewSettingGroupBox";
            this.previewSettingGroupBox.Size = new System.Drawing.Size(756, 79);
            this.previewSettingGroupBox.TabIndex = 2;
            this.previewSettingGroupBox.TabStop = false;
            this.previewSettingGroupBox.Text = "*OptionGeneralPreviewImageSetting";
            // 
            // applyCopyStampDescriptionLabel
            // 
            this.applyCopyStampDescriptionLabel.AutoSize = true;
            this.applyCopyStampDescriptionLabel.Location = new System.Drawing.Point(25, 43);
            this.applyCopyStampDescriptionLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.applyCopyStampDescriptionLabel.Name = "applyCopyStampDescriptionLabel";
            this.applyCopyStampDescriptionLabel.Size = new System.Drawing.Size(228, 12);
            this.applyCopyStampDescriptionLabel.TabIndex = 1;
            this.applyCopyStampDescriptionLabel.Text = "*OptionGeneralApplyCopyStampDescription";
            // 
            // applyCopyStampToPreviewCheckBox
            // 
            this.applyCopyStampToPreviewCheckBox.AutoSize = true;
            this.applyCopyStampToPreviewCheckBox.Location = new System.Drawing.Point(10, 21);
            this.applyCopyStampToPreviewCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.applyCopyStampToPreviewCheckBox.Name = "applyCopyStampToPreviewCheckBox";
            this.applyCopyStampToPreviewCheckBox.Size = new System.Drawing.Size(242, 16);
            this.applyCopyStampToPreviewCheckBox.TabIndex = 0;
            this.applyCopyStampToPreviewCheckBox.Text = "*OptionGeneralApplyCopyStampToPreview";
            this.applyCopyStampToPreviewCheckBox.UseVisualStyleBackColor = true;
            // 
            // initNRSettingGroupBox
            // 
            this.initNRSettingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.initNRSettingGroupBox.Controls.Add(this.noiseForRAWImageDiscriptionLabel);
            this.initNRSettingGroupBox.Controls.Add(this.NRParamPanel);
            this.initNRSettingGroupBox.Controls.Add(this.initSettingNRSetParamRadioButton);
            this.initNRSettingGroupBox.Controls.Add(this.initSettingNRUseCameraRadioButton);
            this.initNRSettingGroupBox.Location = new System.Drawing.Point(5, 202);
            this.initNRSettingGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.initNRSettingGroupBox.Name = "initNRSettingGroupBox";
            this.initNRSettingGroupBox.Size = new System.Drawing.Size(756, 120);
            this.initNRSettingGroupBox.TabIndex = 3;
            this.initNRSettingGroupBox.TabStop = false;
            this.initNRSettingGroupBox.Text = "*OptionGeneralInitSettingNoiseReduction";
            // 
            // noiseForRAWImageDiscriptionLabel
            // 
            this.noiseForRAWImageDiscriptionLabel.AutoSize = true;
            this.noiseForRAWImageDiscriptionLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.noiseForRAWImageDiscriptionLabel.Location = new System.Drawing.Point(450, 18);
            this.noiseForRAWImageDiscriptionLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.noiseForRAWImageDiscriptionLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.noiseForRAWImageDiscriptionLabel.Name = "noiseForRAWImageDiscriptionLabel";
            this.noiseForRAWImageDiscriptionLabel.Size = new System.Drawing.Size(300, 17);
            this.noiseForRAWImageDiscriptionLabel.TabIndex = 3;
            this.noiseForRAWImageDiscriptionLabel.Text = "*OptionGeneralForRAWImage";
            this.noiseForRAWImageDiscriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NRParamPanel
            // 
            this.NRParamPanel.Controls.Add(this.cNoiseReductionNumeric);
            this.NRParamPanel.Controls.Add(this.cNoiseReductionTrackBar);
            this.NRParamPanel.Controls.Add(this.cNoiseReductionLabel);
            this.NRParamPanel.Controls.Add(this.yNoiseReductionNumeric);
            this.NRParamPanel.Controls.Add(this.yNoiseReductionTrackBar);
            this.NRParamPanel.Controls.Add(this.yNoiseReductionLabel);
            this.NRParamPanel.Enabled = false;
            this.NRParamPanel.Location = new System.Drawing.Point(26, 61);
            this.NRParamPanel.Name = "NRParamPanel";
            this.NRParamPanel.Size = new System.Drawing.Size(724, 52);
            this.NRParamPanel.TabIndex = 2;
            // 
            // cNoiseReductionNumeric
            // 
            this.cNoiseReductionNumeric.DecimalPlaces = 1;
            this.cNoiseReductionNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.cNoiseReductionNumeric.Location = new System.Drawing.Point(516, 29);
            this.cNoiseReductionNumeric.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.cNoiseReductionNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cNoiseReductionNumeric.Name = "cNoiseReductionNumeric";
            this.cNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.cNoiseReductionNumeric.TabIndex = 5;
            // 
            // cNoiseReductionTrackBar
            // 
            this.cNoiseReductionTrackBar.AutoSize = false;
            this.cNoiseReductionTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.cNoiseReductionTrackBar.LargeChange = 1;
            this.cNoiseReductionTrackBar.Location = new System.Drawing.Point(306, 28);
            this.cNoiseReductionTrackBar.Maximum = 20;
            this.cNoiseReductionTrackBar.Name = "cNoiseReductionTrackBar";
            this.cNoiseReductionTrackBar.Size = new System.Drawing.Size(204, 20);
            this.cNoiseReductionTrackBar.TabIndex = 4;
            this.cNoiseReductionTrackBar.TickFrequency = 2;
            this.cNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // cNoiseReductionLabel
            // 
            this.cNoiseReductionLabel.AutoSize = true;
            this.cNoiseReductionLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.cNoiseReductionLabel.Location = new System.Drawing.Point(0, 29);
            this.cNoiseReductionLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.cNoiseReductionLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.cNoiseReductionLabel.Name = "cNoiseReductionLabel";
            this.cNoiseReductionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cNoiseReductionLabel.Size = new System.Drawing.Size(300, 17);
            this.cNoiseReductionLabel.TabIndex = 3;
            this.cNoiseReductionLabel.Text = "*NoiseReductionChrominanceNoise";
            this.cNoiseReductionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yNoiseReductionNumeric
            // 
            this.yNoiseReductionNumeric.DecimalPlaces = 1;
            this.yNoiseReductionNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.yNoiseReductionNumeric.Location = new System.Drawing.Point(516, 3);
            this.yNoiseReductionNumeric.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.yNoiseReductionNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.yNoiseReductionNumeric.Name = "yNoiseReductionNumeric";
            this.yNoiseReductionNumeric.Size = new System.Drawing.Size(64, 19);
            this.yNoiseReductionNumeric.TabIndex = 2;
            // 
            // yNoiseReductionTrackBar
            // 
            this.yNoiseReductionTrackBar.AutoSize = false;
            this.yNoiseReductionTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.yNoiseReductionTrackBar.LargeChange = 1;
            this.yNoiseReductionTrackBar.Location = new System.Drawing.Point(306, 2);
            this.yNoiseReductionTrackBar.Maximum = 20;
            this.yNoiseReductionTrackBar.Name = "yNoiseReductionTrackBar";
            this.yNoiseReductionTrackBar.Size = new System.Drawing.Size(204, 20);
            this.yNoiseReductionTrackBar.TabIndex = 1;
            this.yNoiseReductionTrackBar.TickFrequency = 2;
            this.yNoiseReductionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // yNoiseReductionLabel
            // 
            this.yNoiseReductionLabel.AutoSize = true;
            this.yNoiseReductionLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.yNoiseReductionLabel.Location = new System.Drawing.Point(0, 3);
            this.yNoiseReductionLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.yNoiseReductionLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.yNoiseReductionLabel.Name = "yNoiseReductionLabel";
            this.yNoiseReductionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.yNoiseReductionLabel.Size = new System.Drawing.Size(300, 17);
            this.yNoiseReductionLabel.TabIndex = 0;
            this.yNoiseReductionLabel.Text = "*NoiseReductionLuminanceNoise";
            this.yNoiseReductionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // initSettingNRSetParamRadioButton
            // 
            this.initSettingNRSetParamRadioButton.AutoSize = true;
            this.initSettingNRSetParamRadioButton.Location = new System.Drawing.Point(10, 40);
            this.initSettingNRSetParamRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.initSettingNRSetParamRadioButton.Name = "initSettingNRSetParamRadioButton";
            this.initSettingNRSetParamRadioButton.Size = new System.Drawing.Size(166, 16);
            this.initSettingNRSetParamRadioButton.TabIndex = 1;
            this.initSettingNRSetParamRadioButton.TabStop = true;
            this.initSettingNRSetParamRadioButton.Text = "*OptionGeneralSetInitParam";
            this.initSettingNRSetParamRadioButton.UseVisualStyleBackColor = true;
            this.initSettingNRSetParamRadioButton.CheckedChanged += new System.EventHandler(this.NRSettingSetParamRadioButton_CheckedChanged);
            // 
            // initSettingNRUseCameraRadioButton
            // 
            this.initSettingNRUseCameraRadioButton.AutoSize = true;
            this.initSettingNRUseCameraRadioButton.Checked = true;
            this.initSettingNRUseCameraRadioButton.Location = new System.Drawing.Point(10, 18);
            this.initSettingNRUseCameraRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.initSettingNRUseCameraRadioButton.Name = "initSettingNRUseCameraRadioButton";
            this.initSettingNRUseCameraRadioButton.Size = new System.Drawing.Size(196, 16);
            this.initSettingNRUseCameraRadioButton.TabIndex = 0;
            this.initSettingNRUseCameraRadioButton.TabStop = true;
            this.initSettingNRUseCameraRadioButton.Text = "*OptionGeneralUseCameraSetting";
            this.initSettingNRUseCameraRadioButton.UseVisualStyleBackColor = true;
            // 
            // sharpnessGroupBox
            // 
            this.sharpnessGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sharpnessGroupBox.Controls.Add(this.sharpnessForRAWImageDiscriptionLabel);
            this.sharpnessGroupBox.Controls.Add(this.sharpnessModePanel);
            this.sharpnessGroupBox.Controls.Add(this.unsharpMaskParamPanel);
            this.sharpnessGroupBox.Controls.Add(this.sharpnessParamPanel);
            this.sharpnessGroupBox.Controls.Add(this.sharpnessSetParamRadioButton);
            this.sharpnessGroupBox.Controls.Add(this.sharpnessUseCameraRadioButton);
            this.sharpnessGroupBox.Location = new System.Drawing.Point(5, 332);
            this.sharpnessGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.sharpnessGroupBox.Name = "sharpnessGroupBox";
            this.sharpnessGroupBox.Size = new System.Drawing.Size(756, 176);
            this.sharpnessGroupBox.TabIndex = 4;
            this.sharpnessGroupBox.TabStop = false;
            this.sharpnessGroupBox.Text = "*OptionGenelraInitSettingSharpness";
            // 
            // sharpnessForRAWImageDiscriptionLabel
            // 
            this.sharpnessForRAWImageDiscriptionLabel.AutoSize = true;
            this.sharpnessForRAWImageDiscriptionLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.sharpnessForRAWImageDiscriptionLabel.Location = new System.Drawing.Point(450, 18);
            this.sharpnessForRAWImageDiscriptionLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.sharpnessForRAWImageDiscriptionLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.sharpnessForRAWImageDiscriptionLabel.Name = "sharpnessForRAWImageDiscriptionLabel";
            this.sharpnessForRAWImageDiscriptionLabel.Size = new System.Drawing.Size(300, 17);
            this.sharpnessForRAWImageDiscriptionLabel.TabIndex = 4;
            this.sharpnessForRAWImageDiscriptionLabel.Text = "*OptionGeneralForRAWImage";
            this.sharpnessForRAWImageDiscriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharpnessModePanel
            // 
            this.sharpnessModePanel.AutoSize = true;
            this.sharpnessModePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sharpnessModePanel.Controls.Add(this.sharpnessModeComboBox);
            this.sharpnessModePanel.Location = new System.Drawing.Point(26, 61);
            this.sharpnessModePanel.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessModePanel.Name = "sharpnessModePanel";
            this.sharpnessModePanel.Size = new System.Drawing.Size(224, 22);
            this.sharpnessModePanel.TabIndex = 2;
            // 
            // sharpnessModeComboBox
            // 
            this.sharpnessModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sharpnessModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sharpnessModeComboBox.DropDownWidth = 222;
            this.sharpnessModeComboBox.Enabled = false;
            this.sharpnessModeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sharpnessModeComboBox.FormattingEnabled = true;
            this.sharpnessModeComboBox.IntegralHeight = false;
            this.sharpnessModeComboBox.Location = new System.Drawing.Point(0, 0);
            this.sharpnessModeComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessModeComboBox.Name = "sharpnessModeComboBox";
            this.sharpnessModeComboBox.Size = new System.Drawing.Size(222, 20);
            this.sharpnessModeComboBox.TabIndex = 0;
            // 
            // unsharpMaskParamPanel
            // 
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessThresholdNumeric);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessThresholdTrackBar);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessThresholdLabel);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessFrequencyNumeric);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessFrequencyTrackBar);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessFrequencyLabel);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessLevelNumeric);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessLevelTrackBar);
            this.unsharpMaskParamPanel.Controls.Add(this.sharpnessLevelLabel);
            this.unsharpMaskParamPanel.Enabled = false;
            this.unsharpMaskParamPanel.Location = new System.Drawing.Point(26, 87);
            this.unsharpMaskParamPanel.Name = "unsharpMaskParamPanel";
            this.unsharpMaskParamPanel.Size = new System.Drawing.Size(724, 79);
            this.unsharpMaskParamPanel.TabIndex = 3;
            // 
            // sharpnessThresholdNumeric
            // 
            this.sharpnessThresholdNumeric.DecimalPlaces = 1;
            this.sharpnessThresholdNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessThresholdNumeric.Location = new System.Drawing.Point(516, 55);
            this.sharpnessThresholdNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessThresholdNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessThresholdNumeric.Name = "sharpnessThresholdNumeric";
            this.sharpnessThresholdNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessThresholdNumeric.TabIndex = 8;
            // 
            // sharpnessThresholdTrackBar
            // 
            this.sharpnessThresholdTrackBar.AutoSize = false;
            this.sharpnessThresholdTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.sharpnessThresholdTrackBar.LargeChange = 1;
            this.sharpnessThresholdTrackBar.Location = new System.Drawing.Point(306, 54);
            this.sharpnessThresholdTrackBar.Name = "sharpnessThresholdTrackBar";
            this.sharpnessThresholdTrackBar.Size = new System.Drawing.Size(204, 20);
            this.sharpnessThresholdTrackBar.TabIndex = 7;
            this.sharpnessThresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessThresholdLabel
            // 
            this.sharpnessThresholdLabel.AutoSize = true;
            this.sharpnessThresholdLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.sharpnessThresholdLabel.Location = new System.Drawing.Point(0, 55);
            this.sharpnessThresholdLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.sharpnessThresholdLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.sharpnessThresholdLabel.Name = "sharpnessThresholdLabel";
            this.sharpnessThresholdLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sharpnessThresholdLabel.Size = new System.Drawing.Size(300, 17);
            this.sharpnessThresholdLabel.TabIndex = 6;
            this.sharpnessThresholdLabel.Text = "*SharpnessThreshold";
            this.sharpnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharpnessFrequencyNumeric
            // 
            this.sharpnessFrequencyNumeric.DecimalPlaces = 1;
            this.sharpnessFrequencyNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessFrequencyNumeric.Location = new System.Drawing.Point(516, 29);
            this.sharpnessFrequencyNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessFrequencyNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessFrequencyNumeric.Name = "sharpnessFrequencyNumeric";
            this.sharpnessFrequencyNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessFrequencyNumeric.TabIndex = 5;
            // 
            // sharpnessFrequencyTrackBar
            // 
            this.sharpnessFrequencyTrackBar.AutoSize = false;
            this.sharpnessFrequencyTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.sharpnessFrequencyTrackBar.LargeChange = 1;
            this.sharpnessFrequencyTrackBar.Location = new System.Drawing.Point(306, 28);
            this.sharpnessFrequencyTrackBar.Name = "sharpnessFrequencyTrackBar";
            this.sharpnessFrequencyTrackBar.Size = new System.Drawing.Size(204, 20);
            this.sharpnessFrequencyTrackBar.TabIndex = 4;
            this.sharpnessFrequencyTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessFrequencyLabel
            // 
            this.sharpnessFrequencyLabel.AutoSize = true;
            this.sharpnessFrequencyLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.sharpnessFrequencyLabel.Location = new System.Drawing.Point(0, 29);
            this.sharpnessFrequencyLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.sharpnessFrequencyLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.sharpnessFrequencyLabel.Name = "sharpnessFrequencyLabel";
            this.sharpnessFrequencyLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sharpnessFrequencyLabel.Size = new System.Drawing.Size(300, 17);
            this.sharpnessFrequencyLabel.TabIndex = 3;
            this.sharpnessFrequencyLabel.Text = "Frequency:";
            this.sharpnessFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharpnessLevelNumeric
            // 
            this.sharpnessLevelNumeric.DecimalPlaces = 1;
            this.sharpnessLevelNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessLevelNumeric.Location = new System.Drawing.Point(516, 3);
            this.sharpnessLevelNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessLevelNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessLevelNumeric.Name = "sharpnessLevelNumeric";
            this.sharpnessLevelNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessLevelNumeric.TabIndex = 2;
            // 
            // sharpnessLevelTrackBar
            // 
            this.sharpnessLevelTrackBar.AutoSize = false;
            this.sharpnessLevelTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.sharpnessLevelTrackBar.LargeChange = 1;
            this.sharpnessLevelTrackBar.Location = new System.Drawing.Point(306, 2);
            this.sharpnessLevelTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessLevelTrackBar.Name = "sharpnessLevelTrackBar";
            this.sharpnessLevelTrackBar.Size = new System.Drawing.Size(204, 20);
            this.sharpnessLevelTrackBar.TabIndex = 1;
            this.sharpnessLevelTrackBar.Tag = "";
            this.sharpnessLevelTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessLevelLabel
            // 
            this.sharpnessLevelLabel.AutoSize = true;
            this.sharpnessLevelLabel.LabelSize = new System.Drawing.Size(300, 17);
            this.sharpnessLevelLabel.Location = new System.Drawing.Point(0, 3);
            this.sharpnessLevelLabel.MaximumSize = new System.Drawing.Size(300, 17);
            this.sharpnessLevelLabel.MinimumSize = new System.Drawing.Size(300, 17);
            this.sharpnessLevelLabel.Name = "sharpnessLevelLabel";
            this.sharpnessLevelLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sharpnessLevelLabel.Size = new System.Drawing.Size(300, 17);
            this.sharpnessLevelLabel.TabIndex = 0;
            this.sharpnessLevelLabel.Text = "*SharpnessFineness";
            this.sharpnessLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharpnessParamPanel
            // 
            this.sharpnessParamPanel.Controls.Add(this.sharpnessNumeric);
            this.sharpnessParamPanel.Controls.Add(this.sharpnessTrackBar);
            this.sharpnessParamPanel.Controls.Add(this.sharpnessLabel);
            this.sharpnessParamPanel.Enabled = false;
            this.sharpnessParamPanel.Location = new System.Drawing.Point(26, 87);
            this.sharpnessParamPanel.Name = "sharpnessParamPanel";
            this.sharpnessParamPanel.Size = new System.Drawing.Size(691, 79);
            this.sharpnessParamPanel.TabIndex = 3;
            // 
            // sharpnessNumeric
            // 
            this.sharpnessNumeric.DecimalPlaces = 1;
            this.sharpnessNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessNumeric.Location = new System.Drawing.Point(516, 3);
            this.sharpnessNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sharpnessNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sharpnessNumeric.Name = "sharpnessNumeric";
            this.sharpnessNumeric.Size = new System.Drawing.Size(64, 19);
            this.sharpnessNumeric.TabIndex = 2;
            // 
            // sharpnessTrackBar
            // 
            this.sharpnessTrackBar.AutoSize = false;
            this.sharpnessTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.sharpnessTrackBar.LargeChange = 1;
            this.sharpnessTrackBar.Location = new System.Drawing.Point(306, 2);
            this.sharpnessTrackBar.Name = "sharpnessTrackBar";
            this.sharpnessTrackBar.Size = new System.Drawing.Size(204, 20);
            this.sharpnessTrackBar.TabIndex = 1;
            this.sharpnessTrackBar.TickFrequency = 2;
            this.sharpnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessLabel
            // 
            this.sharpnessLabel.Location = new System.Drawing.Point(1, 6);
            this.sharpnessLabel.Name = "sharpnessLabel";
            this.sharpnessLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sharpnessLabel.Size = new System.Drawing.Size(300, 12);
            this.sharpnessLabel.TabIndex = 0;
            this.sharpnessLabel.Text = "*SharpnessFineness";
            this.sharpnessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharpnessSetParamRadioButton
            // 
            this.sharpnessSetParamRadioButton.AutoSize = true;
            this.sharpnessSetParamRadioButton.Location = new System.Drawing.Point(10, 40);
            this.sharpnessSetParamRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.sharpnessSetParamRadioButton.Name = "sharpnessSetParamRadioButton";
            this.sharpnessSetParamRadioButton.Size = new System.Drawing.Size(166, 16);
            this.sharpnessSetParamRadioButton.TabIndex = 1;
            this.sharpnessSetParamRadioButton.TabStop = true;
            this.sharpnessSetParamRadioButton.Text = "*OptionGeneralSetInitParam";
            this.sharpnessSetParamRadioButton.UseVisualStyleBackColor = true;
            this.sharpnessSetParamRadioButton.CheckedChanged += new System.EventHandler(this.SharpnessSetParamRadioButton_CheckedChanged);
            // 
            // sharpnessUseCameraRadioButton
            // 
            this.sharpnessUseCameraRadioButton.AutoSize = true;
            this.sharpnessUseCameraRadioButton.Checked = true;
            this.sharpnessUseCameraRadioButton.Location = new System.Drawing.Point(10, 18);
            this.sharpnessUseCameraRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.sharpnessUseCameraRadioButton.Name = "sharpnessUseCameraRadioButton";
            this.sharpnessUseCameraRadioButton.Size = new System.Drawing.Size(196, 16);
            this.sharpnessUseCameraRadioButton.TabIndex = 0;
            this.sharpnessUseCameraRadioButton.TabStop = true;
            this.sharpnessUseCameraRadioButton.Text = "*OptionGeneralUseCameraSetting";
            this.sharpnessUseCameraRadioButton.UseVisualStyleBackColor = true;
            // 
            // imageProcessing2FlowLayoutPanel
            // 
            this.imageProcessing2FlowLayoutPanel.AutoScroll = true;
            this.imageProcessing2FlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.quickCheckSettingGroupBox);
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.GPUSettingsGroupBox);
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.CRAWSettingsGroupBox);
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.HDRCompatibilityGroupBox);
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.speedFirstModeGroupBox);
            this.imageProcessing2FlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.imageProcessing2FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.imageProcessing2FlowLayoutPanel.Name = "imageProcessing2FlowLayoutPanel";
            this.imageProcessing2FlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.imageProcessing2FlowLayoutPanel.TabIndex = 0;
            this.imageProcessing2FlowLayoutPanel.Visible = false;
            // 
            // quickCheckSettingGroupBox
            // 
            this.quickCheckSettingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.quickCheckSettingGroupBox.Controls.Add(this.useRecipeSettingRadioButton);
            this.quickCheckSettingGroupBox.Controls.Add(this.useCameraSettingRadioButton);
            this.quickCheckSettingGroupBox.Location = new System.Drawing.Point(5, 5);
            this.quickCheckSettingGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.quickCheckSettingGroupBox.Name = "quickCheckSettingGroupBox";
            this.quickCheckSettingGroupBox.Size = new System.Drawing.Size(756, 63);
            this.quickCheckSettingGroupBox.TabIndex = 0;
            this.quickCheckSettingGroupBox.TabStop = false;
            this.quickCheckSettingGroupBox.Text = "*OptionGeneralStartupFolder";
            // 
            // useRecipeSettingRadioButton
            // 
            this.useRecipeSettingRadioButton.AutoSize = true;
            this.useRecipeSettingRadioButton.Location = new System.Drawing.Point(10, 40);
            this.useRecipeSettingRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useRecipeSettingRadioButton.Name = "useRecipeSettingRadioButton";
            this.useRecipeSettingRadioButton.Size = new System.Drawing.Size(192, 16);
            this.useRecipeSettingRadioButton.TabIndex = 1;
            this.useRecipeSettingRadioButton.Text = "*OptionGeneralUseRecipeSetting";
            this.useRecipeSettingRadioButton.UseVisualStyleBackColor = true;
            // 
            // useCameraSettingRadioButton
            // 
            this.useCameraSettingRadioButton.AutoSize = true;
            this.useCameraSettingRadioButton.Checked = true;
            this.useCameraSettingRadioButton.Location = new System.Drawing.Point(10, 18);
            this.useCameraSettingRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useCameraSettingRadioButton.Name = "useCameraSettingRadioButton";
            this.useCameraSettingRadioButton.Size = new System.Drawing.Size(196, 16);
            this.useCameraSettingRadioButton.TabIndex = 0;
            this.useCameraSettingRadioButton.TabStop = true;
            this.useCameraSettingRadioButton.Text = "*OptionGeneralUseCameraSetting";
            this.useCameraSettingRadioButton.UseVisualStyleBackColor = true;
            // 
            // GPUSettingsGroupBox
            // 
            this.GPUSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GPUSettingsGroupBox.Controls.Add(this.useGPUDescriptionLabel);
            this.GPUSettingsGroupBox.Controls.Add(this.useGPUCheckBox);
            this.GPUSettingsGroupBox.Location = new System.Drawing.Point(5, 78);
            this.GPUSettingsGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.GPUSettingsGroupBox.Name = "GPUSettingsGroupBox";
            this.GPUSettingsGroupBox.Size = new System.Drawing.Size(756, 63);
            this.GPUSettingsGroupBox.TabIndex = 1;
            this.GPUSettingsGroupBox.TabStop = false;
            this.GPUSettingsGroupBox.Text = "*OptionGeneralGPUSettings";
            // 
            // useGPUDescriptionLabel
            // 
            this.useGPUDescriptionLabel.AutoSize = true;
            this.useGPUDescriptionLabel.Location = new System.Drawing.Point(25, 40);
            this.useGPUDescriptionLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.useGPUDescriptionLabel.Name = "useGPUDescriptionLabel";
            this.useGPUDescriptionLabel.Size = new System.Drawing.Size(184, 12);
            this.useGPUDescriptionLabel.TabIndex = 1;
            this.useGPUDescriptionLabel.Text = "*OptionGeneralUseGPUDescription";
            // 
            // useGPUCheckBox
            // 
            this.useGPUCheckBox.AutoSize = true;
            this.useGPUCheckBox.Location = new System.Drawing.Point(10, 18);
            this.useGPUCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useGPUCheckBox.Name = "useGPUCheckBox";
            this.useGPUCheckBox.Size = new System.Drawing.Size(145, 16);
            this.useGPUCheckBox.TabIndex = 0;
            this.useGPUCheckBox.Text = "*OptionGeneralUseGPU";
            this.useGPUCheckBox.UseVisualStyleBackColor = true;
            // 
            // CRAWSettingsGroupBox
            // 
            this.CRAWSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CRAWSettingsGroupBox.Controls.Add(this.cRAWComboBox);
            this.CRAWSettingsGroupBox.Controls.Add(this.cRAWLabel);
            this.CRAWSettingsGroupBox.Location = new System.Drawing.Point(5, 151);
            this.CRAWSettingsGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.CRAWSettingsGroupBox.Name = "CRAWSettingsGroupBox";
            this.CRAWSettingsGroupBox.Size = new System.Drawing.Size(756, 83);
            this.CRAWSettingsGroupBox.TabIndex = 2;
            this.CRAWSettingsGroupBox.TabStop = false;
            this.CRAWSettingsGroupBox.Text = "*OptionGeneralCRAWSettings";
            // 
            // cRAWComboBox
            // 
            this.cRAWComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.cRAWComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cRAWComboBox.FormattingEnabled = true;
            this.cRAWComboBox.Location = new System.Drawing.Point(9, 25);
            this.cRAWComboBox.Name = "cRAWComboBox";
            this.cRAWComboBox.Size = new System.Drawing.Size(292, 20);
            this.cRAWComboBox.TabIndex = 14;
            this.cRAWComboBox.Tag = "";
            // 
            // cRAWLabel
            // 
            this.cRAWLabel.AutoSize = true;
            this.cRAWLabel.Location = new System.Drawing.Point(8, 55);
            this.cRAWLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cRAWLabel.Name = "cRAWLabel";
            this.cRAWLabel.Size = new System.Drawing.Size(174, 12);
            this.cRAWLabel.TabIndex = 2;
            this.cRAWLabel.Text = "*OptionGeneralCRAWDescription";
            // 
            // colorManagementFlowLayoutPanel
            // 
            this.colorManagementFlowLayoutPanel.AutoScroll = true;
            this.colorManagementFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.colorManagementFlowLayoutPanel.Controls.Add(this.defaultColorSpaceGroupBox);
            this.colorManagementFlowLayoutPanel.Controls.Add(this.colorMatchingGroupBox);
            this.colorManagementFlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.colorManagementFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.colorManagementFlowLayoutPanel.Name = "colorManagementFlowLayoutPanel";
            this.colorManagementFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.colorManagementFlowLayoutPanel.TabIndex = 0;
            this.colorManagementFlowLayoutPanel.Visible = false;
            // 
            // defaultColorSpaceGroupBox
            // 
            this.defaultColorSpaceGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultColorSpaceGroupBox.Controls.Add(this.colorSpaceCheckBox);
            this.defaultColorSpaceGroupBox.Controls.Add(this.colorMatchRgbRadioButton);
            this.defaultColorSpaceGroupBox.Controls.Add(this.appleRgbRadioButton);
            this.defaultColorSpaceGroupBox.Controls.Add(this.wideGamutRgbRadioButton);
            this.defaultColorSpaceGroupBox.Controls.Add(this.adobeRgbRadioButton);
            this.defaultColorSpaceGroupBox.Controls.Add(this.sRgbRadioButton);
            this.defaultColorSpaceGroupBox.Location = new System.Drawing.Point(5, 5);
            this.defaultColorSpaceGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.defaultColorSpaceGroupBox.Name = "defaultColorSpaceGroupBox";
            this.defaultColorSpaceGroupBox.Size = new System.Drawing.Size(756, 107);
            this.defaultColorSpaceGroupBox.TabIndex = 0;
            this.defaultColorSpaceGroupBox.TabStop = false;
            this.defaultColorSpaceGroupBox.Text = "*OptionGeneralDefaultWorkColorSpace";
            // 
            // colorSpaceCheckBox
            // 
            this.colorSpaceCheckBox.AutoSize = true;
            this.colorSpaceCheckBox.Location = new System.Drawing.Point(10, 84);
            this.colorSpaceCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.colorSpaceCheckBox.Name = "colorSpaceCheckBox";
            this.colorSpaceCheckBox.Size = new System.Drawing.Size(266, 16);
            this.colorSpaceCheckBox.TabIndex = 5;
            this.colorSpaceCheckBox.Text = "*OptionGeneralPriorityShootingWorkColorSpace";
            this.colorSpaceCheckBox.UseVisualStyleBackColor = true;
            // 
            // colorMatchRgbRadioButton
            // 
            this.colorMatchRgbRadioButton.AutoSize = true;
            this.colorMatchRgbRadioButton.Location = new System.Drawing.Point(300, 40);
            this.colorMatchRgbRadioButton.Name = "colorMatchRgbRadioButton";
            this.colorMatchRgbRadioButton.Size = new System.Drawing.Size(171, 16);
            this.colorMatchRgbRadioButton.TabIndex = 3;
            this.colorMatchRgbRadioButton.TabStop = true;
            this.colorMatchRgbRadioButton.Text = "*ColorGamutColorMatchRGB";
            this.colorMatchRgbRadioButton.UseVisualStyleBackColor = true;
            // 
            // appleRgbRadioButton
            // 
            this.appleRgbRadioButton.AutoSize = true;
            this.appleRgbRadioButton.Location = new System.Drawing.Point(300, 18);
            this.appleRgbRadioButton.Name = "appleRgbRadioButton";
            this.appleRgbRadioButton.Size = new System.Drawing.Size(142, 16);
            this.appleRgbRadioButton.TabIndex = 1;
            this.appleRgbRadioButton.TabStop = true;
            this.appleRgbRadioButton.Text = "*ColorGamutAppleRGB";
            this.appleRgbRadioButton.UseVisualStyleBackColor = true;
            // 
            // wideGamutRgbRadioButton
            // 
            this.wideGamutRgbRadioButton.AutoSize = true;
            this.wideGamutRgbRadioButton.Location = new System.Drawing.Point(10, 62);
            this.wideGamutRgbRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.wideGamutRgbRadioButton.Name = "wideGamutRgbRadioButton";
            this.wideGamutRgbRadioButton.Size = new System.Drawing.Size(170, 16);
            this.wideGamutRgbRadioButton.TabIndex = 4;
            this.wideGamutRgbRadioButton.TabStop = true;
            this.wideGamutRgbRadioButton.Text = "*ColorGamutWideGamutRGB";
            this.wideGamutRgbRadioButton.UseVisualStyleBackColor = true;
            // 
            // adobeRgbRadioButton
            // 
            this.adobeRgbRadioButton.AutoSize = true;
            this.adobeRgbRadioButton.Location = new System.Drawing.Point(10, 40);
            this.adobeRgbRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.adobeRgbRadioButton.Name = "adobeRgbRadioButton";
            this.adobeRgbRadioButton.Size = new System.Drawing.Size(145, 16);
            this.adobeRgbRadioButton.TabIndex = 2;
            this.adobeRgbRadioButton.TabStop = true;
            this.adobeRgbRadioButton.Text = "*ColorGamutAdobeRGB";
            this.adobeRgbRadioButton.UseVisualStyleBackColor = true;
            // 
            // sRgbRadioButton
            // 
            this.sRgbRadioButton.AutoSize = true;
            this.sRgbRadioButton.Checked = true;
            this.sRgbRadioButton.Location = new System.Drawing.Point(10, 18);
            this.sRgbRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.sRgbRadioButton.Name = "sRgbRadioButton";
            this.sRgbRadioButton.Size = new System.Drawing.Size(119, 16);
            this.sRgbRadioButton.TabIndex = 0;
            this.sRgbRadioButton.TabStop = true;
            this.sRgbRadioButton.Text = "*ColorGamutsRGB";
            this.sRgbRadioButton.UseVisualStyleBackColor = true;
            // 
            // colorMatchingGroupBox
            // 
            this.colorMatchingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorMatchingGroupBox.Controls.Add(this.moniterProfilePathTextBox);
            this.colorMatchingGroupBox.Controls.Add(this.cmykMattchingPanel);
            this.colorMatchingGroupBox.Controls.Add(this.printMattchingPanel);
            this.colorMatchingGroupBox.Controls.Add(this.displayPanel);
            this.colorMatchingGroupBox.Controls.Add(this.cmykMattchingLabel);
            this.colorMatchingGroupBox.Controls.Add(this.printMattchingLabel);
            this.colorMatchingGroupBox.Controls.Add(this.cmykProfileLabel);
            this.colorMatchingGroupBox.Controls.Add(this.printProfileLabel);
            this.colorMatchingGroupBox.Controls.Add(this.referMoniterProfileButton);
            this.colorMatchingGroupBox.Controls.Add(this.displayLabel);
            this.colorMatchingGroupBox.Controls.Add(this.cmykProfilePanel);
            this.colorMatchingGroupBox.Controls.Add(this.printProfilePanel);
            this.colorMatchingGroupBox.Location = new System.Drawing.Point(5, 122);
            this.colorMatchingGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.colorMatchingGroupBox.Name = "colorMatchingGroupBox";
            this.colorMatchingGroupBox.Size = new System.Drawing.Size(756, 291);
            this.colorMatchingGroupBox.TabIndex = 1;
            this.colorMatchingGroupBox.TabStop = false;
            this.colorMatchingGroupBox.Text = "*OptionColorColorMatching";
            // 
            // moniterProfilePathTextBox
            // 
            this.moniterProfilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.moniterProfilePathTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.moniterProfilePathTextBox.Location = new System.Drawing.Point(23, 112);
            this.moniterProfilePathTextBox.Margin = new System.Windows.Forms.Padding(28, 0, 6, 0);
            this.moniterProfilePathTextBox.Name = "moniterProfilePathTextBox";
            this.moniterProfilePathTextBox.ReadOnly = true;
            this.moniterProfilePathTextBox.Size = new System.Drawing.Size(631, 19);
            this.moniterProfilePathTextBox.TabIndex = 12;
            this.moniterProfilePathTextBox.TabStop = false;
            // 
            // cmykMattchingPanel
            // 
            this.cmykMattchingPanel.Controls.Add(this.cmykMatchingPerceiveRadioButton);
            this.cmykMattchingPanel.Controls.Add(this.cmykMatchingRelativelyRadioButton);
            this.cmykMattchingPanel.Location = new System.Drawing.Point(410, 235);
            this.cmykMattchingPanel.Name = "cmykMattchingPanel";
            this.cmykMattchingPanel.Size = new System.Drawing.Size(340, 47);
            this.cmykMattchingPanel.TabIndex = 11;
            // 
            // cmykMatchingPerceiveRadioButton
            // 
            this.cmykMatchingPerceiveRadioButton.AutoSize = true;
            this.cmykMatchingPerceiveRadioButton.Checked = true;
            this.cmykMatchingPerceiveRadioButton.Location = new System.Drawing.Point(4, 4);
            this.cmykMatchingPerceiveRadioButton.Name = "cmykMatchingPerceiveRadioButton";
            this.cmykMatchingPerceiveRadioButton.Size = new System.Drawing.Size(143, 16);
            this.cmykMatchingPerceiveRadioButton.TabIndex = 0;
            this.cmykMatchingPerceiveRadioButton.TabStop = true;
            this.cmykMatchingPerceiveRadioButton.Text = "*OptionColorPerceptual";
            this.cmykMatchingPerceiveRadioButton.UseVisualStyleBackColor = true;
            this.cmykMatchingPerceiveRadioButton.CheckedChanged += new System.EventHandler(this.ProfileSettingChanged);
            // 
            // cmykMatchingRelativelyRadioButton
            // 
            this.cmykMatchingRelativelyRadioButton.AutoSize = true;
            this.cmykMatchingRelativelyRadioButton.Location = new System.Drawing.Point(4, 26);
            this.cmykMatchingRelativelyRadioButton.Name = "cmykMatchingRelativelyRadioButton";
            this.cmykMatchingRelativelyRadioButton.Size = new System.Drawing.Size(190, 16);
            this.cmykMatchingRelativelyRadioButton.TabIndex = 1;
            this.cmykMatchingRelativelyRadioButton.TabStop = true;
            this.cmykMatchingRelativelyRadioButton.Text = "*OptionColorRelativeColormetric";
            this.cmykMatchingRelativelyRadioButton.UseVisualStyleBackColor = true;
            this.cmykMatchingRelativelyRadioButton.CheckedChanged += new System.EventHandler(this.ProfileSettingChanged);
            // 
            // printMattchingPanel
            // 
            this.printMattchingPanel.Controls.Add(this.printMatchingPerceiveRadioButton);
            this.printMattchingPanel.Controls.Add(this.printMatchingRelativelyRadioButton);
            this.printMattchingPanel.Location = new System.Drawing.Point(410, 159);
            this.printMattchingPanel.Name = "printMattchingPanel";
            this.printMattchingPanel.Size = new System.Drawing.Size(340, 47);
            this.printMattchingPanel.TabIndex = 7;
            // 
            // printMatchingPerceiveRadioButton
            // 
            this.printMatchingPerceiveRadioButton.AutoSize = true;
            this.printMatchingPerceiveRadioButton.Checked = true;
            this.printMatchingPerceiveRadioButton.Location = new System.Drawing.Point(4, 4);
            this.printMatchingPerceiveRadioButton.Name = "printMatchingPerceiveRadioButton";
            this.printMatchingPerceiveRadioButton.Size = new System.Drawing.Size(143, 16);
            this.printMatchingPerceiveRadioButton.TabIndex = 0;
            this.printMatchingPerceiveRadioButton.TabStop = true;
            this.printMatchingPerceiveRadioButton.Text = "*OptionColorPerceptual";
            this.printMatchingPerceiveRadioButton.UseVisualStyleBackColor = true;
            this.printMatchingPerceiveRadioButton.CheckedChanged += new System.EventHandler(this.ProfileSettingChanged);
            // 
            // printMatchingRelativelyRadioButton
            // 
            this.printMatchingRelativelyRadioButton.AutoSize = true;
            this.printMatchingRelativelyRadioButton.Location = new System.Drawing.Point(4, 26);
            this.printMatchingRelativelyRadioButton.Name = "printMatchingRelativelyRadioButton";
            this.printMatchingRelativelyRadioButton.Size = new System.Drawing.Size(190, 16);
            this.printMatchingRelativelyRadioButton.TabIndex = 1;
            this.printMatchingRelativelyRadioButton.TabStop = true;
            this.printMatchingRelativelyRadioButton.Text = "*OptionColorRelativeColormetric";
            this.printMatchingRelativelyRadioButton.UseVisualStyleBackColor = true;
            this.printMatchingRelativelyRadioButton.CheckedChanged += new System.EventHandler(this.ProfileSettingChanged);
            // 
            // displayPanel
            // 
            this.displayPanel.Controls.Add(this.sRgbDisplayRadioButton);
            this.displayPanel.Controls.Add(this.osSettingsRadioButton);
            this.displayPanel.Controls.Add(this.monitorProfileRadioButton);
            this.displayPanel.Location = new System.Drawing.Point(23, 36);
            this.displayPanel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.displayPanel.Name = "displayPanel";
            this.displayPanel.Size = new System.Drawing.Size(727, 68);
            this.displayPanel.TabIndex = 1;
            // 
            // sRgbDisplayRadioButton
            // 
            this.sRgbDisplayRadioButton.AutoSize = true;
            this.sRgbDisplayRadioButton.Location = new System.Drawing.Point(4, 4);
            this.sRgbDisplayRadioButton.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.sRgbDisplayRadioButton.Name = "sRgbDisplayRadioButton";
            this.sRgbDisplayRadioButton.Size = new System.Drawing.Size(119, 16);
            this.sRgbDisplayRadioButton.TabIndex = 0;
            this.sRgbDisplayRadioButton.Text = "*ColorGamutsRGB";
            this.sRgbDisplayRadioButton.UseVisualStyleBackColor = true;
            this.sRgbDisplayRadioButton.CheckedChanged += new System.EventHandler(this.colorMatchingDispRadioButton_CheckedChanged);
            // 
            // osSettingsRadioButton
            // 
            this.osSettingsRadioButton.AutoSize = true;
            this.osSettingsRadioButton.Location = new System.Drawing.Point(4, 26);
            this.osSettingsRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.osSettingsRadioButton.Name = "osSettingsRadioButton";
            this.osSettingsRadioButton.Size = new System.Drawing.Size(178, 16);
            this.osSettingsRadioButton.TabIndex = 1;
            this.osSettingsRadioButton.Text = "*OptionGeneralUseOSSettings";
            this.osSettingsRadioButton.UseVisualStyleBackColor = true;
            this.osSettingsRadioButton.CheckedChanged += new System.EventHandler(this.colorMatchingDispRadioButton_CheckedChanged);
            // 
            // monitorProfileRadioButton
            // 
            this.monitorProfileRadioButton.AutoSize = true;
            this.monitorProfileRadioButton.Checked = true;
            this.monitorProfileRadioButton.Location = new System.Drawing.Point(4, 49);
            this.monitorProfileRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.monitorProfileRadioButton.Name = "monitorProfileRadioButton";
            this.monitorProfileRadioButton.Size = new System.Drawing.Size(172, 16);
            this.monitorProfileRadioButton.TabIndex = 2;
            this.monitorProfileRadioButton.TabStop = true;
            this.monitorProfileRadioButton.Text = "*OptionGeneralMonitorProfile";
            this.monitorProfileRadioButton.UseVisualStyleBackColor = true;
            this.monitorProfileRadioButton.CheckedChanged += new System.EventHandler(this.colorMatchingDispRadioButton_CheckedChanged);
            // 
            // cmykMattchingLabel
            // 
            this.cmykMattchingLabel.AutoSize = true;
            this.cmykMattchingLabel.Location = new System.Drawing.Point(408, 220);
            this.cmykMattchingLabel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.cmykMattchingLabel.Name = "cmykMattchingLabel";
            this.cmykMattchingLabel.Size = new System.Drawing.Size(151, 12);
            this.cmykMattchingLabel.TabIndex = 10;
            this.cmykMattchingLabel.Text = "*OptionColorRenderingIntent";
            // 
            // printMattchingLabel
            // 
            this.printMattchingLabel.AutoSize = true;
            this.printMattchingLabel.Location = new System.Drawing.Point(408, 144);
            this.printMattchingLabel.Name = "printMattchingLabel";
            this.printMattchingLabel.Size = new System.Drawing.Size(151, 12);
            this.printMattchingLabel.TabIndex = 6;
            this.printMattchingLabel.Text = "*OptionColorRenderingIntent";
            // 
            // cmykProfileLabel
            // 
            this.cmykProfileLabel.AutoSize = true;
            this.cmykProfileLabel.Location = new System.Drawing.Point(9, 220);
            this.cmykProfileLabel.Margin = new System.Windows.Forms.Padding(6, 13, 3, 3);
            this.cmykProfileLabel.Name = "cmykProfileLabel";
            this.cmykProfileLabel.Size = new System.Drawing.Size(188, 12);
            this.cmykProfileLabel.TabIndex = 8;
            this.cmykProfileLabel.Text = "*OptionColorCMYKSimulationProfile";
            // 
            // printProfileLabel
            // 
            this.printProfileLabel.AutoSize = true;
            this.printProfileLabel.Location = new System.Drawing.Point(9, 144);
            this.printProfileLabel.Margin = new System.Windows.Forms.Padding(6, 13, 3, 3);
            this.printProfileLabel.Name = "printProfileLabel";
            this.printProfileLabel.Size = new System.Drawing.Size(143, 12);
            this.printProfileLabel.TabIndex = 4;
            this.printProfileLabel.Text = "*OptionColorPrintingProfile";
            // 
            // referMoniterProfileButton
            // 
            this.referMoniterProfileButton.Location = new System.Drawing.Point(663, 110);
            this.referMoniterProfileButton.Name = "referMoniterProfileButton";
            this.referMoniterProfileButton.Size = new System.Drawing.Size(87, 23);
            this.referMoniterProfileButton.TabIndex = 2;
            this.referMoniterProfileButton.Text = "*ButtonBrowse";
            this.referMoniterProfileButton.UseVisualStyleBackColor = true;
            this.referMoniterProfileButton.Click += new System.EventHandler(this.referMoniterProfileButton_Click);
            // 
            // displayLabel
            // 
            this.displayLabel.AutoSize = true;
            this.displayLabel.Location = new System.Drawing.Point(9, 18);
            this.displayLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.displayLabel.Name = "displayLabel";
            this.displayLabel.Size = new System.Drawing.Size(138, 12);
            this.displayLabel.TabIndex = 0;
            this.displayLabel.Text = "*OptionGeneralForDisplay";
            // 
            // cmykProfilePanel
            // 
            this.cmykProfilePanel.AutoSize = true;
            this.cmykProfilePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmykProfilePanel.Controls.Add(this.cmykProfileComboBox);
            this.cmykProfilePanel.Location = new System.Drawing.Point(23, 238);
            this.cmykProfilePanel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cmykProfilePanel.Name = "cmykProfilePanel";
            this.cmykProfilePanel.Size = new System.Drawing.Size(340, 22);
            this.cmykProfilePanel.TabIndex = 9;
            // 
            // cmykProfileComboBox
            // 
            this.cmykProfileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmykProfileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmykProfileComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmykProfileComboBox.FormattingEnabled = true;
            this.cmykProfileComboBox.IntegralHeight = false;
            this.cmykProfileComboBox.Location = new System.Drawing.Point(0, 0);
            this.cmykProfileComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.cmykProfileComboBox.Name = "cmykProfileComboBox";
            this.cmykProfileComboBox.Size = new System.Drawing.Size(338, 20);
            this.cmykProfileComboBox.TabIndex = 0;
            this.cmykProfileComboBox.Tag = "";
            this.cmykProfileComboBox.SelectedIndexChanged += new System.EventHandler(this.ProfileSettingChanged);
            // 
            // printProfilePanel
            // 
            this.printProfilePanel.AutoSize = true;
            this.printProfilePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.printProfilePanel.Controls.Add(this.printProfileComboBox);
            this.printProfilePanel.Location = new System.Drawing.Point(23, 162);
            this.printProfilePanel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.printProfilePanel.Name = "printProfilePanel";
            this.printProfilePanel.Size = new System.Drawing.Size(340, 22);
            this.printProfilePanel.TabIndex = 5;
            // 
            // printProfileComboBox
            // 
            this.printProfileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printProfileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printProfileComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printProfileComboBox.FormattingEnabled = true;
            this.printProfileComboBox.IntegralHeight = false;
            this.printProfileComboBox.Location = new System.Drawing.Point(0, 0);
            this.printProfileComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.printProfileComboBox.Name = "printProfileComboBox";
            this.printProfileComboBox.Size = new System.Drawing.Size(338, 20);
            this.printProfileComboBox.TabIndex = 0;
            this.printProfileComboBox.Tag = "";
            this.printProfileComboBox.SelectedIndexChanged += new System.EventHandler(this.ProfileSettingChanged);
            // 
            // viewSettingsFlowLayoutPanel
            // 
            this.viewSettingsFlowLayoutPanel.AutoScroll = true;
            this.viewSettingsFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.thumbnailSeqGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.toolTipGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.userInterfaceGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.userInterfaceGroupBox45);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.imageBgColorGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.largeDispChangeGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.hdrGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.hdrMovieGroupBox);
            this.viewSettingsFlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.viewSettingsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.viewSettingsFlowLayoutPanel.Name = "viewSettingsFlowLayoutPanel";
            this.viewSettingsFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.viewSettingsFlowLayoutPanel.TabIndex = 0;
            this.viewSettingsFlowLayoutPanel.Visible = false;
            // 
            // thumbnailSeqGroupBox
            // 
            this.thumbnailSeqGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thumbnailSeqGroupBox.Controls.Add(this.defaultSortOrderDescendRadioButton);
            this.thumbnailSeqGroupBox.Controls.Add(this.defaultSortOrderAscendRadioButton);
            this.thumbnailSeqGroupBox.Controls.Add(this.labelDefaultThumbnailOrder);
            this.thumbnailSeqGroupBox.Controls.Add(this.defaultSortKeyComboBox);
            this.thumbnailSeqGroupBox.Controls.Add(this.saveSeqCheckBox);
            this.thumbnailSeqGroupBox.Location = new System.Drawing.Point(5, 5);
            this.thumbnailSeqGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.thumbnailSeqGroupBox.Name = "thumbnailSeqGroupBox";
            this.thumbnailSeqGroupBox.Size = new System.Drawing.Size(756, 88);
            this.thumbnailSeqGroupBox.TabIndex = 0;
            this.thumbnailSeqGroupBox.TabStop = false;
            this.thumbnailSeqGroupBox.Text = "*OptionGeneralThumbnailOrder";
            // 
            // defaultSortOrderDescendRadioButton
            // 
            this.defaultSortOrderDescendRadioButton.AutoSize = true;
            this.defaultSortOrderDescendRadioButton.Location = new System.Drawing.Point(607, 50);
            this.defaultSortOrderDescendRadioButton.Name = "defaultSortOrderDescendRadioButton";
            this.defaultSortOrderDescendRadioButton.Size = new System.Drawing.Size(145, 16);
            this.defaultSortOrderDescendRadioButton.TabIndex = 13;
            this.defaultSortOrderDescendRadioButton.TabStop = true;
            this.defaultSortOrderDescendRadioButton.Tag = "1";
            this.defaultSortOrderDescendRadioButton.Text = "*OptionGeneralDescend";
            this.defaultSortOrderDescendRadioButton.UseVisualStyleBackColor = true;
            // 
            // defaultSortOrderAscendRadioButton
            // 
            this.defaultSortOrderAscendRadioButton.AutoSize = true;
            this.defaultSortOrderAscendRadioButton.Location = new System.Drawing.Point(607, 28);
            this.defaultSortOrderAscendRadioButton.Name = "defaultSortOrderAscendRadioButton";
            this.defaultSortOrderAscendRadioButton.Size = new System.Drawing.Size(139, 16);
            this.defaultSortOrderAscendRadioButton.TabIndex = 12;
            this.defaultSortOrderAscendRadioButton.TabStop = true;
            this.defaultSortOrderAscendRadioButton.Tag = "0";
            this.defaultSortOrderAscendRadioButton.Text = "*OptionGeneralAscend";
            this.defaultSortOrderAscendRadioButton.UseVisualStyleBackColor = true;
            // 
            // labelDefaultThumbnailOrder
            // 
            this.labelDefaultThumbnailOrder.AutoSize = true;
            this.labelDefaultThumbnailOrder.Location = new System.Drawing.Point(7, 25);
            this.labelDefaultThumbnailOrder.Name = "labelDefaultThumbnailOrder";
            this.labelDefaultThumbnailOrder.Size = new System.Drawing.Size(200, 12);
            this.labelDefaultThumbnailOrder.TabIndex = 10;
            this.labelDefaultThumbnailOrder.Text = "*OptionGeneralDefaultThumbnailOrder";
            // 
            // defaultSortKeyComboBox
            // 
            this.defaultSortKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultSortKeyComboBox.FormattingEnabled = true;
            this.defaultSortKeyComboBox.Location = new System.Drawing.Point(300, 26);
            this.defaultSortKeyComboBox.Name = "defaultSortKeyComboBox";
            this.defaultSortKeyComboBox.Size = new System.Drawing.Size(301, 20);
            this.defaultSortKeyComboBox.TabIndex = 9;
            // 
            // saveSeqCheckBox
            // 
            this.saveSeqCheckBox.AutoSize = true;
            this.saveSeqCheckBox.Location = new System.Drawing.Point(11, 63);
            this.saveSeqCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.saveSeqCheckBox.Name = "saveSeqCheckBox";
            this.saveSeqCheckBox.Size = new System.Drawing.Size(207, 16);
            this.saveSeqCheckBox.TabIndex = 0;
            this.saveSeqCheckBox.Text = "*OptionGeneralThumbnailOrderSave";
            this.saveSeqCheckBox.UseVisualStyleBackColor = true;
            this.saveSeqCheckBox.CheckedChanged += new System.EventHandler(this.saveSeqCheckBox_CheckedChanged);
            // 
            // toolTipGroupBox
            // 
            this.toolTipGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolTipGroupBox.Controls.Add(this.toolTipCheckBox);
            this.toolTipGroupBox.Location = new System.Drawing.Point(5, 103);
            this.toolTipGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.toolTipGroupBox.Name = "toolTipGroupBox";
            this.toolTipGroupBox.Size = new System.Drawing.Size(756, 44);
            this.toolTipGroupBox.TabIndex = 1;
            this.toolTipGroupBox.TabStop = false;
            this.toolTipGroupBox.Text = "*OptionGeneralToolTip";
            // 
            // toolTipCheckBox
            // 
            this.toolTipCheckBox.AutoSize = true;
            this.toolTipCheckBox.Checked = true;
            this.toolTipCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolTipCheckBox.Location = new System.Drawing.Point(10, 18);
            this.toolTipCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.toolTipCheckBox.Name = "toolTipCheckBox";
            this.toolTipCheckBox.Size = new System.Drawing.Size(178, 16);
            this.toolTipCheckBox.TabIndex = 0;
            this.toolTipCheckBox.Text = "*OptionGeneralDisplayToolTip";
            this.toolTipCheckBox.UseVisualStyleBackColor = true;
            // 
            // userInterfaceGroupBox
            // 
            this.userInterfaceGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userInterfaceGroupBox.Controls.Add(this.restoreDefaultCheckBox);
            this.userInterfaceGroupBox.Location = new System.Drawing.Point(5, 157);
            this.userInterfaceGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.userInterfaceGroupBox.Name = "userInterfaceGroupBox";
            this.userInterfaceGroupBox.Size = new System.Drawing.Size(756, 44);
            this.userInterfaceGroupBox.TabIndex = 2;
            this.userInterfaceGroupBox.TabStop = false;
            this.userInterfaceGroupBox.Text = "*OptionGeneralUserInterfaceLocationSize";
            // 
            // restoreDefaultCheckBox
            // 
            this.restoreDefaultCheckBox.AutoSize = true;
            this.restoreDefaultCheckBox.Location = new System.Drawing.Point(10, 18);
            this.restoreDefaultCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.restoreDefaultCheckBox.Name = "restoreDefaultCheckBox";
            this.restoreDefaultCheckBox.Size = new System.Drawing.Size(215, 16);
            this.restoreDefaultCheckBox.TabIndex = 0;
            this.restoreDefaultCheckBox.Text = "*OptionGeneralRevertDefaultSettings";
            this.restoreDefaultCheckBox.UseVisualStyleBackColor = true;
            // 
            // userInterfaceGroupBox45
            // 
            this.userInterfaceGroupBox45.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userInterfaceGroupBox45.Controls.Add(this.restoreAllRadioButton);
            this.userInterfaceGroupBox45.Controls.Add(this.restoreSizePosRadioButton);
            this.userInterfaceGroupBox45.Controls.Add(this.initUILocSizeCheckBox);
            this.userInterfaceGroupBox45.Location = new System.Drawing.Point(5, 211);
            this.userInterfaceGroupBox45.Margin = new System.Windows.Forms.Padding(5);
            this.userInterfaceGroupBox45.Name = "userInterfaceGroupBox45";
            this.userInterfaceGroupBox45.Size = new System.Drawing.Size(756, 88);
            this.userInterfaceGroupBox45.TabIndex = 3;
            this.userInterfaceGroupBox45.TabStop = false;
            this.userInterfaceGroupBox45.Text = "*OptionGeneralUserInterfaceLocationSize";
            // 
            // restoreAllRadioButton
            // 
            this.restoreAllRadioButton.AutoSize = true;
            this.restoreAllRadioButton.Enabled = false;
            this.restoreAllRadioButton.Location = new System.Drawing.Point(27, 62);
            this.restoreAllRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.restoreAllRadioButton.Name = "restoreAllRadioButton";
            this.restoreAllRadioButton.Size = new System.Drawing.Size(246, 16);
            this.restoreAllRadioButton.TabIndex = 2;
            this.restoreAllRadioButton.Text = "*OptionGeneralRestoreUserInterfaceSetting";
            this.restoreAllRadioButton.UseVisualStyleBackColor = true;
            // 
            // restoreSizePosRadioButton
            // 
            this.restoreSizePosRadioButton.AutoSize = true;
            this.restoreSizePosRadioButton.Checked = true;
            this.restoreSizePosRadioButton.Enabled = false;
            this.restoreSizePosRadioButton.Location = new System.Drawing.Point(27, 40);
            this.restoreSizePosRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.restoreSizePosRadioButton.Name = "restoreSizePosRadioButton";
            this.restoreSizePosRadioButton.Size = new System.Drawing.Size(274, 16);
            this.restoreSizePosRadioButton.TabIndex = 1;
            this.restoreSizePosRadioButton.TabStop = true;
            this.restoreSizePosRadioButton.Text = "*OptionGeneralRestoreUserInterfaceLocationSize";
            this.restoreSizePosRadioButton.UseVisualStyleBackColor = true;
            // 
            // initUILocSizeCheckBox
            // 
            this.initUILocSizeCheckBox.AutoSize = true;
            this.initUILocSizeCheckBox.Location = new System.Drawing.Point(10, 18);
            this.initUILocSizeCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.initUILocSizeCheckBox.Name = "initUILocSizeCheckBox";
            this.initUILocSizeCheckBox.Size = new System.Drawing.Size(215, 16);
            this.initUILocSizeCheckBox.TabIndex = 0;
            this.initUILocSizeCheckBox.Text = "*OptionGeneralRevertDefaultSettings";
            this.initUILocSizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // imageBgColorGroupBox
            // 
            this.imageBgColorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageBgColorGroupBox.Controls.Add(this.labelPreViewImageBGColor);
            this.imageBgColorGroupBox.Controls.Add(this.imageBgColorPanel);
            this.imageBgColorGroupBox.Location = new System.Drawing.Point(5, 309);
            this.imageBgColorGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.imageBgColorGroupBox.Name = "imageBgColorGroupBox";
            this.imageBgColorGroupBox.Size = new System.Drawing.Size(756, 50);
            this.imageBgColorGroupBox.TabIndex = 3;
            this.imageBgColorGroupBox.TabStop = false;
            this.imageBgColorGroupBox.Text = "*OptionGeneralImageBackColor";
            // 
            // labelPreViewImageBGColor
            // 
            this.labelPreViewImageBGColor.AutoSize = true;
            this.labelPreViewImageBGColor.Location = new System.Drawing.Point(10, 22);
            this.labelPreViewImageBGColor.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelPreViewImageBGColor.Name = "labelPreViewImageBGColor";
            this.labelPreViewImageBGColor.Size = new System.Drawing.Size(206, 12);
            this.labelPreViewImageBGColor.TabIndex = 0;
            this.labelPreViewImageBGColor.Text = "*OptionGeneralPreviewImageBackColor";
            // 
            // imageBgColorPanel
            // 
            this.imageBgColorPanel.AutoSize = true;
            this.imageBgColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageBgColorPanel.Controls.Add(this.imageBgColorComboBox);
            this.imageBgColorPanel.Location = new System.Drawing.Point(300, 18);
            this.imageBgColorPanel.Margin = new System.Windows.Forms.Padding(0);
            this.imageBgColorPanel.Name = "imageBgColorPanel";
            this.imageBgColorPanel.Size = new System.Drawing.Size(183, 22);
            this.imageBgColorPanel.TabIndex = 1;
            // 
            // imageBgColorComboBox
            // 
            this.imageBgColorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageBgColorComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imageBgColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageBgColorComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageBgColorComboBox.FormattingEnabled = true;
            this.imageBgColorComboBox.IntegralHeight = false;
            this.imageBgColorComboBox.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            ""});
            this.imageBgColorComboBox.Location = new System.Drawing.Point(0, 0);
            this.imageBgColorComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.imageBgColorComboBox.Name = "imageBgColorComboBox";
            this.imageBgColorComboBox.Size = new System.Drawing.Size(181, 20);
            this.imageBgColorComboBox.TabIndex = 0;
            this.imageBgColorComboBox.SelectedIndexChanged += new System.EventHandler(this.imageBgColorComboBox_SelectedIndexChanged);
            // 
            // largeDispChangeGroupBox
            // 
            this.largeDispChangeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.largeDispChangeGroupBox.Controls.Add(this.doubleClickRadioButton);
            this.largeDispChangeGroupBox.Controls.Add(this.singleClickRadioButton);
            this.largeDispChangeGroupBox.Location = new System.Drawing.Point(5, 369);
            this.largeDispChangeGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.largeDispChangeGroupBox.Name = "largeDispChangeGroupBox";
            this.largeDispChangeGroupBox.Size = new System.Drawing.Size(756, 44);
            this.largeDispChangeGroupBox.TabIndex = 5;
            this.largeDispChangeGroupBox.TabStop = false;
            this.largeDispChangeGroupBox.Text = "*OptionGeneralZoomOperation";
            // 
            // doubleClickRadioButton
            // 
            this.doubleClickRadioButton.AutoSize = true;
            this.doubleClickRadioButton.Location = new System.Drawing.Point(300, 19);
            this.doubleClickRadioButton.Margin = new System.Windows.Forms.Padding(5);
            this.doubleClickRadioButton.Name = "doubleClickRadioButton";
            this.doubleClickRadioButton.Size = new System.Drawing.Size(190, 16);
            this.doubleClickRadioButton.TabIndex = 1;
            this.doubleClickRadioButton.TabStop = true;
            this.doubleClickRadioButton.Text = "*OptionGeneralZoomDoubleClick";
            this.doubleClickRadioButton.UseVisualStyleBackColor = true;
            // 
            // singleClickRadioButton
            // 
            this.singleClickRadioButton.AutoSize = true;
            this.singleClickRadioButton.Location = new System.Drawing.Point(10, 18);
            this.singleClickRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.singleClickRadioButton.Name = "singleClickRadioButton";
            this.singleClickRadioButton.Size = new System.Drawing.Size(186, 16);
            this.singleClickRadioButton.TabIndex = 0;
            this.singleClickRadioButton.TabStop = true;
            this.singleClickRadioButton.Text = "*OptionGeneralZoomSingleClick";
            this.singleClickRadioButton.UseVisualStyleBackColor = true;
            // 
            // hdrGroupBox
            // 
            this.hdrGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hdrGroupBox.Controls.Add(this.hdrCheckBox);
            this.hdrGroupBox.Location = new System.Drawing.Point(5, 423);
            this.hdrGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.hdrGroupBox.Name = "hdrGroupBox";
            this.hdrGroupBox.Size = new System.Drawing.Size(756, 44);
            this.hdrGroupBox.TabIndex = 6;
            this.hdrGroupBox.TabStop = false;
            this.hdrGroupBox.Text = "*OptionHDRDisplay";
            // 
            // hdrCheckBox
            // 
            this.hdrCheckBox.AutoSize = true;
            this.hdrCheckBox.Location = new System.Drawing.Point(10, 18);
            this.hdrCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.hdrCheckBox.Name = "hdrCheckBox";
            this.hdrCheckBox.Size = new System.Drawing.Size(167, 16);
            this.hdrCheckBox.TabIndex = 0;
            this.hdrCheckBox.Text = "*OptionHDRDisplaySettings";
            this.hdrCheckBox.UseVisualStyleBackColor = true;
            // 
            // settingTabControl
            // 
            this.settingTabControl.BackColor = System.Drawing.SystemColors.Window;
            this.settingTabControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.settingTabControl.FormattingEnabled = true;
            this.settingTabControl.HorizontalScrollbar = true;
            this.settingTabControl.ItemHeight = 20;
            this.settingTabControl.Location = new System.Drawing.Point(12, 12);
            this.settingTabControl.Name = "settingTabControl";
            this.settingTabControl.Size = new System.Drawing.Size(123, 504);
            this.settingTabControl.TabIndex = 6;
            this.settingTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.settingTabControl_DrawItem);
            this.settingTabControl.SelectedIndexChanged += new System.EventHandler(this.settingTabControl_SelectedIndexChanged);
            // 
            // metaDataViewSettingsFlowLayoutPanel
            // 
            this.metaDataViewSettingsFlowLayoutPanel.AutoScroll = true;
            this.metaDataViewSettingsFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.metaDataViewSettingsFlowLayoutPanel.Controls.Add(this.previewPropatyAllInitButton);
            this.metaDataViewSettingsFlowLayoutPanel.Controls.Add(this.thumbnailMountSettingGroupBox);
            this.metaDataViewSettingsFlowLayoutPanel.Controls.Add(this.previewFontSettingGroupBox);
            this.metaDataViewSettingsFlowLayoutPanel.Controls.Add(this.metaDataSettingGroupBox);
            this.metaDataViewSettingsFlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.metaDataViewSettingsFlowLayoutPanel.Name = "metaDataViewSettingsFlowLayoutPanel";
            this.metaDataViewSettingsFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.metaDataViewSettingsFlowLayoutPanel.TabIndex = 7;
            // 
            // previewPropatyAllInitButton
            // 
            this.previewPropatyAllInitButton.Location = new System.Drawing.Point(3, 3);
            this.previewPropatyAllInitButton.Name = "previewPropatyAllInitButton";
            this.previewPropatyAllInitButton.Size = new System.Drawing.Size(335, 23);
            this.previewPropatyAllInitButton.TabIndex = 0;
            this.previewPropatyAllInitButton.Text = "*AllInit";
            this.previewPropatyAllInitButton.UseVisualStyleBackColor = true;
            this.previewPropatyAllInitButton.Click += new System.EventHandler(this.previewPropatyAllInitButton_Click);
            // 
            // thumbnailMountSettingGroupBox
            // 
            this.thumbnailMountSettingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thumbnailMountSettingGroupBox.Controls.Add(this.hdrIconOnPreviewCheckBox);
            this.thumbnailMountSettingGroupBox.Controls.Add(this.hdrIconOnThumbnailCheckBox);
            this.thumbnailMountSettingGroupBox.Controls.Add(this.thumbnailMountRecipeCheckBox);
            this.thumbnailMountSettingGroupBox.Controls.Add(this.thumbnailMountCheckBox);
            this.thumbnailMountSettingGroupBox.Location = new System.Drawing.Point(5, 34);
            this.thumbnailMountSettingGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.thumbnailMountSettingGroupBox.Name = "thumbnailMountSettingGroupBox";
            this.thumbnailMountSettingGroupBox.Size = new System.Drawing.Size(756, 109);
            this.thumbnailMountSettingGroupBox.TabIndex = 1;
            this.thumbnailMountSettingGroupBox.TabStop = false;
            this.thumbnailMountSettingGroupBox.Text = "*ThumbnailMountSetting";
            // 
            // hdrIconOnPreviewCheckBox
            // 
            this.hdrIconOnPreviewCheckBox.AutoSize = true;
            this.hdrIconOnPreviewCheckBox.Location = new System.Drawing.Point(14, 84);
            this.hdrIconOnPreviewCheckBox.Name = "hdrIconOnPreviewCheckBox";
            this.hdrIconOnPreviewCheckBox.Size = new System.Drawing.Size(167, 16);
            this.hdrIconOnPreviewCheckBox.TabIndex = 3;
            this.hdrIconOnPreviewCheckBox.Text = "*DisplayHDRIconOnPreview";
            this.hdrIconOnPreviewCheckBox.UseVisualStyleBackColor = true;
            this.hdrIconOnPreviewCheckBox.CheckedChanged += new System.EventHandler(this.hdrIconOnPreviewCheckBox_CheckedChanged);
            // 
            // hdrIconOnThumbnailCheckBox
            // 
            this.hdrIconOnThumbnailCheckBox.AutoSize = true;
            this.hdrIconOnThumbnailCheckBox.Location = new System.Drawing.Point(14, 62);
            this.hdrIconOnThumbnailCheckBox.Name = "hdrIconOnThumbnailCheckBox";
            this.hdrIconOnThumbnailCheckBox.Size = new System.Drawing.Size(179, 16);
            this.hdrIconOnThumbnailCheckBox.TabIndex = 2;
            this.hdrIconOnThumbnailCheckBox.Text = "*DisplayHDRIconOnThumbnail";
            this.hdrIconOnThumbnailCheckBox.UseVisualStyleBackColor = true;
            this.hdrIconOnThumbnailCheckBox.CheckedChanged += new System.EventHandler(this.hdrIconOnThumbnailCheckBox_CheckedChanged);
            // 
            // thumbnailMountRecipeCheckBox
            // 
            this.thumbnailMountRecipeCheckBox.AutoSize = true;
            this.thumbnailMountRecipeCheckBox.Location = new System.Drawing.Point(14, 40);
            this.thumbnailMountRecipeCheckBox.Name = "thumbnailMountRecipeCheckBox";
            this.thumbnailMountRecipeCheckBox.Size = new System.Drawing.Size(186, 16);
            this.thumbnailMountRecipeCheckBox.TabIndex = 1;
            this.thumbnailMountRecipeCheckBox.Text = "*DisplayThumbnailMountRecipe";
            this.thumbnailMountRecipeCheckBox.UseVisualStyleBackColor = true;
            this.thumbnailMountRecipeCheckBox.CheckedChanged += new System.EventHandler(this.thumbnailMountRecipeCheckBox_CheckedChanged);
            // 
            // thumbnailMountCheckBox
            // 
            this.thumbnailMountCheckBox.AutoSize = true;
            this.thumbnailMountCheckBox.Location = new System.Drawing.Point(14, 18);
            this.thumbnailMountCheckBox.Name = "thumbnailMountCheckBox";
            this.thumbnailMountCheckBox.Size = new System.Drawing.Size(151, 16);
            this.thumbnailMountCheckBox.TabIndex = 0;
            this.thumbnailMountCheckBox.Text = "*DisplayThumbnailMount";
            this.thumbnailMountCheckBox.UseVisualStyleBackColor = true;
            this.thumbnailMountCheckBox.CheckedChanged += new System.EventHandler(this.thumbnailMountCheckBox_CheckedChanged);
            // 
            // previewFontSettingGroupBox
            // 
            this.previewFontSettingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewFontSettingGroupBox.Controls.Add(this.previewFontResetButton);
            this.previewFontSettingGroupBox.Controls.Add(this.previewFontButton);
            this.previewFontSettingGroupBox.Controls.Add(this.previewFontTextBox);
            this.previewFontSettingGroupBox.Location = new System.Drawing.Point(5, 153);
            this.previewFontSettingGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.previewFontSettingGroupBox.Name = "previewFontSettingGroupBox";
            this.previewFontSettingGroupBox.Size = new System.Drawing.Size(756, 47);
            this.previewFontSettingGroupBox.TabIndex = 2;
            this.previewFontSettingGroupBox.TabStop = false;
            this.previewFontSettingGroupBox.Text = "*PreviewFontSetting";
            // 
            // previewFontResetButton
            // 
            this.previewFontResetButton.Location = new System.Drawing.Point(531, 14);
            this.previewFontResetButton.Name = "previewFontResetButton";
            this.previewFontResetButton.Size = new System.Drawing.Size(215, 23);
            this.previewFontResetButton.TabIndex = 1;
            this.previewFontResetButton.Text = "*ButtonResetFont";
            this.previewFontResetButton.UseVisualStyleBackColor = true;
            this.previewFontResetButton.Click += new System.EventHandler(this.previewFontResetButton_Click);
            // 
            // previewFontButton
            // 
            this.previewFontButton.Location = new System.Drawing.Point(425, 14);
            this.previewFontButton.Name = "previewFontButton";
            this.previewFontButton.Size = new System.Drawing.Size(100, 23);
            this.previewFontButton.TabIndex = 0;
            this.previewFontButton.Text = "*ButtonFont";
            this.previewFontButton.UseVisualStyleBackColor = true;
            this.previewFontButton.Click += new System.EventHandler(this.previewFontButton_Click);
            // 
            // previewFontTextBox
            // 
            this.previewFontTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewFontTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.previewFontTextBox.Location = new System.Drawing.Point(14, 16);
            this.previewFontTextBox.Margin = new System.Windows.Forms.Padding(28, 0, 6, 0);
            this.previewFontTextBox.Name = "previewFontTextBox";
            this.previewFontTextBox.ReadOnly = true;
            this.previewFontTextBox.Size = new System.Drawing.Size(401, 19);
            this.previewFontTextBox.TabIndex = 3;
            this.previewFontTextBox.TabStop = false;
            // 
            // metaDataSettingGroupBox
            // 
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyComboBox);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyDownButton);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyUpButton);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyDeleteButton);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyAddButton);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyClearButton);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyInitButton);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatySortListBox);
            this.metaDataSettingGroupBox.Controls.Add(this.previewPropatyBaseListBox);
            this.metaDataSettingGroupBox.Location = new System.Drawing.Point(3, 208);
            this.metaDataSettingGroupBox.Name = "metaDataSettingGroupBox";
            this.metaDataSettingGroupBox.Size = new System.Drawing.Size(759, 307);
            this.metaDataSettingGroupBox.TabIndex = 3;
            this.metaDataSettingGroupBox.TabStop = false;
            this.metaDataSettingGroupBox.Text = "*MetaDataSetting";
            // 
            // previewPropatyComboBox
            // 
            this.previewPropatyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.previewPropatyComboBox.FormattingEnabled = true;
            this.previewPropatyComboBox.Location = new System.Drawing.Point(16, 18);
            this.previewPropatyComboBox.Name = "previewPropatyComboBox";
            this.previewPropatyComboBox.Size = new System.Drawing.Size(511, 20);
            this.previewPropatyComboBox.TabIndex = 0;
            this.previewPropatyComboBox.SelectionChangeCommitted += new System.EventHandler(this.previewPropatyComboBox_SelectionChangeCommitted);
            // 
            // previewPropatyDownButton
            // 
            this.previewPropatyDownButton.Location = new System.Drawing.Point(583, 276);
            this.previewPropatyDownButton.Name = "previewPropatyDownButton";
            this.previewPropatyDownButton.Size = new System.Drawing.Size(165, 23);
            this.previewPropatyDownButton.TabIndex = 8;
            this.previewPropatyDownButton.Text = "Down";
            this.previewPropatyDownButton.UseVisualStyleBackColor = true;
            this.previewPropatyDownButton.Click += new System.EventHandler(this.previewPropatyDownButton_Click);
            // 
            // previewPropatyUpButton
            // 
            this.previewPropatyUpButton.Location = new System.Drawing.Point(426, 276);
            this.previewPropatyUpButton.Name = "previewPropatyUpButton";
            this.previewPropatyUpButton.Size = new System.Drawing.Size(151, 23);
            this.previewPropatyUpButton.TabIndex = 7;
            this.previewPropatyUpButton.Text = "Up";
            this.previewPropatyUpButton.UseVisualStyleBackColor = true;
            this.previewPropatyUpButton.Click += new System.EventHandler(this.previewPropatyUpButton_Click);
            // 
            // previewPropatyDeleteButton
            // 
            this.previewPropatyDeleteButton.Location = new System.Drawing.Point(341, 232);
            this.previewPropatyDeleteButton.Name = "previewPropatyDeleteButton";
            this.previewPropatyDeleteButton.Size = new System.Drawing.Size(79, 40);
            this.previewPropatyDeleteButton.TabIndex = 6;
            this.previewPropatyDeleteButton.Text = "<";
            this.previewPropatyDeleteButton.UseVisualStyleBackColor = true;
            this.previewPropatyDeleteButton.Click += new System.EventHandler(this.previewPropatyDeleteButton_Click);
            // 
            // previewPropatyAddButton
            // 
            this.previewPropatyAddButton.Location = new System.Drawing.Point(341, 169);
            this.previewPropatyAddButton.Name = "previewPropatyAddButton";
            this.previewPropatyAddButton.Size = new System.Drawing.Size(79, 38);
            this.previewPropatyAddButton.TabIndex = 5;
            this.previewPropatyAddButton.Text = ">";
            this.previewPropatyAddButton.UseVisualStyleBackColor = true;
            this.previewPropatyAddButton.Click += new System.EventHandler(this.previewPropatyAddButton_Click);
            // 
            // previewPropatyClearButton
            // 
            this.previewPropatyClearButton.Location = new System.Drawing.Point(533, 45);
            this.previewPropatyClearButton.Name = "previewPropatyClearButton";
            this.previewPropatyClearButton.Size = new System.Drawing.Size(215, 23);
            this.previewPropatyClearButton.TabIndex = 2;
            this.previewPropatyClearButton.Text = "Clear";
            this.previewPropatyClearButton.UseVisualStyleBackColor = true;
            this.previewPropatyClearButton.Click += new System.EventHandler(this.previewPropatyClearButton_Click);
            // 
            // previewPropatyInitButton
            // 
            this.previewPropatyInitButton.Location = new System.Drawing.Point(533, 17);
            this.previewPropatyInitButton.Name = "previewPropatyInitButton";
            this.previewPropatyInitButton.Size = new System.Drawing.Size(215, 23);
            this.previewPropatyInitButton.TabIndex = 1;
            this.previewPropatyInitButton.Text = "Init";
            this.previewPropatyInitButton.UseVisualStyleBackColor = true;
            this.previewPropatyInitButton.Click += new System.EventHandler(this.previewPropatyInitButton_Click);
            // 
            // previewPropatySortListBox
            // 
            this.previewPropatySortListBox.FormattingEnabled = true;
            this.previewPropatySortListBox.HorizontalScrollbar = true;
            this.previewPropatySortListBox.ItemHeight = 12;
            this.previewPropatySortListBox.Location = new System.Drawing.Point(426, 75);
            this.previewPropatySortListBox.Name = "previewPropatySortListBox";
            this.previewPropatySortListBox.Size = new System.Drawing.Size(323, 196);
            this.previewPropatySortListBox.TabIndex = 4;
            // 
            // previewPropatyBaseListBox
            // 
            this.previewPropatyBaseListBox.FormattingEnabled = true;
            this.previewPropatyBaseListBox.HorizontalScrollbar = true;
            this.previewPropatyBaseListBox.ItemHeight = 12;
            this.previewPropatyBaseListBox.Location = new System.Drawing.Point(9, 76);
            this.previewPropatyBaseListBox.Name = "previewPropatyBaseListBox";
            this.previewPropatyBaseListBox.Size = new System.Drawing.Size(326, 196);
            this.previewPropatyBaseListBox.TabIndex = 3;
            // 
            // HDRCompatibilityGroupBox
            // 
            this.HDRCompatibilityGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HDRCompatibilityGroupBox.Controls.Add(this.hdrCompatibilityDescriptionLabel);
            this.HDRCompatibilityGroupBox.Controls.Add(this.hdrCompatibilityCheckBox);
            this.HDRCompatibilityGroupBox.Location = new System.Drawing.Point(5, 244);
            this.HDRCompatibilityGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.HDRCompatibilityGroupBox.Name = "HDRCompatibilityGroupBox";
            this.HDRCompatibilityGroupBox.Size = new System.Drawing.Size(756, 63);
            this.HDRCompatibilityGroupBox.TabIndex = 3;
            this.HDRCompatibilityGroupBox.TabStop = false;
            this.HDRCompatibilityGroupBox.Text = "*OptionHDRComatibilitySettings";
            // 
            // hdrCompatibilityCheckBox
            // 
            this.hdrCompatibilityCheckBox.AutoSize = true;
            this.hdrCompatibilityCheckBox.Location = new System.Drawing.Point(10, 18);
            this.hdrCompatibilityCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.hdrCompatibilityCheckBox.Name = "hdrCompatibilityCheckBox";
            this.hdrCompatibilityCheckBox.Size = new System.Drawing.Size(154, 16);
            this.hdrCompatibilityCheckBox.TabIndex = 0;
            this.hdrCompatibilityCheckBox.Text = "*OptionHDRCompatilibity";
            this.hdrCompatibilityCheckBox.UseVisualStyleBackColor = true;
            // 
            // hdrCompatibilityDescriptionLabel
            // 
            this.hdrCompatibilityDescriptionLabel.AutoSize = true;
            this.hdrCompatibilityDescriptionLabel.Location = new System.Drawing.Point(25, 40);
            this.hdrCompatibilityDescriptionLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.hdrCompatibilityDescriptionLabel.Name = "hdrCompatibilityDescriptionLabel";
            this.hdrCompatibilityDescriptionLabel.Size = new System.Drawing.Size(193, 12);
            this.hdrCompatibilityDescriptionLabel.TabIndex = 1;
            this.hdrCompatibilityDescriptionLabel.Text = "*OptionHDRCompatibilityDescription";
            // 
            // cameraSurveyProgramFlowLayoutPanel
            // 
            this.cameraSurveyProgramFlowLayoutPanel.AutoScroll = true;
            this.cameraSurveyProgramFlowLayoutPanel.Location = new System.Drawing.Point(146, 12);
            this.cameraSurveyProgramFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.cameraSurveyProgramFlowLayoutPanel.Name = "cameraSurveyProgramFlowLayoutPanel";
            this.cameraSurveyProgramFlowLayoutPanel.Size = new System.Drawing.Size(768, 520);
            this.cameraSurveyProgramFlowLayoutPanel.TabIndex = 8;
            this.cameraSurveyProgramFlowLayoutPanel.Visible = false;
            // 
            // speedFirstModeGroupBox
            // 
            this.speedFirstModeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.speedFirstModeGroupBox.Controls.Add(this.UseSpeedFirstdescriptionlabel);
            this.speedFirstModeGroupBox.Controls.Add(this.useQualityFirstRadioButton);
            this.speedFirstModeGroupBox.Controls.Add(this.useSpeedFirstRadioButton);
            this.speedFirstModeGroupBox.Location = new System.Drawing.Point(5, 317);
            this.speedFirstModeGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.speedFirstModeGroupBox.Name = "speedFirstModeGroupBox";
            this.speedFirstModeGroupBox.Size = new System.Drawing.Size(756, 82);
            this.speedFirstModeGroupBox.TabIndex = 0;
            this.speedFirstModeGroupBox.TabStop = false;
            this.speedFirstModeGroupBox.Text = "*OptionGeneralSpeedFirstMode";
            // 
            // useQualityFirstRadioButton
            // 
            this.useQualityFirstRadioButton.AutoSize = true;
            this.useQualityFirstRadioButton.Checked = true;
            this.useQualityFirstRadioButton.Location = new System.Drawing.Point(10, 18);
            this.useQualityFirstRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useQualityFirstRadioButton.Name = "useQualityFirstRadioButton";
            this.useQualityFirstRadioButton.Size = new System.Drawing.Size(217, 16);
            this.useQualityFirstRadioButton.TabIndex = 1;
            this.useQualityFirstRadioButton.TabStop = true;
            this.useQualityFirstRadioButton.Text = "*OptionGeneralUseQualityFirstSetting";
            this.useQualityFirstRadioButton.UseVisualStyleBackColor = true;
            // 
            // useSpeedFirstRadioButton
            // 
            this.useSpeedFirstRadioButton.AutoSize = true;
            this.useSpeedFirstRadioButton.Location = new System.Drawing.Point(10, 40);
            this.useSpeedFirstRadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useSpeedFirstRadioButton.Name = "useSpeedFirstRadioButton";
            this.useSpeedFirstRadioButton.Size = new System.Drawing.Size(212, 16);
            this.useSpeedFirstRadioButton.TabIndex = 0;
            this.useSpeedFirstRadioButton.TabStop = true;
            this.useSpeedFirstRadioButton.Text = "*OptionGeneralUseSpeedFirstSetting";
            this.useSpeedFirstRadioButton.UseVisualStyleBackColor = true;
            // 
            // hdrMovieGroupBox
            // 
            this.hdrMovieGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hdrMovieGroupBox.Controls.Add(this.hdrMovieDescriptionLabel);
            this.hdrMovieGroupBox.Controls.Add(this.hdrMovieViewAssist2RadioButton);
            this.hdrMovieGroupBox.Controls.Add(this.hdrMovieViewAssist1RadioButton);
            this.hdrMovieGroupBox.Location = new System.Drawing.Point(5, 477);
            this.hdrMovieGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.hdrMovieGroupBox.Name = "hdrMovieGroupBox";
            this.hdrMovieGroupBox.Size = new System.Drawing.Size(756, 80);
            this.hdrMovieGroupBox.TabIndex = 0;
            this.hdrMovieGroupBox.TabStop = false;
            this.hdrMovieGroupBox.Text = "*OptionHDRMovieDisplay";
            // 
            // hdrMovieDescriptionLabel
            // 
            this.hdrMovieDescriptionLabel.AutoSize = true;
            this.hdrMovieDescriptionLabel.Location = new System.Drawing.Point(10, 60);
            this.hdrMovieDescriptionLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.hdrMovieDescriptionLabel.Name = "hdrMovieDescriptionLabel";
            this.hdrMovieDescriptionLabel.Size = new System.Drawing.Size(160, 16);
            this.hdrMovieDescriptionLabel.TabIndex = 0;
            this.hdrMovieDescriptionLabel.Text = "*OptionHDRMovieDescription";
            // 
            // hdrMovieViewAssist2RadioButton
            // 
            this.hdrMovieViewAssist2RadioButton.AutoSize = true;
            this.hdrMovieViewAssist2RadioButton.Location = new System.Drawing.Point(10, 39);
            this.hdrMovieViewAssist2RadioButton.Margin = new System.Windows.Forms.Padding(5);
            this.hdrMovieViewAssist2RadioButton.Name = "hdrMovieViewAssist2RadioButton";
            this.hdrMovieViewAssist2RadioButton.Size = new System.Drawing.Size(160, 16);
            this.hdrMovieViewAssist2RadioButton.TabIndex = 1;
            this.hdrMovieViewAssist2RadioButton.TabStop = true;
            this.hdrMovieViewAssist2RadioButton.Text = "*OptionHDRMovieDisplay2";
            this.hdrMovieViewAssist2RadioButton.UseVisualStyleBackColor = true;
            // 
            // hdrMovieViewAssist1RadioButton
            // 
            this.hdrMovieViewAssist1RadioButton.AutoSize = true;
            this.hdrMovieViewAssist1RadioButton.Location = new System.Drawing.Point(10, 18);
            this.hdrMovieViewAssist1RadioButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.hdrMovieViewAssist1RadioButton.Name = "hdrMovieViewAssist1RadioButton";
            this.hdrMovieViewAssist1RadioButton.Size = new System.Drawing.Size(160, 16);
            this.hdrMovieViewAssist1RadioButton.TabIndex = 0;
            this.hdrMovieViewAssist1RadioButton.TabStop = true;
            this.hdrMovieViewAssist1RadioButton.Text = "*OptionHDRMovieDisplay1";
            this.hdrMovieViewAssist1RadioButton.UseVisualStyleBackColor = true;
            // 
            // UseSpeedFirstdescriptionlabel
            // 
            this.UseSpeedFirstdescriptionlabel.AutoSize = true;
            this.UseSpeedFirstdescriptionlabel.Location = new System.Drawing.Point(25, 62);
            this.UseSpeedFirstdescriptionlabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.UseSpeedFirstdescriptionlabel.Name = "UseSpeedFirstdescriptionlabel";
            this.UseSpeedFirstdescriptionlabel.Size = new System.Drawing.Size(216, 12);
            this.UseSpeedFirstdescriptionlabel.TabIndex = 2;
            this.UseSpeedFirstdescriptionlabel.Text = "*OptionGeneralUseSpeedFirstDescription";
            // 
            // DAPSettingsDlgEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(924, 571);
            this.Controls.Add(this.cameraSurveyProgramFlowLayoutPanel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.applySettingDiscriptionLabel);
            this.Controls.Add(this.settingTabControl);
            this.Controls.Add(this.metaDataViewSettingsFlowLayoutPanel);
            this.Controls.Add(this.viewSettingsFlowLayoutPanel);
            this.Controls.Add(this.colorManagementFlowLayoutPanel);
            this.Controls.Add(this.imageProcessing2FlowLayoutPanel);
            this.Controls.Add(this.imageProcessingFlowLayoutPanel);
            this.Controls.Add(this.generalSettingsFlowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(8);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPSettingsDlgEx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*OptionDlg";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DAPSettingsDlg_FormClosed);
            this.Load += new System.EventHandler(this.DAPSettingsDlg_Load);
            this.Shown += new System.EventHandler(this.DAPSettingsDlg_Shown);
            this.generalSettingsFlowLayoutPanel.ResumeLayout(false);
            this.startFolderGroupBox.ResumeLayout(false);
            this.startFolderGroupBox.PerformLayout();
            this.saveRecipeGroupBox.ResumeLayout(false);
            this.saveRecipeGroupBox.PerformLayout();
            this.moviePreviewGroupBox.ResumeLayout(false);
            this.moviePreviewGroupBox.PerformLayout();
            this.receiveFileGroupBox.ResumeLayout(false);
            this.receiveFileGroupBox.PerformLayout();
            this.outputImageResolutionGroupBox.ResumeLayout(false);
            this.outputImageResolutionGroupBox.PerformLayout();
            this.clearCacheGroupBox_for44.ResumeLayout(false);
            this.clearCacheGroupBox_for44.PerformLayout();
            this.cachePathPanel.ResumeLayout(false);
            this.cachePathPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCacheSizeTrackBar)).EndInit();
            this.clearCacheGroupBox.ResumeLayout(false);
            this.clearCacheGroupBox.PerformLayout();
            this.imageProcessingFlowLayoutPanel.ResumeLayout(false);
            this.jpegImageQualityGroupBox.ResumeLayout(false);
            this.jpegImageQualityGroupBox.PerformLayout();
            this.settingsPerPictureStyleGroupBox.ResumeLayout(false);
            this.settingsPerPictureStyleGroupBox.PerformLayout();
            this.previewSettingGroupBox.ResumeLayout(false);
            this.previewSettingGroupBox.PerformLayout();
            this.initNRSettingGroupBox.ResumeLayout(false);
            this.initNRSettingGroupBox.PerformLayout();
            this.NRParamPanel.ResumeLayout(false);
            this.NRParamPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionTrackBar)).EndInit();
            this.sharpnessGroupBox.ResumeLayout(false);
            this.sharpnessGroupBox.PerformLayout();
            this.sharpnessModePanel.ResumeLayout(false);
            this.unsharpMaskParamPanel.ResumeLayout(false);
            this.unsharpMaskParamPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).EndInit();
            this.sharpnessParamPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).EndInit();
            this.imageProcessing2FlowLayoutPanel.ResumeLayout(false);
            this.quickCheckSettingGroupBox.ResumeLayout(false);
            this.quickCheckSettingGroupBox.PerformLayout();
            this.GPUSettingsGroupBox.ResumeLayout(false);
            this.GPUSettingsGroupBox.PerformLayout();
            this.CRAWSettingsGroupBox.ResumeLayout(false);
            this.CRAWSettingsGroupBox.PerformLayout();
            this.speedFirstModeGroupBox.ResumeLayout(false);
            this.speedFirstModeGroupBox.PerformLayout();
            this.colorManagementFlowLayoutPanel.ResumeLayout(false);
            this.defaultColorSpaceGroupBox.ResumeLayout(false);
            this.defaultColorSpaceGroupBox.PerformLayout();
            this.colorMatchingGroupBox.ResumeLayout(false);
            this.colorMatchingGroupBox.PerformLayout();
            this.cmykMattchingPanel.ResumeLayout(false);
            this.cmykMattchingPanel.PerformLayout();
            this.printMattchingPanel.ResumeLayout(false);
            this.printMattchingPanel.PerformLayout();
            this.displayPanel.ResumeLayout(false);
            this.displayPanel.PerformLayout();
            this.cmykProfilePanel.ResumeLayout(false);
            this.printProfilePanel.ResumeLayout(false);
            this.viewSettingsFlowLayoutPanel.ResumeLayout(false);
            this.thumbnailSeqGroupBox.ResumeLayout(false);
            this.thumbnailSeqGroupBox.PerformLayout();
            this.toolTipGroupBox.ResumeLayout(false);
            this.toolTipGroupBox.PerformLayout();
            this.userInterfaceGroupBox.ResumeLayout(false);
            this.userInterfaceGroupBox.PerformLayout();
            this.userInterfaceGroupBox45.ResumeLayout(false);
            this.userInterfaceGroupBox45.PerformLayout();
            this.imageBgColorGroupBox.ResumeLayout(false);
            this.imageBgColorGroupBox.PerformLayout();
            this.imageBgColorPanel.ResumeLayout(false);
            this.largeDispChangeGroupBox.ResumeLayout(false);
            this.largeDispChangeGroupBox.PerformLayout();
            this.hdrGroupBox.ResumeLayout(false);
            this.hdrGroupBox.PerformLayout();
            this.metaDataViewSettingsFlowLayoutPanel.ResumeLayout(false);
            this.thumbnailMountSettingGroupBox.ResumeLayout(false);
            this.thumbnailMountSettingGroupBox.PerformLayout();
            this.previewFontSettingGroupBox.ResumeLayout(false);
            this.previewFontSettingGroupBox.PerformLayout();
            this.metaDataSettingGroupBox.ResumeLayout(false);
            this.HDRCompatibilityGroupBox.ResumeLayout(false);
            this.HDRCompatibilityGroupBox.PerformLayout();
            this.hdrMovieGroupBox.ResumeLayout(false);
            this.hdrMovieGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label applySettingDiscriptionLabel;
        private System.Windows.Forms.FlowLayoutPanel generalSettingsFlowLayoutPanel;
        private System.Windows.Forms.GroupBox startFolderGroupBox;
        private System.Windows.Forms.TextBox reservedFolderPathTextBox;
        private System.Windows.Forms.Button referReservedFolderButton;
        private System.Windows.Forms.RadioButton reservedFolderRadioButton;
        private System.Windows.Forms.RadioButton lastFolderRadioButton;
        private System.Windows.Forms.GroupBox saveRecipeGroupBox;
        private System.Windows.Forms.RadioButton autoSaveRecipeRadioButton;
        private System.Windows.Forms.RadioButton confirmSaveRecipeRadioButton;
        private System.Windows.Forms.GroupBox moviePreviewGroupBox;
        private System.Windows.Forms.RadioButton useOSRadioButton;
        private System.Windows.Forms.RadioButton useJALLETORRadioButton;
        private System.Windows.Forms.RadioButton useEOSMovieUtilityRadioButton;
        private System.Windows.Forms.Label useEMUDescriptionLabel;
        private System.Windows.Forms.GroupBox receiveFileGroupBox;
        private System.Windows.Forms.CheckBox receiveFileAutoFocusCheckBox;
        private System.Windows.Forms.GroupBox outputImageResolutionGroupBox;
        private System.Windows.Forms.Label dpiLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPNumericTextBox outputImageResolutionTextBox;
        private System.Windows.Forms.FlowLayoutPanel imageProcessingFlowLayoutPanel;
        private System.Windows.Forms.GroupBox clearCacheGroupBox_for44;
        private System.Windows.Forms.GroupBox jpegImageQualityGroupBox;
        private System.Windows.Forms.CheckBox jpegNoiseReductionCheckBox;
        private System.Windows.Forms.GroupBox settingsPerPictureStyleGroupBox;
        private System.Windows.Forms.CheckBox settingsPerPictureStyleCheckBox;
        private System.Windows.Forms.GroupBox previewSettingGroupBox;
        private System.Windows.Forms.Label applyCopyStampDescriptionLabel;
        private System.Windows.Forms.CheckBox applyCopyStampToPreviewCheckBox;
        private System.Windows.Forms.GroupBox initNRSettingGroupBox;
        private System.Windows.Forms.RadioButton initSettingNRSetParamRadioButton;
        private System.Windows.Forms.RadioButton initSettingNRUseCameraRadioButton;
        private System.Windows.Forms.GroupBox sharpnessGroupBox;
        private System.Windows.Forms.RadioButton sharpnessSetParamRadioButton;
        private System.Windows.Forms.RadioButton sharpnessUseCameraRadioButton;
        private System.Windows.Forms.FlowLayoutPanel imageProcessing2FlowLayoutPanel;
        private System.Windows.Forms.GroupBox quickCheckSettingGroupBox;
        private System.Windows.Forms.RadioButton useCameraSettingRadioButton;
        private System.Windows.Forms.GroupBox GPUSettingsGroupBox;
        private System.Windows.Forms.Label useGPUDescriptionLabel;
        private System.Windows.Forms.CheckBox useGPUCheckBox;
        private System.Windows.Forms.GroupBox CRAWSettingsGroupBox;
        private System.Windows.Forms.Label cRAWLabel;
        private System.Windows.Forms.GroupBox speedFirstModeGroupBox;
        private System.Windows.Forms.RadioButton useQualityFirstRadioButton;
        private System.Windows.Forms.RadioButton useSpeedFirstRadioButton;
        private System.Windows.Forms.FlowLayoutPanel colorManagementFlowLayoutPanel;
        private System.Windows.Forms.GroupBox defaultColorSpaceGroupBox;
        private System.Windows.Forms.CheckBox colorSpaceCheckBox;
        private System.Windows.Forms.RadioButton colorMatchRgbRadioButton;
        private System.Windows.Forms.RadioButton appleRgbRadioButton;
        private System.Windows.Forms.RadioButton wideGamutRgbRadioButton;
        private System.Windows.Forms.RadioButton adobeRgbRadioButton;
        private System.Windows.Forms.RadioButton sRgbRadioButton;
        private System.Windows.Forms.GroupBox colorMatchingGroupBox;
        private System.Windows.Forms.TextBox moniterProfilePathTextBox;
        private System.Windows.Forms.Panel cmykMattchingPanel;
        private System.Windows.Forms.RadioButton cmykMatchingPerceiveRadioButton;
        private System.Windows.Forms.RadioButton cmykMatchingRelativelyRadioButton;
        private System.Windows.Forms.Panel printMattchingPanel;
        private System.Windows.Forms.RadioButton printMatchingPerceiveRadioButton;
        private System.Windows.Forms.RadioButton printMatchingRelativelyRadioButton;
        private System.Windows.Forms.Panel displayPanel;
        private System.Windows.Forms.RadioButton sRgbDisplayRadioButton;
        private System.Windows.Forms.RadioButton osSettingsRadioButton;
        private System.Windows.Forms.RadioButton monitorProfileRadioButton;
        private System.Windows.Forms.Label cmykMattchingLabel;
        private System.Windows.Forms.Label printMattchingLabel;
        private System.Windows.Forms.Label cmykProfileLabel;
        private System.Windows.Forms.Label printProfileLabel;
        private System.Windows.Forms.Button referMoniterProfileButton;
        private System.Windows.Forms.Label displayLabel;
        private System.Windows.Forms.Panel cmykProfilePanel;
        private System.Windows.Forms.Panel printProfilePanel;
        private System.Windows.Forms.FlowLayoutPanel viewSettingsFlowLayoutPanel;
        private System.Windows.Forms.GroupBox thumbnailSeqGroupBox;
        private System.Windows.Forms.Label labelDefaultThumbnailOrder;
        private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox defaultSortKeyComboBox;
        private System.Windows.Forms.CheckBox saveSeqCheckBox;
        private System.Windows.Forms.GroupBox toolTipGroupBox;
        private System.Windows.Forms.CheckBox toolTipCheckBox;
        private System.Windows.Forms.GroupBox userInterfaceGroupBox;
        private System.Windows.Forms.CheckBox restoreDefaultCheckBox;
        private System.Windows.Forms.GroupBox userInterfaceGroupBox45;
        private System.Windows.Forms.RadioButton restoreAllRadioButton;
        private System.Windows.Forms.RadioButton restoreSizePosRadioButton;
        private System.Windows.Forms.CheckBox initUILocSizeCheckBox;
        private System.Windows.Forms.GroupBox imageBgColorGroupBox;
        private System.Windows.Forms.Label labelPreViewImageBGColor;
        private System.Windows.Forms.Panel imageBgColorPanel;
        private DAPBackgroundColorComboBox imageBgColorComboBox;
        private System.Windows.Forms.GroupBox largeDispChangeGroupBox;
        private System.Windows.Forms.RadioButton doubleClickRadioButton;
        private System.Windows.Forms.RadioButton singleClickRadioButton;
        private System.Windows.Forms.GroupBox hdrGroupBox;
        private System.Windows.Forms.CheckBox hdrCheckBox;
        private DAPPanel noiseSettingPerISO;
        private CustomControl.DAPNumericUpDown cNoiseReductionNumeric;
        private CustomControl.DAPTrackBar cNoiseReductionTrackBar;
        private CustomControl.DAPRightAdjustLabel cNoiseReductionLabel;
        private CustomControl.DAPNumericUpDown yNoiseReductionNumeric;
        private CustomControl.DAPTrackBar yNoiseReductionTrackBar;
        private CustomControl.DAPRightAdjustLabel yNoiseReductionLabel;
        private System.Windows.Forms.ListBox settingTabControl;
        private System.Windows.Forms.FlowLayoutPanel metaDataViewSettingsFlowLayoutPanel;
        private System.Windows.Forms.GroupBox thumbnailMountSettingGroupBox;
        private System.Windows.Forms.CheckBox thumbnailMountRecipeCheckBox;
        private System.Windows.Forms.CheckBox thumbnailMountCheckBox;
        private System.Windows.Forms.GroupBox previewFontSettingGroupBox;
        private System.Windows.Forms.Button previewFontResetButton;
        private System.Windows.Forms.Button previewFontButton;
        private System.Windows.Forms.TextBox previewFontTextBox;
        private System.Windows.Forms.GroupBox metaDataSettingGroupBox;
        private CustomControl.DAPRightAdjustLabel noiseForRAWImageDiscriptionLabel;
        private CustomControl.DAPRightAdjustLabel sharpnessForRAWImageDiscriptionLabel;
        private Panel NRParamPanel;
        private Panel unsharpMaskParamPanel;
        private CustomControl.DAPRightAdjustLabel sharpnessThresholdLabel;
        private CustomControl.DAPRightAdjustLabel sharpnessFrequencyLabel;
        private CustomControl.DAPRightAdjustLabel sharpnessLevelLabel;
        private Panel sharpnessParamPanel;
        private Label sharpnessLabel;
        private CustomControl.DAPNumericUpDown sharpnessNumeric;
        private CustomControl.DAPTrackBar sharpnessTrackBar;
        private Panel sharpnessModePanel;
        private ComboBox previewPropatyComboBox;
        private ListBox previewPropatySortListBox;
        private ListBox previewPropatyBaseListBox;
        private Button previewPropatyAllInitButton;
        private Button previewPropatyDownButton;
        private Button previewPropatyUpButton;
        private Button previewPropatyDeleteButton;
        private Button previewPropatyAddButton;
        private Button previewPropatyClearButton;
        private Button previewPropatyInitButton;
        private CustomControl.DAPNumericUpDown sharpnessThresholdNumeric;
        private CustomControl.DAPTrackBar sharpnessThresholdTrackBar;
        private CustomControl.DAPNumericUpDown sharpnessFrequencyNumeric;
        private CustomControl.DAPTrackBar sharpnessFrequencyTrackBar;
        private CustomControl.DAPNumericUpDown sharpnessLevelNumeric;
        private CustomControl.DAPTrackBar sharpnessLevelTrackBar;
        private FontDialog fontDialogForPreviewProperty;
        private CustomControl.DAPRightAdjustLabel maxValueLabel;
        private CustomControl.DAPRightAdjustLabel minValueLabel;
        private Label maxCacheSizeLabel;
        private CustomControl.DAPTrackBar maxCacheSizeTrackBar;
        private CustomControl.DAPRightAdjustLabel maxCacheSizeValueLabel;
        private CustomControl.DAPRightAdjustLabel maxCacheSizeUnitLabel;
        private Label saveCacheFilePathLabel;
        private Label currentCacheSizeLabel;
        private CustomControl.DAPRightAdjustLabel cacheSizeUnitLabel_for44;
        private CustomControl.DAPRightAdjustLabel cacheSizeLabel_for44;
        private Button clearCacheExecuteButton_for44;
        private Button saveFolderButton;
        private GroupBox clearCacheGroupBox;
        private CustomControl.DAPRightAdjustLabel cacheSizeUnitLabel;
        private CustomControl.DAPRightAdjustLabel cacheSizeLabel;
        private Button clearCacheExecuteButton;
        private Button resetPathButton;
        private Panel cachePathPanel;
        private Label currentCacheSizeDPRAWLabel;
        private CustomControl.DAPRightAdjustLabel cacheSizeUnitDPRAWLabel;
        private CustomControl.DAPRightAdjustLabel cacheSizeDPRAWLabel;
        private Button clearCacheDPRAWExecuteButton;
        private GroupBox HDRCompatibilityGroupBox;
        private CheckBox hdrCompatibilityCheckBox;
        private RadioButton useRecipeSettingRadioButton;
        private CustomControl.DAPDropDownAdjustComboBox cmykProfileComboBox;
        private CustomControl.DAPDropDownAdjustComboBox printProfileComboBox;
        private CustomControl.DAPDropDownAdjustComboBox sharpnessModeComboBox;
        private Label hdrCompatibilityDescriptionLabel;
        private TextBox savePathElipsisTextBox;
        private DAPSettingsDlgCameraSurveyProgramPanel cameraSurveyProgramFlowLayoutPanel;
        private CustomControl.DAPComboBox cRAWComboBox;
        private GroupBox hdrMovieGroupBox;
        private RadioButton hdrMovieViewAssist1RadioButton;
        private Label hdrMovieDescriptionLabel;
        private RadioButton hdrMovieViewAssist2RadioButton;
        private Label UseSpeedFirstdescriptionlabel;
        private RadioButton defaultSortOrderDescendRadioButton;
        private RadioButton defaultSortOrderAscendRadioButton;
        private CheckBox hdrIconOnPreviewCheckBox;
        private CheckBox hdrIconOnThumbnailCheckBox;
    }
}
