using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.CustomControl.SettingDlgSubPanel;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;

namespace Selnevel.Jalletor.App.View.Dialog {
    /// <summary>
    /// 設定ダイアログ
    /// </summary>
    public partial class DAPSettingsDlgEx : DAPDialog {
        #region 内部定数

        /// <summary>プリンタプロファイルディレクトリ</summary>
        private const string printProfileSubFolder = @"spool\drivers\color";

        /// <summary>CMYKプロファイルディレクトリ</summary>
        /// <remarks>CMYKプロファイルディレクトリはアプリケーションのインストールパスを取得</remarks>
        private const string cmykProfileSubFolder = @"Profiles\CMYK";

        /// <summary>サムネイルキャッシュ最大サイズの既定値</summary>
        private const int DefaultMaxThumbnailCacheSize = 4;
        #endregion

        #region クラス変数

        /// <summary>プリンタプロファイルディレクトリ</summary>
        private static readonly string printProfileFolder;

        /// <summary>CMYKプロファイルディレクトリ</summary>
        private static readonly string cmykProfileFolder;

        /// <summary>
        /// ダイアログ表示時の初期インデックス
        /// </summary>
        /// <remarks> ダイアログ表示時表示タブを指定する処理を追加したために、
        /// 既存のアプリの表示初期表示タブを変更、Initialize以前にこの値を変更する事により
        /// 初期表示タブを指定して表示する事が出来る。
        /// 指定順に関しては、UIの一番上から0始まりの連番としている。</remarks>
        private static int initialTabIndex = DAPConst.SettingDialogGeneralTabIndex;
        #endregion

        #region インスタンス変数

        /// <summary>
        /// Set while controls are being filled from stored settings so that change handlers can
        /// tell programmatic updates from user edits and skip the work meant only for the user.
        /// </summary>
        private bool initializingControls;
        /// <summary>
        /// Each entry holds a display name, a property group ID and a flag; the same shape is used
        /// by the thumbnail and preview lists below, so code that moves items between these lists
        /// can copy tuples unchanged.
        /// </summary>
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxList;
        /// <summary>
        /// Kept separate from the preview list so thumbnail and preview items can be ordered and
        /// chosen on their own.
        /// </summary>
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxListForThumbnail;
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxListForThumbnail2;
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxListForPreview;
        /// <summary>
        /// Index of the metadata display entry currently chosen; compared with oldDisplayIndex on
        /// close.
        /// </summary>
        private int displayIndex;
        private FontStyle previewPropatyFontStyle;
        /// <summary>
        /// The old* fields hold the values shown when the dialog opened; comparing them against the
        /// current control state tells whether the thumbnail or preview display must be refreshed
        /// after OK.
        /// </summary>
        private bool oldThumbnailMountChecked;
        private bool oldThumbnailMountRecipeChecked;
        private bool oldHDRIconOnThumbnailCheck;
        private bool oldHDRIconOnPreviewCheck;
        /// <summary>
        /// Snapshot of displayIndex at open, used the same way as the other old* fields.
        /// </summary>
        private int oldDisplayIndex;
        /// <summary>
        /// Snapshot of the preview property font style at open, so a font change can be detected on
        /// close.
        /// </summary>
        private FontStyle oldPreviewPropatyFontStyle;
        /// <summary>
        /// Each helper ties a slider to its numeric box so both stay in step; they are expected to
        /// be created before the related controls raise value-change events.
        /// </summary>
        private DCFSliderEditHelper yNoiseDetenteHelper;
        private DCFSliderEditHelper cNoiseDetenteHelper;
        private DCFComboBoxEditHelper sharpnessModeHelper;
        private DCFSliderEditHelper sharpnessLevelHelper;
        private DCFSliderEditHelper sharpnessFrequencyHelper;
        private DCFSliderEditHelper sharpnessThresholdHelper;
        private DCFSliderEditHelper sharpnessHelper;
        #endregion

        #region コントロール

        private IContainer components;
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
        private Label applySettingDiscriptionLabel;
        private DAPRightAdjustLabel sharpnessForRAWImageDiscriptionLabel;
        private DAPRightAdjustLabel noiseForRAWImageDiscriptionLabel;
        private DAPRightAdjustLabel cacheSizeUnitLabel_for44;
        private DAPRightAdjustLabel cacheSizeLabel_for44;
        private GroupBox GPUSettingsGroupBox;
        private CheckBox useGPUCheckBox;
        private Label useEMUDescriptionLabel;
        private Label maxCacheSizeLabel;
        private Label currentCacheSizeLabel;
        private DAPRightAdjustLabel maxCacheSizeUnitLabel;
        private DAPTrackBar maxCacheSizeTrackBar;
        private DAPRightAdjustLabel maxCacheSizeValueLabel;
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
        private CheckBox restoreDefaultCheckBox45;
        private GroupBox largeDispChangeGroupBox;
        private RadioButton doubleClickRadioButton;
        private RadioButton singleClickRadioButton;
        private Label currentCacheSizeDPRAWLabel;
        private DAPRightAdjustLabel cacheSizeUnitDPRAWLabel;
        private DAPRightAdjustLabel cacheSizeDPRAWLabel;
        private Button clearCacheDPRAWExecuteButton;
        /// <summary>
        /// A ListBox serves as the page selector, so the selected index picks which settings page
        /// is shown and is the value exposed by SelectedTabIndex.
        /// </summary>
        private ListBox settingTabControl;
        private FlowLayoutPanel metaDataViewSettingsFlowLayoutPanel;
        private GroupBox previewFontSettingGroupBox;
        private ComboBox previewPropatyComboBox;
        private GroupBox metaDataSettingGroupBox;
        private Button previewPropatyDownButton;
        private Button previewPropatyUpButton;
        private Button previewPropatyDeleteButton;
        private Button previewPropatyAddButton;
        private Button previewPropatyClearButton;
        private Button previewPropatyInitButton;
        private ListBox previewPropatySortListBox;
        private ListBox previewPropatyBaseListBox;
        private GroupBox thumbnailMountSettingGroupBox;
        private CheckBox thumbnailMountCheckBox;
        private Button previewFontButton;
        private TextBox previewFontTextBox;
        private FontDialog fontDialogForPreviewProperty;
        private Button previewFontResetButton;
        private RadioButton defaultSortOrderDescendRadioButton;
        private RadioButton defaultSortOrderAscendRadioButton;
        private Label labelDefaultThumbnailOrder;
        private DAPComboBox defaultSortKeyComboBox;
        private CheckBox thumbnailMountRecipeCheckBox;
        private Button previewPropatyAllInitButton;
        private GroupBox CRAWSettingsGroupBox;
        private Label cRAWLabel;
        private RadioButton useOSRadioButton;
        private RadioButton useJALLETORRadioButton;
        private RadioButton useEOSMovieUtilityRadioButton;
        private DAPComboBox cRAWComboBox;
        private GroupBox hdrGroupBox;
        private CheckBox hdrCheckBox;
        private CheckBox hdrIconOnPreviewCheckBox;
        private CheckBox hdrIconOnThumbnailCheckBox;
        private GroupBox HDRCompatibilityGroupBox;
        private Label hdrCompatibilityDescriptionLabel;
        private CheckBox hdrCompatibilityCheckBox;
        private DAPSettingsDlgCameraSurveyProgramPanel cameraSurveyProgramFlowLayoutPanel;
        private GroupBox hdrMovieGroupBox;
        private Label hdrMovieDescriptionLabel;
        private RadioButton hdrMovieViewAssist2RadioButton;
        private RadioButton hdrMovieViewAssist1RadioButton;
        private GroupBox speedFirstModeGroupBox;
        private RadioButton useQualityFirstRadioButton;
        private RadioButton useSpeedFirstRadioButton;
        private Label UseSpeedFirstdescriptionlabel;
        #endregion

        /// <summary>
        /// 選択項目
        /// </summary>
        public int SelectedTabIndex {
            // Returns -1 when no page is selected, so a caller storing this as the next start page
            // must tolerate -1 or replace it with a valid index.
            get { return settingTabControl.SelectedIndex; }
        }

        /// <summary>
        /// プリンタプロファイル項目にフォーカスを与えるかどうかのプロパティ
        /// </summary>
        public bool FocusPrintColorProfile { set; get; }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static DAPSettingsDlgEx() {
            // Resolved once per process in the static constructor, so every dialog instance lists
            // printer profiles from the same folder; a change made on disk while the app runs is
            // still read, but a change of the folder location is not.
            printProfileFolder = DAPPathUtility.GetColorFolderPath();
            // The CMYK profile folder is taken relative to the directory of the running
            // executable, not the working directory, so launching the app from another folder or a
            // shortcut still finds the bundled profiles.
            cmykProfileFolder = Path.Combine(JALLETORUtility.GetParentDirectoryPath(Application.ExecutablePath), cmykProfileSubFolder);
        }

        #region Public Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>ダイアログ表示時に直接タブを指定する処理を追加した引数1つ版</remarks>
        public DAPSettingsDlgEx(DAPController mainController)
            : this(mainController, initialTabIndex) {
        }
        #endregion
    }
}
