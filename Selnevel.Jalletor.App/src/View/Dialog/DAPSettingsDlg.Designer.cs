using System;
using System.Drawing;
using System.Windows.Forms;

using Selnevel.Jalletor.App.View.CustomControl;

namespace Selnevel.Jalletor.App.View.Dialog
{
    public partial class DAPSettingsDlg : DAPDialog
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.applySettingDiscriptionLabel = new Label();
            this.settingTabControl = new TabControl();
            this.generalSettingsTabPage = new TabPage();
            this.generalSettingsFlowLayoutPanel = new FlowLayoutPanel();
            this.startFolderGroupBox = new GroupBox();
            this.reservedFolderPathTextBox = new TextBox();
            this.referReservedFolderButton = new Button();
            this.reservedFolderRadioButton = new RadioButton();
            this.lastFolderRadioButton = new RadioButton();
            this.saveRecipeGroupBox = new GroupBox();
            this.autoSaveRecipeRadioButton = new RadioButton();
            this.confirmSaveRecipeRadioButton = new RadioButton();
            this.moviePreviewGroupBox = new GroupBox();
            this.useEMUDescriptionLabel = new Label();
            this.useEOSMovieUtilityCheckBox = new CheckBox();
            this.receiveFileGroupBox = new GroupBox();
            this.receiveFileAutoFocusCheckBox = new CheckBox();
            this.outputImageResolutionGroupBox = new GroupBox();
            this.outputImageResolutionTextBox = new DAPNumericTextBox();
            this.dpiLabel = new Label();
            this.clearCacheGroupBox_for44 = new GroupBox();
            this.cacheSizeUnitDPRAWLabel = new DAPRightAdjustLabel();
            this.cacheSizeDPRAWLabel = new DAPRightAdjustLabel();
            this.currentCacheSizeDPRAWLabel = new Label();
            this.clearCacheDPRAWExecuteButton = new Button();
            this.maxValueLabel = new DAPRightAdjustLabel();
            this.minValueLabel = new DAPRightAdjustLabel();
            this.maxCacheSizeTrackBar = new DAPTrackBar();
            this.resetPathButton = new Button();
            this.cachePathPanel = new Panel();
            this.savePathElipsisTextBox = new TextBox();
            this.maxCacheSizeValueLabel = new DAPRightAdjustLabel();
            this.maxCacheSizeUnitLabel = new DAPRightAdjustLabel();
            this.maxCacheSizeLabel = new Label();
            this.saveCacheFilePathLabel = new Label();
            this.saveFolderButton = new Button();
            this.currentCacheSizeLabel = new Label();
            this.cacheSizeUnitLabel_for44 = new DAPRightAdjustLabel();
            this.cacheSizeLabel_for44 = new DAPRightAdjustLabel();
            this.clearCacheExecuteButton_for44 = new Button();
            this.clearCacheGroupBox = new GroupBox();
            this.cacheSizeUnitLabel = new DAPRightAdjustLabel();
            this.cacheSizeLabel = new DAPRightAdjustLabel();
            this.clearCacheExecuteButton = new Button();
            this.imageProcessingTabPage = new TabPage();
            this.imageProcessingFlowLayoutPanel = new FlowLayoutPanel();
            this.jpegImageQualityGroupBox = new GroupBox();
            this.jpegNoiseReductionCheckBox = new CheckBox();
            this.settingsPerPictureStyleGroupBox = new GroupBox();
            this.settingsPerPictureStyleCheckBox = new CheckBox();
            this.previewSettingGroupBox = new GroupBox();
            this.applyCopyStampDescriptionLabel = new Label();
            this.applyCopyStampToPreviewCheckBox = new CheckBox();
            this.initNRSettingGroupBox = new GroupBox();
            this.noiseForRAWImageDiscriptionLabel = new DAPRightAdjustLabel();
            this.NRParamPanel = new Panel();
            this.cNoiseReductionNumeric = new DAPNumericUpDown();
            this.cNoiseReductionTrackBar = new DAPTrackBar();
            this.cNoiseReductionLabel = new DAPRightAdjustLabel();
            this.yNoiseReductionNumeric = new DAPNumericUpDown();
            this.yNoiseReductionTrackBar = new DAPTrackBar();
            this.yNoiseReductionLabel = new DAPRightAdjustLabel();
            this.initSettingNRSetParamRadioButton = new RadioButton();
            this.initSettingNRUseCameraRadioButton = new RadioButton();
            this.sharpnessGroupBox = new GroupBox();
            this.sharpnessForRAWImageDiscriptionLabel = new DAPRightAdjustLabel();
            this.sharpnessModePanel = new Panel();
            this.sharpnessModeComboBox = new DAPDropDownAdjustComboBox();
            this.unsharpMaskParamPanel = new Panel();
            this.sharpnessThresholdNumeric = new DAPNumericUpDown();
            this.sharpnessThresholdTrackBar = new DAPTrackBar();
            this.sharpnessThresholdLabel = new DAPRightAdjustLabel();
            this.sharpnessFrequencyNumeric = new DAPNumericUpDown();
            this.sharpnessFrequencyTrackBar = new DAPTrackBar();
            this.sharpnessFrequencyLabel = new DAPRightAdjustLabel();
            this.sharpnessLevelNumeric = new DAPNumericUpDown();
            this.sharpnessLevelTrackBar = new DAPTrackBar();
            this.sharpnessLevelLabel = new DAPRightAdjustLabel();
            this.sharpnessParamPanel = new Panel();
            this.sharpnessNumeric = new DAPNumericUpDown();
            this.sharpnessTrackBar = new DAPTrackBar();
            this.sharpnessLabel = new Label();
            this.sharpnessSetParamRadioButton = new RadioButton();
            this.sharpnessUseCameraRadioButton = new RadioButton();
            this.imageProcessingTabPage2 = new TabPage();
            this.imageProcessing2FlowLayoutPanel = new FlowLayoutPanel();
            this.quickCheckSettingGroupBox = new GroupBox();
            this.useRecipeSettingRadioButton = new RadioButton();
            this.useCameraSettingRadioButton = new RadioButton();
            this.GPUSettingsGroupBox = new GroupBox();
            this.useGPUDescriptionLabel = new Label();
            this.useGPUCheckBox = new CheckBox();
            this.colorManagementTabPage = new TabPage();
            this.colorManagementFlowLayoutPanel = new FlowLayoutPanel();
            this.defaultColorSpaceGroupBox = new GroupBox();
            this.colorSpaceCheckBox = new CheckBox();
            this.colorMatchRgbRadioButton = new RadioButton();
            this.appleRgbRadioButton = new RadioButton();
            this.wideGamutRgbRadioButton = new RadioButton();
            this.adobeRgbRadioButton = new RadioButton();
            this.sRgbRadioButton = new RadioButton();
            this.colorMatchingGroupBox = new GroupBox();
            this.moniterProfilePathTextBox = new TextBox();
            this.cmykMattchingPanel = new Panel();
            this.cmykMatchingPerceiveRadioButton = new RadioButton();
            this.cmykMatchingRelativelyRadioButton = new RadioButton();
            this.printMattchingPanel = new Panel();
            this.printMatchingPerceiveRadioButton = new RadioButton();
            this.printMatchingRelativelyRadioButton = new RadioButton();
            this.displayPanel = new Panel();
            this.sRgbDisplayRadioButton = new RadioButton();
            this.osSettingsRadioButton = new RadioButton();
            this.monitorProfileRadioButton = new RadioButton();
            this.cmykProfileComboBox = new DAPDropDownAdjustComboBox();
            this.printProfileComboBox = new DAPDropDownAdjustComboBox();
            this.cmykMattchingLabel = new Label();
            this.printMattchingLabel = new Label();
            this.cmykProfileLabel = new Label();
            this.printProfileLabel = new Label();
            this.referMoniterProfileButton = new Button();
            this.displayLabel = new Label();
            this.cmykProfilePanel = new Panel();
            this.printProfilePanel = new Panel();
            this.viewSettingsTabPage = new TabPage();
            this.viewSettingsFlowLayoutPanel = new FlowLayoutPanel();
            this.thumbnailSeqGroupBox = new GroupBox();
            this.thumbnailOderDescriptionLabel = new Label();
            this.saveSeqCheckBox = new CheckBox();
            this.toolTipGroupBox = new GroupBox();
            this.toolTipCheckBox = new CheckBox();
            this.userInterfaceGroupBox = new GroupBox();
            this.restoreDefaultCheckBox = new CheckBox();
            this.userInterfaceGroupBox45 = new GroupBox();
            this.restoreAllRadioButton = new RadioButton();
            this.restoreSizePosRadioButton = new RadioButton();
            this.initUILocSizeCheckBox = new CheckBox();
            this.imageBgColorGroupBox = new GroupBox();
            this.labelPreViewImageBGColor = new Label();
            this.imageBgColorPanel = new Panel();
            this.imageBgColorComboBox = new DAPBackgroundColorComboBox();
            this.largeDispChangeGroupBox = new GroupBox();
            this.doubleClickRadioButton = new RadioButton();
            this.singleClickRadioButton = new RadioButton();
            this.settingTabControl.SuspendLayout();
            this.generalSettingsTabPage.SuspendLayout();
            this.generalSettingsFlowLayoutPanel.SuspendLayout();
            this.startFolderGroupBox.SuspendLayout();
            this.saveRecipeGroupBox.SuspendLayout();
            this.moviePreviewGroupBox.SuspendLayout();
            this.receiveFileGroupBox.SuspendLayout();
            this.outputImageResolutionGroupBox.SuspendLayout();
            this.clearCacheGroupBox_for44.SuspendLayout();
            this.cachePathPanel.SuspendLayout();
            this.clearCacheGroupBox.SuspendLayout();
            this.imageProcessingTabPage.SuspendLayout();
            this.imageProcessingFlowLayoutPanel.SuspendLayout();
            this.jpegImageQualityGroupBox.SuspendLayout();
            this.settingsPerPictureStyleGroupBox.SuspendLayout();
            this.previewSettingGroupBox.SuspendLayout();
            this.initNRSettingGroupBox.SuspendLayout();
            this.NRParamPanel.SuspendLayout();
            this.sharpnessGroupBox.SuspendLayout();
            this.sharpnessModePanel.SuspendLayout();
            this.unsharpMaskParamPanel.SuspendLayout();
            this.sharpnessParamPanel.SuspendLayout();
            this.imageProcessingTabPage2.SuspendLayout();
            this.imageProcessing2FlowLayoutPanel.SuspendLayout();
            this.quickCheckSettingGroupBox.SuspendLayout();
            this.GPUSettingsGroupBox.SuspendLayout();
            this.colorManagementTabPage.SuspendLayout();
            this.colorManagementFlowLayoutPanel.SuspendLayout();
            this.defaultColorSpaceGroupBox.SuspendLayout();
            this.colorMatchingGroupBox.SuspendLayout();
            this.cmykMattchingPanel.SuspendLayout();
            this.printMattchingPanel.SuspendLayout();
            this.displayPanel.SuspendLayout();
            this.cmykProfilePanel.SuspendLayout();
            this.printProfilePanel.SuspendLayout();
            this.viewSettingsTabPage.SuspendLayout();
            this.viewSettingsFlowLayoutPanel.SuspendLayout();
            this.thumbnailSeqGroupBox.SuspendLayout();
            this.toolTipGroupBox.SuspendLayout();
            this.userInterfaceGroupBox.SuspendLayout();
            this.userInterfaceGroupBox45.SuspendLayout();
            this.imageBgColorGroupBox.SuspendLayout();
            this.imageBgColorPanel.SuspendLayout();
            this.largeDispChangeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCacheSizeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(608, 567);
            this.okButton.Margin = new System.Windows.Forms.Padding(5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(87, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "*CommonDlgOK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(705, 567);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(87, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "*CommonDlgCancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applySettingDiscriptionLabel
            // 
            this.applySettingDiscriptionLabel.AutoSize = true;
            this.applySettingDiscriptionLabel.Location = new System.Drawing.Point(14, 562);
            this.applySettingDiscriptionLabel.Name = "applySettingDiscriptionLabel";
            this.applySettingDiscriptionLabel.Size = new System.Drawing.Size(203, 12);
            this.applySettingDiscriptionLabel.TabIndex = 3;
            this.applySettingDiscriptionLabel.Text = "*OptionGeneralApplySettingDiscription";
            // 
            // settingTabControl
            // 
            this.settingTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingTabControl.Controls.Add(this.generalSettingsTabPage);
            this.settingTabControl.Controls.Add(this.imageProcessingTabPage);
            this.settingTabControl.Controls.Add(this.imageProcessingTabPage2);
            this.settingTabControl.Controls.Add(this.colorManagementTabPage);
            this.settingTabControl.Controls.Add(this.viewSettingsTabPage);
            this.settingTabControl.Location = new System.Drawing.Point(12, 12);
            this.settingTabControl.Margin = new System.Windows.Forms.Padding(5);
            this.settingTabControl.Name = "settingTabControl";
            this.settingTabControl.SelectedIndex = 0;
            this.settingTabControl.Size = new System.Drawing.Size(780, 545);
            this.settingTabControl.TabIndex = 0;
            // 
            // generalSettingsTabPage
            // 
            this.generalSettingsTabPage.Controls.Add(this.generalSettingsFlowLayoutPanel);
            this.generalSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalSettingsTabPage.Margin = new System.Windows.Forms.Padding(5);
            this.generalSettingsTabPage.Name = "generalSettingsTabPage";
            this.generalSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalSettingsTabPage.Size = new System.Drawing.Size(772, 519);
            this.generalSettingsTabPage.TabIndex = 0;
            this.generalSettingsTabPage.Text = "*OptionGeneralSetting";
            this.generalSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // generalSettingsFlowLayoutPanel
            // 
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.startFolderGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.saveRecipeGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.moviePreviewGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.receiveFileGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.outputImageResolutionGroupBox);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.clearCacheGroupBox_for44);
            this.generalSettingsFlowLayoutPanel.Controls.Add(this.clearCacheGroupBox);
            this.generalSettingsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalSettingsFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.generalSettingsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.generalSettingsFlowLayoutPanel.Name = "generalSettingsFlowLayoutPanel";
            this.generalSettingsFlowLayoutPanel.Size = new System.Drawing.Size(766, 513);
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
            this.startFolderGroupBox.Size = new System.Drawing.Size(756, 88);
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
            this.reservedFolderRadioButton.Checked = true;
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
            this.saveRecipeGroupBox.Location = new System.Drawing.Point(5, 103);
            this.saveRecipeGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.saveRecipeGroupBox.Name = "saveRecipeGroupBox";
            this.saveRecipeGroupBox.Size = new System.Drawing.Size(756, 63);
            this.saveRecipeGroupBox.TabIndex = 1;
            this.saveRecipeGroupBox.TabStop = false;
            this.saveRecipeGroupBox.Text = "*OptionGeneralSaveRecipe";
            // 
            // autoSaveRecipeRadioButton
            // 
            this.autoSaveRecipeRadioButton.AutoSize = true;
            this.autoSaveRecipeRadioButton.Location = new System.Drawing.Point(9, 40);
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
            this.confirmSaveRecipeRadioButton.Location = new System.Drawing.Point(10, 18);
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
            this.moviePreviewGroupBox.Controls.Add(this.useEMUDescriptionLabel);
            this.moviePreviewGroupBox.Controls.Add(this.useEOSMovieUtilityCheckBox);
            this.moviePreviewGroupBox.Location = new System.Drawing.Point(5, 176);
            this.moviePreviewGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.moviePreviewGroupBox.Name = "moviePreviewGroupBox";
            this.moviePreviewGroupBox.Size = new System.Drawing.Size(756, 63);
            this.moviePreviewGroupBox.TabIndex = 2;
            this.moviePreviewGroupBox.TabStop = false;
            this.moviePreviewGroupBox.Text = "*OptionGeneralMoviePreview";
            // 
            // useEMUDescriptionLabel
            // 
            this.useEMUDescriptionLabel.AutoSize = true;
            this.useEMUDescriptionLabel.Location = new System.Drawing.Point(26, 40);
            this.useEMUDescriptionLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.useEMUDescriptionLabel.Name = "useEMUDescriptionLabel";
            this.useEMUDescriptionLabel.Size = new System.Drawing.Size(185, 12);
            this.useEMUDescriptionLabel.TabIndex = 1;
            this.useEMUDescriptionLabel.Text = "*OptionGeneralUseEMUDescription";
            // 
            // useEOSMovieUtilityCheckBox
            // 
            this.useEOSMovieUtilityCheckBox.AutoSize = true;
            this.useEOSMovieUtilityCheckBox.Location = new System.Drawing.Point(10, 18);
            this.useEOSMovieUtilityCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.useEOSMovieUtilityCheckBox.Name = "useEOSMovieUtilityCheckBox";
            this.useEOSMovieUtilityCheckBox.Size = new System.Drawing.Size(205, 16);
            this.useEOSMovieUtilityCheckBox.TabIndex = 0;
            this.useEOSMovieUtilityCheckBox.Text = "*OptionGeneralUseEOSMovieUtility";
            this.useEOSMovieUtilityCheckBox.UseVisualStyleBackColor = true;
            // 
            // receiveFileGroupBox
            // 
            this.receiveFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.receiveFileGroupBox.Controls.Add(this.receiveFileAutoFocusCheckBox);
            this.receiveFileGroupBox.Location = new System.Drawing.Point(5, 249);
            this.receiveFileGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.receiveFileGroupBox.Name = "receiveFileGroupBox";
            this.receiveFileGroupBox.Size = new System.Drawing.Size(756, 44);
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
            this.outputImageResolutionGroupBox.Location = new System.Drawing.Point(5, 303);
            this.outputImageResolutionGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.outputImageResolutionGroupBox.Name = "outputImageResolutionGroupBox";
            this.outputImageResolutionGroupBox.Size = new System.Drawing.Size(756, 47);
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
            this.outputImageResolutionTextBox.Maximum = 60000;
            this.outputImageResolutionTextBox.Minimum = 1;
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
            this.clearCacheGroupBox_for44.Location = new System.Drawing.Point(5, 360);
            this.clearCacheGroupBox_for44.Margin = new System.Windows.Forms.Padding(5);
            this.clearCacheGroupBox_for44.Name = "clearCacheGroupBox_for44";
            this.clearCacheGroupBox_for44.Size = new System.Drawing.Size(756, 132);
            this.clearCacheGroupBox_for44.TabIndex = 6;
            this.clearCacheGroupBox_for44.TabStop = false;
            this.clearCacheGroupBox_for44.Text = "*OptionGeneralClearDB";
            // 
            // cacheSizeUnitDPRAWLabel
            // 
            this.cacheSizeUnitDPRAWLabel.AutoSize = true;
            this.cacheSizeUnitDPRAWLabel.LabelSize = new System.Drawing.Size(30, 14);
            this.cacheSizeUnitDPRAWLabel.Location = new System.Drawing.Point(359, 49);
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
            this.cacheSizeDPRAWLabel.Location = new System.Drawing.Point(305, 49);
            this.cacheSizeDPRAWLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.cacheSizeDPRAWLabel.MaximumSize = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.MinimumSize = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.Name = "cacheSizeDPRAWLabel";
            this.cacheSizeDPRAWLabel.Size = new System.Drawing.Size(50, 14);
            this.cacheSizeDPRAWLabel.TabIndex = 7;
            this.cacheSizeDPRAWLabel.Text = "0.0";
            this.cacheSizeDPRAWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // currentCacheSizeDPRAWLabel
            // 
            this.currentCacheSizeDPRAWLabel.AutoSize = true;
            this.currentCacheSizeDPRAWLabel.Location = new System.Drawing.Point(9, 50);
            this.currentCacheSizeDPRAWLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.currentCacheSizeDPRAWLabel.Name = "currentCacheSizeDPRAWLabel";
            this.currentCacheSizeDPRAWLabel.Size = new System.Drawing.Size(212, 12);
            this.currentCacheSizeDPRAWLabel.TabIndex = 6;
            this.currentCacheSizeDPRAWLabel.Tag = "";
            this.currentCacheSizeDPRAWLabel.Text = "*OptionGeneralcurrentDPRAWCacheSize";
            // 
            // clearCacheDPRAWExecuteButton
            // 
            this.clearCacheDPRAWExecuteButton.Location = new System.Drawing.Point(407, 45);
            this.clearCacheDPRAWExecuteButton.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.clearCacheDPRAWExecuteButton.Name = "clearCacheDPRAWExecuteButton";
            this.clearCacheDPRAWExecuteButton.Size = new System.Drawing.Size(100, 23);
            this.clearCacheDPRAWExecuteButton.TabIndex = 9;
            this.clearCacheDPRAWExecuteButton.Text = "*ButtonExecute";
            this.clearCacheDPRAWExecuteButton.UseVisualStyleBackColor = true;
            this.clearCacheDPRAWExecuteButton.Click += new System.EventHandler(this.clearDPRAWCacheButton_Click);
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
            // maxCacheSizeTrackBar
            // 
            this.maxCacheSizeTrackBar.AutoSize = false;
            this.maxCacheSizeTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.maxCacheSizeTrackBar.LargeChange = 1;
            this.maxCacheSizeTrackBar.Location = new System.Drawing.Point(411, 4);
            this.maxCacheSizeTrackBar.Maximum = 32;
            this.maxCacheSizeTrackBar.Name = "maxCacheSizeTrackBar";
            this.maxCacheSizeTrackBar.Size = new System.Drawing.Size(204, 20);
            this.maxCacheSizeTrackBar.TabIndex = 4;
            this.maxCacheSizeTrackBar.TickFrequency = 2;
            this.maxCacheSizeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.maxCacheSizeTrackBar.ValueChanged += new System.EventHandler(this.maxCacheSizeTrackBar_ValueChanged);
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
            this.cachePathPanel.Location = new System.Drawing.Point(6, 70);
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
            this.saveFolderButton.TabIndex = 8;
            this.saveFolderButton.Text = "*ButtonBrowse";
            this.saveFolderButton.UseVisualStyleBackColor = true;
            this.saveFolderButton.Click += new System.EventHandler(this.saveFolderButton_Click);
            // 
            // currentCacheSizeLabel
            // 
            this.currentCacheSizeLabel.AutoSize = true;
            this.currentCacheSizeLabel.Location = new System.Drawing.Point(9, 23);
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
            this.clearCacheGroupBox.Location = new System.Drawing.Point(5, 502);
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
            // imageProcessingTabPage
            // 
            this.imageProcessingTabPage.Controls.Add(this.imageProcessingFlowLayoutPanel);
            this.imageProcessingTabPage.Location = new System.Drawing.Point(4, 22);
            this.imageProcessingTabPage.Margin = new System.Windows.Forms.Padding(5);
            this.imageProcessingTabPage.Name = "imageProcessingTabPage";
            this.imageProcessingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.imageProcessingTabPage.Size = new System.Drawing.Size(772, 519);
            this.imageProcessingTabPage.TabIndex = 1;
            this.imageProcessingTabPage.Text = "*OptionGeneralImageProcessing";
            this.imageProcessingTabPage.UseVisualStyleBackColor = true;
            // 
            // imageProcessingFlowLayoutPanel
            // 
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.jpegImageQualityGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.settingsPerPictureStyleGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.previewSettingGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.initNRSettingGroupBox);
            this.imageProcessingFlowLayoutPanel.Controls.Add(this.sharpnessGroupBox);
            this.imageProcessingFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageProcessingFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.imageProcessingFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.imageProcessingFlowLayoutPanel.Name = "imageProcessingFlowLayoutPanel";
            this.imageProcessingFlowLayoutPanel.Size = new System.Drawing.Size(766, 513);
            this.imageProcessingFlowLayoutPanel.TabIndex = 0;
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
            this.cNoiseReductionTrackBar.BackColor = System.Drawing.SystemColors.Window;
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
            this.yNoiseReductionTrackBar.BackColor = System.Drawing.SystemColors.Window;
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
            this.sharpnessThresholdTrackBar.BackColor = System.Drawing.SystemColors.Window;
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
            this.sharpnessFrequencyTrackBar.BackColor = System.Drawing.SystemColors.Window;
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
            this.sharpnessLevelTrackBar.BackColor = System.Drawing.SystemColors.Window;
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
            this.sharpnessTrackBar.BackColor = System.Drawing.SystemColors.Window;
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
            // imageProcessingTabPage2
            // 
            this.imageProcessingTabPage2.Controls.Add(this.imageProcessing2FlowLayoutPanel);
            this.imageProcessingTabPage2.Location = new System.Drawing.Point(4, 22);
            this.imageProcessingTabPage2.Margin = new System.Windows.Forms.Padding(5);
            this.imageProcessingTabPage2.Name = "imageProcessingTabPage2";
            this.imageProcessingTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.imageProcessingTabPage2.Size = new System.Drawing.Size(772, 519);
            this.imageProcessingTabPage2.TabIndex = 4;
            this.imageProcessingTabPage2.Text = "*OptionGeneralImageProcessing2";
            this.imageProcessingTabPage2.UseVisualStyleBackColor = true;
            // 
            // imageProcessing2FlowLayoutPanel
            // 
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.quickCheckSettingGroupBox);
            this.imageProcessing2FlowLayoutPanel.Controls.Add(this.GPUSettingsGroupBox);
            this.imageProcessing2FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageProcessing2FlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.imageProcessing2FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.imageProcessing2FlowLayoutPanel.Name = "imageProcessing2FlowLayoutPanel";
            this.imageProcessing2FlowLayoutPanel.Size = new System.Drawing.Size(766, 513);
            this.imageProcessing2FlowLayoutPanel.TabIndex = 0;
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
            // colorManagementTabPage
            // 
            this.colorManagementTabPage.Controls.Add(this.colorManagementFlowLayoutPanel);
            this.colorManagementTabPage.Location = new System.Drawing.Point(4, 22);
            this.colorManagementTabPage.Margin = new System.Windows.Forms.Padding(5);
            this.colorManagementTabPage.Name = "colorManagementTabPage";
            this.colorManagementTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.colorManagementTabPage.Size = new System.Drawing.Size(772, 519);
            this.colorManagementTabPage.TabIndex = 2;
            this.colorManagementTabPage.Text = "*OptionGeneralColorManagement";
            this.colorManagementTabPage.UseVisualStyleBackColor = true;
            // 
            // colorManagementFlowLayoutPanel
            // 
            this.colorManagementFlowLayoutPanel.Controls.Add(this.defaultColorSpaceGroupBox);
            this.colorManagementFlowLayoutPanel.Controls.Add(this.colorMatchingGroupBox);
            this.colorManagementFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorManagementFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.colorManagementFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.colorManagementFlowLayoutPanel.Name = "colorManagementFlowLayoutPanel";
            this.colorManagementFlowLayoutPanel.Size = new System.Drawing.Size(766, 513);
            this.colorManagementFlowLayoutPanel.TabIndex = 0;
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
            // viewSettingsTabPage
            // 
            this.viewSettingsTabPage.Controls.Add(this.viewSettingsFlowLayoutPanel);
            this.viewSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.viewSettingsTabPage.Margin = new System.Windows.Forms.Padding(5);
            this.viewSettingsTabPage.Name = "viewSettingsTabPage";
            this.viewSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.viewSettingsTabPage.Size = new System.Drawing.Size(772, 519);
            this.viewSettingsTabPage.TabIndex = 3;
            this.viewSettingsTabPage.Text = "*OptionGeneralViewSettings";
            this.viewSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // viewSettingsFlowLayoutPanel
            // 
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.thumbnailSeqGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.toolTipGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.userInterfaceGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.userInterfaceGroupBox45);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.imageBgColorGroupBox);
            this.viewSettingsFlowLayoutPanel.Controls.Add(this.largeDispChangeGroupBox);
            this.viewSettingsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewSettingsFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.viewSettingsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.viewSettingsFlowLayoutPanel.Name = "viewSettingsFlowLayoutPanel";
            this.viewSettingsFlowLayoutPanel.Size = new System.Drawing.Size(766, 513);
            this.viewSettingsFlowLayoutPanel.TabIndex = 0;
            // 
            // thumbnailSeqGroupBox
            // 
            this.thumbnailSeqGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thumbnailSeqGroupBox.Controls.Add(this.thumbnailOderDescriptionLabel);
            this.thumbnailSeqGroupBox.Controls.Add(this.saveSeqCheckBox);
            this.thumbnailSeqGroupBox.Location = new System.Drawing.Point(5, 5);
            this.thumbnailSeqGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.thumbnailSeqGroupBox.Name = "thumbnailSeqGroupBox";
            this.thumbnailSeqGroupBox.Size = new System.Drawing.Size(756, 63);
            this.thumbnailSeqGroupBox.TabIndex = 0;
            this.thumbnailSeqGroupBox.TabStop = false;
            this.thumbnailSeqGroupBox.Text = "*OptionGeneralThumbnailOrder";
            // 
            // thumbnailOderDescriptionLabel
            // 
            this.thumbnailOderDescriptionLabel.AutoSize = true;
            this.thumbnailOderDescriptionLabel.Location = new System.Drawing.Point(25, 40);
            this.thumbnailOderDescriptionLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.thumbnailOderDescriptionLabel.Name = "thumbnailOderDescriptionLabel";
            this.thumbnailOderDescriptionLabel.Size = new System.Drawing.Size(221, 12);
            this.thumbnailOderDescriptionLabel.TabIndex = 1;
            this.thumbnailOderDescriptionLabel.Text = "*OptionGeneralThumbnailOrderDescription";
            // 
            // saveSeqCheckBox
            // 
            this.saveSeqCheckBox.AutoSize = true;
            this.saveSeqCheckBox.Location = new System.Drawing.Point(10, 18);
            this.saveSeqCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.saveSeqCheckBox.Name = "saveSeqCheckBox";
            this.saveSeqCheckBox.Size = new System.Drawing.Size(207, 16);
            this.saveSeqCheckBox.TabIndex = 0;
            this.saveSeqCheckBox.Text = "*OptionGeneralThumbnailOrderSave";
            this.saveSeqCheckBox.UseVisualStyleBackColor = true;
            // 
            // toolTipGroupBox
            // 
            this.toolTipGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolTipGroupBox.Controls.Add(this.toolTipCheckBox);
            this.toolTipGroupBox.Location = new System.Drawing.Point(5, 78);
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
            this.userInterfaceGroupBox.Location = new System.Drawing.Point(5, 132);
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
            this.userInterfaceGroupBox45.Location = new System.Drawing.Point(5, 186);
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
            this.imageBgColorGroupBox.Location = new System.Drawing.Point(5, 284);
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
            this.largeDispChangeGroupBox.Location = new System.Drawing.Point(5, 344);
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
            // DAPSettingsDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(804, 602);
            this.Controls.Add(this.applySettingDiscriptionLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.settingTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(8);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPSettingsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*OptionDlg";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DAPSettingsDlg_FormClosed);
            this.Load += new System.EventHandler(this.DAPSettingsDlg_Load);
            this.Shown += new System.EventHandler(this.DAPSettingsDlg_Shown);
            this.settingTabControl.ResumeLayout(false);
            this.generalSettingsTabPage.ResumeLayout(false);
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
            this.clearCacheGroupBox.ResumeLayout(false);
            this.clearCacheGroupBox.PerformLayout();
            this.imageProcessingTabPage.ResumeLayout(false);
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
            this.sharpnessGroupBox.ResumeLayout(false);
            this.sharpnessGroupBox.PerformLayout();
            this.sharpnessModePanel.ResumeLayout(false);
            this.unsharpMaskParamPanel.ResumeLayout(false);
            this.unsharpMaskParamPanel.PerformLayout();
            this.sharpnessParamPanel.ResumeLayout(false);
            this.imageProcessingTabPage2.ResumeLayout(false);
            this.imageProcessing2FlowLayoutPanel.ResumeLayout(false);
            this.quickCheckSettingGroupBox.ResumeLayout(false);
            this.quickCheckSettingGroupBox.PerformLayout();
            this.GPUSettingsGroupBox.ResumeLayout(false);
            this.GPUSettingsGroupBox.PerformLayout();
            this.colorManagementTabPage.ResumeLayout(false);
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
            this.viewSettingsTabPage.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.maxCacheSizeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNoiseReductionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessThresholdTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessFrequencyTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
