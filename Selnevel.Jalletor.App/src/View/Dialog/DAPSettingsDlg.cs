using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Resource;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dsf.Image.Preview;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Properties;
using DAPStrings.Properties;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// Specify DAP settings dialog
    /// </summary>
    public partial class DAPSettingsDlg : DAPDialog
    {
        /// <summary>
        /// True only while ReadUserSetting loads saved values; profile change handlers return early
        /// while it is set.
        /// </summary>
        private bool initializingControls;

        /// <summary>
        /// Thumbnail cache limit restored by the default path button, in trackbar units.
        /// </summary>
        private const int DefaultMaxThumbnailCacheSize = 4;
        // Sub folder in system folder for print profile files
        private const string printProfileSubFolder = "spool\\drivers\\color";

        // Sub folder in parent the of parent folder for exe for cmyk profile files
        private const string cmykProfileSubFolder = "Profiles\\CMYK";

        /// <summary>
        /// Full path of print profile folders in system
        /// </summary>
        private static readonly string printProfileFolder = string.Empty;

        /// <summary>
        /// Full path of print profile folders in CMYK
        /// </summary>
        private static readonly string cmykProfileFolder = string.Empty;

        private DCFSliderEditHelper yNoiseDetenteHelper;
        private DCFSliderEditHelper cNoiseDetenteHelper;
        private DCFComboBoxEditHelper sharpnessModeHelper;
        private DCFSliderEditHelper sharpnessLevelHelper;
        private DCFSliderEditHelper sharpnessFrequencyHelper;
        private DCFSliderEditHelper sharpnessThresholdHelper;
        private DCFSliderEditHelper sharpnessHelper;

        /// <summary>
        /// Index of selected tab
        /// </summary>
        private static int initialTabIndex = DAPConst.SettingDialogGeneralTabIndex;

        /// <summary>
        /// Background color selected before the dialog was shown
        /// </summary>
        private Color prevSelectedColor = Color.FromArgb(96, 96, 96);

        private System.ComponentModel.IContainer components;
        private TabControl settingTabControl;
        private TabPage generalSettingsTabPage;
        private TabPage imageProcessingTabPage;
        private TabPage colorManagementTabPage;
        private TabPage viewSettingsTabPage;
        private GroupBox saveRecipeGroupBox;
        private RadioButton autoSaveRecipeRadioButton;
        private RadioButton confirmSaveRecipeRadioButton;
        private GroupBox startFolderGroupBox;
        private Button referReservedFolderButton;
        private RadioButton reservedFolderRadioButton;
        private RadioButton lastFolderRadioButton;
        private GroupBox colorMatchingGroupBox;
        private RadioButton cmykMatchingPerceiveRadioButton;
        private RadioButton cmykMatchingRelativelyRadioButton;
        private RadioButton printMatchingPerceiveRadioButton;
        private RadioButton printMatchingRelativelyRadioButton;
        private DAPDropDownAdjustComboBox cmykProfileComboBox;
        private DAPDropDownAdjustComboBox printProfileComboBox;
        private Label cmykMattchingLabel;
        private Label printMattchingLabel;
        private Label cmykProfileLabel;
        private Label printProfileLabel;
        private Button referMoniterProfileButton;
        private RadioButton monitorProfileRadioButton;
        private RadioButton sRgbDisplayRadioButton;
        private Label displayLabel;
        private RadioButton osSettingsRadioButton;
        private GroupBox defaultColorSpaceGroupBox;
        private CheckBox colorSpaceCheckBox;
        private RadioButton colorMatchRgbRadioButton;
        private RadioButton appleRgbRadioButton;
        private RadioButton wideGamutRgbRadioButton;
        private RadioButton adobeRgbRadioButton;
        private RadioButton sRgbRadioButton;
        private GroupBox toolTipGroupBox;
        private CheckBox toolTipCheckBox;
        private Panel printMattchingPanel;
        private Panel displayPanel;
        private Panel cmykMattchingPanel;
        private Button okButton;
        private Button cancelButton;
        private GroupBox receiveFileGroupBox;
        private CheckBox receiveFileAutoFocusCheckBox;
        private GroupBox jpegImageQualityGroupBox;
        private CheckBox jpegNoiseReductionCheckBox;
        private GroupBox imageBgColorGroupBox;
        private Label labelPreViewImageBGColor;
        private GroupBox userInterfaceGroupBox;
        private DAPBackgroundColorComboBox imageBgColorComboBox;
        private CheckBox restoreDefaultCheckBox;
        private GroupBox outputImageResolutionGroupBox;
        private Label dpiLabel;
        private GroupBox settingsPerPictureStyleGroupBox;
        private CheckBox settingsPerPictureStyleCheckBox;
        private DAPNumericTextBox outputImageResolutionTextBox;
        private Panel cmykProfilePanel;
        private Panel printProfilePanel;
        private Panel imageBgColorPanel;
        private GroupBox previewSettingGroupBox;
        private CheckBox applyCopyStampToPreviewCheckBox;
        private Label applyCopyStampDescriptionLabel;
        private GroupBox moviePreviewGroupBox;
        private GroupBox initNRSettingGroupBox;
        private DAPRightAdjustLabel yNoiseReductionLabel;
        private RadioButton initSettingNRSetParamRadioButton;
        private RadioButton initSettingNRUseCameraRadioButton;
        private DAPTrackBar yNoiseReductionTrackBar;
        private DAPNumericUpDown yNoiseReductionNumeric;
        private DAPNumericUpDown cNoiseReductionNumeric;
        private DAPTrackBar cNoiseReductionTrackBar;
        private DAPRightAdjustLabel cNoiseReductionLabel;
        private GroupBox sharpnessGroupBox;
        private DAPRightAdjustLabel sharpnessLevelLabel;
        private RadioButton sharpnessSetParamRadioButton;
        private RadioButton sharpnessUseCameraRadioButton;
        private Panel sharpnessModePanel;
        private Panel NRParamPanel;
        private Panel unsharpMaskParamPanel;
        private DAPNumericUpDown sharpnessThresholdNumeric;
        private DAPTrackBar sharpnessThresholdTrackBar;
        private DAPRightAdjustLabel sharpnessThresholdLabel;
        private DAPNumericUpDown sharpnessFrequencyNumeric;
        private DAPTrackBar sharpnessFrequencyTrackBar;
        private DAPRightAdjustLabel sharpnessFrequencyLabel;
        private DAPNumericUpDown sharpnessLevelNumeric;
        private DAPTrackBar sharpnessLevelTrackBar;
        private Panel sharpnessParamPanel;
        private DAPNumericUpDown sharpnessNumeric;
        private DAPTrackBar sharpnessTrackBar;
        private Label sharpnessLabel;
        private DAPDropDownAdjustComboBox sharpnessModeComboBox;
        private GroupBox thumbnailSeqGroupBox;
        private CheckBox saveSeqCheckBox;
        private GroupBox clearCacheGroupBox_for44;
        private Button clearCacheExecuteButton_for44;
        private Label thumbnailOderDescriptionLabel;
        private Label applySettingDiscriptionLabel;
        private DAPRightAdjustLabel sharpnessForRAWImageDiscriptionLabel;
        private DAPRightAdjustLabel noiseForRAWImageDiscriptionLabel;
        private DAPRightAdjustLabel cacheSizeUnitLabel_for44;
        private DAPRightAdjustLabel cacheSizeLabel_for44;
        private GroupBox GPUSettingsGroupBox;
        private CheckBox useGPUCheckBox;
        private Label useEMUDescriptionLabel;
        private CheckBox useEOSMovieUtilityCheckBox;
        private Label maxCacheSizeLabel;
        private Label currentCacheSizeLabel;
        private DAPRightAdjustLabel maxCacheSizeUnitLabel;
        private DAPTrackBar maxCacheSizeTrackBar;
        private DAPRightAdjustLabel maxCacheSizeValueLabel;
        private TabPage imageProcessingTabPage2;
        private GroupBox quickCheckSettingGroupBox;
        private RadioButton useRecipeSettingRadioButton;
        private RadioButton useCameraSettingRadioButton;
        private GroupBox clearCacheGroupBox;
        private DAPRightAdjustLabel cacheSizeUnitLabel;
        private DAPRightAdjustLabel cacheSizeLabel;
        private Button clearCacheExecuteButton;
        private Label useGPUDescriptionLabel;
        private Button saveFolderButton;
        private Label saveCacheFilePathLabel;
        private Panel cachePathPanel;
        private Button resetPathButton;
        private DAPRightAdjustLabel maxValueLabel;
        private DAPRightAdjustLabel minValueLabel;
        private TextBox reservedFolderPathTextBox;
        private TextBox savePathElipsisTextBox;
        private TextBox moniterProfilePathTextBox;
        private FlowLayoutPanel imageProcessingFlowLayoutPanel;
        private FlowLayoutPanel generalSettingsFlowLayoutPanel;
        private FlowLayoutPanel imageProcessing2FlowLayoutPanel;
        private FlowLayoutPanel colorManagementFlowLayoutPanel;
        private FlowLayoutPanel viewSettingsFlowLayoutPanel;
        private GroupBox userInterfaceGroupBox45;
        private RadioButton restoreAllRadioButton;
        private RadioButton restoreSizePosRadioButton;
        private CheckBox initUILocSizeCheckBox;
        private GroupBox largeDispChangeGroupBox;
        private RadioButton doubleClickRadioButton;
        private RadioButton singleClickRadioButton;
        private Label currentCacheSizeDPRAWLabel;
        private DAPRightAdjustLabel cacheSizeUnitDPRAWLabel;
        private DAPRightAdjustLabel cacheSizeDPRAWLabel;
        private Button clearCacheDPRAWExecuteButton;

        /// <summary>
        /// Get selected Tab index
        /// </summary>
        public int SelectedTabIndex
        {
            // Read on close to remember the tab for the next opening.
            get { return this.settingTabControl.SelectedIndex; }
        }

        /// <summary>
        /// Get/Set print profile has focus at show
        /// </summary>
        public bool FocusPrintColorProfile { get; set; }

        /// <summary>
        /// Initializes a new instance of the DAPSettingsDlg class.
        /// </summary>
        /// <param name="mainController">Main controller</param>
        public DAPSettingsDlg(DAPController mainController)
            : this(mainController, initialTabIndex)
        {
        }

        /// <summary>
        /// The static constructor resolves both profile folders once, before any dialog is created.
        /// The CMYK folder sits under the parent of the executable's folder.
        /// </summary>
        static DAPSettingsDlg()
        {
            // Create the full path of printProfile Folder
            DAPSettingsDlg.printProfileFolder = DAPPathUtility.GetColorFolderPath();

            // Create the full path of cmykProFile Folder
            DAPSettingsDlg.cmykProfileFolder = Path.Combine(JALLETORUtility.GetParentDirectoryPath(Application.ExecutablePath), cmykProfileSubFolder);
        }

        /// <summary>
        /// Initializes a new instance of the DAPSettingsDlg class.
        /// </summary>
        /// <param name="mainController">Main controller</param>
        /// <param name="selectedTabIndex">Active tab number at once display.</param>
        public DAPSettingsDlg(DAPController mainController, int selectedTabIndex)
        {
            InitializeComponent();

            this.mainController = mainController;

            // Processing related to the number of screens 4.4 or later

            // Hide the "Clear cache" button for 4.3
            clearCacheGroupBox.Visible = false;
            // Display the "Clear cache" button for 4.4 or later
            clearCacheGroupBox_for44.Visible = true;

            // Hide the "Restore default" button for 4.4 or later
            userInterfaceGroupBox.Visible = false;
            // Display the "Restore default" button for 4.3
            userInterfaceGroupBox45.Visible = true;
            // Hooked in code rather than the designer; it keeps both restore options enabled only
            // while the checkbox is checked.
            initUILocSizeCheckBox.CheckedChanged += initUILocSizeCheckBox_CheckedChanged;

            // Setting related to GPU acceleration
            if (JALLETORUtility.Is32BitProcess())
            {
                // The cache path panel is hidden in a 32-bit process, so the group box shrinks by
                // its height and leaves no gap.
                clearCacheGroupBox_for44.Height = clearCacheGroupBox_for44.Height - this.cachePathPanel.Height;

                resetPathButton.Visible = false;
                cachePathPanel.Visible = false;

                GPUSettingsGroupBox.Visible = false;
                // Cleared as well as hidden, so a 32-bit process never stores GPU use as on
                // through a control the user cannot see.
                useGPUCheckBox.Checked = false;

                // Copy setting the stamp
                previewSettingGroupBox.Visible = false;
                // Cleared as well as hidden, so the copy-stamp preview is stored as off in a
                // 32-bit process.
                applyCopyStampToPreviewCheckBox.Checked = false;
            }
            else
            {
                // Enable/disable useGPUCheckBox by whether the video is available or not
                bool enableVideo = this.mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.SystemPropertyID_IsVideoAvailable);
                // The GPU option stays visible but can be changed only when the system property
                // reports video as available.
                this.useGPUCheckBox.Enabled = enableVideo;
            }

            this.SetText();

            SizeF scale = DAPControlUtility.CalcDPI(this);
            // Each tab is the control width divided by the tab count, minus 1 so the fixed-width
            // tabs do not overrun the strip. The height is 18 scaled by DPI, e.g. 27 at a 1.5
            // scale.
            this.settingTabControl.ItemSize = new Size(this.settingTabControl.Width / this.settingTabControl.TabCount - 1, (int)(18 * scale.Height));// -1 to for equal tab width
            this.settingTabControl.SizeMode = TabSizeMode.Fixed;
            // SelectedIndex is set after switching to fixed size mode, so the first layout uses
            // the final tab sizes.
            this.settingTabControl.SelectedIndex = selectedTabIndex;

            this.outputImageResolutionTextBox.Minimum = JALLETORConst.ResolutionMin;
            this.outputImageResolutionTextBox.Maximum = JALLETORConst.ResolutionMax;
            // Limits typing to the digit count of the maximum, so no longer number can be entered.
            this.outputImageResolutionTextBox.MaxLength = JALLETORConst.ResolutionMax.Length();

            SetLabelSize();

            // Disable the selected image folder textbox and button.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.reservedFolderRadioButton, true, new Control[] { this.referReservedFolderButton, this.reservedFolderPathTextBox });

            // Disable the Select a standard color space textbox and button.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.colorSpaceCheckBox, false, new Control[] { this.sRgbRadioButton, this.adobeRgbRadioButton, this.wideGamutRgbRadioButton, this.appleRgbRadioButton, this.colorMatchRgbRadioButton });

            // Disable the Set the monitor profile textbox and button.
            DAPControlDisableInvisibleManager.RegisterDisableRadioOrCheckBoxChecked(this.monitorProfileRadioButton, true, new Control[] { this.referMoniterProfileButton, this.moniterProfilePathTextBox });

            // Disable the Matching method of output color combobox.
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(this.printProfileComboBox, false, new List<int> { 0 }, new Control[] { this.printMattchingLabel, this.printMattchingPanel });

            // Disable the Matching method of CMYK color combobox.
            DAPControlDisableInvisibleManager.RegisterDisableComboBoxTargetIndexSelected(this.cmykProfileComboBox, false, new List<int> { 0 }, new Control[] { this.cmykMattchingLabel, this.cmykMattchingPanel });

            // Widths are design pixels times the horizontal DPI scale; e.g. 338 at a 1.25 scale is
            // 422.
            this.SetComboBoxSize(this.sharpnessModeComboBox, this.sharpnessModePanel, (int)(224 * scale.Width));
            this.SetComboBoxSize(this.printProfileComboBox, this.printProfilePanel, (int)(338 * scale.Width));
            this.SetComboBoxSize(this.cmykProfileComboBox, this.cmykProfilePanel, (int)(338 * scale.Width));
            this.SetComboBoxSize(this.imageBgColorComboBox, this.imageBgColorPanel, (int)(180 * scale.Width));

            this.InitControlHelper();

            // Set the tool tip of reset default button
            DAPToolTipManager.Instance.SetToolTip(this.resetPathButton, Resources.LOCAL1183);
        }

        private void SetComboBoxSize(ComboBox inComboBox, Panel inPanel, int inWidth)
        {
            // The combo box keeps its height; only the width is fixed, with minimum and maximum
            // equal so layout cannot stretch it.
            int height = inComboBox.Height;
            inComboBox.MaximumSize = new Size(inWidth, height);
            inComboBox.MinimumSize = new Size(inWidth, height);
            inComboBox.Size = new Size(inWidth, height);

            //Panel size is set according to the ComboBox size
            height = inComboBox.Height;
            // The panel is 2 pixels wider and taller than the combo box, a 1-pixel margin on each
            // side.
            inPanel.MaximumSize = new Size(inWidth + 2, height + 2);
            inPanel.MinimumSize = new Size(inWidth + 2, height + 2);
            inPanel.Size = new Size(inWidth + 2, height + 2);
        }

        /// <summary>
        /// Event processing when form loaded
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void DAPSettingsDlg_Load(object sender, EventArgs e)
        {
            // Cache sizes are read on load, so the labels show current figures each time the
            // dialog opens, not the figures from construction.
            this.UpdateCacheFileSize();

            DAPComboBox sharpnessModeComboBox = this.sharpnessModeComboBox;
            DAPComboBox printProfileComboBox = this.printProfileComboBox;
            DAPComboBox cmykProfileComboBox = this.cmykProfileComboBox;
            // The combo boxes are filled before ReadUserSetting runs, so the saved selections have
            // items to match against; reading first would find empty lists.
            DAPComboBoxUtility.InitializeSharpnessComboBoxData(ref sharpnessModeComboBox, 0);
            DAPComboBoxUtility.InitializePrintProfileComboBoxData(ref printProfileComboBox, printProfileFolder);
            DAPComboBoxUtility.InitializeCMYKProfileComboBoxData(ref cmykProfileComboBox, cmykProfileFolder);

            try
            {
                // The flag is raised before ReadUserSetting so that ProfileSettingChanged ignores
                // the change events fired while saved values are loaded into the controls;
                // otherwise loading would push profile settings to the preview as if the user had
                // changed them.
                this.initializingControls = true;
                ReadUserSetting();
            }
            finally
            {
                // Cleared in finally so that an exception while reading settings cannot leave the
                // dialog ignoring every later profile change.
                this.initializingControls = false;
            }
        }

        /// <summary>
        /// Load Event of Dialogue (after display)
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void DAPSettingsDlg_Shown(object sender, EventArgs e)
        {
            // Set focus to Print color profile ComboBox
            if (this.settingTabControl.SelectedIndex == DAPConst.SettingDialogColorManagementTabIndex && this.FocusPrintColorProfile)
            {
                // Focus is set in Shown rather than Load because a control cannot take focus
                // before the form is visible.
                this.printProfileComboBox.Focus();
            }
        }

        /// <summary>
        /// Event processing when form close
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void DAPSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK keeps the tab for the next opening through the one-argument constructor; any
            // other close puts back the background colour that was live before the dialog, since
            // choosing a colour applies it at once.
            if (this.DialogResult == DialogResult.OK)
            {
                // Save the selected tab when clicking the OK button.
                DAPSettingsDlg.initialTabIndex = this.settingTabControl.SelectedIndex;
            }
            else
            {
                // Restore the color space
                this.mainController.EventChangeImageBackgroundColor.Request(this.prevSelectedColor);
            }

            // Depending on the value of settings, return the print profile and CMYK profile to the
            // value which was set before returning
            this.mainController.EventSetColorProfileInfo.Request(
                DAPColorProfileUtility.CreatePreviewColorProfileInfoFromCurrentSettings(),
                Settings.Default.EnableSoftProof,
                Settings.Default.SoftProofMode,
                Settings.Default.SettingDlgPrintProfileFile,
                Settings.Default.SettingDlgCMYKProfileFile);
        }

        /// <summary>
        /// Event processing to click refer button for selected image folder
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void referReservedFolderButton_Click(object sender, EventArgs e)
        {
            this.selectFolderPath(this.reservedFolderPathTextBox);
        }

        /// <summary>
        /// Event processing to click refer button for save folder
        /// </summary>
        /// <param name="sender">Signal originator</param>
        /// <param name="e">Event arguments</param>
        private void saveFolderButton_Click(object sender, EventArgs e)
        {
            this.selectFolderPath(this.savePathElipsisTextBox);
        }

        /// <summary>
        /// It is processing when select folder path
        /// </summary>
        /// <param name="target">target setting folder textBox</param>
        private void selectFolderPath(TextBox target)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Opens at the folder already in the text box; on cancel the text box is left
                // unchanged.
                folderBrowserDialog.SelectedPath = target.Text;

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    target.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Event processing to click the cache clear button
        /// </summary>
        /// <param name="sender">Signal originator</param>
        /// <param name="e">Event arguments</param>
        private void clearCacheButton_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless the user confirms; after clearing, the size labels are
            // refreshed to show the freed space.
            if (DAPMessageBox.Show(Resources.LOCAL1140, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.mainController.EventReleaseImageCache.Request(DAPReleaseCacheType.ImageCache);
                this.UpdateCacheFileSize();
            }
        }

        /// <summary>
        /// Event processing to click the DPRAW cache clear button
        /// </summary>
        /// <param name="sender">Signal originator</param>
        /// <param name="e">Event arguments</param>
        private void clearDPRAWCacheButton_Click(object sender, EventArgs e)
        {
            // Clears only the DPRAW cache, after the same confirmation as the image cache.
            if (DAPMessageBox.Show(Resources.LOCAL1140, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.mainController.EventReleaseImageCache.Request(DAPReleaseCacheType.DPRAW);
                this.UpdateCacheFileSize();
            }
        }

        /// <summary>
        /// Event processing of pressing default path button
        /// </summary>
        /// <param name="sender">Signal originator</param>
        /// <param name="e">Event arguments</param>
        private void defaultPathButton_Click(object sender, EventArgs e)
        {
            string defaultPath = string.Empty;
            // The default save path comes from the system property; if the request leaves it
            // unset, the text box gets an empty string.
            this.mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.SystemPropertyID_PathForSavingUserImage, out defaultPath);

            this.savePathElipsisTextBox.Text = defaultPath;
            // Resetting the path also puts the thumbnail cache limit back to its default of 4.
            this.maxCacheSizeTrackBar.Value = DefaultMaxThumbnailCacheSize;
        }

        /// <summary>
        /// Initialize helper for controls
        /// </summary>
        private void InitControlHelper()
        {
            // Slider positions map one to one to the numeric values; rounding to one decimal keeps
            // the float at a whole number, e.g. 7 gives 7.0.
            Converter<int, float> floatConverter = (int i) => { return (float)Math.Round(i * 1.0, 1, MidpointRounding.AwayFromZero); };
            // Casting truncates, so a typed 7.9 moves the slider to 7.
            Converter<float, int> intConverter = (float f) => { return (int)f; };

            yNoiseDetenteHelper = new DCFSliderEditHelper(yNoiseReductionTrackBar, yNoiseReductionNumeric, floatConverter, intConverter, yNoiseReductionNumeric);
            cNoiseDetenteHelper = new DCFSliderEditHelper(cNoiseReductionTrackBar, cNoiseReductionNumeric, floatConverter, intConverter, cNoiseReductionNumeric);

            this.sharpnessModeHelper = new DCFComboBoxEditHelper(this.sharpnessModeComboBox);
            this.sharpnessModeHelper.IndexChanged += comboBox_SelectedIndexChanged;
            // Dividing by 1.0 keeps the mapping one to one for the sharpness sliders, e.g. 5 gives
            // 5.0.
            Converter<int, float> floatConverter10 = (int i) => { return (float)Math.Round(i / 1.0, 1, MidpointRounding.AwayFromZero); };
            Converter<float, int> intConverter10 = (float f) => { return (int)f; };

            this.sharpnessLevelHelper = new DCFSliderEditHelper(this.sharpnessLevelTrackBar, this.sharpnessLevelNumeric, floatConverter10, intConverter10, this.sharpnessLevelNumeric);
            this.sharpnessFrequencyHelper = new DCFSliderEditHelper(this.sharpnessFrequencyTrackBar, this.sharpnessFrequencyNumeric, floatConverter10, intConverter10, this.sharpnessFrequencyNumeric);
            this.sharpnessThresholdHelper = new DCFSliderEditHelper(this.sharpnessThresholdTrackBar, this.sharpnessThresholdNumeric, floatConverter10, intConverter10, this.sharpnessThresholdNumeric);
            this.sharpnessHelper = new DCFSliderEditHelper(this.sharpnessTrackBar, this.sharpnessNumeric, floatConverter10, intConverter10, this.sharpnessNumeric);
        }

        /// <summary>
        /// Process when changing the radio button for the NR level
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void NRSettingSetParamRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The noise reduction sliders can be edited only while the parameter setting option is
            // chosen over the camera setting.
            this.NRParamPanel.Enabled = this.initSettingNRSetParamRadioButton.Checked;
        }

        /// <summary>
		/// Process when clicking the radio button for sharpness mode
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void SharpnessSetParamRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The mode selector and both parameter panels follow the parameter setting option;
            // only one panel is visible, chosen by mode.
            this.sharpnessModeComboBox.Enabled = this.sharpnessSetParamRadioButton.Checked;
            this.unsharpMaskParamPanel.Enabled = this.sharpnessSetParamRadioButton.Checked;
            this.sharpnessParamPanel.Enabled = this.sharpnessSetParamRadioButton.Checked;
        }

        /// <summary>
        /// Process when the combo box's selection has changed
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            if (sender == this.sharpnessModeComboBox)
            {
                // Reacts only to a user change made while the combo box has focus; selections set
                // in code during loading do not switch the panels here.
                if (!this.sharpnessModeComboBox.Focused)
                {
                    return;
                }

                DAPComboBoxUintItem selectedItem = this.sharpnessModeComboBox.SelectedItem as DAPComboBoxUintItem;
                if (selectedItem == null)
                {
                    return;
                }
                // Item data 0 means sharpness mode; any other value shows the unsharp mask panel.
                bool isSharpness = (selectedItem.Data == 0);
                this.UpdateSharpnessControl(isSharpness);
                return;
            }
        }

        /// <summary>
        /// Update control state by current sharpness mode
        /// </summary>
        /// <param name="isSharpness">True : sharpness,false:unsharp mask</param>
        private void UpdateSharpnessControl(bool isSharpness)
        {
            // Redraw is held off while one panel is hidden and the other shown, so the group box
            // is not painted half switched.
            DAPControlUtility.BeginStopControlUpdate(this.sharpnessGroupBox);

            this.sharpnessParamPanel.Visible = (isSharpness);
            this.unsharpMaskParamPanel.Visible = (isSharpness == false);

            DAPControlUtility.EndStopControlUpdate(this.sharpnessGroupBox, true);
        }

        /// <summary>
        /// Event processing when clicking application of the monitor profile
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void referMoniterProfileButton_Click(object sender, EventArgs e)
        {
            this.ShowMoniterProfileDialog(false);
        }

        /// <summary>
        /// Event processing when clicking the input image radio button
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void colorMatchingDispRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // Picking the monitor profile option while no path is entered opens the file dialog at
            // once, so the option is not left checked with an empty path.
            if (radioButton != null && radioButton.Equals(this.monitorProfileRadioButton)
                && this.monitorProfileRadioButton.Checked && this.moniterProfilePathTextBox.Text.IsNullOrEmpty())
            {
                this.ShowMoniterProfileDialog(true);
            }
        }

        /// <summary>
        /// Process when a setting is changed in Profile radio buttons/ComboBox
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void ProfileSettingChanged(object sender, EventArgs e)
        {
            // Cancel the event while the control are initializing.
            if (this.initializingControls)
            {
                return;
            }

            // Check if the combobox/radiobutton is valid for the current settings
            if (sender is ComboBox)
            {
                // Combobox of CMYK color setting. If set changed whether it is CMYK:Simulate target or not, there is no harm in displaying.
                if (Settings.Default.SoftProofMode == DAPSoftProofMode.RGBSimulationProfile &&
                    sender == (object)this.cmykProfileComboBox)
                {
                    // While soft proofing simulates the RGB print profile, a CMYK profile change
                    // does not alter the preview, so no request is sent.
                    return;
                }

                // Combobox of print color setting. If set changed whether it is RGB:Simulate target or not, there is no harm in displaying.
                if (Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile &&
                    sender == (object)this.printProfileComboBox)
                {
                    // While soft proofing simulates CMYK, a print profile change does not alter
                    // the preview, so no request is sent.
                    return;
                }
            }
            else if (sender is RadioButton)
            {
                // Radiobutton of CMYK color setting. If set changed whether it is CMYK:Simulate target or not, there is no harm in displaying.
                if (((RadioButton)sender).Checked == false ||
                    (Settings.Default.SoftProofMode == DAPSoftProofMode.RGBSimulationProfile &&
                        (sender == (object)this.cmykMatchingPerceiveRadioButton ||
                        sender == (object)this.cmykMatchingRelativelyRadioButton)) ||
                    (Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile &&
                        (sender == (object)this.printMatchingPerceiveRadioButton ||
                        sender == (object)this.printMatchingRelativelyRadioButton)))
                {
                    // Each radio change fires twice, once for the button turning off and once for
                    // the one turning on; only the checked one goes on. Changes to the matching
                    // method of the profile that is not the simulation target are dropped too.
                    return;
                }
            }

            // Obtain the value of control for the print color profile.
            var printProfileControlSetings = this.GetCurrentPrintProfileControlSetings();

            // Obtain the value of control for the CMYK color profile.
            var cmykProfileControlSetings = this.GetCurrentCMYKProfileControlSetings();

            // Default when the sender is neither a print nor a CMYK control: no simulation profile
            // and rendering intent 1.
            var preferences = new Tuple<string, uint>(string.Empty, 1);

            // Change settings when the target display and the setting if simulate is 1 are the same.

            // Change the print profile setting.
            if (sender == (object)this.printProfileComboBox ||
                sender == (object)this.printMatchingPerceiveRadioButton ||
                sender == (object)this.printMatchingRelativelyRadioButton)
            {
                // Setting is RGB: simulate target
                if (Settings.Default.EnableSoftProof &&
                    Settings.Default.SoftProofMode == DAPSoftProofMode.RGBSimulationProfile)
                {
                    // Soft proofing is on and targets the RGB print profile, so both the selected
                    // path and the intent go to the preview.
                    preferences = printProfileControlSetings;
                }
                else
                {
                    // The print profile is not the simulation target, so the path is blanked and
                    // only the chosen rendering intent is passed, keeping the preview from
                    // simulating a profile it is not set to use.
                    preferences = new Tuple<string, uint>(string.Empty, printProfileControlSetings.Item2);
                }
            }
            else if (sender == (object)this.cmykProfileComboBox ||
                    sender == (object)this.cmykMatchingPerceiveRadioButton ||
                    sender == (object)this.cmykMatchingRelativelyRadioButton)
            {
                // Change the CMYK color profile setting.
                // Setting is CMYK: simulate target
                if (Settings.Default.EnableSoftProof &&
                    Settings.Default.SoftProofMode == DAPSoftProofMode.CMYKSimulationProfile)
                {
                    // Soft proofing is on and targets CMYK, so both the selected CMYK path and the
                    // intent go to the preview.
                    preferences = cmykProfileControlSetings;
                }
                else
                {
                    // The CMYK profile is not the simulation target, so the path is blanked and
                    // only the rendering intent is passed on.
                    preferences = new Tuple<string, uint>(string.Empty, cmykProfileControlSetings.Item2);
                }
            }

            var previewProfileInfo = new DSFPreviewColorProfileInfo();
            previewProfileInfo.SimulationProfileFilePath = preferences.Item1;
            previewProfileInfo.SimulationRenderingIntent = preferences.Item2;
            previewProfileInfo.MonitorProfileFilePath = Settings.Default.SettingDlgMonitorProfilePath();

            // Each profile is not set to OpenGL, notify the setting value when each profile is changed
            this.mainController.EventSetColorProfileInfo.Request(
                previewProfileInfo,
                Settings.Default.EnableSoftProof,
                Settings.Default.SoftProofMode,
                printProfileControlSetings.Item1,
                cmykProfileControlSetings.Item1);
        }

        /// <summary>
        /// Process when changing the checked state of the "Save the state at the end"
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event date</param>
        private void initUILocSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The restore options are enabled only while saving the state at the end is checked.
            this.restoreSizePosRadioButton.Enabled = this.initUILocSizeCheckBox.Checked;
            this.restoreAllRadioButton.Enabled = this.initUILocSizeCheckBox.Checked;
        }

        /// <summary>
        /// Process to select temporarily background color
        /// </summary>
        /// <param name="sender">Signal source</param>
        /// <param name="e">Event arguments</param>
        private void imageBgColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The colour is applied to the preview at once; FormClosed puts the earlier colour
            // back unless the dialog closes with OK.
            this.mainController.EventChangeImageBackgroundColor.Request(this.imageBgColorComboBox.SelectedColor);
        }
    }
}
