/*
 * Builds the basic adjustment tab of the tool palette. It binds slider and spinner pairs, combo
 * boxes and check boxes to image properties for exposure, white balance, auto lighting, clarity,
 * picture style, gamma and detail. Reading goes one way: GetPropertyDataFromImage fills one
 * PropertiesValidChecker per property from the focused image, then SetPropertyDataToControls posts
 * a UI-thread pass that pushes those values into the control helpers and enables each control
 * group by its checker's validity. Writing goes the other way: helper and control events arrive in
 * a few shared handlers, which map the sender to a property ID and either send it through
 * mainController.EventSetPropertyData or apply it directly to every image in the apply-target
 * list. Controller notifications are subscribed in the constructor and removed in Dispose, and the
 * collapsible sections are restacked whenever one of them opens or closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.CustomControl.Helper;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>
    /// DAP用ツールパレット 基本クラス
    /// </summary>
    public class DAPToolPaletteBasicView : DAPToolPaletteView
    {
        #region インスタンス変数

        /// <summary>
        /// Each slider helper pairs a track bar with its spinner and converts between the track
        /// bar's integer position and the property value through the converters built in
        /// InitControlHelper; the combo and check box helpers wrap a single control. All of them
        /// are created in InitControlHelper, so nothing that uses them may run before that step in
        /// the constructor.
        /// </summary>
        private DCFSliderEditHelper digitalExposureHelper;
        private DCFSliderEditHelper colorTemparatureHelper;
        private DCFSliderEditHelper whiteBalanceGMHelper;
        private DCFSliderEditHelper whiteBalanceABHelper;
        private DCFSliderEditHelper contrastHelper;
        private DCFSliderEditHelper shadowHelper;
        private DCFSliderEditHelper highlightHelper;
        private DCFSliderEditHelper colorToneHelper;
        private DCFSliderEditHelper colorSaturationHelper;
        private DCFComboBoxEditHelper whiteBalanceHelper;
        private Selnevel.Jalletor.Dcf.View.CustomControl.Helper.DCFComboBoxEditHelper pictureStyleHelper;
        private Selnevel.Jalletor.Dcf.View.CustomControl.Helper.DCFComboBoxEditHelper filterEffectHelper;
        private Selnevel.Jalletor.Dcf.View.CustomControl.Helper.DCFComboBoxEditHelper toningEffectHelper;
        private Selnevel.Jalletor.Dcf.View.CustomControl.Helper.DCFCheckBoxHelper linearCheckHelper;
        private DAPRawGammaInfoViewHelper rawGammaInfoHelper;
        private DCFSliderEditHelper clarityHelper;

        /// <summary>
        /// Groups of controls that are enabled, disabled or shown together through
        /// DAPControlDisableInvisibleManager. They are filled by CreateEnableControls and are null
        /// until then, so the selection and property handlers that toggle them depend on the
        /// constructor having run that step.
        /// </summary>
        private Control[] digitalExposureControls;
        private Control[] whiteBalanceControls;
        private Control[] whiteBalanceCustomWBEntryControls;
        private Control[] whiteBalanceColorTemparatureControls;
        private Control[] whiteBalanceShiftABGMControls;
        private Control[] contrastControls;
        private Control[] shadowControls;
        private Control[] hilightControls;
        private Control[] pictureStyleControls;
        private Control[] pictureStyleControlsEx;
        private Control[] autoRawHistgramControls;
        private Control[] linearRawHistgramControls;
        private Control[] rawHistogramControls;
        private Control[] hdrProcessModeControls;
        private Control[] clarityControls;

        /// <summary>
        /// One checker per property holds the last value read from the focused image together with
        /// whether that read succeeded. GetPropertyDataFromImage writes them and
        /// SetPropertyDataToControls reads them, so between those two calls they are this view's
        /// record of the image, apart from what the auto lighting and sharpness panels hold
        /// themselves.
        /// </summary>
        private PropertiesValidChecker<double> digitalExposureChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> colorTemperatureChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<uint> whiteBalanceChecker = new PropertiesValidChecker<uint>();
        private PropertiesValidChecker<double> whiteBalanceShiftABChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> whiteBalanceShiftGMChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<uint> pictureStyleChecker = new PropertiesValidChecker<uint>();
        private PropertiesValidChecker<bool> autoGammaChecker = new PropertiesValidChecker<bool>();
        private PropertiesValidChecker<bool> linearChecker = new PropertiesValidChecker<bool>();
        private PropertiesValidChecker<double> contrastChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> shadowChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> hilightChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> colorToneChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> colorSaturationChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<uint> filterEffectChecker = new PropertiesValidChecker<uint>();
        private PropertiesValidChecker<uint> toningEffectChecker = new PropertiesValidChecker<uint>();
        private PropertiesValidChecker<uint> hdrProcessModeChecker = new PropertiesValidChecker<uint>();
        private PropertiesValidChecker<double> clarityChecker = new PropertiesValidChecker<double>();

        private System.ComponentModel.IContainer components;
        private DAPLabel digitalExposureLabel;
        private DAPTrackBar digitalExposureTrackBar;
        private DAPBitmapButton clearDigitalExposureButton;
        private DAPLabel whiteBalanceShiftBLabel;
        private DAPLabel whiteBalanceShiftMLabel;
        private DAPPictureComboBox pictureStyleComboBox;
        private DAPTrackBar contrastTrackBar;
        private DAPLabel shadowLabel;
        private DAPLabel highlightLabel;
        private DAPLabel contrastLabel;
        private DAPLabel pictureStyleLabel;
        private DAPLabel whiteBalanceShiftALabel;
        private DAPLabel whiteBalanceShiftGLabel;
        private DAPTrackBar whiteBalanceShiftABTrackBar;
        private DAPTrackBar whiteBalanceShiftGMTrackBar;
        private DAPLabel colorTemparatureUnitLabel;
        private DAPTrackBar colorTemparatureTrackBar;
        private DAPLabel whiteBalanceLabel;
        private DAPPictureComboBox whiteBalanceComboBox;
        private DAPNumericUpDown digitalExposureNumeric;
        private DAPNumericUpDown colorTemparatureNumeric;
        private DAPBitmapButton clearWhiteBalanceButton;
        private DAPBitmapButton customWB1Button;
        private DAPBitmapButton customWB2Button;
        private DAPBitmapButton entryCustomWBButton;
        private DAPNumericUpDown whiteBalanceShiftGMNumeric;
        private DAPNumericUpDown whiteBalanceShiftABNumeric;
        private DAPBitmapButton clearPictureStyleButton;
        private DAPBitmapButton openPictureStyleFileButton;
        private DAPNumericUpDown contrastNumeric;
        private DAPNumericUpDown highlightNumeric;
        private DAPNumericUpDown shadowNumeric;
        private DAPTrackBar shadowTrackBar;
        private DAPTrackBar highlightTrackBar;
        private DAPBitmapButton clickWhiteBalanceButton;
        /// <summary>
        /// Circle map for the A/B and G/M white balance shift; it is kept in step with the two
        /// shift spinners from both directions, in numericUpDown_ValueChanged and in
        /// whiteBalanceControl_ValueChanged.
        /// </summary>
        private DAPWhiteBalanceControl whiteBalanceControl;
        private DAPNumericUpDown whitePointNumeric;
        private DAPNumericUpDown midPointNumeric;
        private DAPNumericUpDown blackPointNumeric;
        private DAPCheckBox linearCheckBox;
        private DAPBitmapButton linearAutoButton;
        private System.Windows.Forms.Panel detailAccordionPanel;
        private DAPAccordionControl detailAccordionControl;
        /// <summary>
        /// Hidden marker placed after the last section; its Top is used as the default and minimum
        /// display height, and UpdateAccordionPanelLocation moves it under the detail section so
        /// that height follows whichever sections are open.
        /// </summary>
        private System.Windows.Forms.Panel bottomPanel;
        private DAPAccordionControl whiteBalanceAccordionControl;
        private System.Windows.Forms.Panel whiteBalanceAccordionPanel;
        private System.Windows.Forms.Panel pictureStylePanel;
        private System.Windows.Forms.GroupBox digitalExposureSeparator;
        private DAPAccordionControl gammaAccordionControl;
        private DAPBitmapButton customWB3Button;
        private System.Windows.Forms.GroupBox whiteBalanceSeparator;
        private System.Windows.Forms.Panel gammaAccordionPanel;
        private DAPLabel valuePlus4Label;
        private DAPLabel valuePlus2Label;
        private DAPLabel valueZeroLabel;
        private DAPLabel valueMinus2Label;
        private DAPLabel valueMinus4Label;
        private DAPLabel valueMinus6Label;
        private DAPLabel valueMinus8Label;
        private DAPLabel valueMinus10Label;
        /// <summary>
        /// Histogram and gamma curve display, driven through rawGammaInfoHelper together with the
        /// black, mid and white point spinners and the mid point check box.
        /// </summary>
        private DAPRawGammaInfoView rawGammaInfoView;
        private System.Windows.Forms.Panel autoLightingOptimizerBackPanel;
        private System.Windows.Forms.GroupBox autoLightingOptimizerSeparator;
        private DAPCheckBox midPointCheckBox;
        private DAPLabel colorSaturationLabel;
        private DAPLabel colorToneLabel;
        private DAPTrackBar colorToneTrackBar;
        private DAPTrackBar colorSaturationTrackBar;
        private DAPComboBox filterEffectComboBox;
        private DAPComboBox toningEffectComboBox;
        private DAPNumericUpDown colorToneNumeric;
        private DAPNumericUpDown colorSaturationNumeric;
        private DAPSharpnessPanel sharpnessPanel;
        private DAPAutoLightingOptimizerPanel autoLightingOptimizerPanel;
        private System.Windows.Forms.Panel pictureStyleDetailPanel;
        private System.Windows.Forms.Panel hilightPanel;
        private System.Windows.Forms.Panel shadowPanel;
        private System.Windows.Forms.Panel contrastPanel;
        private Panel clarityPanel;
        private DAPBitmapButton clearClarityButton;
        private GroupBox claritySeparator;
        private DAPLabel clarityLabel;
        private DAPTrackBar clarityTrackBar;
        private DAPNumericUpDown clarityNumeric;

        #endregion インスタンス変数

        #region プロパティ

        /// <summary>
        /// 表示最低高さを取得する
        /// </summary>
        public override int DispMinHeight => bottomPanel.Top;

        /// <summary>
        /// テキスト編集中か
        /// </summary>
        protected override bool IsEditing
        {
            get
            {
                // True while any numeric spinner of this view holds keyboard focus, or while the
                // sharpness panel reports editing of its own; track bars and combo boxes are not
                // counted.
                return digitalExposureNumeric.Focused ||
                    colorTemparatureNumeric.Focused || whiteBalanceShiftGMNumeric.Focused ||
                    whiteBalanceShiftABNumeric.Focused || contrastNumeric.Focused ||
                    highlightNumeric.Focused ||
                    shadowNumeric.Focused || whitePointNumeric.Focused ||
                    midPointNumeric.Focused || blackPointNumeric.Focused ||
                    colorToneNumeric.Focused || colorSaturationNumeric.Focused ||
                    clarityNumeric.Focused ||
                    sharpnessPanel.IsEditing;
            }
        }
        #endregion プロパティ

        #region 公開メソッド（コンストラクタ、デストラクタ）

        /// <summary>
        /// Initializes a new instance of the DAPToolPaletteBasicView class
        /// </summary>
        public DAPToolPaletteBasicView(DAPController mainController, string name)
            : base(mainController, name, DPPMWare.JalletorToolPaletteTabID.Basic)
        {
            // Creates every control first, because every later step of the constructor references
            // these fields.
            InitializeComponent();

            // Taken from the hidden bottom marker, which sits at 1033 in the designer layout,
            // before any section is collapsed or restacked.
            DefaultViewHeight = bottomPanel.Top;

            // 色などを初期化する
            SetBackColor();

            SetControlText();

            SetToolTip();

            // Every subscription added here is removed again in Dispose through
            // RemoveNotifyEventHadler.
            AddNotifyEventHadler();

            AutoLightingOptimizerPanelEventHadler();

            SharpnessPanelEventHadler();

            // The helpers must exist before ClearPropertyItems further down, which resets every
            // value through them.
            InitControlHelper();

            // Builds the control groups that the selection and property handlers enable and
            // disable.
            CreateEnableControls();

            // Look & Feel の設定を読み込む
            midPointCheckBox.Checked = Settings.Default.ToolPaletteMoveMidpointToMatch;

            // 各コンボをアイテムデータで初期化
            DAPComboBoxUtility.InitializeWhiteBalanceComboBoxData(ref whiteBalanceComboBox, null);
            DAPComboBoxUtility.InitializePictureStyleComboBoxData(ref pictureStyleComboBox, null);
            DAPComboBoxUtility.InitializeFilterEffectComboBoxData(ref filterEffectComboBox);
            DAPComboBoxUtility.InitializeToningEffectComboBoxData(ref toningEffectComboBox);

            // ボタンの背景イメージを設定する
            DAPImageUtility.SetBitmapImage20(ref customWB1Button);
            DAPImageUtility.SetBitmapImage20(ref customWB2Button);
            DAPImageUtility.SetBitmapImage20(ref customWB3Button);
            DAPImageUtility.SetBitmapImage20(ref entryCustomWBButton);
            DAPImageUtility.SetBitmapImage20(ref openPictureStyleFileButton);
            DAPImageUtility.SetBitmapImage20(ref linearAutoButton);

            // 手動登録されているコントロール
            whiteBalanceAccordionControl.SetContents(whiteBalanceAccordionPanel);
            // Each section receives its content panel before its title and handler are set; all
            // three sections share one open/close handler, which restacks the whole layout.
            whiteBalanceAccordionControl.Text = DAPStrings.Properties.Resources.LOCAL0258;
            whiteBalanceAccordionControl.OnAccordionOpenCloseChanged += accordionPanel_OpenCloseChanged;

            gammaAccordionControl.SetContents(gammaAccordionPanel);
            gammaAccordionControl.Text = DAPStrings.Properties.Resources.LOCAL0305;
            gammaAccordionControl.OnAccordionOpenCloseChanged += accordionPanel_OpenCloseChanged;

            detailAccordionControl.SetContents(detailAccordionPanel);
            detailAccordionControl.Text = DAPStrings.Properties.Resources.LOCAL0312;
            detailAccordionControl.OnAccordionOpenCloseChanged += accordionPanel_OpenCloseChanged;

            // Stacks the sections once using their initial open or closed state, so the layout is
            // correct before the first toggle.
            UpdateAccordionPanelLocation();

            // カスタムWBの各ボタンは初期無効とする
            SetCustomWBButtonEnable(whiteBalanceChecker.IsValid);

            // シャープネスパネルのクリアボタンは表示しない
            sharpnessPanel.ClearButtonVisible = false;

            // 表示内容を初期化する
            ClearPropertyItems();

            // Owner drawing and the icon are set on both picture combo boxes after
            // ClearPropertyItems has already refilled them with no image.
            whiteBalanceComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            whiteBalanceComboBox.Icon = Resources.Combo_AtCapture_Small_N;

            pictureStyleComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            pictureStyleComboBox.Icon = Resources.Combo_AtCapture_Small_N;
        }

        #endregion 公開メソッド（コンストラクタ、デストラクタ）

        #region イベントハンドラ

        /// <summary>
        /// 「明るさ調整Clear」ボタンが押されたときの動作
        /// </summary>
        private void clearDigitalExposureButton_Click(object sender, EventArgs e)
        {
            // レシピ情報をリセットする
            RevertRecipeItems(new uint[]
            {
                DSFConst.kEdsPropID_DigitalExposure
            });
        }

        /// <summary>
        /// 「ホワイトバランスClear」ボタンが押されたときの動作
        /// </summary>
        private void clearWhiteBalanceButton_Click(object sender, EventArgs e)
        {
            // レシピ情報をリセットする
            RevertRecipeItems(new uint[]
            {
                DSFConst.kEdsPropID_WhiteBalance,
                DSFConst.kEdsPropID_ColorTemperature,
                DSFConst.kEdsPropID_WhiteBalanceBiasBA,
                DSFConst.kEdsPropID_WhiteBalanceBiasGM,
            });
        }

        /// <summary>
        /// 「ピクチャースタイルClear」ボタンが押されたときの動作
        /// </summary>
        private void clearPictureStyleButton_Click(object sender, EventArgs e)
        {
            // レシピ情報をリセットする
            RevertRecipeItems(new uint[]
            {
                DSFConst.kEdsPropID_PictureStyle,
                131842U,
                DSFConst.kEdsPropID_PictureStyleShadowTone,
                DSFConst.kEdsPropID_PictureStyleHighlightTone,
                DSFConst.kEdsPropID_AdjustGamma,
                DSFConst.kEdsPropID_EnableRawGamma,
                DSFConst.kEdsPropID_PictureStyleContrast,
                DSFConst.kEdsPropID_PictureStyleColorTone,
                DSFConst.kEdsPropID_PictureStyleColorSaturation,
                DSFConst.kEdsPropID_PictureStyleToningEffect,
                DSFConst.kEdsPropID_PictureStyleFilterEffect,
                131856U,
                131857U,
                131848U,
                131849U,
                131850U,
            });
        }

        /// <summary>
        /// 「明瞭度Clear」ボタンが押されたときの動作
        /// </summary>
        private void clearClarityButton_Click(object sender, EventArgs e)
        {
            // レシピ情報をリセットする
            RevertRecipeItems(new uint[]
            {
                DSFConst.kEdsPropID_Clarity,
            });
        }

        /// <summary>
        /// 「カスタムWB」ボタンが押されたときの動作
        /// </summary>
        private void customWBButton_Click(object sender, EventArgs e)
        {
            // Stays empty when the sender is none of the three custom buttons, and the existence
            // check below then skips the load.
            string filePath = string.Empty;

            // Buttons 1 to 3 map to custom white balance slots 1U to 3U; SetCustomWBButtonEnable
            // checks the same slot numbers when it decides which buttons are enabled.
            if (sender.Equals(customWB1Button))
            {
                filePath = DSFUtility.GetCustomWhiteBalanceFilePath(1U);
            }
            else if (sender.Equals(customWB2Button))
            {
                filePath = DSFUtility.GetCustomWhiteBalanceFilePath(2U);
            }
            else if (sender.Equals(customWB3Button))
            {
                filePath = DSFUtility.GetCustomWhiteBalanceFilePath(3U);
            }

            // カスタムWB登録ファイルが存在する場合のみ
            if (!JALLETORExtension.IsNullOrEmpty(filePath) && JALLETORUtility.FileExists(filePath))
            {
                // Applies the stored recipe to the current apply-target images behind a progress
                // dialog.
                LoadCustomWhiteBalance(filePath);
            }
        }

        /// <summary>
        /// 「カスタムWB」ボタンが押された時の動作
        /// </summary>
        private void entryCustomWBButton_Click(object sender, EventArgs e)
        {
            // カスタムWB登録ダイアログ
            using (var dlg = new DAPRegistWhiteBalanceDlg(this.mainController))
            {
                // A new slot file can only exist after a confirmed registration, so only then are
                // the three buttons re-evaluated, using the white balance validity of the image
                // last read.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // カスタム登録完了したら、対応ボタンを有効にする
                    SetCustomWBButtonEnable(whiteBalanceChecker.IsValid);
                }
            }
        }

        /// <summary>
        /// 「... (ピクチャースタイルファイルの選択)」ボタンが押された時の動作
        /// </summary>
        private void openPictureStyleFileButton_Click(object sender, EventArgs e)
        {
            // The dialog opens in the directory remembered in the settings, and after a file is
            // chosen its location is stored back, so the next browse starts where the last one
            // ended.
            using (var dlg = new OpenFileDialog())
            {
                // Look & Feel の設定を読み込む
                dlg.InitialDirectory = DAPExtension.GetOpenSaveFileDialogInitialDirectoryF(Settings.Default);
                dlg.Filter = DAPStrings.Properties.Resources.LOCAL0304;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Sets the chosen file on every non-null image of the apply-target list.
                    SetPictureStyleFile(dlg.FileName);

                    // Look & Feel の設定を保存
                    DAPExtension.SetOpenSaveFileDialogInitialDirectoryF(Settings.Default, dlg.FileName);
                }
            }
        }

        /// <summary>
        /// 「ガンマ 自動調整」ボタンが押された時の動作
        /// </summary>
        private void linearAutoButton_Click(object sender, EventArgs e)
        {
            // The apply-target list is requested with the same three true flags used throughout
            // this view; nothing runs when it comes back null or empty.
            DSFImage[] images = mainController.EventGetApplyTargetImageList.Request(true, true, true);
            if (images == null || images.Length == 0)
            {
                return;
            }

            // Runs the automatic gamma task, given by the numeric task code, over all target
            // images behind a modal progress dialog.
            using (var dlg = new DAPBatchTaskProgressDlg(mainController, 184549380U, images))
            {
                dlg.ShowDialog(null);
            }
        }

        /// <summary>
        /// 「クリックWB」ボタンが押された時の動作
        /// </summary>
        private void clickWhiteBalanceButton_Click(object sender, EventArgs e)
        {
            // クリックWBと、ガンマ編集モードを変更する
            DSFClickType state = mainController.EventGetClickWhiteBalanceRGBGammaMode.Request();

            // Toggles the mode. Any state other than click white balance switches to click white
            // balance, and click white balance switches back to None. Example: state None requests
            // ClickWhiteBalance, and state ClickWhiteBalance requests None.
            mainController.EventClickWBRGBGammaModeChanged.Request(
                state != DSFClickType.ClickWhiteBalance ? DSFClickType.ClickWhiteBalance : DSFClickType.None);

            // The button is a toggle in the designer, so Selected reflects the state after this
            // click. Setting the white balance to uint.MaxValue uses the same value that
            // comboBox_SelectedIndexChanged treats as click white balance, so this does not leave
            // the mode.
            if (clickWhiteBalanceButton.Selected)
            {
                // ホワイトバランスを「クリックWB」にし、そのイベントで
                // 反転したポイントをセットする。その後、クリックWBボタンの
                // Selectがリセットされる
                mainController.EventSetPropertyData.Request(
                    DSFConst.kEdsPropID_WhiteBalance,
                    uint.MaxValue);
            }
        }

        /// <summary>
        /// NumericUpDown の値が変更された時の動作
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // type and value keep these defaults only on the rejected path, which returns before
            // anything is sent.
            uint type = 0U;
            object value = (Int32)0;

            if (sender == digitalExposureNumeric)
            {
                // 露出補正
                type = DSFConst.kEdsPropID_DigitalExposure;
                // Spinner values are decimal and are sent as double; clarity is the one exception
                // and is sent as Int16 below.
                value = (double)digitalExposureNumeric.Value;
            }
            else if (sender == colorTemparatureNumeric)
            {
                // 色温度
                type = DSFConst.kEdsPropID_ColorTemperature;

                // 10 単位に丸める
                value = (double)(Math.Round((double)colorTemparatureNumeric.Value / 10, 0,
                                            MidpointRounding.AwayFromZero) * 10);
            }
            else if (sender == whiteBalanceShiftABNumeric)
            {
                // WB.A/B補正
                type = DSFConst.kEdsPropID_WhiteBalanceBiasBA;
                value = (double)whiteBalanceShiftABNumeric.Value;

                // 円の移動も調整する
                whiteBalanceControl.Invalid = false;
                // The map always receives both current shift values, so moving one axis keeps the
                // other in place; Invalid is cleared first, undoing the state that
                // ClearPropertyItems sets.
                whiteBalanceControl.SetWBValue((double)whiteBalanceShiftABNumeric.Value, (double)whiteBalanceShiftGMNumeric.Value);
            }
            else if (sender == whiteBalanceShiftGMNumeric)
            {
                // WB.G/M補正
                type = DSFConst.kEdsPropID_WhiteBalanceBiasGM;
                value = (double)whiteBalanceShiftGMNumeric.Value;

                // 円の移動も調整する
                whiteBalanceControl.Invalid = false;
                whiteBalanceControl.SetWBValue((double)whiteBalanceShiftABNumeric.Value, (double)whiteBalanceShiftGMNumeric.Value);
            }
            else if (sender == contrastNumeric)
            {
                // 細部調整 コントラスト
                type = DSFConst.kEdsPropID_PictureStyleContrast;
                value = (double)contrastNumeric.Value;
            }
            else if (sender == shadowNumeric)
            {
                // 細部調整 シャドウ
                type = DSFConst.kEdsPropID_PictureStyleShadowTone;
                value = (double)shadowNumeric.Value;
            }
            else if (sender == highlightNumeric)
            {
                // 細部調整 ハイライト
                type = DSFConst.kEdsPropID_PictureStyleHighlightTone;
                value = (double)highlightNumeric.Value;
            }
            else if (sender == colorToneNumeric)
            {
                // 細部調整 色合い
                type = DSFConst.kEdsPropID_PictureStyleColorTone;
                value = (double)colorToneNumeric.Value;
            }
            else if (sender == colorSaturationNumeric)
            {
                // 細部調整 彩度
                type = DSFConst.kEdsPropID_PictureStyleColorSaturation;
                value = (double)colorSaturationNumeric.Value;
            }
            else if (sender == clarityNumeric)
            {
                type = DSFConst.kEdsPropID_Clarity;
                // The clarity spinner has no decimal places and a range of -4 to 4, so the Int16
                // cast keeps its whole value; GetPropertyDataFromImage reads the same property
                // back as Int16.
                value = (Int16)clarityNumeric.Value;
            }
            else
            {
                //不正なパラメータ
                return;
            }

            // The helper's IsChanging flag is passed on with the request, so a drag still in
            // progress is sent with that flag set.
            mainController.EventSetPropertyData.Request(type, value, e.IsChanging);
        }

        /// <summary>
        /// ホワイトバランスコンボボックスの値が変更された時の動作
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            // id and value start at zero; each branch below replaces them from the sender's
            // selected item, whose Data carries the property value.
            uint id = 0U;
            uint value = 0U;

            if (sender == whiteBalanceComboBox)
            {
                // ホワイトバランス
                id = DSFConst.kEdsPropID_WhiteBalance;

                // コンボボックスから選択されたアイテムを取得する
                DAPComboBoxUintItem selectItem = whiteBalanceComboBox.SelectedItem as DAPComboBoxUintItem;

                // ホワイトバランスの値を設定する
                value = selectItem.Data;

                // クリックWBでない場合は、クリックWBを抜ける
                if (selectItem.Data != uint.MaxValue)
                {
                    // Choosing any white balance entry whose data is not uint.MaxValue leaves
                    // click white balance mode. That mode change also clears the click button
                    // through NotifyClickWBRGBGammaModeChanged.
                    mainController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.None);
                }
            }
            else if (sender == pictureStyleComboBox)
            {
                // ピクチャースタイル
                id = DSFConst.kEdsPropID_PictureStyle;

                // ピクチャースタイルの値を設定する
                value = (pictureStyleComboBox.SelectedItem as DAPComboBoxUintItem).Data;
            }
            else if (sender == filterEffectComboBox)
            {
                // フィルター効果
                id = DSFConst.kEdsPropID_PictureStyleFilterEffect;

                // フィルター効果の値を設定する
                value = (filterEffectComboBox.SelectedItem as DAPComboBoxUintItem).Data;
            }
            else if (sender == toningEffectComboBox)
            {
                // トーン効果
                id = DSFConst.kEdsPropID_PictureStyleToningEffect;

                // トーン効果の値を設定する
                value = (toningEffectComboBox.SelectedItem as DAPComboBoxUintItem).Data;
            }

            // Combo changes are sent without an in-progress flag, unlike the slider requests.
            mainController.EventSetPropertyData.Request(id, value);
        }

        /// <summary>
        /// WB値の変更イベントハンドラ処理
        /// </summary>
        private void whiteBalanceControl_ValueChanged(object sender, DAPWBValueChangedEventArgs e)
        {
            // Copies the map's position into both shift helpers and then sends the values read
            // back from those helpers, so what is sent is what the helpers now hold.
            whiteBalanceABHelper.SetValue((float)e.BAValue, false);
            whiteBalanceGMHelper.SetValue((float)e.MGValue, false);

            // Both shifts go in one request as a two-element double array, A/B first and G/M
            // second, under a single numeric property ID.
            mainController.EventSetPropertyData.Request(
                131336U,
                new double[]
                {
                    whiteBalanceABHelper.GetValue(),
                    whiteBalanceGMHelper.GetValue()
                },
                e.IsChanging);
        }

        /// <summary>
        /// チェックボックスの値が変更された時の動作
        /// </summary>
        private void checkBox_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
        {
            uint id = 0U;
            bool value = false;

            if (sender == linearCheckBox)
            {
                //選択画像の最新ガンマパラメータを取得
                bool isNewGammaSupported = false;
                // Probes the focused image: if it can report the newer raw gamma switch, that
                // property is written, and otherwise the older adjust-gamma property is written.
                // GetPropertyDataFromImage makes the same probe to choose the check box label, so
                // the label and the written property agree.
                DSFImage image = thumbnailIdValidator.GetFocusImage();
                if (image != null)
                {
                    bool rawGammaValue = false;
                    uint err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_EnableRawGamma, out rawGammaValue);
                    isNewGammaSupported = DPPMWare.IsOK(err);
                }

                // With no focused image the probe counts as failed and the older property is used.
                if (isNewGammaSupported)
                {
                    //最新ガンマのリニアモード
                    id = DSFConst.kEdsPropID_EnableRawGamma;
                }
                else
                {
                    //従来ガンマのリニアモード
                    id = DSFConst.kEdsPropID_AdjustGamma;
                }

                // The checked state is read from the helper rather than from the event arguments.
                value = linearCheckHelper.GetValue();
            }

            mainController.EventSetPropertyData.Request(id, value);
        }

        /// <summary>
        /// 「ガンマ中点固定」チェックボックスが押されたときの動作
        /// </summary>
        private void midPointCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Returns when the box already matches the stored setting. The constructor sets
            // Checked from that setting, and this check keeps the resulting event from saving it
            // again.
            if (Settings.Default.ToolPaletteMoveMidpointToMatch == ((CheckBox)sender).Checked)
            {
                return;
            }

            // Look & Feel の設定を保存
            Settings.Default.ToolPaletteMoveMidpointToMatch = ((CheckBox)sender).Checked;
            // Saved immediately, so the preference persists without waiting for any later save.
            Settings.Default.Save();
        }

        /// <summary>
        /// アコーディオンパネルの開閉状態が変化した時の動作
        /// </summary>
        private void accordionPanel_OpenCloseChanged(object sender, EventArgs e)
        {
            try
            {
                // Window redraw is locked while the sections move, so the intermediate positions
                // are not painted; the finally block releases the lock with IntPtr.Zero even if
                // restacking throws, and the height change is reported only after that.
                JALLETORLockWindowUpdate.LockWindowUpdate(Handle);

                UpdateAccordionPanelLocation();
            }
            finally
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            }

            // アプリケーションのパレットの高さを変更する
            OnHeightChanged(this, e);
        }

        /// <summary>
        /// アコーディオンパネルの場所を調整する
        /// </summary>
        private void UpdateAccordionPanelLocation()
        {
            // Each section is placed directly under the bottom of the one above it, so these lines
            // follow the on-screen order and each depends on the one before. The white balance
            // section itself is not moved; only its Bottom changes as it opens or closes. With the
            // designer heights of 106, 76 and 53, a white balance bottom of B puts clarity at
            // B+106, picture style at B+182 and the gamma section at B+235.
            autoLightingOptimizerBackPanel.Location = new Point(0, whiteBalanceAccordionControl.Bottom);
            clarityPanel.Location = new Point(0, autoLightingOptimizerBackPanel.Bottom);
            pictureStylePanel.Location = new Point(0, clarityPanel.Bottom);
            gammaAccordionControl.Location = new Point(0, pictureStylePanel.Bottom);
            detailAccordionControl.Location = new Point(0, gammaAccordionControl.Bottom);
            // Moving the hidden bottom marker last updates DispMinHeight, which reads its Top.
            bottomPanel.Location = new Point(0, detailAccordionControl.Bottom);
        }

        /// <summary>
        /// 「ガンマ情報」のデータが変化した時の動作
        /// </summary>
        private void rawGammaInfoView_ValueChanged(object sender, DAPRawGammaInfoViewHelperEventArgs e)
        {
            // Applies the edited gamma points to every non-null apply-target image, passing along
            // which parameter changed, whether the mid point is linked and whether the edit is
            // still in progress.
            Array.ForEach(mainController.EventGetApplyTargetImageList.Request(true, true, true), image =>
            {
                if (image != null)
                {
                    image.SetRawGammaValue(e.DispRawGammaInfo, e.ChangedParam, e.ModifiedValue, e.IsLinkMid, e.IsChanging);
                }
            });
        }

        #endregion イベントハンドラ

        #region 非公開メソッド
        /// <summary>
        /// 各コントロールの表示文字列を設定する。
        /// </summary>
        private void SetControlText()
        {
            // プロパティのオブジェクト名
            Tag = Name;

            // コントロールの初期化
            digitalExposureLabel.Text = DAPStrings.Properties.Resources.LOCAL0270;
            whiteBalanceLabel.Text = DAPStrings.Properties.Resources.LOCAL0271;
            customWB1Button.Text = DAPStrings.Properties.Resources.LOCAL0272;
            customWB2Button.Text = DAPStrings.Properties.Resources.LOCAL0273;
            customWB3Button.Text = DAPStrings.Properties.Resources.LOCAL0274;
            entryCustomWBButton.Text = DAPStrings.Properties.Resources.LOCAL0275_E;
            colorTemparatureUnitLabel.Text = DAPStrings.Properties.Resources.LOCAL0780;
            whiteBalanceShiftBLabel.Text = DAPStrings.Properties.Resources.LOCAL0806;
            whiteBalanceShiftALabel.Text = DAPStrings.Properties.Resources.LOCAL0805;
            whiteBalanceShiftMLabel.Text = DAPStrings.Properties.Resources.LOCAL0808;
            whiteBalanceShiftGLabel.Text = DAPStrings.Properties.Resources.LOCAL0807;
            pictureStyleLabel.Text = DAPStrings.Properties.Resources.LOCAL0499;
            openPictureStyleFileButton.Text = DAPStrings.Properties.Resources.LOCAL0303_E;
            linearAutoButton.Text = DAPStrings.Properties.Resources.LOCAL0307;
            linearCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0306;
            midPointCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0311;
            contrastLabel.Text = DAPStrings.Properties.Resources.LOCAL0313;
            shadowLabel.Text = DAPStrings.Properties.Resources.LOCAL0315;
            highlightLabel.Text = DAPStrings.Properties.Resources.LOCAL0314;
            colorToneLabel.Text = DAPStrings.Properties.Resources.LOCAL0316;
            colorSaturationLabel.Text = DAPStrings.Properties.Resources.LOCAL0317;
            clarityLabel.Text = DAPStrings.Properties.Resources.LOCAL1524;

            // The eight scale labels along the gamma view are passed one by one to a formatting
            // utility; their designer Tag values run from -10.0 to 4.0.
            DAPTextUtility.SetFloatLabelString(ref valuePlus4Label);
            DAPTextUtility.SetFloatLabelString(ref valuePlus2Label);
            DAPTextUtility.SetFloatLabelString(ref valueZeroLabel);
            DAPTextUtility.SetFloatLabelString(ref valueMinus2Label);
            DAPTextUtility.SetFloatLabelString(ref valueMinus4Label);
            DAPTextUtility.SetFloatLabelString(ref valueMinus6Label);
            DAPTextUtility.SetFloatLabelString(ref valueMinus8Label);
            DAPTextUtility.SetFloatLabelString(ref valueMinus10Label);

            // The unit label gets a new font built from this view's own font family and size.
            colorTemparatureUnitLabel.Font = new Font(Font.FontFamily, Font.Size);
        }

        /// <summary>
        /// ツールチップを設定する
        /// </summary>
        private void SetToolTip()
        {
            // All four clear buttons share one tooltip text.
            DAPToolTipManager.Instance.SetToolTip(clearDigitalExposureButton, DAPStrings.Properties.Resources.LOCAL1053);
            DAPToolTipManager.Instance.SetToolTip(clearWhiteBalanceButton, DAPStrings.Properties.Resources.LOCAL1053);
            DAPToolTipManager.Instance.SetToolTip(clearPictureStyleButton, DAPStrings.Properties.Resources.LOCAL1053);
            DAPToolTipManager.Instance.SetToolTip(clearClarityButton, DAPStrings.Properties.Resources.LOCAL1053);
        }

        /// <summary>
        /// 通知ハンドラーを登録する
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Every subscription here has a matching removal in RemoveNotifyEventHadler; a handler
            // that is added but never removed keeps this view reachable from the controller after
            // disposal.
            mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;

            mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
            mainController.NotifyReadyRawGamma += NotifyReadyRawGamma;
            mainController.NotifyReadyRawHistogram += NotifyReadyRawHistogram;

            // The click white balance, mode, tree node, collection and click-mode notifications
            // together keep the click button and the click mode in step with the rest of the
            // application.
            mainController.EventSetClickWhiteBalanceRGBGamma.Notify += NotifySetClickWhiteBalance;
            mainController.EventChangeMode.Notify += NotifyChangeMode;
            mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectedTreeNodeChanged;
            mainController.EventCollectionSelected.Notify += NotifyCollectionSelected;
            mainController.EventClickWBRGBGammaModeChanged.Notify += NotifyClickWBRGBGammaModeChanged;

            mainController.EventPreviewLayoutChanged.Notify += NotifyPreviewLayoutChanged;
        }

        /// <summary>
        /// 通知ハンドラを登録削除する
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            // Must remain the exact mirror of AddNotifyEventHadler; Dispose calls it.
            mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;

            mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
            mainController.NotifyReadyRawGamma -= NotifyReadyRawGamma;
            mainController.NotifyReadyRawHistogram -= NotifyReadyRawHistogram;

            mainController.EventSetClickWhiteBalanceRGBGamma.Notify -= NotifySetClickWhiteBalance;
            mainController.EventChangeMode.Notify -= NotifyChangeMode;
            mainController.EventSelectedTreeNodeChanged.Notify -= NotifySelectedTreeNodeChanged;
            mainController.EventCollectionSelected.Notify -= NotifyCollectionSelected;
            mainController.EventClickWBRGBGammaModeChanged.Notify -= NotifyClickWBRGBGammaModeChanged;

            mainController.EventPreviewLayoutChanged.Notify -= NotifyPreviewLayoutChanged;
        }

        /// <summary>
        /// サムネイル選択中の画像が変化した時の動作
        /// </summary>
        protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
        {
            // On a selection change every property group is disabled until the new image's values
            // have been read, and SetPropertyDataToControls enables them again according to their
            // checkers. The auto lighting panel is the exception: here it is re-initialised,
            // enabled and reset.
            DAPControlDisableInvisibleManager.SetControlEnable(false, digitalExposureControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, whiteBalanceControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, whiteBalanceCustomWBEntryControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, whiteBalanceColorTemparatureControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, whiteBalanceShiftABGMControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, contrastControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, shadowControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, hilightControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, pictureStyleControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, pictureStyleControlsEx);
            autoLightingOptimizerPanel.InitProperty();
            DAPControlDisableInvisibleManager.SetControlEnable(true, autoLightingOptimizerPanel);
            autoLightingOptimizerPanel.InitControlState();
            DAPControlDisableInvisibleManager.SetControlEnable(false, sharpnessPanel);
            DAPControlDisableInvisibleManager.SetControlEnable(false, autoRawHistgramControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, linearRawHistgramControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, rawHistogramControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, clarityControls);
            // The custom white balance buttons are switched off whichever slot files exist.
            SetCustomWBButtonEnable(false);
        }

        /// <summary>
        /// 属性読み込み完了通知のサブ動作
        /// </summary>
        /// <param name="thumbnailID">通知されたサムネイル上の識別ID</param>
        protected override void NotifyReadyPropertyThumbnailSubAction(ulong thumbnailID)
        {
            // 選択されている画像を取得して、RawGammaViewに反映するようにする
            DSFImage image = thumbnailIdValidator.GetFocusImage();

            // RAW画像のヒストグラム情報を取得して、DAPRawGammaInfoViewを更新する
            UpdateRawGammaInfoView(image, false);
        }

        /// <summary>
        /// 画像プロパティ変更通知のサブ動作
        /// </summary>
        /// <param name="image">変更通知されたサムネイル上の画像</param>
        protected override void NotifyPropertyChangedThumbnailSubAction(DSFImage image)
        {
            // キャッシュしたヒストグラムでガンマ情報を更新する
            UpdateRawGammaInfoView(image, true);
        }

        /// <summary>
        /// 現像ガンマ情報読み込み完了通知の動作
        /// </summary>
        /// <param name="image">読み込み対象だった画像</param>
        private void NotifyReadyRawGamma(DSFImage image)
        {
            // Ignored while this tab is not selected, or when the loaded image is not the focused
            // one, so a late notification for another image cannot overwrite the view.
            if (!IsSelectedTab)
            {
                return;
            }

            DSFImage selectedImage = thumbnailIdValidator.GetFocusImage();
            if (selectedImage == null || selectedImage != image)
            {
                return;
            }

            // キャッシュしたヒストグラムでDAPRawGammaInfoViewを更新する
            UpdateRawGammaInfoView(image, true);
        }

        /// <summary>
        /// RAWヒストグラム情報読み込み完了通知の動作
        /// </summary>
        /// <param name="image">読み込み対象だった画像</param>
        private void NotifyReadyRawHistogram(DSFImage image)
        {
            // Unlike NotifyReadyRawGamma, this one means a new histogram is available, so the
            // cached histogram is not used and a fresh one is requested.
            if (!IsSelectedTab)
            {
                return;
            }

            DSFImage selectedImage = thumbnailIdValidator.GetFocusImage();
            if (selectedImage == null || selectedImage != image)
            {
                return;
            }

            // RAW画像のヒストグラム情報を取得して、DAPRawGammaInfoViewを更新する
            UpdateRawGammaInfoView(image, false);
        }

        /// <summary>
        /// クリックホワイトバランスの設定ときの動作
        /// </summary>
        private void NotifySetClickWhiteBalance(DSFClickType type, DSFProcessObject image,
                                                Point clickPoint, bool isPreview, bool isChanging)
        {
            // Only clicks made in click white balance mode are handled here; other click types
            // arrive through the same event.
            if (type != DSFClickType.ClickWhiteBalance)
            {
                return;
            }

            // recipe is declared outside the try so the finally block can dispose it on every
            // path, including the early return on error. The recipe built from the clicked point
            // of one image is then applied to every non-null apply-target image, with the
            // in-progress flag passed through.
            DSFRecipe recipe = null;

            try
            {
                // クリック点を元にレシピを取得する
                uint err = image.GetClickWhiteBalanceRecipe(clickPoint, isPreview, out recipe);

                // A failing call or a null recipe ends the handler, and the finally block still
                // runs.
                if (DPPMWare.IsError(err) || recipe == null)
                {
                    return;
                }

                // 値の登録をする
                Array.ForEach(
                    Array.FindAll(mainController.EventGetApplyTargetImageList.Request(true, true, true), i => i != null),
                    i => i.SetRecipe(recipe, isChanging));
            }
            finally
            {
                if (recipe != null)
                {
                    recipe.Dispose();
                    recipe = null;
                }
            }
        }

        /// <summary>
        /// モードが変更された時の動作
        /// </summary>
        /// <param name="mode">変更されたモード</param>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            // クリック WB モードを解除する
            ResetClickWBRGBGammaMode();
        }

        /// <summary>
        /// ドリルダウン、戻り、フォルダ変更ボタンのイベントハンドラ
        /// </summary>
        private void NotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reason, bool folderChanged)
        {
            // クリック WB モードを解除する
            ResetClickWBRGBGammaMode();
        }

        /// <summary>
        /// コレクションが選択された時の動作
        /// </summary>
        /// <param name="name">コレクション名</param>
        private void NotifyCollectionSelected(string name)
        {
            // クリック WB モードを解除する
            ResetClickWBRGBGammaMode();
        }

        /// <summary>
        /// クリック WB モードの状態変化をコントロールへ反映する
        /// </summary>
        /// <param name="clickType">クリック種別</param>
        private void NotifyClickWBRGBGammaModeChanged(DSFClickType clickType)
        {
            // Any mode other than click white balance clears the toggle button, while entering the
            // mode leaves the button as the click set it; Refresh repaints it at once.
            if (clickType != DSFClickType.ClickWhiteBalance)
            {
                clickWhiteBalanceButton.Selected = false;
                clickWhiteBalanceButton.Refresh();
            }
        }

        /// <summary>
        /// プレビューレイアウトが変更された時の動作
        /// </summary>
        private void NotifyPreviewLayoutChanged()
        {
            // 選択されている画像を取得して、RawGammaViewに反映するようにする
            DSFImage image = thumbnailIdValidator.GetFocusImage();

            // キャッシュしたヒストグラムでDAPRawGammaInfoViewを更新する
            UpdateRawGammaInfoView(image, true);
        }

        /// <summary>
        /// DAPAutoLightingOptimizerPanelイベントハンドラ登録
        /// </summary>
        private void AutoLightingOptimizerPanelEventHadler()
        {
            // 各コントロールの値が変更された場合の動作
            autoLightingOptimizerPanel.OnSetAutoLightingOptimizerData
                += SetAutoLightingOptimizerData;
            // The auto lighting panel reports data changes, state changes, clearing and face
            // lighting state through four separate events.
            autoLightingOptimizerPanel.OnSetAutoLightingOptimizerState
                += SetAutoLightingOptimizerState;
            autoLightingOptimizerPanel.OnClearAutoLightingOptimizerData
                += ClearAutoLightingOptimizerData;
            autoLightingOptimizerPanel.OnSetFaceLightingAdjustmentState
                += SetFaceLightingAdjustmentState;
        }

        /// <summary>
        /// DAPSharpnessPanelイベントハンドラ登録
        /// </summary>
        private void SharpnessPanelEventHadler()
        {
            // 各コントロールの値が変更された場合の動作
            sharpnessPanel.OnSetSharpnessData
                += SetSharpnessData;
            // The sharpness panel's data, mode, state and clear events are wired the same way as
            // the auto lighting panel's.
            sharpnessPanel.OnSetSharpnessMode
                += SetSharpnessMode;
            sharpnessPanel.OnSetSharpnessState
                += SetSharpnessState;
            sharpnessPanel.OnClearSharpnessData
                += ClearSharpnessData;
        }

        /// <summary>
        /// コントロールヘルパーを初期化する
        /// </summary>
        private void InitControlHelper()
        {
            // コントロールとプロパティの変換クラスを作る
            Converter<int, float> sliderToPropertyOfDigiExp = i => (float)Math.Round(i * 1f / 6f, 2, MidpointRounding.AwayFromZero);
            // Exposure track bar positions are sixths. Position i becomes i/6 rounded to two
            // places with halves away from zero, and the reverse multiplies by 6 and rounds.
            // Example: position 4 gives 0.67, and 0.67 gives 4.02, which rounds back to 4. The
            // designer range of -18 to 18 gives -3.00 to 3.00, the spinner's own range.
            Converter<float, int> integerToSliderOfDigiExp = f => (int)Math.Round(f * 6f);
            // The spinner is passed twice: once as the spinner to keep in step and once as the
            // last argument. numericUpDown_ValueChanged compares its sender against these same
            // spinners.
            digitalExposureHelper = new DCFSliderEditHelper(digitalExposureTrackBar, digitalExposureNumeric, sliderToPropertyOfDigiExp, integerToSliderOfDigiExp, digitalExposureNumeric);
            digitalExposureHelper.ValueChanged += numericUpDown_ValueChanged;


            // Colour temperature positions are hundreds of kelvin, so the designer range 20 to 100
            // gives 2000 to 10000, matching the spinner limits. The reverse divides by 100 and
            // rounds halves to even, the Math.Round default, so 5250 gives position 52 while 5350
            // gives 54.
            Converter<int, float> sliderToPropertyOfWBTemp = i => (float)Math.Round(i * 100f, 0, MidpointRounding.AwayFromZero);
            Converter<float, int> integerToSliderOfWBTemp = f => (int)Math.Round(f / 100);
            // Only this helper is given a default value, the colour temperature default constant.
            // Values typed into the spinner are rounded again in numericUpDown_ValueChanged to the
            // nearest 10 with halves away from zero, so 5255 becomes 5260.
            colorTemparatureHelper = new DCFSliderEditHelper(colorTemparatureTrackBar, colorTemparatureNumeric,
                                                             sliderToPropertyOfWBTemp, integerToSliderOfWBTemp, colorTemparatureNumeric,
                                                             (float)DAPConst.ColorTemparatureDefaultValue);

            colorTemparatureHelper.ValueChanged += numericUpDown_ValueChanged;

            // Shift positions map one to one onto values rounded to one place, and the reverse
            // truncates toward zero. Example: 2.7 gives position 2 and -2.7 gives -2, while the
            // spinners themselves allow -10.0 to 10.0 in steps of 0.1.
            Converter<int, float> sliderToPropertyOfWBABGM = i => (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero);
            Converter<float, int> integerToSliderOfWBABGM = f => (int)f;
            // The G/M and A/B helpers share one pair of converters.
            whiteBalanceGMHelper = new DCFSliderEditHelper(whiteBalanceShiftGMTrackBar, whiteBalanceShiftGMNumeric,
                                                           sliderToPropertyOfWBABGM, integerToSliderOfWBABGM, whiteBalanceShiftGMNumeric);
            whiteBalanceGMHelper.ValueChanged += numericUpDown_ValueChanged;
            whiteBalanceABHelper = new DCFSliderEditHelper(whiteBalanceShiftABTrackBar, whiteBalanceShiftABNumeric,
                                                           sliderToPropertyOfWBABGM, integerToSliderOfWBABGM, whiteBalanceShiftABNumeric);
            whiteBalanceABHelper.ValueChanged += numericUpDown_ValueChanged;


            // Contrast, shadow, highlight, colour tone and saturation share this same one-to-one
            // mapping with truncation. Their designer track bars span -4 to 4 or -5 to 5, while
            // the spinners step in tenths, or in whole steps for JALLETOR3 engine images as set in
            // SetPropertyDataToControls.
            Converter<int, float> sliderToPropertyOfPSParam = i => (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero);
            Converter<float, int> integerToSliderOfPSParam = f => (int)f;
            contrastHelper = new DCFSliderEditHelper(contrastTrackBar, contrastNumeric, sliderToPropertyOfPSParam, integerToSliderOfPSParam, contrastNumeric);
            contrastHelper.ValueChanged += numericUpDown_ValueChanged;
            shadowHelper = new DCFSliderEditHelper(shadowTrackBar, shadowNumeric, sliderToPropertyOfPSParam, integerToSliderOfPSParam, shadowNumeric);
            shadowHelper.ValueChanged += numericUpDown_ValueChanged;
            highlightHelper = new DCFSliderEditHelper(highlightTrackBar, highlightNumeric, sliderToPropertyOfPSParam, integerToSliderOfPSParam, highlightNumeric);
            highlightHelper.ValueChanged += numericUpDown_ValueChanged;
            colorToneHelper = new DCFSliderEditHelper(colorToneTrackBar, colorToneNumeric, sliderToPropertyOfPSParam, integerToSliderOfPSParam, colorToneNumeric);
            colorToneHelper.ValueChanged += numericUpDown_ValueChanged;
            colorSaturationHelper = new DCFSliderEditHelper(colorSaturationTrackBar, colorSaturationNumeric, sliderToPropertyOfPSParam, integerToSliderOfPSParam, colorSaturationNumeric);
            colorSaturationHelper.ValueChanged += numericUpDown_ValueChanged;

            // Clarity uses the same mapping over its designer range of -4 to 4.
            Converter<int, float> sliderToPropertyOfClarity = i => (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero);
            Converter<float, int> integerToSliderOfClarity = f => (int)f;
            clarityHelper = new DCFSliderEditHelper(clarityTrackBar, clarityNumeric, sliderToPropertyOfClarity, integerToSliderOfClarity, clarityNumeric);
            clarityHelper.ValueChanged += numericUpDown_ValueChanged;

            // All four combo helpers report to one handler, which tells them apart by sender.
            whiteBalanceHelper = new DCFComboBoxEditHelper(whiteBalanceComboBox);
            whiteBalanceHelper.IndexChanged += comboBox_SelectedIndexChanged;
            pictureStyleHelper = new DCFComboBoxEditHelper(pictureStyleComboBox);
            pictureStyleHelper.IndexChanged += comboBox_SelectedIndexChanged;
            filterEffectHelper = new DCFComboBoxEditHelper(filterEffectComboBox);
            filterEffectHelper.IndexChanged += comboBox_SelectedIndexChanged;
            toningEffectHelper = new DCFComboBoxEditHelper(toningEffectComboBox);
            toningEffectHelper.IndexChanged += comboBox_SelectedIndexChanged;

            // The linear check box and the gamma view helper are wired last; the gamma helper also
            // takes the three point spinners and the mid point check box.
            linearCheckHelper = new DCFCheckBoxHelper(linearCheckBox);
            linearCheckHelper.CheckChanged += checkBox_CheckedChanged;

            rawGammaInfoHelper = new DAPRawGammaInfoViewHelper(rawGammaInfoView, blackPointNumeric, midPointNumeric, whitePointNumeric, midPointCheckBox);
            rawGammaInfoHelper.ValueChanged += rawGammaInfoView_ValueChanged;
        }

        /// <summary>
        /// 有効/無効をまとめて切り替えるコントロールの組を作成する
        /// </summary>
        private void CreateEnableControls()
        {
            // 明るさ調整
            digitalExposureControls = new Control[] { clearDigitalExposureButton, digitalExposureTrackBar, digitalExposureNumeric };

            // ホワイトバランス
            whiteBalanceControls = new Control[] { clearWhiteBalanceButton, clickWhiteBalanceButton, whiteBalanceComboBox };
            // The custom register button is kept apart from the other white balance controls
            // because its enable state follows the selected combo index rather than white balance
            // validity.
            whiteBalanceCustomWBEntryControls = new Control[] { entryCustomWBButton };
            whiteBalanceColorTemparatureControls = new Control[] { colorTemparatureTrackBar, colorTemparatureNumeric, colorTemparatureUnitLabel };
            // The whole shift section panel forms one group, enabled by the A/B checker, which
            // shares its validity with G/M.
            whiteBalanceShiftABGMControls = new Control[] { whiteBalanceAccordionPanel };

            // 細部調整
            contrastControls = new Control[] { contrastPanel };
            shadowControls = new Control[] { shadowPanel };
            hilightControls = new Control[] { hilightPanel };

            // ピクチャースタイル
            pictureStyleControls = new Control[] { clearPictureStyleButton, pictureStyleComboBox, midPointCheckBox, pictureStyleDetailPanel };
            // The browse button, the auto gamma button and the linear check box each get their own
            // group because each has its own enable rule, including the HDR mode override.
            pictureStyleControlsEx = new Control[] { openPictureStyleFileButton };
            autoRawHistgramControls = new Control[] { linearAutoButton };
            linearRawHistgramControls = new Control[] { linearCheckBox };
            // The gamma view and its point spinners are toggled by UpdateRawGammaInfoView rather
            // than by a checker.
            rawHistogramControls = new Control[] { rawGammaInfoView, blackPointNumeric, midPointNumeric, whitePointNumeric };
            hdrProcessModeControls = new Control[] { };

            // 明瞭度
            clarityControls = new Control[] { clarityLabel, clearClarityButton, clarityTrackBar, clarityNumeric };
        }

        /// <summary>
        /// 画像からプロパティを取得する
        /// </summary>
        protected override void GetPropertyDataFromImage(DSFImage image)
        {
            // Nothing is read for a null image, so the checkers and controls keep their previous
            // state.
            if (image == null)
            {
                return;
            }

            // 明るさ調整
            uint err = DSFConst.EDS_ERR_OK;

            double exposure = 0;
            err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_DigitalExposure, out exposure);
            // Each checker stores the value together with whether the read returned OK; on a
            // failed read it still stores whatever the out parameter held.
            digitalExposureChecker.Set(exposure, DPPMWare.IsOK(err));

            // WB
            uint whitebalance = 0;
            err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_WhiteBalance, out whitebalance);
            whiteBalanceChecker.Set(whitebalance, DPPMWare.IsOK(err));

            // Colour temperature is read only when the white balance was read successfully and is
            // the colour temperature setting; otherwise its checker is stored as invalid with 0.
            bool availableColorTemperature = whiteBalanceChecker.IsValid && whitebalance == DSFConst.kEdsPropIDValue_WhiteBalance_ColorTemperature;

            //色温度
            double colorTemperature = 0;
            if (availableColorTemperature)
            {
                image.GetPropertyDataWithID(DSFConst.kEdsPropID_ColorTemperature, out colorTemperature);
            }
            colorTemperatureChecker.Set(colorTemperature, availableColorTemperature);

            //WB A/B
            uint wbBiasBA = 2U;
            uint wbBiasGM = 2U;
            double whiteBalanceABPoint = 0;
            double whiteBalanceGMPoint = 0;

            // The reads are chained: A/B is read only when the white balance is valid, and G/M
            // only after A/B succeeded. Both shift checkers share one validity, so the map and
            // both shift spinners are enabled or disabled together.
            if (whiteBalanceChecker.IsValid)
            {
                wbBiasBA = image.GetPropertyDataWithID(DSFConst.kEdsPropID_WhiteBalanceBiasBA, out whiteBalanceABPoint);
            }

            if (whiteBalanceChecker.IsValid && DPPMWare.IsOK(wbBiasBA))
            {
                wbBiasGM = image.GetPropertyDataWithID(DSFConst.kEdsPropID_WhiteBalanceBiasGM, out whiteBalanceGMPoint);
            }

            bool availableWBChecker = whiteBalanceChecker.IsValid && DPPMWare.IsOK(wbBiasBA) && DPPMWare.IsOK(wbBiasGM);

            whiteBalanceShiftABChecker.Set(whiteBalanceABPoint, availableWBChecker);
            whiteBalanceShiftGMChecker.Set(whiteBalanceGMPoint, availableWBChecker);

            // オートライティングオプティマイザーの各プロパティを設定
            autoLightingOptimizerPanel.ApplyImageProperty(image);

            // ピクチャースタイル
            bool availablePictureStyle = false;
            uint _pictureStyle = 0U;
            err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyle, out _pictureStyle);
            pictureStyleChecker.Set(_pictureStyle, DPPMWare.IsOK(err));
            // Picture style validity gates every picture style, gamma and detail colour read
            // below.
            availablePictureStyle = pictureStyleChecker.IsValid;
            // Automatic gamma needs a readable picture style, an image not on the JALLETOR3 engine, and
            // the main application.
            autoGammaChecker.Set(true, availablePictureStyle && !image.IsJalletor3EngineModel && mainController.IsMainApp);
            {
                bool value = false;
                string linearCheckBoxLabel = null;

                // If the image reports the newer raw gamma switch, its value and label are used;
                // otherwise the older adjust-gamma value is read and the original label is used.
                // The same probe chooses the property that checkBox_CheckedChanged writes.
                if (availablePictureStyle)
                {
                    bool enableRawGamma = false;
                    err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_EnableRawGamma, out enableRawGamma);
                    if (DPPMWare.IsOK(err))
                    {
                        linearCheckBoxLabel = DAPStrings.Properties.Resources.LOCAL1304;
                        value = enableRawGamma;
                    }
                    else
                    {
                        linearCheckBoxLabel = DAPStrings.Properties.Resources.LOCAL0306;
                        // The result of this read is not checked; validity comes only from picture
                        // style and IsMainApp below.
                        image.GetPropertyDataWithID(DSFConst.kEdsPropID_AdjustGamma, out value);
                    }
                }

                // Linear mode is valid only for a readable picture style in the main application.
                // Without a picture style the value stays false and the label is left as it is.
                linearChecker.Set(value, availablePictureStyle && mainController.IsMainApp);

                if (linearCheckBoxLabel != null)
                {
                    // The label is posted to the UI thread, like all control work in
                    // SetPropertyDataToControls.
                    linearCheckBox.BeginInvoke((Action)(() =>
                    {
                        this.linearCheckBox.Text = linearCheckBoxLabel;
                    }));
                }
            }

            double picstyleContrast = 0.0;
            if (availablePictureStyle)
            {
                err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleContrast, out picstyleContrast);
            }

            // These three details are valid only when their own read succeeded. When picture style
            // is invalid the read is skipped, and the short-circuit makes the checker invalid
            // whatever err holds.
            contrastChecker.Set(picstyleContrast, availablePictureStyle && DPPMWare.IsOK(err));

            double picstyleShadow = 0.0;
            if (availablePictureStyle)
            {
                err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleShadowTone, out picstyleShadow);
            }

            shadowChecker.Set(picstyleShadow, availablePictureStyle && DPPMWare.IsOK(err));

            double picstyleHilight = 0.0;
            if (availablePictureStyle)
            {
                err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleHighlightTone, out picstyleHilight);
            }

            hilightChecker.Set(picstyleHilight, availablePictureStyle && DPPMWare.IsOK(err));

            double picstyleColorTone = 0.0;
            if (availablePictureStyle)
            {
                image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleColorTone, out picstyleColorTone);
            }

            // Colour tone, saturation, filter and toning take their validity from picture style
            // alone; their read results are not checked.
            colorToneChecker.Set(picstyleColorTone, availablePictureStyle);

            double picstyleColorSaturation = 0.0;

            if (availablePictureStyle)
            {
                image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleColorSaturation, out picstyleColorSaturation);
            }

            colorSaturationChecker.Set(picstyleColorSaturation, availablePictureStyle);

            // 特殊効果フィルター
            uint filterValue = 0U;

            if (availablePictureStyle)
            {
                image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleFilterEffect, out filterValue);
            }

            filterEffectChecker.Set(filterValue, availablePictureStyle);

            // ピクチャースタイルパラメーター トーン調整
            uint toneParam = 0U;

            if (availablePictureStyle)
            {
                image.GetPropertyDataWithID(DSFConst.kEdsPropID_PictureStyleToningEffect, out toneParam);
            }

            toningEffectChecker.Set(toneParam, availablePictureStyle);

            // シャープネスの各プロパティを設定
            sharpnessPanel.ApplyImageProperty(image);

            // HDR処理モード
            uint hdrProcessMode = 0U;
            // The HDR mode is read under a numeric property ID; SetPropertyDataToControls treats a
            // valid value of 1U as the signal to disable the file, auto gamma and linear controls.
            err = image.GetPropertyDataWithID(66128U, out hdrProcessMode);
            hdrProcessModeChecker.Set(hdrProcessMode, DPPMWare.IsOK(err));

            // 明瞭度
            Int16 clarity = 0;
            // Clarity is read as Int16, the same type that numericUpDown_ValueChanged sends.
            err = image.GetPropertyDataWithID(DSFConst.kEdsPropID_Clarity, out clarity);
            clarityChecker.Set(clarity, DPPMWare.IsOK(err));

            // 取得した値を表示用コントロールに表示する
            SetPropertyDataToControls();
        }

        /// <summary>
        /// プロパティをコントロールに設定する
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            // All control updates are posted with BeginInvoke and run later on the UI thread,
            // where the focused image is fetched again at that moment.
            BeginInvoke((Action)(() =>
            {
                DSFImage image = thumbnailIdValidator.GetFocusImage();

                // 明るさ調整
                digitalExposureHelper.SetValue((float?)digitalExposureChecker.Value, false);
                
                // WB
                colorTemparatureHelper.SetValue((float?)colorTemperatureChecker.Value, false);
                // Visibility of the colour temperature row is decided from the focused image here;
                // its enabled state comes from the checker further down.
                UpdateColorTemperatureControl();

                // The white balance list is rebuilt for each image, from the image when its white
                // balance is valid and from null otherwise.
                DAPComboBoxUtility.InitializeWhiteBalanceComboBoxData(ref whiteBalanceComboBox, whiteBalanceChecker.IsValid ? image : null);

                // When the image's white balance value is 10U, an extra entry with that value is
                // appended so the index lookup below can find it.
                if (whiteBalanceChecker.IsValid && whiteBalanceChecker.Value == 10U)
                {
                    try
                    {
                        whiteBalanceComboBox.BeginUpdate();
                        whiteBalanceComboBox.Items.Add(new DAPComboBoxUintItem(10U, DAPStrings.Properties.Resources.LOCAL0758));
                    }
                    finally
                    {
                        whiteBalanceComboBox.EndUpdate();
                    }
                }
                // The index is looked up by item data, so the list must be complete before this
                // line.
                whiteBalanceHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(whiteBalanceComboBox, whiteBalanceChecker.Value), false);

                whiteBalanceGMHelper.SetValue((float?)whiteBalanceShiftGMChecker.Value, false);
                whiteBalanceABHelper.SetValue((float?)whiteBalanceShiftABChecker.Value, false);

                // WB円マップの値を設定
                whiteBalanceControl.Invalid = false;
                // The map is marked valid and moved to the two shift values read from the image.
                whiteBalanceControl.SetWBValue(whiteBalanceShiftABChecker.Value, whiteBalanceShiftGMChecker.Value);

                // The auto lighting panel is enabled unconditionally before it applies its own
                // state.
                DAPControlDisableInvisibleManager.SetControlEnable(true, autoLightingOptimizerPanel);

                // オートライティングオプティマイザーの各プロパティを設定
                autoLightingOptimizerPanel.SetControlState();

                // ピクチャースタイル
                DAPComboBoxUtility.InitializePictureStyleComboBoxData(ref pictureStyleComboBox, pictureStyleChecker.IsValid ? image : null);
                pictureStyleHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(pictureStyleComboBox, pictureStyleChecker.Value), false);

                // Switches between the colour sliders and the filter and toning combos for the
                // focused image before their values are set.
                UpdatePictureStyleControl();

                linearCheckHelper.SetValue(linearChecker.Value, false);

                contrastHelper.SetValue((float?)contrastChecker.Value, false);
                shadowHelper.SetValue((float?)shadowChecker.Value, false);
                highlightHelper.SetValue((float?)hilightChecker.Value, false);

                colorToneHelper.SetValue((float?)colorToneChecker.Value, false);
                colorSaturationHelper.SetValue((float?)colorSaturationChecker.Value, false);

                filterEffectHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(filterEffectComboBox, filterEffectChecker.Value), false);
                toningEffectHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(toningEffectComboBox, toningEffectChecker.Value), false);

                //明瞭度
                clarityHelper.SetValue((float?)(clarityChecker.IsValid ? (int?)clarityChecker.Value : null), false);

                // The sharpness panel is enabled unconditionally before it applies its own state.
                DAPControlDisableInvisibleManager.SetControlEnable(true, sharpnessPanel);

                // シャープネスの各プロパティを設定
                sharpnessPanel.SetControlState();

                // 明るさ調整
                DAPControlDisableInvisibleManager.SetControlEnable(digitalExposureChecker.IsValid, digitalExposureControls);

                // ホワイトバランス
                DAPControlDisableInvisibleManager.SetControlEnable(whiteBalanceChecker.IsValid, whiteBalanceControls);
                // The custom register button is enabled for every combo index except 0.
                DAPControlDisableInvisibleManager.SetControlEnable(whiteBalanceHelper.GetIndex() != 0, whiteBalanceCustomWBEntryControls);
                DAPControlDisableInvisibleManager.SetControlEnable(colorTemperatureChecker.IsValid, whiteBalanceColorTemparatureControls);
                DAPControlDisableInvisibleManager.SetControlEnable(whiteBalanceShiftABChecker.IsValid, whiteBalanceShiftABGMControls);

                // 細部調整
                DAPControlDisableInvisibleManager.SetControlEnable(contrastChecker.IsValid, contrastControls);
                DAPControlDisableInvisibleManager.SetControlEnable(shadowChecker.IsValid, shadowControls);
                DAPControlDisableInvisibleManager.SetControlEnable(hilightChecker.IsValid, hilightControls);

                // ピクチャースタイル
                bool uiStateEx = pictureStyleChecker.IsValid;
                // A valid HDR mode of 1U overrides four separate enable decisions below: the
                // picture style file button, the automatic gamma button, the linear check box and
                // the HDR group are all disabled in that case.
                if (hdrProcessModeChecker.IsValid
                    && hdrProcessModeChecker.Value == 1U)
                {
                    uiStateEx = false;
                }

                DAPControlDisableInvisibleManager.SetControlEnable(uiStateEx, pictureStyleControlsEx);

                DAPControlDisableInvisibleManager.SetControlEnable(pictureStyleChecker.IsValid, pictureStyleControls);

                // 現像ガンマ自動調整は、ガンマ設定が可能なピクスタである事が条件
                uiStateEx = linearChecker.IsValid && pictureStyleChecker.IsValid && autoGammaChecker.IsValid;

                // Automatic gamma needs linear mode, picture style and the auto gamma condition to
                // be valid together. Example: a JALLETOR3 engine image has an invalid
                // autoGammaChecker, so the button stays disabled even when its picture style is
                // readable.
                if (hdrProcessModeChecker.IsValid
                    && hdrProcessModeChecker.Value == 1U)
                {
                    uiStateEx = false;
                }

                DAPControlDisableInvisibleManager.SetControlEnable(uiStateEx, autoRawHistgramControls);

                // 従来ガンマのリニアモードは、ガンマ設定が可能なピクスタである事が条件
                uiStateEx = linearChecker.IsValid && pictureStyleChecker.IsValid;

                if (hdrProcessModeChecker.IsValid
                    && hdrProcessModeChecker.Value == 1U)
                {
                    uiStateEx = false;
                }

                DAPControlDisableInvisibleManager.SetControlEnable(uiStateEx, linearRawHistgramControls);

                // The custom slot buttons are re-evaluated against the slot files and the white
                // balance validity.
                SetCustomWBButtonEnable(whiteBalanceChecker.IsValid);

                // The HDR group starts enabled and is disabled only by the HDR mode override.
                uiStateEx = true;

                if (hdrProcessModeChecker.IsValid
                    && hdrProcessModeChecker.Value == 1U)
                {
                    uiStateEx = false;
                }

                DAPControlDisableInvisibleManager.SetControlEnable(uiStateEx, hdrProcessModeControls);

                // The clarity controls follow the clarity read alone; when it is invalid, clarity
                // is given to its helper as null.
                DAPControlDisableInvisibleManager.SetControlEnable(clarityChecker.IsValid, clarityControls);

                // Spinner steps and the mid point controls depend on the engine of the focused
                // image; with no focused image they keep their last settings and the gamma view is
                // not refreshed.
                if (image != null)
                {
                    if (image.IsJalletor3EngineModel)
                    {
                        // JALLETOR3エンジンの画像はNumericUpDownの刻みが1.0
                        contrastNumeric.Increment = 1M;
                        shadowNumeric.Increment = 1M;
                        highlightNumeric.Increment = 1M;
                        colorToneNumeric.Increment = 1M;
                        colorSaturationNumeric.Increment = 1M;
                        midPointCheckBox.Visible = false; //JALLETOR3EngineではMID点は表示対象外
                        midPointNumeric.Visible = false;
                        rawGammaInfoView.SetEnableMidLine(false); //JALLETOR3EngineではMID線は描画しない
                    }
                    else
                    {
                        // それ以外は刻みが0.1
                        contrastNumeric.Increment = 0.1M;
                        shadowNumeric.Increment = 0.1M;
                        highlightNumeric.Increment = 0.1M;
                        colorToneNumeric.Increment = 0.1M;
                        colorSaturationNumeric.Increment = 0.1M;
                        midPointCheckBox.Visible = true;
                        midPointNumeric.Visible = true;
                        rawGammaInfoView.SetEnableMidLine(true);
                    }

                    // Requests a fresh histogram rather than the cached one.
                    UpdateRawGammaInfoView(image, false);
                }
            }));
        }

        /// <summary>
        /// カスタムWBボタンの有効・無効を設定する
        /// </summary>
        /// <param name="enable">有効/無効のフラグ</param>
        private void SetCustomWBButtonEnable(bool enable)
        {
            // カスタムWBの登録情報があるものは有効にする
            customWB1Button.Enabled = JALLETORUtility.FileExists(DSFUtility.GetCustomWhiteBalanceFilePath(1U)) & enable;
            // Each slot button is enabled only when its slot file exists and enable is true, so
            // with enable false all three are disabled whatever files exist.
            customWB2Button.Enabled = JALLETORUtility.FileExists(DSFUtility.GetCustomWhiteBalanceFilePath(2U)) & enable;
            customWB3Button.Enabled = JALLETORUtility.FileExists(DSFUtility.GetCustomWhiteBalanceFilePath(3U)) & enable;
        }

        /// <summary>
        /// 登録したカスタムホワイトバランスを読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        private void LoadCustomWhiteBalance(string filePath)
        {
            // The recipe is created, filled from the file and handed to a batch progress dialog
            // that applies it to the apply-target images; the finally block disposes it however
            // the dialog ends.
            DSFRecipe recipe = null;
            try
            {
                DSFRecipe.Create(out recipe);

                if (recipe != null)
                {
                    recipe.ReadFileData(filePath);
                }

                // 進捗状況を表示しながら、値の登録を行う

                DSFImage[] targetList = mainController.EventGetApplyTargetImageList.Request(true, true, true);

                using (DAPBatchTaskProgressDlg dlg = new DAPBatchTaskProgressDlg(mainController, recipe, targetList))
                {
                    dlg.ShowDialog(DAPStrings.Properties.Resources.LOCAL1052);
                }
            }
            finally
            {
                if (recipe != null)
                {
                    recipe.Dispose();
                    recipe = null;
                }
            }
        }

        /// <summary>
        /// ホワイトバランス「色温度」のコントロールの表示状態を更新する
        /// </summary>
        private void UpdateColorTemperatureControl()
        {
            // 色温度以外では「色温度」は見えないようにしておく
            bool visible = false;

            // Visibility is decided from a fresh read of the focused image rather than from the
            // checker: the row is shown only when the white balance reads OK and equals the colour
            // temperature setting.
            DSFImage image = thumbnailIdValidator.GetFocusImage();

            if (image != null)
            {
                uint type = 0U;
                if (image.GetPropertyDataWithID(DSFConst.kEdsPropID_WhiteBalance, out type) == DSFConst.EDS_ERR_OK)
                {
                    visible = type == DSFConst.kEdsPropIDValue_WhiteBalance_ColorTemperature;
                }
            }

            // チラつき防止のため、コントロールの描画を一時停止する
            DAPControlUtility.BeginStopControlUpdate(this);

            // The row is shown or hidden as a group, separately from the enable state that
            // SetPropertyDataToControls sets.
            DAPControlDisableInvisibleManager.SetControlVisible(visible, whiteBalanceColorTemparatureControls);

            DAPControlUtility.EndStopControlUpdate(this, true);
        }

        /// <summary>
        /// ピクチャースタイルファイルを設定する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        private void SetPictureStyleFile(string filePath)
        {
            // Applied to each image in turn, skipping null entries.
            Array.ForEach(mainController.EventGetApplyTargetImageList.Request(true, true, true), image =>
            {
                if (image != null)
                {
                    image.SetPictureStyleFile(filePath);
                }
            });
        }

        /// <summary>
        /// ピクチャースタイルコントロールの表示状態を更新する
        /// </summary>
        private void UpdatePictureStyleControl()
        {
            // モノクロの場合は、色合い、彩度の代わりにフィルター効果とトーン効果を表示する
            bool visiblePlac = false;
            // The layout is chosen from a numeric property of the focused image compared against
            // 134U; with no image or a failed read, the colour tone and saturation sliders are
            // shown.
            DSFImage image = thumbnailIdValidator.GetFocusImage();

            if (image != null)
            {
                uint type = 0U;

                if (image.GetPropertyDataWithID(65558U, out type) == DSFConst.EDS_ERR_OK)
                {
                    visiblePlac = type == 134U;
                }
            }

            // The labels change along with the controls, so the same two labels name either the
            // sliders or the two combos.
            if (visiblePlac)
            {
                colorToneLabel.Text = DAPStrings.Properties.Resources.LOCAL0318;
                colorSaturationLabel.Text = DAPStrings.Properties.Resources.LOCAL0319;

                colorToneTrackBar.Visible = false;
                colorToneNumeric.Visible = false;
                colorSaturationTrackBar.Visible = false;
                colorSaturationNumeric.Visible = false;

                filterEffectComboBox.Visible = true;
                toningEffectComboBox.Visible = true;
            }
            else
            {
                colorToneLabel.Text = DAPStrings.Properties.Resources.LOCAL0316;
                colorSaturationLabel.Text = DAPStrings.Properties.Resources.LOCAL0317;

                colorToneTrackBar.Visible = true;
                colorToneNumeric.Visible = true;
                colorSaturationTrackBar.Visible = true;
                colorSaturationNumeric.Visible = true;

                filterEffectComboBox.Visible = false;
                toningEffectComboBox.Visible = false;
            }
        }

        /// <summary>
        /// 画像からRAWヒストグラム情報を取得して、 DAPRawGammaInfoViewを更新する
        /// </summary>
        /// <param name="image">現像対象画像</param>
        /// <param name="useCachedHisto">ヒストグラムのキャッシュを使用するか</param>
        private void UpdateRawGammaInfoView(DSFImage image, bool useCachedHisto)
        {
            // A null image leaves the gamma view as it is.
            if (image == null)
            {
                return;
            }

            // The update is built as one action so it can run directly when already on the UI
            // thread or be posted there otherwise.
            Action updateView = () =>
            {
                // 表示用データの取得
                uint err = DSFConst.EDS_ERR_OK;

                // 選択する画像が複数の場合は、無効状態とする
                DSFImage[] applyImages = mainController.EventGetApplyTargetImageList.Request(true, true, true);

                //ピクチャースタイルUIの設定可能状態
                bool enable_PS = pictureStyleChecker.IsValid && applyImages.Length == 1 &&
                    image.IsImageFile && image.IsSupportedFile;

                // The gamma view is usable only when picture style is valid, exactly one image is
                // targeted, and the focused image is a supported image file. Example: with two
                // images targeted it falls back to default values and is disabled.
                if (enable_PS)
                {
                    DPPMWare.JalletorDispRawGammaInfo gammaInfo = new DPPMWare.JalletorDispRawGammaInfo();
                    // The gamma display data is fetched first; the histogram is optional on top of
                    // it.
                    err = image.GetDispRawGammaInfo(false, out gammaInfo);

                    //現像ガンマ情報の取得失敗時はキャッシュをクリアする
                    if (err != DSFConst.EDS_ERR_OK)
                    {
                        // On failure the cached values are dropped. Error 14U leaves the enabled
                        // state as it was, any other error disables the gamma controls, and both
                        // cases return before the view is redrawn.
                        rawGammaInfoHelper.ClearCacheValue();

                        if (err != 14U)
                        {
                            DAPControlDisableInvisibleManager.SetControlEnable(false, rawHistogramControls);
                        }

                        return;
                    }

                    // ヒストグラム表示用の値
                    double[] horizontalBars = null;

                    // ヒストグラムは更新の要求があった場合のみ更新する
                    if (!useCachedHisto)
                    {
                        // ヒストグラムのサイズはビューの幅を指定する
                        err = image.GetRawHistogram((uint)rawGammaInfoView.Width, out horizontalBars);

                        // The histogram is requested with the view's pixel width as its size; a
                        // failed read passes null, while the gamma points are still set.
                        if (err != DSFConst.EDS_ERR_OK)
                        {
                            horizontalBars = null;
                        }
                    }

                    // 表示用コントロールを設定する
                    rawGammaInfoHelper.SetValue(
                        gammaInfo,                          // ガンマ情報
                        horizontalBars,                     // ヒストグラム値
                        (float)gammaInfo.inputRangeMinEV,   // 黒点
                        (float)gammaInfo.midPointEV,        // 中点
                        (float)gammaInfo.inputRangeMaxEV,   // 白点
                        useCachedHisto);                    // ヒストグラムのキャッシュを使用するか
                }
                else
                {
                    // 無効状態とする為の値に戻す
                    rawGammaInfoHelper.SetDefaultValue();
                }

                // 表示用コントロールの有効/無効を設定する
                DAPControlDisableInvisibleManager.SetControlEnable(enable_PS, rawHistogramControls);

                // ヒストグラムビューの表示を更新する
                rawGammaInfoHelper.UpdateView();
            };

            // UIスレッドで実行する
            if (InvokeRequired)
            {
                BeginInvoke(updateView);
            }
            else
            {
                updateView();
            }
        }

        /// <summary>
        /// クリックWBモードを強制解除する（他の画像選択、モード変更が合った場合）
        /// </summary>
        private void ResetClickWBRGBGammaMode()
        {
            // Shared by the mode, tree node and collection handlers; it uses the same event that
            // NotifyClickWBRGBGammaModeChanged listens to, which clears the click button.
            mainController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.None);
        }

        /// <summary>
        /// パレットにある全てのプロパティデータをクリアする
        /// </summary>
        protected override void ClearPropertyItems()
        {
            // Everything is reset inside one paused-update bracket, so the cleared state appears
            // in a single repaint.
            DAPControlUtility.BeginStopControlUpdate(this);

            //明るさ調整
            digitalExposureHelper.SetDefaultValue();

            //WB
            colorTemparatureHelper.SetDefaultValue();
            // Both picture combos are rebuilt without an image before their default index is
            // selected.
            DAPComboBoxUtility.InitializeWhiteBalanceComboBoxData(ref whiteBalanceComboBox, null);
            whiteBalanceHelper.SetDefaultIndex();
            whiteBalanceGMHelper.SetDefaultValue();
            whiteBalanceABHelper.SetDefaultValue();

            //ピクチャースタイル
            DAPComboBoxUtility.InitializePictureStyleComboBoxData(ref pictureStyleComboBox, null);
            pictureStyleHelper.SetDefaultIndex();

            // The colour temperature row is hidden, and UpdatePictureStyleControl chooses the
            // colour row layout from the focused image, if there is one.
            DAPControlDisableInvisibleManager.SetControlVisible(false, whiteBalanceColorTemparatureControls);
            UpdatePictureStyleControl();
            linearCheckHelper.SetDefaultValue();

            //細部調整
            contrastHelper.SetDefaultValue();
            shadowHelper.SetDefaultValue();
            highlightHelper.SetDefaultValue();

            //細部調整
            colorToneHelper.SetDefaultValue();
            colorSaturationHelper.SetDefaultValue();
            filterEffectHelper.SetDefaultIndex();
            toningEffectHelper.SetDefaultIndex();

            // The filter and toning combos are hidden again whatever layout
            // UpdatePictureStyleControl chose.
            filterEffectComboBox.Visible = false;
            toningEffectComboBox.Visible = false;

            // The map is marked invalid and centred at 0, 0; numericUpDown_ValueChanged and
            // SetPropertyDataToControls clear the flag when a value arrives.
            whiteBalanceControl.Invalid = true;
            whiteBalanceControl.SetWBValue(0, 0);

            // 表示文字戻す
            linearCheckBox.Text = DAPStrings.Properties.Resources.LOCAL0306;

            // The two sub-panels clear their own state.
            autoLightingOptimizerPanel.ClearPropertyItems();
            sharpnessPanel.ClearPropertyItems();

            //ガンマ
            rawGammaInfoHelper.SetDefaultValue();

            //明瞭度
            clarityHelper.SetDefaultValue();

            DAPControlUtility.EndStopControlUpdate(this, true);
        }

        /// <summary>
        /// 使用されているリソースをクリーンアップする。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合は true。アンマネージリソースだけを破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Controller subscriptions are removed only on explicit disposal, before the designer
            // components and the base view are disposed.
            if (disposing)
            {
                RemoveNotifyEventHadler();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.autoLightingOptimizerBackPanel = new System.Windows.Forms.Panel();
            this.autoLightingOptimizerPanel = new DAPAutoLightingOptimizerPanel();
            this.autoLightingOptimizerSeparator = new System.Windows.Forms.GroupBox();
            this.gammaAccordionPanel = new System.Windows.Forms.Panel();
            this.linearAutoButton = new DAPBitmapButton();
            this.linearCheckBox = new DAPCheckBox();
            this.valueMinus10Label = new DAPLabel();
            this.valueMinus8Label = new DAPLabel();
            this.valueMinus6Label = new DAPLabel();
            this.valueMinus4Label = new DAPLabel();
            this.valueMinus2Label = new DAPLabel();
            this.valueZeroLabel = new DAPLabel();
            this.valuePlus2Label = new DAPLabel();
            this.valuePlus4Label = new DAPLabel();
            this.rawGammaInfoView = new DAPRawGammaInfoView();
            this.blackPointNumeric = new DAPNumericUpDown();
            this.midPointNumeric = new DAPNumericUpDown();
            this.whitePointNumeric = new DAPNumericUpDown();
            this.midPointCheckBox = new DAPCheckBox();
            this.digitalExposureSeparator = new System.Windows.Forms.GroupBox();
            this.pictureStylePanel = new System.Windows.Forms.Panel();
            this.pictureStyleLabel = new DAPLabel();
            this.clearPictureStyleButton = new DAPBitmapButton();
            this.pictureStyleComboBox = new DAPPictureComboBox();
            this.openPictureStyleFileButton = new DAPBitmapButton();
            this.whiteBalanceAccordionControl = new DAPAccordionControl();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.detailAccordionControl = new DAPAccordionControl();
            this.gammaAccordionControl = new DAPAccordionControl();
            this.clickWhiteBalanceButton = new DAPBitmapButton();
            this.entryCustomWBButton = new DAPBitmapButton();
            this.customWB3Button = new DAPBitmapButton();
            this.customWB2Button = new DAPBitmapButton();
            this.customWB1Button = new DAPBitmapButton();
            this.clearWhiteBalanceButton = new DAPBitmapButton();
            this.colorTemparatureNumeric = new DAPNumericUpDown();
            this.digitalExposureNumeric = new DAPNumericUpDown();
            this.colorTemparatureUnitLabel = new DAPLabel();
            this.colorTemparatureTrackBar = new DAPTrackBar();
            this.whiteBalanceLabel = new DAPLabel();
            this.whiteBalanceComboBox = new DAPPictureComboBox();
            this.clearDigitalExposureButton = new DAPBitmapButton();
            this.digitalExposureTrackBar = new DAPTrackBar();
            this.digitalExposureLabel = new DAPLabel();
            this.whiteBalanceAccordionPanel = new System.Windows.Forms.Panel();
            this.whiteBalanceControl = new DAPWhiteBalanceControl();
            this.whiteBalanceShiftBLabel = new DAPLabel();
            this.whiteBalanceShiftALabel = new DAPLabel();
            this.whiteBalanceShiftABTrackBar = new DAPTrackBar();
            this.whiteBalanceShiftABNumeric = new DAPNumericUpDown();
            this.whiteBalanceShiftMLabel = new DAPLabel();
            this.whiteBalanceShiftGLabel = new DAPLabel();
            this.whiteBalanceShiftGMTrackBar = new DAPTrackBar();
            this.whiteBalanceShiftGMNumeric = new DAPNumericUpDown();
            this.whiteBalanceSeparator = new System.Windows.Forms.GroupBox();
            this.detailAccordionPanel = new System.Windows.Forms.Panel();
            this.contrastPanel = new System.Windows.Forms.Panel();
            this.contrastTrackBar = new DAPTrackBar();
            this.contrastLabel = new DAPLabel();
            this.contrastNumeric = new DAPNumericUpDown();
            this.shadowPanel = new System.Windows.Forms.Panel();
            this.shadowLabel = new DAPLabel();
            this.shadowNumeric = new DAPNumericUpDown();
            this.shadowTrackBar = new DAPTrackBar();
            this.hilightPanel = new System.Windows.Forms.Panel();
            this.highlightLabel = new DAPLabel();
            this.highlightTrackBar = new DAPTrackBar();
            this.highlightNumeric = new DAPNumericUpDown();
            this.pictureStyleDetailPanel = new System.Windows.Forms.Panel();
            this.colorSaturationLabel = new DAPLabel();
            this.colorToneLabel = new DAPLabel();
            this.colorToneTrackBar = new DAPTrackBar();
            this.colorSaturationTrackBar = new DAPTrackBar();
            this.filterEffectComboBox = new DAPComboBox();
            this.toningEffectComboBox = new DAPComboBox();
            this.colorToneNumeric = new DAPNumericUpDown();
            this.colorSaturationNumeric = new DAPNumericUpDown();
            this.sharpnessPanel = new DAPSharpnessPanel();
            this.clarityPanel = new System.Windows.Forms.Panel();
            this.clarityTrackBar = new DAPTrackBar();
            this.clarityNumeric = new DAPNumericUpDown();
            this.clarityLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.claritySeparator = new System.Windows.Forms.GroupBox();
            this.clearClarityButton = new DAPBitmapButton();
            this.autoLightingOptimizerBackPanel.SuspendLayout();
            this.gammaAccordionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blackPointNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.midPointNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whitePointNumeric)).BeginInit();
            this.pictureStylePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTemparatureNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalExposureNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTemparatureTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalExposureTrackBar)).BeginInit();
            this.whiteBalanceAccordionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftABTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftABNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftGMTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftGMNumeric)).BeginInit();
            this.detailAccordionPanel.SuspendLayout();
            this.contrastPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumeric)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowTrackBar)).BeginInit();
            this.hilightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.highlightTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highlightNumeric)).BeginInit();
            this.pictureStyleDetailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorToneTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorToneNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationNumeric)).BeginInit();
            this.clarityPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clarityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clarityNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // autoLightingOptimizerBackPanel
            // 
            this.autoLightingOptimizerBackPanel.Controls.Add(this.autoLightingOptimizerPanel);
            this.autoLightingOptimizerBackPanel.Controls.Add(this.autoLightingOptimizerSeparator);
            this.autoLightingOptimizerBackPanel.Location = new System.Drawing.Point(0, 273);
            this.autoLightingOptimizerBackPanel.Name = "autoLightingOptimizerBackPanel";
            this.autoLightingOptimizerBackPanel.Size = new System.Drawing.Size(298, 106);
            this.autoLightingOptimizerBackPanel.TabIndex = 14;
            // 
            // autoLightingOptimizerPanel
            // 
            this.autoLightingOptimizerPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.autoLightingOptimizerPanel.Enabled = false;
            this.autoLightingOptimizerPanel.Location = new System.Drawing.Point(0, 0);
            this.autoLightingOptimizerPanel.Name = "autoLightingOptimizerPanel";
            this.autoLightingOptimizerPanel.Size = new System.Drawing.Size(298, 104);
            this.autoLightingOptimizerPanel.TabIndex = 0;
            // 
            // autoLightingOptimizerSeparator
            // 
            this.autoLightingOptimizerSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoLightingOptimizerSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.autoLightingOptimizerSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.autoLightingOptimizerSeparator.Location = new System.Drawing.Point(3, 104);
            this.autoLightingOptimizerSeparator.Name = "autoLightingOptimizerSeparator";
            this.autoLightingOptimizerSeparator.Size = new System.Drawing.Size(292, 2);
            this.autoLightingOptimizerSeparator.TabIndex = 1;
            this.autoLightingOptimizerSeparator.TabStop = false;
            // 
            // gammaAccordionPanel
            // 
            this.gammaAccordionPanel.Controls.Add(this.linearAutoButton);
            this.gammaAccordionPanel.Controls.Add(this.linearCheckBox);
            this.gammaAccordionPanel.Controls.Add(this.valueMinus10Label);
            this.gammaAccordionPanel.Controls.Add(this.valueMinus8Label);
            this.gammaAccordionPanel.Controls.Add(this.valueMinus6Label);
            this.gammaAccordionPanel.Controls.Add(this.valueMinus4Label);
            this.gammaAccordionPanel.Controls.Add(this.valueMinus2Label);
            this.gammaAccordionPanel.Controls.Add(this.valueZeroLabel);
            this.gammaAccordionPanel.Controls.Add(this.valuePlus2Label);
            this.gammaAccordionPanel.Controls.Add(this.valuePlus4Label);
            this.gammaAccordionPanel.Controls.Add(this.rawGammaInfoView);
            this.gammaAccordionPanel.Controls.Add(this.blackPointNumeric);
            this.gammaAccordionPanel.Controls.Add(this.midPointNumeric);
            this.gammaAccordionPanel.Controls.Add(this.whitePointNumeric);
            this.gammaAccordionPanel.Controls.Add(this.midPointCheckBox);
            this.gammaAccordionPanel.Location = new System.Drawing.Point(0, 534);
            this.gammaAccordionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.gammaAccordionPanel.Name = "gammaAccordionPanel";
            this.gammaAccordionPanel.Size = new System.Drawing.Size(298, 218);
            this.gammaAccordionPanel.TabIndex = 18;
            // 
            // linearAutoButton
            // 
            this.linearAutoButton.BorderColor = System.Drawing.Color.Empty;
            this.linearAutoButton.Down = false;
            this.linearAutoButton.DrawBorder = false;
            this.linearAutoButton.Enabled = false;
            this.linearAutoButton.IconDisable = null;
            this.linearAutoButton.IconDown = null;
            this.linearAutoButton.IconHover = null;
            this.linearAutoButton.IconNormal = null;
            this.linearAutoButton.IconOffest = -1;
            this.linearAutoButton.IconTextMargin = 0;
            this.linearAutoButton.IsChecked = false;
            this.linearAutoButton.IsValiableWidth = false;
            this.linearAutoButton.Location = new System.Drawing.Point(4, 2);
            this.linearAutoButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.linearAutoButton.Name = "linearAutoButton";
            this.linearAutoButton.NormalDisableImage = null;
            this.linearAutoButton.NormalDisableImageLeft = null;
            this.linearAutoButton.NormalDisableImageRight = null;
            this.linearAutoButton.NormalDownImage = null;
            this.linearAutoButton.NormalDownImageLeft = null;
            this.linearAutoButton.NormalDownImageRight = null;
            this.linearAutoButton.NormalHoverImage = null;
            this.linearAutoButton.NormalHoverImageLeft = null;
            this.linearAutoButton.NormalHoverImageRight = null;
            this.linearAutoButton.NormalImage = null;
            this.linearAutoButton.NormalImageLeft = null;
            this.linearAutoButton.NormalImageRight = null;
            this.linearAutoButton.SelectDisableImage = null;
            this.linearAutoButton.SelectDisableImageLeft = null;
            this.linearAutoButton.SelectDisableImageRight = null;
            this.linearAutoButton.SelectDownImage = null;
            this.linearAutoButton.SelectDownImageLeft = null;
            this.linearAutoButton.SelectDownImageRight = null;
            this.linearAutoButton.Selected = false;
            this.linearAutoButton.SelectHoverImage = null;
            this.linearAutoButton.SelectHoverImageLeft = null;
            this.linearAutoButton.SelectHoverImageRight = null;
            this.linearAutoButton.SelectImage = null;
            this.linearAutoButton.SelectImageLeft = null;
            this.linearAutoButton.SelectImageRight = null;
            this.linearAutoButton.Size = new System.Drawing.Size(80, 20);
            this.linearAutoButton.TabIndex = 0;
            this.linearAutoButton.Text = "*AdjustAuto";
            this.linearAutoButton.Toggle = false;
            this.linearAutoButton.UseVisualStyleBackColor = true;
            this.linearAutoButton.VisibleText = true;
            this.linearAutoButton.Click += new System.EventHandler(this.linearAutoButton_Click);
            // 
            // linearCheckBox
            // 
            this.linearCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linearCheckBox.AutoSize = true;
            this.linearCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.linearCheckBox.Enabled = false;
            this.linearCheckBox.ForeColor = System.Drawing.Color.White;
            this.linearCheckBox.Location = new System.Drawing.Point(161, 4);
            this.linearCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.linearCheckBox.Name = "linearCheckBox";
            this.linearCheckBox.Size = new System.Drawing.Size(132, 16);
            this.linearCheckBox.TabIndex = 1;
            this.linearCheckBox.Text = "*AdjustGammaLinear";
            this.linearCheckBox.UseVisualStyleBackColor = false;
            // 
            // valueMinus10Label
            // 
            this.valueMinus10Label.AutoSize = true;
            this.valueMinus10Label.ForeColor = System.Drawing.Color.White;
            this.valueMinus10Label.Location = new System.Drawing.Point(0, 23);
            this.valueMinus10Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valueMinus10Label.Name = "valueMinus10Label";
            this.valueMinus10Label.Size = new System.Drawing.Size(31, 12);
            this.valueMinus10Label.TabIndex = 2;
            this.valueMinus10Label.Tag = "-10.0";
            this.valueMinus10Label.Text = "-10.0";
            // 
            // valueMinus8Label
            // 
            this.valueMinus8Label.AutoSize = true;
            this.valueMinus8Label.ForeColor = System.Drawing.Color.White;
            this.valueMinus8Label.Location = new System.Drawing.Point(37, 23);
            this.valueMinus8Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valueMinus8Label.Name = "valueMinus8Label";
            this.valueMinus8Label.Size = new System.Drawing.Size(25, 12);
            this.valueMinus8Label.TabIndex = 3;
            this.valueMinus8Label.Tag = "-8.0";
            this.valueMinus8Label.Text = "-8.0";
            // 
            // valueMinus6Label
            // 
            this.valueMinus6Label.AutoSize = true;
            this.valueMinus6Label.ForeColor = System.Drawing.Color.White;
            this.valueMinus6Label.Location = new System.Drawing.Point(72, 23);
            this.valueMinus6Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valueMinus6Label.Name = "valueMinus6Label";
            this.valueMinus6Label.Size = new System.Drawing.Size(25, 12);
            this.valueMinus6Label.TabIndex = 4;
            this.valueMinus6Label.Tag = "-6.0";
            this.valueMinus6Label.Text = "-6.0";
            // 
            // valueMinus4Label
            // 
            this.valueMinus4Label.AutoSize = true;
            this.valueMinus4Label.ForeColor = System.Drawing.Color.White;
            this.valueMinus4Label.Location = new System.Drawing.Point(107, 23);
            this.valueMinus4Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valueMinus4Label.Name = "valueMinus4Label";
            this.valueMinus4Label.Size = new System.Drawing.Size(25, 12);
            this.valueMinus4Label.TabIndex = 5;
            this.valueMinus4Label.Tag = "-4.0";
            this.valueMinus4Label.Text = "-4.0";
            // 
            // valueMinus2Label
            // 
            this.valueMinus2Label.AutoSize = true;
            this.valueMinus2Label.ForeColor = System.Drawing.Color.White;
            this.valueMinus2Label.Location = new System.Drawing.Point(142, 23);
            this.valueMinus2Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valueMinus2Label.Name = "valueMinus2Label";
            this.valueMinus2Label.Size = new System.Drawing.Size(25, 12);
            this.valueMinus2Label.TabIndex = 6;
            this.valueMinus2Label.Tag = "-2.0";
            this.valueMinus2Label.Text = "-2.0";
            // 
            // valueZeroLabel
            // 
            this.valueZeroLabel.AutoSize = true;
            this.valueZeroLabel.ForeColor = System.Drawing.Color.White;
            this.valueZeroLabel.Location = new System.Drawing.Point(183, 23);
            this.valueZeroLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valueZeroLabel.Name = "valueZeroLabel";
            this.valueZeroLabel.Size = new System.Drawing.Size(19, 12);
            this.valueZeroLabel.TabIndex = 7;
            this.valueZeroLabel.Tag = "0.0";
            this.valueZeroLabel.Text = "0.0";
            // 
            // valuePlus2Label
            // 
            this.valuePlus2Label.AutoSize = true;
            this.valuePlus2Label.ForeColor = System.Drawing.Color.White;
            this.valuePlus2Label.Location = new System.Drawing.Point(218, 23);
            this.valuePlus2Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valuePlus2Label.Name = "valuePlus2Label";
            this.valuePlus2Label.Size = new System.Drawing.Size(19, 12);
            this.valuePlus2Label.TabIndex = 8;
            this.valuePlus2Label.Tag = "2.0";
            this.valuePlus2Label.Text = "2.0";
            // 
            // valuePlus4Label
            // 
            this.valuePlus4Label.AutoSize = true;
            this.valuePlus4Label.ForeColor = System.Drawing.Color.White;
            this.valuePlus4Label.Location = new System.Drawing.Point(253, 23);
            this.valuePlus4Label.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.valuePlus4Label.Name = "valuePlus4Label";
            this.valuePlus4Label.Size = new System.Drawing.Size(19, 12);
            this.valuePlus4Label.TabIndex = 9;
            this.valuePlus4Label.Tag = "4.0";
            this.valuePlus4Label.Text = "4.0";
            // 
            // rawGammaInfoView
            // 
            this.rawGammaInfoView.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.rawGammaInfoView.Enabled = false;
            this.rawGammaInfoView.Location = new System.Drawing.Point(0, 40);
            this.rawGammaInfoView.Margin = new System.Windows.Forms.Padding(0);
            this.rawGammaInfoView.MinimumSize = new System.Drawing.Size(1, 1);
            this.rawGammaInfoView.Name = "rawGammaInfoView";
            this.rawGammaInfoView.Size = new System.Drawing.Size(298, 130);
            this.rawGammaInfoView.TabIndex = 10;
            this.rawGammaInfoView.TabStop = false;
            // 
            // blackPointNumeric
            // 
            this.blackPointNumeric.DecimalPlaces = 2;
            this.blackPointNumeric.Enabled = false;
            this.blackPointNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.blackPointNumeric.Location = new System.Drawing.Point(3, 173);
            this.blackPointNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.blackPointNumeric.Name = "blackPointNumeric";
            this.blackPointNumeric.Size = new System.Drawing.Size(64, 19);
            this.blackPointNumeric.TabIndex = 2;
            // 
            // midPointNumeric
            // 
            this.midPointNumeric.DecimalPlaces = 2;
            this.midPointNumeric.Enabled = false;
            this.midPointNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.midPointNumeric.Location = new System.Drawing.Point(117, 174);
            this.midPointNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.midPointNumeric.Name = "midPointNumeric";
            this.midPointNumeric.Size = new System.Drawing.Size(64, 19);
            this.midPointNumeric.TabIndex = 3;
            // 
            // whitePointNumeric
            // 
            this.whitePointNumeric.DecimalPlaces = 2;
            this.whitePointNumeric.Enabled = false;
            this.whitePointNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.whitePointNumeric.Location = new System.Drawing.Point(231, 174);
            this.whitePointNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.whitePointNumeric.Name = "whitePointNumeric";
            this.whitePointNumeric.Size = new System.Drawing.Size(64, 19);
            this.whitePointNumeric.TabIndex = 4;
            // 
            // midPointCheckBox
            // 
            this.midPointCheckBox.AutoSize = true;
            this.midPointCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.midPointCheckBox.Checked = true;
            this.midPointCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.midPointCheckBox.Enabled = false;
            this.midPointCheckBox.ForeColor = System.Drawing.Color.White;
            this.midPointCheckBox.Location = new System.Drawing.Point(3, 198);
            this.midPointCheckBox.Name = "midPointCheckBox";
            this.midPointCheckBox.Size = new System.Drawing.Size(187, 16);
            this.midPointCheckBox.TabIndex = 5;
            this.midPointCheckBox.Text = "*AdjustGammaMidPointRelation";
            this.midPointCheckBox.UseVisualStyleBackColor = false;
            this.midPointCheckBox.CheckedChanged += new System.EventHandler(this.midPointCheckBox_CheckedChanged);
            // 
            // digitalExposureSeparator
            // 
            this.digitalExposureSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.digitalExposureSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.digitalExposureSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.digitalExposureSeparator.Location = new System.Drawing.Point(4, 55);
            this.digitalExposureSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.digitalExposureSeparator.Name = "digitalExposureSeparator";
            this.digitalExposureSeparator.Size = new System.Drawing.Size(292, 2);
            this.digitalExposureSeparator.TabIndex = 4;
            this.digitalExposureSeparator.TabStop = false;
            // 
            // pictureStylePanel
            // 
            this.pictureStylePanel.Controls.Add(this.pictureStyleLabel);
            this.pictureStylePanel.Controls.Add(this.clearPictureStyleButton);
            this.pictureStylePanel.Controls.Add(this.pictureStyleComboBox);
            this.pictureStylePanel.Controls.Add(this.openPictureStyleFileButton);
            this.pictureStylePanel.Location = new System.Drawing.Point(0, 455);
            this.pictureStylePanel.Name = "pictureStylePanel";
            this.pictureStylePanel.Size = new System.Drawing.Size(298, 53);
            this.pictureStylePanel.TabIndex = 16;
            // 
            // pictureStyleLabel
            // 
            this.pictureStyleLabel.AutoSize = true;
            this.pictureStyleLabel.ForeColor = System.Drawing.Color.White;
            this.pictureStyleLabel.Location = new System.Drawing.Point(3, 10);
            this.pictureStyleLabel.Name = "pictureStyleLabel";
            this.pictureStyleLabel.Size = new System.Drawing.Size(106, 12);
            this.pictureStyleLabel.TabIndex = 0;
            this.pictureStyleLabel.Text = "*AdjustPictureStyle";
            // 
            // clearPictureStyleButton
            // 
            this.clearPictureStyleButton.BorderColor = System.Drawing.Color.Empty;
            this.clearPictureStyleButton.Down = false;
            this.clearPictureStyleButton.DrawBorder = false;
            this.clearPictureStyleButton.Enabled = false;
            this.clearPictureStyleButton.IconDisable = null;
            this.clearPictureStyleButton.IconDown = null;
            this.clearPictureStyleButton.IconHover = null;
            this.clearPictureStyleButton.IconNormal = null;
            this.clearPictureStyleButton.IconOffest = -1;
            this.clearPictureStyleButton.IconTextMargin = 0;
            this.clearPictureStyleButton.IsChecked = false;
            this.clearPictureStyleButton.IsValiableWidth = false;
            this.clearPictureStyleButton.Location = new System.Drawing.Point(231, 5);
            this.clearPictureStyleButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearPictureStyleButton.Name = "clearPictureStyleButton";
            this.clearPictureStyleButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearPictureStyleButton.NormalDisableImageLeft = null;
            this.clearPictureStyleButton.NormalDisableImageRight = null;
            this.clearPictureStyleButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearPictureStyleButton.NormalDownImageLeft = null;
            this.clearPictureStyleButton.NormalDownImageRight = null;
            this.clearPictureStyleButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearPictureStyleButton.NormalHoverImageLeft = null;
            this.clearPictureStyleButton.NormalHoverImageRight = null;
            this.clearPictureStyleButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearPictureStyleButton.NormalImageLeft = null;
            this.clearPictureStyleButton.NormalImageRight = null;
            this.clearPictureStyleButton.SelectDisableImage = null;
            this.clearPictureStyleButton.SelectDisableImageLeft = null;
            this.clearPictureStyleButton.SelectDisableImageRight = null;
            this.clearPictureStyleButton.SelectDownImage = null;
            this.clearPictureStyleButton.SelectDownImageLeft = null;
            this.clearPictureStyleButton.SelectDownImageRight = null;
            this.clearPictureStyleButton.Selected = false;
            this.clearPictureStyleButton.SelectHoverImage = null;
            this.clearPictureStyleButton.SelectHoverImageLeft = null;
            this.clearPictureStyleButton.SelectHoverImageRight = null;
            this.clearPictureStyleButton.SelectImage = null;
            this.clearPictureStyleButton.SelectImageLeft = null;
            this.clearPictureStyleButton.SelectImageRight = null;
            this.clearPictureStyleButton.Size = new System.Drawing.Size(64, 20);
            this.clearPictureStyleButton.TabIndex = 0;
            this.clearPictureStyleButton.Tag = "";
            this.clearPictureStyleButton.Toggle = false;
            this.clearPictureStyleButton.UseVisualStyleBackColor = true;
            this.clearPictureStyleButton.VisibleText = false;
            this.clearPictureStyleButton.Click += new System.EventHandler(this.clearPictureStyleButton_Click);
            // 
            // pictureStyleComboBox
            // 
            this.pictureStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pictureStyleComboBox.Enabled = false;
            this.pictureStyleComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pictureStyleComboBox.FormattingEnabled = true;
            this.pictureStyleComboBox.Icon = null;
            this.pictureStyleComboBox.Location = new System.Drawing.Point(3, 28);
            this.pictureStyleComboBox.Name = "pictureStyleComboBox";
            this.pictureStyleComboBox.Size = new System.Drawing.Size(199, 20);
            this.pictureStyleComboBox.TabIndex = 1;
            this.pictureStyleComboBox.Tag = "";
            // 
            // openPictureStyleFileButton
            // 
            this.openPictureStyleFileButton.BorderColor = System.Drawing.Color.Empty;
            this.openPictureStyleFileButton.Down = false;
            this.openPictureStyleFileButton.DrawBorder = false;
            this.openPictureStyleFileButton.Enabled = false;
            this.openPictureStyleFileButton.IconDisable = null;
            this.openPictureStyleFileButton.IconDown = null;
            this.openPictureStyleFileButton.IconHover = null;
            this.openPictureStyleFileButton.IconNormal = null;
            this.openPictureStyleFileButton.IconOffest = -1;
            this.openPictureStyleFileButton.IconTextMargin = 0;
            this.openPictureStyleFileButton.IsChecked = false;
            this.openPictureStyleFileButton.IsValiableWidth = false;
            this.openPictureStyleFileButton.Location = new System.Drawing.Point(204, 28);
            this.openPictureStyleFileButton.Name = "openPictureStyleFileButton";
            this.openPictureStyleFileButton.NormalDisableImage = null;
            this.openPictureStyleFileButton.NormalDisableImageLeft = null;
            this.openPictureStyleFileButton.NormalDisableImageRight = null;
            this.openPictureStyleFileButton.NormalDownImage = null;
            this.openPictureStyleFileButton.NormalDownImageLeft = null;
            this.openPictureStyleFileButton.NormalDownImageRight = null;
            this.openPictureStyleFileButton.NormalHoverImage = null;
            this.openPictureStyleFileButton.NormalHoverImageLeft = null;
            this.openPictureStyleFileButton.NormalHoverImageRight = null;
            this.openPictureStyleFileButton.NormalImage = null;
            this.openPictureStyleFileButton.NormalImageLeft = null;
            this.openPictureStyleFileButton.NormalImageRight = null;
            this.openPictureStyleFileButton.SelectDisableImage = null;
            this.openPictureStyleFileButton.SelectDisableImageLeft = null;
            this.openPictureStyleFileButton.SelectDisableImageRight = null;
            this.openPictureStyleFileButton.SelectDownImage = null;
            this.openPictureStyleFileButton.SelectDownImageLeft = null;
            this.openPictureStyleFileButton.SelectDownImageRight = null;
            this.openPictureStyleFileButton.Selected = false;
            this.openPictureStyleFileButton.SelectHoverImage = null;
            this.openPictureStyleFileButton.SelectHoverImageLeft = null;
            this.openPictureStyleFileButton.SelectHoverImageRight = null;
            this.openPictureStyleFileButton.SelectImage = null;
            this.openPictureStyleFileButton.SelectImageLeft = null;
            this.openPictureStyleFileButton.SelectImageRight = null;
            this.openPictureStyleFileButton.Size = new System.Drawing.Size(91, 20);
            this.openPictureStyleFileButton.TabIndex = 2;
            this.openPictureStyleFileButton.Text = "*ButtonBrowse";
            this.openPictureStyleFileButton.Toggle = false;
            this.openPictureStyleFileButton.UseVisualStyleBackColor = true;
            this.openPictureStyleFileButton.VisibleText = true;
            this.openPictureStyleFileButton.Click += new System.EventHandler(this.openPictureStyleFileButton_Click);
            // 
            // whiteBalanceAccordionControl
            // 
            this.whiteBalanceAccordionControl.ForeColor = System.Drawing.Color.White;
            this.whiteBalanceAccordionControl.Location = new System.Drawing.Point(0, 156);
            this.whiteBalanceAccordionControl.MinimumSize = new System.Drawing.Size(22, 22);
            this.whiteBalanceAccordionControl.Name = "whiteBalanceAccordionControl";
            this.whiteBalanceAccordionControl.Size = new System.Drawing.Size(298, 26);
            this.whiteBalanceAccordionControl.TabIndex = 12;
            this.whiteBalanceAccordionControl.TitleBackground = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 1033);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 24;
            this.bottomPanel.Visible = false;
            // 
            // detailAccordionControl
            // 
            this.detailAccordionControl.ForeColor = System.Drawing.Color.White;
            this.detailAccordionControl.Location = new System.Drawing.Point(0, 752);
            this.detailAccordionControl.Margin = new System.Windows.Forms.Padding(0);
            this.detailAccordionControl.MinimumSize = new System.Drawing.Size(22, 22);
            this.detailAccordionControl.Name = "detailAccordionControl";
            this.detailAccordionControl.Size = new System.Drawing.Size(298, 26);
            this.detailAccordionControl.TabIndex = 19;
            this.detailAccordionControl.TitleBackground = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // gammaAccordionControl
            // 
            this.gammaAccordionControl.ForeColor = System.Drawing.Color.White;
            this.gammaAccordionControl.Location = new System.Drawing.Point(0, 508);
            this.gammaAccordionControl.MinimumSize = new System.Drawing.Size(22, 22);
            this.gammaAccordionControl.Name = "gammaAccordionControl";
            this.gammaAccordionControl.Size = new System.Drawing.Size(298, 26);
            this.gammaAccordionControl.TabIndex = 17;
            this.gammaAccordionControl.TitleBackground = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // clickWhiteBalanceButton
            // 
            this.clickWhiteBalanceButton.BorderColor = System.Drawing.Color.Empty;
            this.clickWhiteBalanceButton.Down = false;
            this.clickWhiteBalanceButton.DrawBorder = false;
            this.clickWhiteBalanceButton.Enabled = false;
            this.clickWhiteBalanceButton.IconDisable = null;
            this.clickWhiteBalanceButton.IconDown = null;
            this.clickWhiteBalanceButton.IconHover = null;
            this.clickWhiteBalanceButton.IconNormal = null;
            this.clickWhiteBalanceButton.IconOffest = -1;
            this.clickWhiteBalanceButton.IconTextMargin = 0;
            this.clickWhiteBalanceButton.IsChecked = false;
            this.clickWhiteBalanceButton.IsValiableWidth = false;
            this.clickWhiteBalanceButton.Location = new System.Drawing.Point(3, 84);
            this.clickWhiteBalanceButton.Name = "clickWhiteBalanceButton";
            this.clickWhiteBalanceButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_D;
            this.clickWhiteBalanceButton.NormalDisableImageLeft = null;
            this.clickWhiteBalanceButton.NormalDisableImageRight = null;
            this.clickWhiteBalanceButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_C;
            this.clickWhiteBalanceButton.NormalDownImageLeft = null;
            this.clickWhiteBalanceButton.NormalDownImageRight = null;
            this.clickWhiteBalanceButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_R;
            this.clickWhiteBalanceButton.NormalHoverImageLeft = null;
            this.clickWhiteBalanceButton.NormalHoverImageRight = null;
            this.clickWhiteBalanceButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_N;
            this.clickWhiteBalanceButton.NormalImageLeft = null;
            this.clickWhiteBalanceButton.NormalImageRight = null;
            this.clickWhiteBalanceButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_D;
            this.clickWhiteBalanceButton.SelectDisableImageLeft = null;
            this.clickWhiteBalanceButton.SelectDisableImageRight = null;
            this.clickWhiteBalanceButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_C;
            this.clickWhiteBalanceButton.SelectDownImageLeft = null;
            this.clickWhiteBalanceButton.SelectDownImageRight = null;
            this.clickWhiteBalanceButton.Selected = false;
            this.clickWhiteBalanceButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_S;
            this.clickWhiteBalanceButton.SelectHoverImageLeft = null;
            this.clickWhiteBalanceButton.SelectHoverImageRight = null;
            this.clickWhiteBalanceButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Def_CW_S;
            this.clickWhiteBalanceButton.SelectImageLeft = null;
            this.clickWhiteBalanceButton.SelectImageRight = null;
            this.clickWhiteBalanceButton.Size = new System.Drawing.Size(64, 20);
            this.clickWhiteBalanceButton.TabIndex = 4;
            this.clickWhiteBalanceButton.Text = "dapBitmapButton3";
            this.clickWhiteBalanceButton.Toggle = true;
            this.clickWhiteBalanceButton.UseVisualStyleBackColor = false;
            this.clickWhiteBalanceButton.VisibleText = false;
            this.clickWhiteBalanceButton.Click += new System.EventHandler(this.clickWhiteBalanceButton_Click);
            // 
            // entryCustomWBButton
            // 
            this.entryCustomWBButton.BorderColor = System.Drawing.Color.Empty;
            this.entryCustomWBButton.Down = false;
            this.entryCustomWBButton.DrawBorder = false;
            this.entryCustomWBButton.Enabled = false;
            this.entryCustomWBButton.IconDisable = null;
            this.entryCustomWBButton.IconDown = null;
            this.entryCustomWBButton.IconHover = null;
            this.entryCustomWBButton.IconNormal = null;
            this.entryCustomWBButton.IconOffest = -1;
            this.entryCustomWBButton.IconTextMargin = 0;
            this.entryCustomWBButton.IsChecked = false;
            this.entryCustomWBButton.IsValiableWidth = false;
            this.entryCustomWBButton.Location = new System.Drawing.Point(211, 84);
            this.entryCustomWBButton.Name = "entryCustomWBButton";
            this.entryCustomWBButton.NormalDisableImage = null;
            this.entryCustomWBButton.NormalDisableImageLeft = null;
            this.entryCustomWBButton.NormalDisableImageRight = null;
            this.entryCustomWBButton.NormalDownImage = null;
            this.entryCustomWBButton.NormalDownImageLeft = null;
            this.entryCustomWBButton.NormalDownImageRight = null;
            this.entryCustomWBButton.NormalHoverImage = null;
            this.entryCustomWBButton.NormalHoverImageLeft = null;
            this.entryCustomWBButton.NormalHoverImageRight = null;
            this.entryCustomWBButton.NormalImage = null;
            this.entryCustomWBButton.NormalImageLeft = null;
            this.entryCustomWBButton.NormalImageRight = null;
            this.entryCustomWBButton.SelectDisableImage = null;
            this.entryCustomWBButton.SelectDisableImageLeft = null;
            this.entryCustomWBButton.SelectDisableImageRight = null;
            this.entryCustomWBButton.SelectDownImage = null;
            this.entryCustomWBButton.SelectDownImageLeft = null;
            this.entryCustomWBButton.SelectDownImageRight = null;
            this.entryCustomWBButton.Selected = false;
            this.entryCustomWBButton.SelectHoverImage = null;
            this.entryCustomWBButton.SelectHoverImageLeft = null;
            this.entryCustomWBButton.SelectHoverImageRight = null;
            this.entryCustomWBButton.SelectImage = null;
            this.entryCustomWBButton.SelectImageLeft = null;
            this.entryCustomWBButton.SelectImageRight = null;
            this.entryCustomWBButton.Size = new System.Drawing.Size(84, 20);
            this.entryCustomWBButton.TabIndex = 8;
            this.entryCustomWBButton.Text = "*AdjustWhiteBalanceCustomRegister";
            this.entryCustomWBButton.Toggle = false;
            this.entryCustomWBButton.UseVisualStyleBackColor = true;
            this.entryCustomWBButton.VisibleText = true;
            this.entryCustomWBButton.Click += new System.EventHandler(this.entryCustomWBButton_Click);
            // 
            // customWB3Button
            // 
            this.customWB3Button.BorderColor = System.Drawing.Color.Empty;
            this.customWB3Button.Down = false;
            this.customWB3Button.DrawBorder = false;
            this.customWB3Button.IconDisable = null;
            this.customWB3Button.IconDown = null;
            this.customWB3Button.IconHover = null;
            this.customWB3Button.IconNormal = null;
            this.customWB3Button.IconOffest = -1;
            this.customWB3Button.IconTextMargin = 0;
            this.customWB3Button.IsChecked = false;
            this.customWB3Button.IsValiableWidth = false;
            this.customWB3Button.Location = new System.Drawing.Point(165, 84);
            this.customWB3Button.Name = "customWB3Button";
            this.customWB3Button.NormalDisableImage = null;
            this.customWB3Button.NormalDisableImageLeft = null;
            this.customWB3Button.NormalDisableImageRight = null;
            this.customWB3Button.NormalDownImage = null;
            this.customWB3Button.NormalDownImageLeft = null;
            this.customWB3Button.NormalDownImageRight = null;
            this.customWB3Button.NormalHoverImage = null;
            this.customWB3Button.NormalHoverImageLeft = null;
            this.customWB3Button.NormalHoverImageRight = null;
            this.customWB3Button.NormalImage = null;
            this.customWB3Button.NormalImageLeft = null;
            this.customWB3Button.NormalImageRight = null;
            this.customWB3Button.SelectDisableImage = null;
            this.customWB3Button.SelectDisableImageLeft = null;
            this.customWB3Button.SelectDisableImageRight = null;
            this.customWB3Button.SelectDownImage = null;
            this.customWB3Button.SelectDownImageLeft = null;
            this.customWB3Button.SelectDownImageRight = null;
            this.customWB3Button.Selected = false;
            this.customWB3Button.SelectHoverImage = null;
            this.customWB3Button.SelectHoverImageLeft = null;
            this.customWB3Button.SelectHoverImageRight = null;
            this.customWB3Button.SelectImage = null;
            this.customWB3Button.SelectImageLeft = null;
            this.customWB3Button.SelectImageRight = null;
            this.customWB3Button.Size = new System.Drawing.Size(40, 20);
            this.customWB3Button.TabIndex = 7;
            this.customWB3Button.Text = "*AdjustWhiteBalanceCustom3";
            this.customWB3Button.Toggle = false;
            this.customWB3Button.UseVisualStyleBackColor = true;
            this.customWB3Button.VisibleText = true;
            this.customWB3Button.Click += new System.EventHandler(this.customWBButton_Click);
            // 
            // customWB2Button
            // 
            this.customWB2Button.BorderColor = System.Drawing.Color.Empty;
            this.customWB2Button.Down = false;
            this.customWB2Button.DrawBorder = false;
            this.customWB2Button.IconDisable = null;
            this.customWB2Button.IconDown = null;
            this.customWB2Button.IconHover = null;
            this.customWB2Button.IconNormal = null;
            this.customWB2Button.IconOffest = -1;
            this.customWB2Button.IconTextMargin = 0;
            this.customWB2Button.IsChecked = false;
            this.customWB2Button.IsValiableWidth = false;
            this.customWB2Button.Location = new System.Drawing.Point(123, 84);
            this.customWB2Button.Name = "customWB2Button";
            this.customWB2Button.NormalDisableImage = null;
            this.customWB2Button.NormalDisableImageLeft = null;
            this.customWB2Button.NormalDisableImageRight = null;
            this.customWB2Button.NormalDownImage = null;
            this.customWB2Button.NormalDownImageLeft = null;
            this.customWB2Button.NormalDownImageRight = null;
            this.customWB2Button.NormalHoverImage = null;
            this.customWB2Button.NormalHoverImageLeft = null;
            this.customWB2Button.NormalHoverImageRight = null;
            this.customWB2Button.NormalImage = null;
            this.customWB2Button.NormalImageLeft = null;
            this.customWB2Button.NormalImageRight = null;
            this.customWB2Button.SelectDisableImage = null;
            this.customWB2Button.SelectDisableImageLeft = null;
            this.customWB2Button.SelectDisableImageRight = null;
            this.customWB2Button.SelectDownImage = null;
            this.customWB2Button.SelectDownImageLeft = null;
            this.customWB2Button.SelectDownImageRight = null;
            this.customWB2Button.Selected = false;
            this.customWB2Button.SelectHoverImage = null;
            this.customWB2Button.SelectHoverImageLeft = null;
            this.customWB2Button.SelectHoverImageRight = null;
            this.customWB2Button.SelectImage = null;
            this.customWB2Button.SelectImageLeft = null;
            this.customWB2Button.SelectImageRight = null;
            this.customWB2Button.Size = new System.Drawing.Size(40, 20);
            this.customWB2Button.TabIndex = 6;
            this.customWB2Button.Text = "*AdjustWhiteBalanceCustom2";
            this.customWB2Button.Toggle = false;
            this.customWB2Button.UseVisualStyleBackColor = true;
            this.customWB2Button.VisibleText = true;
            this.customWB2Button.Click += new System.EventHandler(this.customWBButton_Click);
            // 
            // customWB1Button
            // 
            this.customWB1Button.BorderColor = System.Drawing.Color.Empty;
            this.customWB1Button.Down = false;
            this.customWB1Button.DrawBorder = false;
            this.customWB1Button.IconDisable = null;
            this.customWB1Button.IconDown = null;
            this.customWB1Button.IconHover = null;
            this.customWB1Button.IconNormal = null;
            this.customWB1Button.IconOffest = -1;
            this.customWB1Button.IconTextMargin = 0;
            this.customWB1Button.IsChecked = false;
            this.customWB1Button.IsValiableWidth = false;
            this.customWB1Button.Location = new System.Drawing.Point(81, 84);
            this.customWB1Button.Name = "customWB1Button";
            this.customWB1Button.NormalDisableImage = null;
            this.customWB1Button.NormalDisableImageLeft = null;
            this.customWB1Button.NormalDisableImageRight = null;
            this.customWB1Button.NormalDownImage = null;
            this.customWB1Button.NormalDownImageLeft = null;
            this.customWB1Button.NormalDownImageRight = null;
            this.customWB1Button.NormalHoverImage = null;
            this.customWB1Button.NormalHoverImageLeft = null;
            this.customWB1Button.NormalHoverImageRight = null;
            this.customWB1Button.NormalImage = null;
            this.customWB1Button.NormalImageLeft = null;
            this.customWB1Button.NormalImageRight = null;
            this.customWB1Button.SelectDisableImage = null;
            this.customWB1Button.SelectDisableImageLeft = null;
            this.customWB1Button.SelectDisableImageRight = null;
            this.customWB1Button.SelectDownImage = null;
            this.customWB1Button.SelectDownImageLeft = null;
            this.customWB1Button.SelectDownImageRight = null;
            this.customWB1Button.Selected = false;
            this.customWB1Button.SelectHoverImage = null;
            this.customWB1Button.SelectHoverImageLeft = null;
            this.customWB1Button.SelectHoverImageRight = null;
            this.customWB1Button.SelectImage = null;
            this.customWB1Button.SelectImageLeft = null;
            this.customWB1Button.SelectImageRight = null;
            this.customWB1Button.Size = new System.Drawing.Size(40, 20);
            this.customWB1Button.TabIndex = 5;
            this.customWB1Button.Text = "*AdjustWhiteBalanceCustom1";
            this.customWB1Button.Toggle = false;
            this.customWB1Button.UseVisualStyleBackColor = true;
            this.customWB1Button.VisibleText = true;
            this.customWB1Button.Click += new System.EventHandler(this.customWBButton_Click);
            // 
            // clearWhiteBalanceButton
            // 
            this.clearWhiteBalanceButton.BorderColor = System.Drawing.Color.Empty;
            this.clearWhiteBalanceButton.Down = false;
            this.clearWhiteBalanceButton.DrawBorder = false;
            this.clearWhiteBalanceButton.Enabled = false;
            this.clearWhiteBalanceButton.IconDisable = null;
            this.clearWhiteBalanceButton.IconDown = null;
            this.clearWhiteBalanceButton.IconHover = null;
            this.clearWhiteBalanceButton.IconNormal = null;
            this.clearWhiteBalanceButton.IconOffest = -1;
            this.clearWhiteBalanceButton.IconTextMargin = 0;
            this.clearWhiteBalanceButton.IsChecked = false;
            this.clearWhiteBalanceButton.IsValiableWidth = false;
            this.clearWhiteBalanceButton.Location = new System.Drawing.Point(231, 61);
            this.clearWhiteBalanceButton.Name = "clearWhiteBalanceButton";
            this.clearWhiteBalanceButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearWhiteBalanceButton.NormalDisableImageLeft = null;
            this.clearWhiteBalanceButton.NormalDisableImageRight = null;
            this.clearWhiteBalanceButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearWhiteBalanceButton.NormalDownImageLeft = null;
            this.clearWhiteBalanceButton.NormalDownImageRight = null;
            this.clearWhiteBalanceButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearWhiteBalanceButton.NormalHoverImageLeft = null;
            this.clearWhiteBalanceButton.NormalHoverImageRight = null;
            this.clearWhiteBalanceButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearWhiteBalanceButton.NormalImageLeft = null;
            this.clearWhiteBalanceButton.NormalImageRight = null;
            this.clearWhiteBalanceButton.SelectDisableImage = null;
            this.clearWhiteBalanceButton.SelectDisableImageLeft = null;
            this.clearWhiteBalanceButton.SelectDisableImageRight = null;
            this.clearWhiteBalanceButton.SelectDownImage = null;
            this.clearWhiteBalanceButton.SelectDownImageLeft = null;
            this.clearWhiteBalanceButton.SelectDownImageRight = null;
            this.clearWhiteBalanceButton.Selected = false;
            this.clearWhiteBalanceButton.SelectHoverImage = null;
            this.clearWhiteBalanceButton.SelectHoverImageLeft = null;
            this.clearWhiteBalanceButton.SelectHoverImageRight = null;
            this.clearWhiteBalanceButton.SelectImage = null;
            this.clearWhiteBalanceButton.SelectImageLeft = null;
            this.clearWhiteBalanceButton.SelectImageRight = null;
            this.clearWhiteBalanceButton.Size = new System.Drawing.Size(64, 20);
            this.clearWhiteBalanceButton.TabIndex = 3;
            this.clearWhiteBalanceButton.Tag = "";
            this.clearWhiteBalanceButton.Toggle = false;
            this.clearWhiteBalanceButton.UseVisualStyleBackColor = true;
            this.clearWhiteBalanceButton.VisibleText = false;
            this.clearWhiteBalanceButton.Click += new System.EventHandler(this.clearWhiteBalanceButton_Click);
            // 
            // colorTemparatureNumeric
            // 
            this.colorTemparatureNumeric.Enabled = false;
            this.colorTemparatureNumeric.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorTemparatureNumeric.Location = new System.Drawing.Point(231, 135);
            this.colorTemparatureNumeric.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.colorTemparatureNumeric.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.colorTemparatureNumeric.Name = "colorTemparatureNumeric";
            this.colorTemparatureNumeric.Size = new System.Drawing.Size(54, 19);
            this.colorTemparatureNumeric.TabIndex = 11;
            this.colorTemparatureNumeric.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.colorTemparatureNumeric.Visible = false;
            // 
            // digitalExposureNumeric
            // 
            this.digitalExposureNumeric.DecimalPlaces = 2;
            this.digitalExposureNumeric.Enabled = false;
            this.digitalExposureNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.digitalExposureNumeric.Location = new System.Drawing.Point(231, 31);
            this.digitalExposureNumeric.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            131072});
            this.digitalExposureNumeric.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147352576});
            this.digitalExposureNumeric.Name = "digitalExposureNumeric";
            this.digitalExposureNumeric.Size = new System.Drawing.Size(64, 19);
            this.digitalExposureNumeric.TabIndex = 2;
            // 
            // colorTemparatureUnitLabel
            // 
            this.colorTemparatureUnitLabel.Enabled = false;
            this.colorTemparatureUnitLabel.ForeColor = System.Drawing.Color.White;
            this.colorTemparatureUnitLabel.Location = new System.Drawing.Point(285, 137);
            this.colorTemparatureUnitLabel.Name = "colorTemparatureUnitLabel";
            this.colorTemparatureUnitLabel.Size = new System.Drawing.Size(15, 15);
            this.colorTemparatureUnitLabel.TabIndex = 0;
            this.colorTemparatureUnitLabel.Text = "K";
            this.colorTemparatureUnitLabel.Visible = false;
            // 
            // colorTemparatureTrackBar
            // 
            this.colorTemparatureTrackBar.AutoSize = false;
            this.colorTemparatureTrackBar.Enabled = false;
            this.colorTemparatureTrackBar.LargeChange = 1;
            this.colorTemparatureTrackBar.Location = new System.Drawing.Point(0, 134);
            this.colorTemparatureTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.colorTemparatureTrackBar.Maximum = 100;
            this.colorTemparatureTrackBar.Minimum = 20;
            this.colorTemparatureTrackBar.Name = "colorTemparatureTrackBar";
            this.colorTemparatureTrackBar.Size = new System.Drawing.Size(224, 20);
            this.colorTemparatureTrackBar.TabIndex = 10;
            this.colorTemparatureTrackBar.Tag = "";
            this.colorTemparatureTrackBar.TickFrequency = 100;
            this.colorTemparatureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.colorTemparatureTrackBar.Value = 20;
            this.colorTemparatureTrackBar.Visible = false;
            // 
            // whiteBalanceLabel
            // 
            this.whiteBalanceLabel.AutoSize = true;
            this.whiteBalanceLabel.ForeColor = System.Drawing.Color.White;
            this.whiteBalanceLabel.Location = new System.Drawing.Point(3, 65);
            this.whiteBalanceLabel.Name = "whiteBalanceLabel";
            this.whiteBalanceLabel.Size = new System.Drawing.Size(113, 12);
            this.whiteBalanceLabel.TabIndex = 0;
            this.whiteBalanceLabel.Text = "*AdjustWhiteBalance";
            // 
            // whiteBalanceComboBox
            // 
            this.whiteBalanceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.whiteBalanceComboBox.Enabled = false;
            this.whiteBalanceComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.whiteBalanceComboBox.FormattingEnabled = true;
            this.whiteBalanceComboBox.Icon = null;
            this.whiteBalanceComboBox.Location = new System.Drawing.Point(3, 110);
            this.whiteBalanceComboBox.Name = "whiteBalanceComboBox";
            this.whiteBalanceComboBox.Size = new System.Drawing.Size(224, 20);
            this.whiteBalanceComboBox.TabIndex = 9;
            this.whiteBalanceComboBox.Tag = "";
            // 
            // clearDigitalExposureButton
            // 
            this.clearDigitalExposureButton.BorderColor = System.Drawing.Color.Empty;
            this.clearDigitalExposureButton.Down = false;
            this.clearDigitalExposureButton.DrawBorder = false;
            this.clearDigitalExposureButton.Enabled = false;
            this.clearDigitalExposureButton.IconDisable = null;
            this.clearDigitalExposureButton.IconDown = null;
            this.clearDigitalExposureButton.IconHover = null;
            this.clearDigitalExposureButton.IconNormal = null;
            this.clearDigitalExposureButton.IconOffest = -1;
            this.clearDigitalExposureButton.IconTextMargin = 0;
            this.clearDigitalExposureButton.IsChecked = false;
            this.clearDigitalExposureButton.IsValiableWidth = false;
            this.clearDigitalExposureButton.Location = new System.Drawing.Point(231, 5);
            this.clearDigitalExposureButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearDigitalExposureButton.Name = "clearDigitalExposureButton";
            this.clearDigitalExposureButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearDigitalExposureButton.NormalDisableImageLeft = null;
            this.clearDigitalExposureButton.NormalDisableImageRight = null;
            this.clearDigitalExposureButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearDigitalExposureButton.NormalDownImageLeft = null;
            this.clearDigitalExposureButton.NormalDownImageRight = null;
            this.clearDigitalExposureButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearDigitalExposureButton.NormalHoverImageLeft = null;
            this.clearDigitalExposureButton.NormalHoverImageRight = null;
            this.clearDigitalExposureButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearDigitalExposureButton.NormalImageLeft = null;
            this.clearDigitalExposureButton.NormalImageRight = null;
            this.clearDigitalExposureButton.SelectDisableImage = null;
            this.clearDigitalExposureButton.SelectDisableImageLeft = null;
            this.clearDigitalExposureButton.SelectDisableImageRight = null;
            this.clearDigitalExposureButton.SelectDownImage = null;
            this.clearDigitalExposureButton.SelectDownImageLeft = null;
            this.clearDigitalExposureButton.SelectDownImageRight = null;
            this.clearDigitalExposureButton.Selected = false;
            this.clearDigitalExposureButton.SelectHoverImage = null;
            this.clearDigitalExposureButton.SelectHoverImageLeft = null;
            this.clearDigitalExposureButton.SelectHoverImageRight = null;
            this.clearDigitalExposureButton.SelectImage = null;
            this.clearDigitalExposureButton.SelectImageLeft = null;
            this.clearDigitalExposureButton.SelectImageRight = null;
            this.clearDigitalExposureButton.Size = new System.Drawing.Size(64, 20);
            this.clearDigitalExposureButton.TabIndex = 0;
            this.clearDigitalExposureButton.Tag = "ClearDigitalExposure";
            this.clearDigitalExposureButton.Toggle = false;
            this.clearDigitalExposureButton.UseVisualStyleBackColor = true;
            this.clearDigitalExposureButton.VisibleText = false;
            this.clearDigitalExposureButton.Click += new System.EventHandler(this.clearDigitalExposureButton_Click);
            // 
            // digitalExposureTrackBar
            // 
            this.digitalExposureTrackBar.AutoSize = false;
            this.digitalExposureTrackBar.Enabled = false;
            this.digitalExposureTrackBar.LargeChange = 1;
            this.digitalExposureTrackBar.Location = new System.Drawing.Point(0, 30);
            this.digitalExposureTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.digitalExposureTrackBar.Maximum = 18;
            this.digitalExposureTrackBar.Minimum = -18;
            this.digitalExposureTrackBar.Name = "digitalExposureTrackBar";
            this.digitalExposureTrackBar.Size = new System.Drawing.Size(224, 20);
            this.digitalExposureTrackBar.TabIndex = 1;
            this.digitalExposureTrackBar.Tag = "";
            this.digitalExposureTrackBar.TickFrequency = 0;
            this.digitalExposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // digitalExposureLabel
            // 
            this.digitalExposureLabel.AutoSize = true;
            this.digitalExposureLabel.ForeColor = System.Drawing.Color.White;
            this.digitalExposureLabel.Location = new System.Drawing.Point(3, 9);
            this.digitalExposureLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.digitalExposureLabel.Name = "digitalExposureLabel";
            this.digitalExposureLabel.Size = new System.Drawing.Size(99, 12);
            this.digitalExposureLabel.TabIndex = 0;
            this.digitalExposureLabel.Text = "*AdjustBrightness";
            // 
            // whiteBalanceAccordionPanel
            // 
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceControl);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftBLabel);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftALabel);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftABTrackBar);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftABNumeric);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftMLabel);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftGLabel);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftGMTrackBar);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceShiftGMNumeric);
            this.whiteBalanceAccordionPanel.Controls.Add(this.whiteBalanceSeparator);
            this.whiteBalanceAccordionPanel.Enabled = false;
            this.whiteBalanceAccordionPanel.Location = new System.Drawing.Point(0, 182);
            this.whiteBalanceAccordionPanel.Name = "whiteBalanceAccordionPanel";
            this.whiteBalanceAccordionPanel.Size = new System.Drawing.Size(298, 91);
            this.whiteBalanceAccordionPanel.TabIndex = 13;
            // 
            // whiteBalanceControl
            // 
            this.whiteBalanceControl.Invalid = false;
            this.whiteBalanceControl.Location = new System.Drawing.Point(4, 3);
            this.whiteBalanceControl.Name = "whiteBalanceControl";
            this.whiteBalanceControl.Size = new System.Drawing.Size(83, 83);
            this.whiteBalanceControl.TabIndex = 0;
            this.whiteBalanceControl.TabStop = false;
            this.whiteBalanceControl.ValueChanged += new System.EventHandler<Selnevel.Jalletor.App.View.CustomControl.DAPWBValueChangedEventArgs>(this.whiteBalanceControl_ValueChanged);
            // 
            // whiteBalanceShiftBLabel
            // 
            this.whiteBalanceShiftBLabel.AutoSize = true;
            this.whiteBalanceShiftBLabel.ForeColor = System.Drawing.Color.White;
            this.whiteBalanceShiftBLabel.Location = new System.Drawing.Point(89, 7);
            this.whiteBalanceShiftBLabel.Name = "whiteBalanceShiftBLabel";
            this.whiteBalanceShiftBLabel.Size = new System.Drawing.Size(13, 12);
            this.whiteBalanceShiftBLabel.TabIndex = 1;
            this.whiteBalanceShiftBLabel.Text = "B";
            // 
            // whiteBalanceShiftALabel
            // 
            this.whiteBalanceShiftALabel.AutoSize = true;
            this.whiteBalanceShiftALabel.ForeColor = System.Drawing.Color.White;
            this.whiteBalanceShiftALabel.Location = new System.Drawing.Point(212, 7);
            this.whiteBalanceShiftALabel.Name = "whiteBalanceShiftALabel";
            this.whiteBalanceShiftALabel.Size = new System.Drawing.Size(13, 12);
            this.whiteBalanceShiftALabel.TabIndex = 2;
            this.whiteBalanceShiftALabel.Text = "A";
            // 
            // whiteBalanceShiftABTrackBar
            // 
            this.whiteBalanceShiftABTrackBar.AutoSize = false;
            this.whiteBalanceShiftABTrackBar.LargeChange = 1;
            this.whiteBalanceShiftABTrackBar.Location = new System.Drawing.Point(88, 18);
            this.whiteBalanceShiftABTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.whiteBalanceShiftABTrackBar.Minimum = -10;
            this.whiteBalanceShiftABTrackBar.Name = "whiteBalanceShiftABTrackBar";
            this.whiteBalanceShiftABTrackBar.Size = new System.Drawing.Size(136, 20);
            this.whiteBalanceShiftABTrackBar.TabIndex = 0;
            this.whiteBalanceShiftABTrackBar.Tag = "";
            this.whiteBalanceShiftABTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // whiteBalanceShiftABNumeric
            // 
            this.whiteBalanceShiftABNumeric.DecimalPlaces = 1;
            this.whiteBalanceShiftABNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.whiteBalanceShiftABNumeric.Location = new System.Drawing.Point(231, 19);
            this.whiteBalanceShiftABNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.whiteBalanceShiftABNumeric.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.whiteBalanceShiftABNumeric.Name = "whiteBalanceShiftABNumeric";
            this.whiteBalanceShiftABNumeric.Size = new System.Drawing.Size(64, 19);
            this.whiteBalanceShiftABNumeric.TabIndex = 1;
            // 
            // whiteBalanceShiftMLabel
            // 
            this.whiteBalanceShiftMLabel.AutoSize = true;
            this.whiteBalanceShiftMLabel.ForeColor = System.Drawing.Color.White;
            this.whiteBalanceShiftMLabel.Location = new System.Drawing.Point(89, 48);
            this.whiteBalanceShiftMLabel.Name = "whiteBalanceShiftMLabel";
            this.whiteBalanceShiftMLabel.Size = new System.Drawing.Size(14, 12);
            this.whiteBalanceShiftMLabel.TabIndex = 5;
            this.whiteBalanceShiftMLabel.Text = "M";
            // 
            // whiteBalanceShiftGLabel
            // 
            this.whiteBalanceShiftGLabel.AutoSize = true;
            this.whiteBalanceShiftGLabel.ForeColor = System.Drawing.Color.White;
            this.whiteBalanceShiftGLabel.Location = new System.Drawing.Point(212, 48);
            this.whiteBalanceShiftGLabel.Name = "whiteBalanceShiftGLabel";
            this.whiteBalanceShiftGLabel.Size = new System.Drawing.Size(13, 12);
            this.whiteBalanceShiftGLabel.TabIndex = 6;
            this.whiteBalanceShiftGLabel.Text = "G";
            // 
            // whiteBalanceShiftGMTrackBar
            // 
            this.whiteBalanceShiftGMTrackBar.AutoSize = false;
            this.whiteBalanceShiftGMTrackBar.LargeChange = 1;
            this.whiteBalanceShiftGMTrackBar.Location = new System.Drawing.Point(89, 60);
            this.whiteBalanceShiftGMTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.whiteBalanceShiftGMTrackBar.Minimum = -10;
            this.whiteBalanceShiftGMTrackBar.Name = "whiteBalanceShiftGMTrackBar";
            this.whiteBalanceShiftGMTrackBar.Size = new System.Drawing.Size(136, 20);
            this.whiteBalanceShiftGMTrackBar.TabIndex = 2;
            this.whiteBalanceShiftGMTrackBar.Tag = "";
            this.whiteBalanceShiftGMTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // whiteBalanceShiftGMNumeric
            // 
            this.whiteBalanceShiftGMNumeric.DecimalPlaces = 1;
            this.whiteBalanceShiftGMNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.whiteBalanceShiftGMNumeric.Location = new System.Drawing.Point(231, 61);
            this.whiteBalanceShiftGMNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.whiteBalanceShiftGMNumeric.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.whiteBalanceShiftGMNumeric.Name = "whiteBalanceShiftGMNumeric";
            this.whiteBalanceShiftGMNumeric.Size = new System.Drawing.Size(64, 19);
            this.whiteBalanceShiftGMNumeric.TabIndex = 3;
            // 
            // whiteBalanceSeparator
            // 
            this.whiteBalanceSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.whiteBalanceSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.whiteBalanceSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.whiteBalanceSeparator.Location = new System.Drawing.Point(3, 89);
            this.whiteBalanceSeparator.Name = "whiteBalanceSeparator";
            this.whiteBalanceSeparator.Size = new System.Drawing.Size(292, 2);
            this.whiteBalanceSeparator.TabIndex = 9;
            this.whiteBalanceSeparator.TabStop = false;
            // 
            // detailAccordionPanel
            // 
            this.detailAccordionPanel.Controls.Add(this.contrastPanel);
            this.detailAccordionPanel.Controls.Add(this.shadowPanel);
            this.detailAccordionPanel.Controls.Add(this.hilightPanel);
            this.detailAccordionPanel.Controls.Add(this.pictureStyleDetailPanel);
            this.detailAccordionPanel.Controls.Add(this.sharpnessPanel);
            this.detailAccordionPanel.Location = new System.Drawing.Point(0, 778);
            this.detailAccordionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailAccordionPanel.Name = "detailAccordionPanel";
            this.detailAccordionPanel.Size = new System.Drawing.Size(298, 255);
            this.detailAccordionPanel.TabIndex = 20;
            // 
            // contrastPanel
            // 
            this.contrastPanel.Controls.Add(this.contrastTrackBar);
            this.contrastPanel.Controls.Add(this.contrastLabel);
            this.contrastPanel.Controls.Add(this.contrastNumeric);
            this.contrastPanel.Enabled = false;
            this.contrastPanel.Location = new System.Drawing.Point(0, 3);
            this.contrastPanel.Name = "contrastPanel";
            this.contrastPanel.Size = new System.Drawing.Size(301, 23);
            this.contrastPanel.TabIndex = 0;
            // 
            // contrastTrackBar
            // 
            this.contrastTrackBar.AutoSize = false;
            this.contrastTrackBar.LargeChange = 1;
            this.contrastTrackBar.Location = new System.Drawing.Point(130, 2);
            this.contrastTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.contrastTrackBar.Maximum = 4;
            this.contrastTrackBar.Minimum = -4;
            this.contrastTrackBar.Name = "contrastTrackBar";
            this.contrastTrackBar.Size = new System.Drawing.Size(92, 20);
            this.contrastTrackBar.TabIndex = 1;
            this.contrastTrackBar.Tag = "";
            this.contrastTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // contrastLabel
            // 
            this.contrastLabel.AutoSize = true;
            this.contrastLabel.ForeColor = System.Drawing.Color.White;
            this.contrastLabel.Location = new System.Drawing.Point(3, 6);
            this.contrastLabel.Name = "contrastLabel";
            this.contrastLabel.Size = new System.Drawing.Size(118, 12);
            this.contrastLabel.TabIndex = 0;
            this.contrastLabel.Text = "*AdjustDetailContrast";
            // 
            // contrastNumeric
            // 
            this.contrastNumeric.DecimalPlaces = 1;
            this.contrastNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.contrastNumeric.Location = new System.Drawing.Point(231, 3);
            this.contrastNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.contrastNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.contrastNumeric.Name = "contrastNumeric";
            this.contrastNumeric.Size = new System.Drawing.Size(64, 19);
            this.contrastNumeric.TabIndex = 2;
            // 
            // shadowPanel
            // 
            this.shadowPanel.Controls.Add(this.shadowLabel);
            this.shadowPanel.Controls.Add(this.shadowNumeric);
            this.shadowPanel.Controls.Add(this.shadowTrackBar);
            this.shadowPanel.Enabled = false;
            this.shadowPanel.Location = new System.Drawing.Point(0, 26);
            this.shadowPanel.Name = "shadowPanel";
            this.shadowPanel.Size = new System.Drawing.Size(301, 23);
            this.shadowPanel.TabIndex = 1;
            // 
            // shadowLabel
            // 
            this.shadowLabel.AutoSize = true;
            this.shadowLabel.ForeColor = System.Drawing.Color.White;
            this.shadowLabel.Location = new System.Drawing.Point(3, 6);
            this.shadowLabel.Name = "shadowLabel";
            this.shadowLabel.Size = new System.Drawing.Size(113, 12);
            this.shadowLabel.TabIndex = 0;
            this.shadowLabel.Text = "*AdjustDetailShadow";
            // 
            // shadowNumeric
            // 
            this.shadowNumeric.DecimalPlaces = 1;
            this.shadowNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.shadowNumeric.Location = new System.Drawing.Point(231, 3);
            this.shadowNumeric.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.shadowNumeric.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.shadowNumeric.Name = "shadowNumeric";
            this.shadowNumeric.Size = new System.Drawing.Size(64, 19);
            this.shadowNumeric.TabIndex = 2;
            // 
            // shadowTrackBar
            // 
            this.shadowTrackBar.AutoSize = false;
            this.shadowTrackBar.LargeChange = 1;
            this.shadowTrackBar.Location = new System.Drawing.Point(130, 2);
            this.shadowTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.shadowTrackBar.Maximum = 5;
            this.shadowTrackBar.Minimum = -5;
            this.shadowTrackBar.Name = "shadowTrackBar";
            this.shadowTrackBar.Size = new System.Drawing.Size(92, 20);
            this.shadowTrackBar.TabIndex = 1;
            this.shadowTrackBar.Tag = "";
            this.shadowTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // hilightPanel
            // 
            this.hilightPanel.Controls.Add(this.highlightLabel);
            this.hilightPanel.Controls.Add(this.highlightTrackBar);
            this.hilightPanel.Controls.Add(this.highlightNumeric);
            this.hilightPanel.Enabled = false;
            this.hilightPanel.Location = new System.Drawing.Point(0, 49);
            this.hilightPanel.Name = "hilightPanel";
            this.hilightPanel.Size = new System.Drawing.Size(301, 23);
            this.hilightPanel.TabIndex = 2;
            // 
            // highlightLabel
            // 
            this.highlightLabel.AutoSize = true;
            this.highlightLabel.ForeColor = System.Drawing.Color.White;
            this.highlightLabel.Location = new System.Drawing.Point(3, 6);
            this.highlightLabel.Name = "highlightLabel";
            this.highlightLabel.Size = new System.Drawing.Size(119, 12);
            this.highlightLabel.TabIndex = 0;
            this.highlightLabel.Text = "*AdjustDetailHighlight";
            // 
            // highlightTrackBar
            // 
            this.highlightTrackBar.AutoSize = false;
            this.highlightTrackBar.LargeChange = 1;
            this.highlightTrackBar.Location = new System.Drawing.Point(130, 2);
            this.highlightTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.highlightTrackBar.Maximum = 5;
            this.highlightTrackBar.Minimum = -5;
            this.highlightTrackBar.Name = "highlightTrackBar";
            this.highlightTrackBar.Size = new System.Drawing.Size(92, 20);
            this.highlightTrackBar.TabIndex = 1;
            this.highlightTrackBar.Tag = "";
            this.highlightTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // highlightNumeric
            // 
            this.highlightNumeric.DecimalPlaces = 1;
            this.highlightNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.highlightNumeric.Location = new System.Drawing.Point(231, 3);
            this.highlightNumeric.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.highlightNumeric.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.highlightNumeric.Name = "highlightNumeric";
            this.highlightNumeric.Size = new System.Drawing.Size(64, 19);
            this.highlightNumeric.TabIndex = 2;
            // 
            // pictureStyleDetailPanel
            // 
            this.pictureStyleDetailPanel.Controls.Add(this.colorSaturationLabel);
            this.pictureStyleDetailPanel.Controls.Add(this.colorToneLabel);
            this.pictureStyleDetailPanel.Controls.Add(this.colorToneTrackBar);
            this.pictureStyleDetailPanel.Controls.Add(this.colorSaturationTrackBar);
            this.pictureStyleDetailPanel.Controls.Add(this.filterEffectComboBox);
            this.pictureStyleDetailPanel.Controls.Add(this.toningEffectComboBox);
            this.pictureStyleDetailPanel.Controls.Add(this.colorToneNumeric);
            this.pictureStyleDetailPanel.Controls.Add(this.colorSaturationNumeric);
            this.pictureStyleDetailPanel.Enabled = false;
            this.pictureStyleDetailPanel.Location = new System.Drawing.Point(0, 72);
            this.pictureStyleDetailPanel.Name = "pictureStyleDetailPanel";
            this.pictureStyleDetailPanel.Size = new System.Drawing.Size(298, 46);
            this.pictureStyleDetailPanel.TabIndex = 3;
            // 
            // colorSaturationLabel
            // 
            this.colorSaturationLabel.AutoSize = true;
            this.colorSaturationLabel.ForeColor = System.Drawing.Color.White;
            this.colorSaturationLabel.Location = new System.Drawing.Point(3, 29);
            this.colorSaturationLabel.Name = "colorSaturationLabel";
            this.colorSaturationLabel.Size = new System.Drawing.Size(153, 12);
            this.colorSaturationLabel.TabIndex = 4;
            this.colorSaturationLabel.Text = "*AdjustDetailColorSaturation";
            // 
            // colorToneLabel
            // 
            this.colorToneLabel.AutoSize = true;
            this.colorToneLabel.ForeColor = System.Drawing.Color.White;
            this.colorToneLabel.Location = new System.Drawing.Point(3, 6);
            this.colorToneLabel.Name = "colorToneLabel";
            this.colorToneLabel.Size = new System.Drawing.Size(126, 12);
            this.colorToneLabel.TabIndex = 0;
            this.colorToneLabel.Text = "*AdjustDetailColorTone";
            // 
            // colorToneTrackBar
            // 
            this.colorToneTrackBar.AutoSize = false;
            this.colorToneTrackBar.LargeChange = 1;
            this.colorToneTrackBar.Location = new System.Drawing.Point(130, 2);
            this.colorToneTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.colorToneTrackBar.Maximum = 4;
            this.colorToneTrackBar.Minimum = -4;
            this.colorToneTrackBar.Name = "colorToneTrackBar";
            this.colorToneTrackBar.Size = new System.Drawing.Size(92, 20);
            this.colorToneTrackBar.TabIndex = 2;
            this.colorToneTrackBar.Tag = "";
            this.colorToneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // colorSaturationTrackBar
            // 
            this.colorSaturationTrackBar.AutoSize = false;
            this.colorSaturationTrackBar.LargeChange = 1;
            this.colorSaturationTrackBar.Location = new System.Drawing.Point(130, 25);
            this.colorSaturationTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.colorSaturationTrackBar.Maximum = 4;
            this.colorSaturationTrackBar.Minimum = -4;
            this.colorSaturationTrackBar.Name = "colorSaturationTrackBar";
            this.colorSaturationTrackBar.Size = new System.Drawing.Size(92, 20);
            this.colorSaturationTrackBar.TabIndex = 6;
            this.colorSaturationTrackBar.Tag = "";
            this.colorSaturationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // filterEffectComboBox
            // 
            this.filterEffectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterEffectComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.filterEffectComboBox.FormattingEnabled = true;
            this.filterEffectComboBox.Location = new System.Drawing.Point(102, 2);
            this.filterEffectComboBox.Name = "filterEffectComboBox";
            this.filterEffectComboBox.Size = new System.Drawing.Size(120, 20);
            this.filterEffectComboBox.TabIndex = 1;
            this.filterEffectComboBox.Tag = "";
            // 
            // toningEffectComboBox
            // 
            this.toningEffectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toningEffectComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toningEffectComboBox.FormattingEnabled = true;
            this.toningEffectComboBox.Location = new System.Drawing.Point(102, 25);
            this.toningEffectComboBox.Name = "toningEffectComboBox";
            this.toningEffectComboBox.Size = new System.Drawing.Size(120, 20);
            this.toningEffectComboBox.TabIndex = 5;
            this.toningEffectComboBox.Tag = "";
            // 
            // colorToneNumeric
            // 
            this.colorToneNumeric.DecimalPlaces = 1;
            this.colorToneNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.colorToneNumeric.Location = new System.Drawing.Point(231, 3);
            this.colorToneNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.colorToneNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.colorToneNumeric.Name = "colorToneNumeric";
            this.colorToneNumeric.Size = new System.Drawing.Size(64, 19);
            this.colorToneNumeric.TabIndex = 3;
            // 
            // colorSaturationNumeric
            // 
            this.colorSaturationNumeric.DecimalPlaces = 1;
            this.colorSaturationNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.colorSaturationNumeric.Location = new System.Drawing.Point(231, 26);
            this.colorSaturationNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.colorSaturationNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.colorSaturationNumeric.Name = "colorSaturationNumeric";
            this.colorSaturationNumeric.Size = new System.Drawing.Size(64, 19);
            this.colorSaturationNumeric.TabIndex = 7;
            // 
            // sharpnessPanel
            // 
            this.sharpnessPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sharpnessPanel.Enabled = false;
            this.sharpnessPanel.Location = new System.Drawing.Point(0, 118);
            this.sharpnessPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.sharpnessPanel.Name = "sharpnessPanel";
            this.sharpnessPanel.Size = new System.Drawing.Size(298, 133);
            this.sharpnessPanel.TabIndex = 21;
            // 
            // clarityPanel
            // 
            this.clarityPanel.Controls.Add(this.clarityTrackBar);
            this.clarityPanel.Controls.Add(this.clarityNumeric);
            this.clarityPanel.Controls.Add(this.clarityLabel);
            this.clarityPanel.Controls.Add(this.claritySeparator);
            this.clarityPanel.Controls.Add(this.clearClarityButton);
            this.clarityPanel.Location = new System.Drawing.Point(0, 379);
            this.clarityPanel.Name = "clarityPanel";
            this.clarityPanel.Size = new System.Drawing.Size(298, 76);
            this.clarityPanel.TabIndex = 15;
            // 
            // clarityTrackBar
            // 
            this.clarityTrackBar.AutoSize = false;
            this.clarityTrackBar.Enabled = false;
            this.clarityTrackBar.LargeChange = 1;
            this.clarityTrackBar.Location = new System.Drawing.Point(0, 30);
            this.clarityTrackBar.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.clarityTrackBar.Maximum = 4;
            this.clarityTrackBar.Minimum = -4;
            this.clarityTrackBar.Name = "clarityTrackBar";
            this.clarityTrackBar.Size = new System.Drawing.Size(224, 20);
            this.clarityTrackBar.TabIndex = 1;
            this.clarityTrackBar.Tag = "";
            this.clarityTrackBar.TickFrequency = 0;
            this.clarityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // clarityNumeric
            // 
            this.clarityNumeric.Enabled = false;
            this.clarityNumeric.Location = new System.Drawing.Point(231, 31);
            this.clarityNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.clarityNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.clarityNumeric.Name = "clarityNumeric";
            this.clarityNumeric.Size = new System.Drawing.Size(64, 19);
            this.clarityNumeric.TabIndex = 2;
            // 
            // clarityLabel
            // 
            this.clarityLabel.AutoSize = true;
            this.clarityLabel.ForeColor = System.Drawing.Color.White;
            this.clarityLabel.Location = new System.Drawing.Point(3, 9);
            this.clarityLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.clarityLabel.Name = "clarityLabel";
            this.clarityLabel.Size = new System.Drawing.Size(43, 12);
            this.clarityLabel.TabIndex = 12;
            this.clarityLabel.Text = "*clarity";
            // 
            // claritySeparator
            // 
            this.claritySeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.claritySeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.claritySeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.claritySeparator.Location = new System.Drawing.Point(3, 74);
            this.claritySeparator.Name = "claritySeparator";
            this.claritySeparator.Size = new System.Drawing.Size(292, 2);
            this.claritySeparator.TabIndex = 1;
            this.claritySeparator.TabStop = false;
            // 
            // clearClarityButton
            // 
            this.clearClarityButton.BorderColor = System.Drawing.Color.Empty;
            this.clearClarityButton.Down = false;
            this.clearClarityButton.DrawBorder = false;
            this.clearClarityButton.IconDisable = null;
            this.clearClarityButton.IconDown = null;
            this.clearClarityButton.IconHover = null;
            this.clearClarityButton.IconNormal = null;
            this.clearClarityButton.IconOffest = -1;
            this.clearClarityButton.IconTextMargin = 0;
            this.clearClarityButton.IsChecked = false;
            this.clearClarityButton.IsValiableWidth = false;
            this.clearClarityButton.Location = new System.Drawing.Point(233, 3);
            this.clearClarityButton.Name = "clearClarityButton";
            this.clearClarityButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearClarityButton.NormalDisableImageLeft = null;
            this.clearClarityButton.NormalDisableImageRight = null;
            this.clearClarityButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearClarityButton.NormalDownImageLeft = null;
            this.clearClarityButton.NormalDownImageRight = null;
            this.clearClarityButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearClarityButton.NormalHoverImageLeft = null;
            this.clearClarityButton.NormalHoverImageRight = null;
            this.clearClarityButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearClarityButton.NormalImageLeft = null;
            this.clearClarityButton.NormalImageRight = null;
            this.clearClarityButton.SelectDisableImage = null;
            this.clearClarityButton.SelectDisableImageLeft = null;
            this.clearClarityButton.SelectDisableImageRight = null;
            this.clearClarityButton.SelectDownImage = null;
            this.clearClarityButton.SelectDownImageLeft = null;
            this.clearClarityButton.SelectDownImageRight = null;
            this.clearClarityButton.Selected = false;
            this.clearClarityButton.SelectHoverImage = null;
            this.clearClarityButton.SelectHoverImageLeft = null;
            this.clearClarityButton.SelectHoverImageRight = null;
            this.clearClarityButton.SelectImage = null;
            this.clearClarityButton.SelectImageLeft = null;
            this.clearClarityButton.SelectImageRight = null;
            this.clearClarityButton.Size = new System.Drawing.Size(64, 20);
            this.clearClarityButton.TabIndex = 0;
            this.clearClarityButton.Tag = "";
            this.clearClarityButton.Toggle = false;
            this.clearClarityButton.UseVisualStyleBackColor = true;
            this.clearClarityButton.VisibleText = false;
            this.clearClarityButton.Click += new System.EventHandler(this.clearClarityButton_Click);
            // 
            // DAPToolPaletteBasicView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.clarityPanel);
            this.Controls.Add(this.digitalExposureLabel);
            this.Controls.Add(this.clearDigitalExposureButton);
            this.Controls.Add(this.digitalExposureTrackBar);
            this.Controls.Add(this.digitalExposureNumeric);
            this.Controls.Add(this.digitalExposureSeparator);
            this.Controls.Add(this.whiteBalanceLabel);
            this.Controls.Add(this.clearWhiteBalanceButton);
            this.Controls.Add(this.clickWhiteBalanceButton);
            this.Controls.Add(this.customWB2Button);
            this.Controls.Add(this.customWB1Button);
            this.Controls.Add(this.customWB3Button);
            this.Controls.Add(this.entryCustomWBButton);
            this.Controls.Add(this.whiteBalanceComboBox);
            this.Controls.Add(this.colorTemparatureTrackBar);
            this.Controls.Add(this.colorTemparatureNumeric);
            this.Controls.Add(this.colorTemparatureUnitLabel);
            this.Controls.Add(this.whiteBalanceAccordionControl);
            this.Controls.Add(this.whiteBalanceAccordionPanel);
            this.Controls.Add(this.autoLightingOptimizerBackPanel);
            this.Controls.Add(this.pictureStylePanel);
            this.Controls.Add(this.gammaAccordionControl);
            this.Controls.Add(this.gammaAccordionPanel);
            this.Controls.Add(this.detailAccordionControl);
            this.Controls.Add(this.detailAccordionPanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteBasicView";
            this.Size = new System.Drawing.Size(298, 1043);
            this.Tag = "基本";
            this.autoLightingOptimizerBackPanel.ResumeLayout(false);
            this.gammaAccordionPanel.ResumeLayout(false);
            this.gammaAccordionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blackPointNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.midPointNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whitePointNumeric)).EndInit();
            this.pictureStylePanel.ResumeLayout(false);
            this.pictureStylePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTemparatureNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalExposureNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTemparatureTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalExposureTrackBar)).EndInit();
            this.whiteBalanceAccordionPanel.ResumeLayout(false);
            this.whiteBalanceAccordionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftABTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftABNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftGMTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBalanceShiftGMNumeric)).EndInit();
            this.detailAccordionPanel.ResumeLayout(false);
            this.contrastPanel.ResumeLayout(false);
            this.contrastPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumeric)).EndInit();
            this.shadowPanel.ResumeLayout(false);
            this.shadowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowTrackBar)).EndInit();
            this.hilightPanel.ResumeLayout(false);
            this.hilightPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.highlightTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highlightNumeric)).EndInit();
            this.pictureStyleDetailPanel.ResumeLayout(false);
            this.pictureStyleDetailPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorToneTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorToneNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationNumeric)).EndInit();
            this.clarityPanel.ResumeLayout(false);
            this.clarityPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clarityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clarityNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 非公開メソッド
    }
}
