/*
 * Shows and edits the noise-reduction settings of the selected image in a tool-palette tab:
 * luminance and chrominance noise, color moiré reduction, PBR, the raw-movie variants, and an
 * embedded sharpness panel. GetPropertyDataFromImage reads each property from the DSFImage into a
 * PropertiesValidChecker field that holds a value and a validity flag. SetPropertyDataToControls
 * then queues a UI-thread update that copies those values into the slider/checkbox helpers and
 * enables each control group from its flag. User edits go the other way: helper events reach
 * numericUpDown_ValueChanged, uintNumericUpDown_ValueChanged or checkBox_CheckedChanged, which
 * send property ID and value requests to mainController. The constructor builds the controls
 * first, then wires text, controller events and helpers, and shows either the still-image or the
 * raw-movie panel depending on mainController.IsMainApp.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dsf.DPPM;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.PropertyBits;
using Selnevel.Jalletor.Dsf.Image.Subject;
using DAPStrings.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using static Selnevel.Jalletor.App.View.CustomControl.DAPSharpnessPanel;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>
    /// トーンパレットのノイズリダクションView
    /// </summary>
    public partial class DAPToolPaletteNRView : DAPToolPaletteWithSmallWindowView
    {
        #region Members
        /// <summary>
        /// Each DCFSliderEditHelper pairs one track bar with one numeric box. The yNoise and cNoise
        /// helpers drive the still-image luminance (0–20) and chrominance (0–20) rows.
        /// </summary>
        private DCFSliderEditHelper yNoiseDetenteHelper;
        private DCFSliderEditHelper cNoiseDetenteHelper;

        // RAW動画
        private DCFCheckBoxHelper colorMoireReductionStateHelper;
        /// <summary>
        /// Its ValueChanged goes to uintNumericUpDown_ValueChanged rather than the double/int
        /// handler, because the color moiré strength is sent as a uint (0–5).
        /// </summary>
        private DCFSliderEditHelper colorMoireReductionStrengthHelper;
        /// <summary>
        /// The raw-movie state checkbox and its two integer sliders (−10..10) live in
        /// rawMovieNoiseReductionPanel, which is shown only when mainController.IsMainApp is false.
        /// </summary>
        private DCFCheckBoxHelper rawMovieNoiseReductionStateHelper;
        private DCFSliderEditHelper rawMovieYNoiseDetenteHelper;
        private DCFSliderEditHelper rawMovieCNoiseDetenteHelper;
        // PBR
        private DCFCheckBoxHelper pbrNoiseReductionStateHelper;
        /// <summary>
        /// Drives the PBR track bar and numeric box, whose designer range is −4..4 with one decimal
        /// place.
        /// </summary>
        private DCFSliderEditHelper pbrNoiseReductionValueHelper;

        /// <summary>
        /// Groups of controls that are enabled or disabled together through
        /// DAPControlDisableInvisibleManager. They are filled by CreateEnableControls in the
        /// constructor and are null before that call.
        /// </summary>
        private Control[] ycNoiseReductionControls;
        private Control[] yNoiseReductionControls;
        private Control[] cNoiseReductionControls;
        private Control[] colorMoireReductionStateControls;
        private Control[] colorMoireReductionValueControls;
        private Control[] rawMovieNoiseReductionControls;
        private Control[] rawMovieYCNoiseReductionControls;
        private Control[] pbrNoiseReductionStateControls;
        private Control[] pbrNoiseReductionValueControls;

        /// <summary>
        /// Holds the last read value and whether it was usable. For ycNoiseReductionChecker only
        /// the flag matters: the value is always set to 0, and the flag is true when both Y and C
        /// read OK, or when the color moiré strength read OK (&amp;&amp; binds tighter than ||).
        /// That flag gates the still-image clear button.
        /// </summary>
        private PropertiesValidChecker<double> ycNoiseReductionChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> yNoiseReductionChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<double> cNoiseReductionChecker = new PropertiesValidChecker<double>();
        private PropertiesValidChecker<bool> colorMoireReductionStateChecker = new PropertiesValidChecker<bool>();
        /// <summary>
        /// Typed uint because ColorMoireReductionStrength is read through the uint overload of
        /// GetPropertyDataWithID.
        /// </summary>
        private PropertiesValidChecker<uint> colorMoireReductionStrengthChecker = new PropertiesValidChecker<uint>();

        // RAW動画
        private PropertiesValidChecker<bool> rawMovieNoiseReductionChecker = new PropertiesValidChecker<bool>();
        /// <summary>
        /// The raw-movie luminance and chrominance values are whole numbers and are read and sent
        /// as int, unlike the still-image ones, which are doubles.
        /// </summary>
        private PropertiesValidChecker<int> rawMovieYNoiseReductionChecker = new PropertiesValidChecker<int>();
        private PropertiesValidChecker<int> rawMovieCNoiseReductionChecker = new PropertiesValidChecker<int>();

        // PBR
        private PropertiesValidChecker<bool> pbrNoiseReductionStateChecker = new PropertiesValidChecker<bool>();
        /// <summary>
        /// Only valid when the PBR read succeeded and the PBR state is on; see
        /// GetPropertyDataFromImage.
        /// </summary>
        private PropertiesValidChecker<double> pbrNoiseReductionValueChecker = new PropertiesValidChecker<double>();
        #endregion

        #region プロパティ
        /// <summary>
        /// UIの境界
        /// </summary>
        public override int DispMinHeight { get { return bottomPanel.Top; } }

        /// <summary>
        /// 編集中か
        /// </summary>
        protected override bool IsEditing
        {
            // True while any numeric entry box has keyboard focus or the sharpness panel reports
            // it is editing. Track bars and checkboxes are not counted.
            get
            {
                return yNoiseReductionNumeric.Focused
                    || cNoiseReductionNumeric.Focused
                    || colorMoireReductionStrengthNumeric.Focused
                    || rawMovieYNoiseReductionNumeric.Focused || rawMovieCNoiseReductionNumeric.Focused
                    || pbrNoiseReductionNumeric.Focused
                    || sharpnessPanel.IsEditing;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">コントローラ</param>
        /// <param name="name">ビュー名</param>
        public DAPToolPaletteNRView(Controller.DAPController mainController, string name) : base(mainController, name, Dsf.DPPMWare.JalletorToolPaletteTabID.NOISE)
        {
            // Must run first: every later step in the constructor touches controls that only exist
            // after this call.
            InitializeComponent();

            // DoubleBufferの有効化
            this.DoubleBuffered = true;

            #region Viewの基本処理
            // Captured before UpdateAccordionPanelLocation moves bottomPanel, so it holds the
            // designer position (586). DispMinHeight, by contrast, reads bottomPanel.Top at the
            // time it is asked.
            DefaultViewHeight = bottomPanel.Top;

            // The order below puts localized text and tooltips on the designer controls, then
            // subscribes to controller and sharpness-panel events.
            SetBackColor();
            SetControlText();
            AddNotifyEventHadler();
            SharpnessPanelEventHadler();
            SetToolTip();
            #endregion

            #region HelperAPIの初期化
            // Helpers are created before the enable arrays. Both are needed before any image data
            // arrives, because SetPropertyDataToControls uses them together.
            InitControlHelper();
            CreateEnableControls();
            #endregion

            #region AccordionPanelの初期化
            // The accordion takes smallWindowAccordionPanel as its collapsible content. Its
            // open/close event triggers the relayout in acdPanel_AccordionOpenCloseChanged.
            this.smallWindowAccordionControl.SetContents(this.smallWindowAccordionPanel);
            this.smallWindowAccordionControl.Text = Resources.LOCAL0234;
            this.smallWindowAccordionControl.OnAccordionOpenCloseChanged += this.acdPanel_AccordionOpenCloseChanged;
            // 小窓Panelの位置の調整
            UpdateAccordionPanelLocation();
            #endregion

            // 静止画・RAW動画の結果によってノイズリダクションの設定を隠す
            noiseReductionPanel.Visible = mainController.IsMainApp;
            // noiseReductionPanel and rawMovieNoiseReductionPanel are both designed at (0,0) with
            // the same size, so exactly one of them shows: still-image controls in the main app,
            // raw-movie controls otherwise.
            rawMovieNoiseReductionPanel.Visible = !mainController.IsMainApp;

            // クラウド対応OSか確認
            mainController.EventCloudIsSupportedOS.Request();
            // The PBR row is made visible whatever the cloud-support request returns.
            pbrNoiseReductionPanel.Visible = true;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 全部をリセットするボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearNoiseReduction_Click(object sender, EventArgs e)
        {
            // Reverts the still-image items: PBR, luminance, chrominance and color moiré strength.
            RevertRecipeItems(new uint[] { PropertyIDConstants.PBRNoiseReduction, PropertyIDConstants.YNoiseReduction, PropertyIDConstants.CNoiseReduction, PropertyIDConstants.ColorMoireReductionStrength });
        }

        /// <summary>
        /// Reverts the raw-movie items. Unlike the still-image button, this list also includes the
        /// raw-movie noise-reduction on/off state.
        /// </summary>
        private void ClearRawMovieNoiseReduction_Click(object sender, EventArgs e)
        {
            // PBR and color moiré strength are reverted here too, together with the raw-movie
            // state and its two values.
            RevertRecipeItems(new uint[] { PropertyIDConstants.PBRNoiseReduction, PropertyIDConstants.RAWMovieNoiseReductionState, PropertyIDConstants.RAWMovieYNoiseReduction, PropertyIDConstants.RAWMovieCNoiseReduction, PropertyIDConstants.ColorMoireReductionStrength });
        }

        #region コントロール値の反映
        /// <summary>
        /// スライダー付きドロップダウンリストの値を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // propertyId and the value come from which numeric box raised the event. A non-null
            // intValue marks the raw-movie boxes, whose properties are ints; the other boxes send
            // doubles.
            uint propertyId = 0;
            double doubleValue = 0;
            int? intValue = null;
            if (sender == yNoiseReductionNumeric)
            {
                propertyId = PropertyIDConstants.YNoiseReduction;
                doubleValue = (double)yNoiseReductionNumeric.Value;
            }
            else if (sender == cNoiseReductionNumeric)
            {
                propertyId = PropertyIDConstants.CNoiseReduction;
                doubleValue = (double)cNoiseReductionNumeric.Value;
            }
            else if (sender == rawMovieYNoiseReductionNumeric)
            {
                propertyId = PropertyIDConstants.RAWMovieYNoiseReduction;
                // The raw-movie boxes have no decimal places, so the cast to int drops nothing the
                // user can enter.
                intValue = (int)rawMovieYNoiseReductionNumeric.Value;
            }
            else if (sender == rawMovieCNoiseReductionNumeric)
            {
                propertyId = PropertyIDConstants.RAWMovieCNoiseReduction;
                intValue = (int)rawMovieCNoiseReductionNumeric.Value;
            }
            else if (sender == pbrNoiseReductionNumeric)
            {
                propertyId = PropertyIDConstants.PBRNoiseReduction;
                doubleValue = (double)pbrNoiseReductionNumeric.Value;
            }
            else
            {
                // Any other sender is ignored, so nothing is sent to the controller.
                return;
            }
            if (intValue.HasValue)
            {
                // e.IsChanging is passed through unchanged, so the controller can tell an
                // in-progress edit from a finished one.
                mainController.EventSetPropertyData.Request(propertyId, intValue.Value, e.IsChanging);
            }
            else
            {
                mainController.EventSetPropertyData.Request(propertyId, doubleValue, e.IsChanging);
            }
        }

        /// <summary>
        /// スライダー付きドロップダウンリストの値を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uintNumericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // Only colorMoireReductionStrengthNumeric is handled here. Its 0..5 decimal value is
            // cast to uint before being sent.
            uint propertyId = 0;
            uint value = 0;
            if (sender == colorMoireReductionStrengthNumeric)
            {
                propertyId = PropertyIDConstants.ColorMoireReductionStrength;
                value = (uint)colorMoireReductionStrengthNumeric.Value;
            }
            else
            {
                return;
            }

            mainController.EventSetPropertyData.Request(propertyId, value, e.IsChanging);
        }

        /// <summary>
        /// チェックボックスの設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
        {
            // Color moiré and PBR checkboxes set the on/off state of their value property through
            // EventSetPropertyState. The raw-movie checkbox instead writes a bool as the data of
            // its own RAWMovieNoiseReductionState property.
            uint propertyId = 0;
            bool value = false;
            if (sender == colorMoireReductionCheckBox)
            {
                value = colorMoireReductionStateHelper.GetValue();
                // No separate state ID is used: the checkbox toggles the state of the
                // ColorMoireReductionStrength property itself.
                propertyId = PropertyIDConstants.ColorMoireReductionStrength;
                mainController.EventSetPropertyState.Request(propertyId, value);
            }
            else if (sender == rawMovieNoiseReductionCheckBox)
            {
                value = rawMovieNoiseReductionStateHelper.GetValue();
                propertyId = PropertyIDConstants.RAWMovieNoiseReductionState;
                mainController.EventSetPropertyData.Request(propertyId, value);
            }
            else if (sender == pbrNoiseReductionCheckBox)
            {
                value = pbrNoiseReductionStateHelper.GetValue();
                propertyId = PropertyIDConstants.PBRNoiseReduction;
                mainController.EventSetPropertyState.Request(propertyId, value);
            }
        }
        #endregion コントロール値の反映

        #region 小窓
        /// <summary>
        /// 小窓が開閉するたびに, レイアウトを更新する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void acdPanel_AccordionOpenCloseChanged(object sender, EventArgs e)
        {
            try
            {
                // Suppresses redrawing of this window while the panels move, so intermediate
                // positions are not painted.
                JALLETORLockWindowUpdate.LockWindowUpdate(this.Handle);

                // 小窓Panelの位置を調整する
                UpdateAccordionPanelLocation();
            }
            finally
            {
                // Passing IntPtr.Zero releases the lock. Being in finally, it runs even if the
                // relayout throws.
                JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
            }

            // Raised after the lock is released so listeners see the final height, which
            // DispMinHeight reports as the new bottomPanel.Top.
            OnHeightChanged(this, e);
        }
        /// <summary>
        /// 小窓Panelの位置を更新する
        /// </summary>
        private void UpdateAccordionPanelLocation()
        {
            // Chains the layout vertically. For example, if the accordion's Bottom is 26,
            // controlsPanel (348 high) moves to y=26 and bottomPanel to 26+348+5=379.
            controlsPanel.Location = new Point(0, smallWindowAccordionControl.Bottom);
            bottomPanel.Location = new Point(0, controlsPanel.Bottom + 5);
        }
        #endregion
        #endregion

        private void SetControlText()
        {
            // Replaces the designer Tag "NR" with the control's Name. The designer's "*"-prefixed
            // texts below are replaced with localized resources.
            this.Tag = this.Name;
            noiseReductionLabel.Text = Resources.LOCAL0267;	// ノイズリダクション
            yNoiseReductionLabel.Text = Resources.LOCAL0268;	// 輝度ノイズ
            cNoiseReductionLabel.Text = Resources.LOCAL0269;	// 色ノイズ
            colorMoireReductionCheckBox.Text = Resources.LOCAL1303;	// 色モアレ軽減
            rawMovieNoiseReductionCheckBox.Text = Resources.LOCAL0267;	// ノイズリダクション
            rawMovieYNoiseReductionLabel.Text = Resources.LOCAL0268;	// 輝度ノイズ
            rawMovieCNoiseReductionLabel.Text = Resources.LOCAL0269;	// 色ノイズ
            pbrNoiseReductionCheckBox.Text = Resources.LOCAL1598;	// PBR
        }

        private void SetToolTip()
        {
            // Both clear buttons show only an icon (VisibleText is false), so the tooltip is their
            // only text.
            DAPToolTipManager.Instance.SetToolTip(clearNoiseReductionButton, Resources.LOCAL1053);		// 元に戻す
            DAPToolTipManager.Instance.SetToolTip(rawMovieClearNoiseReductionButton, Resources.LOCAL1053);  // 元に戻す
        }

        #region クラス内部メソッド
        /// <summary>
        /// Notifyイベントに対し、イベントハンドラを登録する
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // イベントハンドラ
            mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
            // Every subscription here is undone in RemoveNotifyEventHadler, which Dispose calls;
            // the two lists must stay in step.
            mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
            mainController.EventChangeMode.Notify += NotifyChangeMode;
            mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectedTreeNodeChanged;
            mainController.EventCollectionSelected.Notify += NotifyCollectionSelected;
        }

        /// <summary>
        /// Notifyイベントに対し、イベントハンドラを登録解除する
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            // イベントハンドラ
            mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;
            // Mirrors AddNotifyEventHadler one for one.
            mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
            mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
            mainController.EventChangeMode.Notify -= NotifyChangeMode;
            mainController.EventSelectedTreeNodeChanged.Notify -= NotifySelectedTreeNodeChanged;
            mainController.EventCollectionSelected.Notify -= NotifyCollectionSelected;
        }

        protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
        {
            // Runs when the thumbnail selection changes: every group is disabled until
            // GetPropertyDataFromImage and SetPropertyDataToControls enable the valid ones for the
            // new image.
            DAPControlDisableInvisibleManager.SetControlEnable(false, ycNoiseReductionControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, yNoiseReductionControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, cNoiseReductionControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, colorMoireReductionStateControls); // 色モアレ軽減状態
            DAPControlDisableInvisibleManager.SetControlEnable(false, colorMoireReductionValueControls); // 色モアレ軽減強度
            DAPControlDisableInvisibleManager.SetControlEnable(false, sharpnessPanel); // 映像補正
            // The sharpness panel is disabled, reset, re-enabled and then has its control state
            // set, in that order. The panel stays usable while the other groups wait for data.
            sharpnessPanel.InitProperty();
            DAPControlDisableInvisibleManager.SetControlEnable(true, sharpnessPanel);
            sharpnessPanel.InitControlState();
            DAPControlDisableInvisibleManager.SetControlEnable(false, rawMovieNoiseReductionControls);    // RAW動画：ノイズリダクション有効？
            DAPControlDisableInvisibleManager.SetControlEnable(false, rawMovieYCNoiseReductionControls);    // RAW動画：輝度ノイズ・色ノイズ
            DAPControlDisableInvisibleManager.SetControlEnable(false, pbrNoiseReductionStateControls);    // PBR：状態
            DAPControlDisableInvisibleManager.SetControlEnable(false, pbrNoiseReductionValueControls);    // PBR：輝度ノイズ
        }

        /// <summary>
        /// 特別な処理
        /// </summary>
        /// <param name="mode"></param>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            // A layout-mode change, a tree-node change and a collection selection all send the
            // same request to turn the small-window mode off.
            ResetSmallWindowMode();
        }

        /// <summary>
        /// 特別な処理
        /// </summary>
        private void NotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reason, bool folderChanged)
        {
            ResetSmallWindowMode();
        }

        /// <summary>
        /// 特別な処理
        /// </summary>
        private void NotifyCollectionSelected(string name)
        {
            ResetSmallWindowMode();
        }

        #region 映像補正Panel
        /// <summary>
        /// 映像補正Panelのイベントハンドラ
        /// </summary>
        private void SharpnessPanelEventHadler()
        {
            // The sharpness panel raises its own events for data, mode, state and clear. These are
            // routed to the matching handlers so its edits also reach the controller.
            sharpnessPanel.OnSetSharpnessData += SetSharpnessData;
            sharpnessPanel.OnSetSharpnessMode += SetSharpnessMode;
            sharpnessPanel.OnSetSharpnessState += SetSharpnessState;
            sharpnessPanel.OnClearSharpnessData += ClearSharpnessData;
        }
        #endregion
        #endregion

        #region マウスイベント

        #region 登録、変更される情報の処理
        /// <summary>
        /// Helperを初期化する
        /// </summary>
        private void InitControlHelper()
        {
            // Slider to UI: multiplying by 1 and rounding to one decimal keeps a 1:1 mapping, e.g.
            // slider 7 shows 7.0. UI to slider: the cast truncates toward zero, e.g. 7.9 → 7 and
            // −3.5 → −3, so with a 0.1 step the track bar shows only the integer part.
            Converter<int, float> sldr2UICnv = (int i) => { return (float)Math.Round(i * 1f, 1, MidpointRounding.AwayFromZero); };
            Converter<float, int> ui2SldrCnv = (float f) => { return (int)f; };

            // The same converter pair serves the Y, C, color moiré and PBR rows. The numeric box
            // is passed twice: once as the edit control and once as the last argument.
            yNoiseDetenteHelper = new DCFSliderEditHelper(yNoiseReductionTrackBar, yNoiseReductionNumeric, sldr2UICnv, ui2SldrCnv, yNoiseReductionNumeric);
            yNoiseDetenteHelper.ValueChanged += numericUpDown_ValueChanged;

            cNoiseDetenteHelper = new DCFSliderEditHelper(cNoiseReductionTrackBar, cNoiseReductionNumeric, sldr2UICnv, ui2SldrCnv, cNoiseReductionNumeric);
            cNoiseDetenteHelper.ValueChanged += numericUpDown_ValueChanged;

            colorMoireReductionStateHelper = new DCFCheckBoxHelper(colorMoireReductionCheckBox);
            colorMoireReductionStateHelper.CheckChanged += checkBox_CheckedChanged;
            colorMoireReductionStrengthHelper = new DCFSliderEditHelper(colorMoireReductionStrengthTrackBar, colorMoireReductionStrengthNumeric, sldr2UICnv, ui2SldrCnv, colorMoireReductionStrengthNumeric);
            colorMoireReductionStrengthHelper.ValueChanged += uintNumericUpDown_ValueChanged;

            // RAW動画
            rawMovieNoiseReductionStateHelper = new DCFCheckBoxHelper(rawMovieNoiseReductionCheckBox);
            rawMovieNoiseReductionStateHelper.CheckChanged += checkBox_CheckedChanged;
            // Divides instead of multiplies, which gives the same 1:1 mapping. It is used for the
            // raw-movie rows, whose numeric boxes show whole numbers.
            Converter<int, float> sldr2UICnv1 = (int i) => { return (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero); };
            Converter<float, int> ui2SldrCnv1 = (float f) => { return (int)f; };

            rawMovieYNoiseDetenteHelper = new DCFSliderEditHelper(rawMovieYNoiseReductionTrackBar, rawMovieYNoiseReductionNumeric, sldr2UICnv1, ui2SldrCnv1, rawMovieYNoiseReductionNumeric);
            rawMovieYNoiseDetenteHelper.ValueChanged += numericUpDown_ValueChanged;

            rawMovieCNoiseDetenteHelper = new DCFSliderEditHelper(rawMovieCNoiseReductionTrackBar, rawMovieCNoiseReductionNumeric, sldr2UICnv1, ui2SldrCnv1, rawMovieCNoiseReductionNumeric);
            rawMovieCNoiseDetenteHelper.ValueChanged += numericUpDown_ValueChanged;

            // PBR
            pbrNoiseReductionStateHelper = new DCFCheckBoxHelper(pbrNoiseReductionCheckBox);
            pbrNoiseReductionStateHelper.CheckChanged += checkBox_CheckedChanged;
            // PBR reuses the still-image converters over its −4..4 range, and its ValueChanged
            // shares numericUpDown_ValueChanged, which sends it as a double.
            pbrNoiseReductionValueHelper = new DCFSliderEditHelper(pbrNoiseReductionTrackBar, pbrNoiseReductionNumeric, sldr2UICnv, ui2SldrCnv, pbrNoiseReductionNumeric);
            pbrNoiseReductionValueHelper.ValueChanged += numericUpDown_ValueChanged;
        }

        /// <summary>
        /// ヘルパーCtlsを初期化する
        /// </summary>
        private void CreateEnableControls()
        {
            // The still-image clear button forms its own group, gated by ycNoiseReductionChecker.
            // The raw-movie clear button is grouped with the raw-movie checkbox instead.
            ycNoiseReductionControls = (new Control[] { clearNoiseReductionButton, });
            yNoiseReductionControls = (new Control[] { yNoiseReductionLabel, yNoiseReductionTrackBar, yNoiseReductionNumeric, });
            cNoiseReductionControls = (new Control[] { cNoiseReductionLabel, cNoiseReductionTrackBar, cNoiseReductionNumeric, });
            colorMoireReductionStateControls = (new Control[] { colorMoireReductionCheckBox, });
            colorMoireReductionValueControls = (new Control[] { colorMoireReductionStrengthTrackBar, colorMoireReductionStrengthNumeric, });
            // RAW動画
            rawMovieNoiseReductionControls = (new Control[] { rawMovieNoiseReductionCheckBox, rawMovieClearNoiseReductionButton, });
            rawMovieYCNoiseReductionControls = (new Control[] { rawMovieYNoiseReductionLabel, rawMovieYNoiseReductionTrackBar, rawMovieYNoiseReductionNumeric, rawMovieCNoiseReductionLabel, rawMovieCNoiseReductionTrackBar, rawMovieCNoiseReductionNumeric, });
            // PBR
            pbrNoiseReductionStateControls = (new Control[] { pbrNoiseReductionCheckBox, });
            pbrNoiseReductionValueControls = (new Control[] { pbrNoiseReductionTrackBar, pbrNoiseReductionNumeric, });
        }
        #endregion

        /// <summary>
        /// タブの切り替え
        /// </summary>
        public override void ChangeTab()
        {
            // Runs on every tab switch, selected or not. The rest applies only when this tab has
            // become the selected one.
            AddOrRemoveNotifyEvent();

            if (IsSelectedTab)
            {
                base.ChangeTab();
                SelectedTabChanged();

                // Checked again because base.ChangeTab and SelectedTabChanged run between this
                // check and the first one.
                if (this.IsSelectedTab)
                {
                    // タブ切換え前のwindowに不具合があるので強制的な処理
                    // 小窓パネルを親コントロールへ移行する（リサイズの際必要）
                    smallWindowAccordionPanel.Controls.Add(smallWindowPanel);
                }
            }
        }
        #endregion
        #region データ更新処理
        /// <summary>
        /// 処理概要 : 選択されているコマに付与されている
        /// 画像情報を取得し、表示に反映する
        /// </summary>
        /// <param name="image">選択された画像</param>
        protected override void GetPropertyDataFromImage(DSFImage image)
        {
            // 選択された画像がない場合は処理を行わない
            if (image == null)
            {
                // With no image, the checkers keep their previous contents and
                // SetPropertyDataToControls is not called.
                return;
            }

            // Both are overwritten by the Y and C reads below before they are tested.
            uint yRet = 2;
            uint cRet = 2;

            // The engine model decides the step size. Jalletor3 engine images step by 1, and others
            // step by 0.1, which matches the one decimal place shown.
            if (image.IsJalletor3EngineModel)
            {
                yNoiseReductionNumeric.Increment = 1M;
                cNoiseReductionNumeric.Increment = 1M;
            }
            else
            {
                yNoiseReductionNumeric.Increment = 0.1M;
                cNoiseReductionNumeric.Increment = 0.1M;
            }
            #region PBR
            bool isPBRSupported = false;
            uint pbrNrRet;
            double pbrNrVl = 0;
            // The PBR value counts as valid only when the read succeeded and the PBR state is on.
            // The state itself is valid whenever the read succeeded.
            pbrNrRet = image.GetPropertyDataWithID(PropertyIDConstants.PBRNoiseReduction, out pbrNrVl);
            bool isPBRNrReadOK = DPPMWareUtil.IsOK(pbrNrRet);
            bool pbrNrState = false;
            image.GetPropertyStateWithID(PropertyIDConstants.PBRNoiseReduction, out pbrNrState);
            pbrNoiseReductionStateChecker.Set(pbrNrState, isPBRNrReadOK);
            pbrNoiseReductionValueChecker.Set(pbrNrVl, isPBRNrReadOK && pbrNrState);

            #region PBR可否
            // Only for Cip files does an enabled PBR state count as PBR in use. When it does, the
            // luminance and chrominance rows below, still-image and raw-movie alike, are marked
            // invalid.
            if (image.IsCipFile)
            {
                isPBRSupported = pbrNrState;
            }
            #endregion
            #endregion

            #region y
            double NoiseReductionValue1 = 0;
            // Valid only when the read succeeds and PBR is not in use for a Cip file.
            yRet = image.GetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, out NoiseReductionValue1);
            yNoiseReductionChecker.Set(NoiseReductionValue1, DPPMWareUtil.IsOK(yRet) && !isPBRSupported);
            #endregion
            #region c
            double nr = 0;
            cRet = image.GetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, out nr);
            // Same rule as luminance: a successful read that is not overridden by PBR.
            cNoiseReductionChecker.Set(nr, DPPMWareUtil.IsOK(cRet) && !isPBRSupported);
            #endregion
            #region 色モアレ軽減
            uint colorMoireRet = 0;
            uint colorMoireRet1;
            // Color moiré counts as supported only when its strength reads OK and LowHighISONR is
            // not Off. The return code of the LowHighISONR read is not checked.
            colorMoireRet1 = image.GetPropertyDataWithID(PropertyIDConstants.ColorMoireReductionStrength, out colorMoireRet);
            uint LowHigh = 0;
            image.GetPropertyDataWithID(PropertyIDConstants.LowHighISONR, out LowHigh);
            bool isColorMoireReductionSupported = DPPMWareUtil.IsOK(colorMoireRet1) &&
                                                    LowHigh != (uint)LowHighISONRData.Off;

            bool colorMoireReductionState = false;
            if (isColorMoireReductionSupported)
            {
                // The on/off state is read only when supported. Otherwise it stays false, which
                // also keeps the strength row disabled.
                image.GetPropertyStateWithID(PropertyIDConstants.ColorMoireReductionStrength, out colorMoireReductionState);
            }

            colorMoireReductionStateChecker.Set(colorMoireReductionState, isColorMoireReductionSupported);
            colorMoireReductionStrengthChecker.Set(colorMoireRet, isColorMoireReductionSupported);
            #endregion
            // ycにまとめる
            ycNoiseReductionChecker.Set(0, DPPMWareUtil.IsOK(yRet) && DPPMWareUtil.IsOK(cRet) || DPPMWareUtil.IsOK(colorMoireRet1));

            // The sharpness panel reads its own properties from the same image.
            sharpnessPanel.ApplyImageProperty(image);
            #region RAW動画
            bool rawMovieNoiseReductionState = false;
            // The raw-movie on/off state is not affected by PBR. Only its luminance and
            // chrominance values below are.
            uint rawMovieNoiseReductionRet = image.GetPropertyDataWithID(PropertyIDConstants.RAWMovieNoiseReductionState, out rawMovieNoiseReductionState);
            rawMovieNoiseReductionChecker.Set(rawMovieNoiseReductionState, DPPMWareUtil.IsOK(rawMovieNoiseReductionRet));

            int rawMovieYNoiseReduction = 0;
            uint rawMovieYNoiseReductionRet = image.GetPropertyDataWithID(PropertyIDConstants.RAWMovieYNoiseReduction, out rawMovieYNoiseReduction);
            // The raw-movie values are read as int, matching the int checkers and the int requests
            // sent on edit.
            rawMovieYNoiseReductionChecker.Set(rawMovieYNoiseReduction, DPPMWareUtil.IsOK(rawMovieYNoiseReductionRet) && !isPBRSupported);

            int rawMovieCNoiseReduction = 0;
            uint rawMovieCNoiseReductionRet = image.GetPropertyDataWithID(PropertyIDConstants.RAWMovieCNoiseReduction, out rawMovieCNoiseReduction);
            rawMovieCNoiseReductionChecker.Set(rawMovieCNoiseReduction, DPPMWareUtil.IsOK(rawMovieCNoiseReductionRet) && !isPBRSupported);
            #endregion

            // 画面を更新する
            SetPropertyDataToControls();
        }

        /// <summary>
        /// セットしたデータを表示する
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            // Posted asynchronously to the UI thread. The checker fields are read when the
            // delegate runs, not when it is queued.
            this.BeginInvoke((Action)(() =>
            {
                // A null checker value is passed as a null float, leaving the helper without a
                // numeric value.
                yNoiseDetenteHelper.SetValue(yNoiseReductionChecker.Value == null ? (float?)null : (float)yNoiseReductionChecker.Value, false);
                cNoiseDetenteHelper.SetValue(cNoiseReductionChecker.Value == null ? (float?)null : (float)cNoiseReductionChecker.Value, false);
                colorMoireReductionStateHelper.SetValue(colorMoireReductionStateChecker.Value, false);
                colorMoireReductionStrengthHelper.SetValue(colorMoireReductionStrengthChecker.Value == null ? (float?)null : (float)colorMoireReductionStrengthChecker.Value, false);
                // 画像補正
                DAPControlDisableInvisibleManager.SetControlEnable(true, sharpnessPanel);
                sharpnessPanel.SetControlState();

                // RAW動画
                rawMovieNoiseReductionStateHelper.SetValue(rawMovieNoiseReductionChecker.Value, false);
                rawMovieYNoiseDetenteHelper.SetValue(rawMovieYNoiseReductionChecker.Value == null ? (float?)null : (float)rawMovieYNoiseReductionChecker.Value, false);
                rawMovieCNoiseDetenteHelper.SetValue(rawMovieCNoiseReductionChecker.Value == null ? (float?)null : (float)rawMovieCNoiseReductionChecker.Value, false);
                // PBR
                pbrNoiseReductionStateHelper.SetValue(pbrNoiseReductionStateChecker.Value, false);
                pbrNoiseReductionValueHelper.SetValue(pbrNoiseReductionValueChecker.Value == null ? (float?)null : (float)pbrNoiseReductionValueChecker.Value, false);

                // Enabling happens after all values are set, so the checkbox helpers' GetValue
                // below already reflects the new image when it gates the dependent value rows.
                DAPControlDisableInvisibleManager.SetControlEnable(ycNoiseReductionChecker.IsValid, ycNoiseReductionControls);
                DAPControlDisableInvisibleManager.SetControlEnable(yNoiseReductionChecker.IsValid, yNoiseReductionControls);
                DAPControlDisableInvisibleManager.SetControlEnable(cNoiseReductionChecker.IsValid, cNoiseReductionControls);
                DAPControlDisableInvisibleManager.SetControlEnable(colorMoireReductionStateChecker.IsValid, colorMoireReductionStateControls);
                // The strength row needs both a valid strength and the color moiré checkbox
                // ticked.
                DAPControlDisableInvisibleManager.SetControlEnable(colorMoireReductionStrengthChecker.IsValid && colorMoireReductionStateHelper.GetValue(), colorMoireReductionValueControls);
                // RAW動画
                DAPControlDisableInvisibleManager.SetControlEnable(rawMovieNoiseReductionChecker.IsValid, rawMovieNoiseReductionControls);
                // The raw-movie Y/C rows follow the raw-movie checkbox in the same way: valid
                // state and checked.
                DAPControlDisableInvisibleManager.SetControlEnable(rawMovieNoiseReductionChecker.IsValid && rawMovieNoiseReductionStateHelper.GetValue(), rawMovieYCNoiseReductionControls);
                // PBR
                DAPControlDisableInvisibleManager.SetControlEnable(pbrNoiseReductionStateChecker.IsValid, pbrNoiseReductionStateControls);
                // The PBR slider and box are enabled only when the PBR value is valid and the PBR
                // checkbox is ticked.
                DAPControlDisableInvisibleManager.SetControlEnable(pbrNoiseReductionValueChecker.IsValid && pbrNoiseReductionStateHelper.GetValue(), pbrNoiseReductionValueControls);
            }));
        }
        #endregion

        /// <summary>
        /// 小窓のモードをリセットする
        /// </summary>
        private void ResetSmallWindowMode()
        {
            // 小領域の値を戻す
            mainController.EventSmallWindowModeChanged.Request(false);
        }

        /// <summary>
        /// ClearPropertyItemの処理
        /// </summary>
        protected override void ClearPropertyItems()
        {
            // Control updates are stopped while each helper, including the sharpness panel, is
            // reset to its default value, then resumed in a single step.
            DAPControlUtility.BeginStopControlUpdate(this);

            yNoiseDetenteHelper.SetDefaultValue();
            cNoiseDetenteHelper.SetDefaultValue();

            // 色モアレ軽減・映像補正
            colorMoireReductionStateHelper.SetDefaultValue();
            colorMoireReductionStrengthHelper.SetDefaultValue();
            sharpnessPanel.ClearPropertyItems();
            // RAW動画
            rawMovieNoiseReductionStateHelper.SetDefaultValue();
            rawMovieYNoiseDetenteHelper.SetDefaultValue();
            rawMovieCNoiseDetenteHelper.SetDefaultValue();
            // PBR
            pbrNoiseReductionStateHelper.SetDefaultValue();
            pbrNoiseReductionValueHelper.SetDefaultValue();

            // Ends the pause started by BeginStopControlUpdate. The true argument is passed to
            // DAPControlUtility.EndStopControlUpdate.
            DAPControlUtility.EndStopControlUpdate(this, true);
        }

        #region dispose

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Control and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing keeps the controller's events from calling into this disposed
                // view.
                RemoveNotifyEventHadler();
                if (components != null)
                {
                    // The designer leaves components null, so it is disposed only if something
                    // assigned it.
                    components.Dispose();
                }
            }
            // Called on both paths so the base class can release its own resources.
            base.Dispose(disposing);
        }
        #endregion dispose
    }
}
