/*
 * Backs the lens tab of the tool palette: it reads lens-correction properties from the focused
 * image and shows them in sliders, numerics, check boxes, combo boxes and labels, and it turns
 * user edits back into controller requests. Data flows in through GetPropertyDataFromImage, which
 * stores each value and its validity in a PropertiesValidChecker field. It then calls
 * SetPropertyDataToControls, which queues the control updates onto the UI thread. Edits flow out
 * through the DCF helper events built in InitControlHelper, which map each sender to a property ID
 * and call mainController. The Control[] groups from CreateEnableControls let whole sections be
 * enabled, disabled or hidden together.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dcf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Resources = DAPStrings.Properties.Resources;
using Constant = Selnevel.Jalletor.Dsf.Image.Constant;

#endregion

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	/// <summary>
	/// レンズツールパレットビュークラス
	/// </summary>
	public partial class DAPToolPaletteLensView : DAPToolPaletteWithSmallWindowView
	{
		/// <summary>距離情報がないことを示す文字列</summary>
		private const string NoDistanceInfoMark = " < ! >";
		/// <summary>
		/// Text shown in the extender warning label. SetControlText assigns it at construction, and
		/// the label is only shown when the extender property is still at its default value.
		/// </summary>
		private const string extenderWarningMark = "< ! >";

		#region extender
		/// <summary>
		/// extender
		/// </summary>
		private DCFComboBoxEditHelper extenderHelper;

		/// <summary>
		/// 被写体距離スライダー
		/// </summary>
		private DCFSliderHelper shootingDistanceHelper;

		/// <summary>
		/// デジタルレンズオプティマイザのスライダー/Numeric
		/// </summary>
		private DCFSliderEditHelper digitalLensOptimizerHelper;

		/// <summary>
		/// デジタルレンズオプティマイザのチェックボックス
		/// </summary>
		private DCFCheckBoxHelper digitalLensOptimizerCheckHelper;

		/// <summary>
		/// 回折補正のチェックボックス
		/// </summary>
		private DCFCheckBoxHelper diffractionCheckHelper;

		/// <summary>
		/// 周辺光量補正のスライダー/Numeric
		/// </summary>
		private DCFSliderEditHelper peripheralIlluminationHelper;

		/// <summary>
		/// 周辺光量補正のチェックボックス
		/// </summary>
		private DCFCheckBoxHelper peripheralIlluminationCheckHelper;

		/// <summary>
		/// 色収差補正のスライダー/Numeric
		/// </summary>
		private DCFSliderEditHelper chromaticAberrationHelper;

		/// <summary>
		/// 色収差補正のチェックボックス
		/// </summary>
		private DCFCheckBoxHelper chromaticAberrationCheckHelper;

		/// <summary>
		/// 色収差補正リアルタイム調整スライダー/Numberic(R)
		/// </summary>
		private DCFSliderEditHelper chromaticAberrationAdjustRHelper;

		/// <summary>
		/// 色収差補正リアルタイム調整スライダー/Numberic(B)
		/// </summary>
		private DCFSliderEditHelper chromaticAberrationAdjustBHelper;

		/// <summary>
		/// 色にじみ補正のチェックボックス
		/// </summary>
		private DCFCheckBoxHelper colorBlurCheckHelper;

		/// <summary>
		/// ディストーション補正のスライダー/Numeric
		/// </summary>
		private DCFSliderEditHelper distortionHelper;

		/// <summary>
		/// ディストーション補正のチェックボックス
		/// </summary>
		private DCFCheckBoxHelper distortionCheckHelper;

		/// <summary>
		/// フォーカスブリージング補正のチェックボックス
		/// </summary>
		private DCFCheckBoxHelper focusBreathingCheckHelper;

		/// <summary>
		/// ディストーション補正効果コンボボックス
		/// </summary>
		private DCFComboBoxEditHelper distortionEffectHelper;

		/// <summary>
		/// ディストーション補正効果調整のスライダー/Numeric
		/// </summary>
		private DCFSliderEditHelper distortionEffectAdjustHelper;

		/// <summary>
		/// Extenderコントロールグループ
		/// </summary>
		private Control[] extenderControls;

		/// <summary>
		/// ExtenderWarningコントロールグループ
		/// </summary>
		private Control[] extenderWarningControls;

		/// <summary>
		/// 被写体距離コントロールグループ
		/// </summary>
		private Control[] shootingDistanceControls;

		/// <summary>
		/// デジタルレンズオプティマイザステートコントロールグループ
		/// </summary>
		private Control[] digitalLensOptimizerStateControls;

		/// <summary>
		/// デジタルレンズオプティマイザ値コントロールグループ
		/// </summary>
		private Control[] digitalLensOptimizerValueControls;

		/// <summary>
		/// 回折補正コントロールグループ
		/// </summary>
		private Control[] diffractionStateControls;

		/// <summary>
		/// 色にじみ補正コントロールグループ
		/// </summary>
		private Control[] colorBlurStateControls;

		/// <summary>
		/// レンズ補正データコントロール
		/// </summary>
		private Control[] lensDLControls;

		/// <summary>
		/// 周辺光量補正ステートコントロールグループ
		/// </summary>
		private Control[] peripheralIlluminationStateControls;

		/// <summary>
		/// 周辺光量補正値コントロールグループ
		/// </summary>
		private Control[] peripheralIlluminationValueControls;

		/// <summary>
		/// 色収差補正ステートコントロールグループ
		/// </summary>
		private Control[] chromaticAberrationStateControls;

		/// <summary>
		/// 色収差補正値コントロールグループ
		/// </summary>
		private Control[] chromaticAberrationValueControls;

		/// <summary>
		/// ディストーション補正ステートコントロールグループ
		/// </summary>
		private Control[] distortionStateControls;

		/// <summary>
		/// ディストーション補正値コントロールグループ
		/// </summary>
		private Control[] distortionValueControls;

		/// <summary>
		/// ディストーション補正効果コントロールグループ
		/// </summary>
		private Control[] distortionEffectControls;

		/// <summary>
		/// ディストーション補正効果調整コントロールグループ
		/// </summary>
		private Control[] distortionEffectAdjustControls;

		/// <summary>
		/// フォーカスブリージング補正コントロールグループ
		/// </summary>
		private Control[] focusBreathingControls;


		/// <summary>
		/// 撮影時のレンズの色収差補正(RAW現像時で使用)コントロールグループ
		/// </summary>
		private Control[] atCapturedLensChromaticAberrationControls;
		/// <summary>
		/// 撮影時のレンズの周辺光量補正(RAW現像時で使用)コントロールグループ
		/// </summary>
		private Control[] atCapturedLensPeripheralIlluminationControls;

		/// <summary>
		/// エクステンダー
		/// </summary>
		private PropertiesValidChecker<ExtenderCheckData> extenderChecker = new PropertiesValidChecker<ExtenderCheckData>();

		/// <summary>
		/// エクステンダー警告
		/// </summary>
		private PropertiesValidChecker<bool> extenderWarninChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 被写体距離
		/// </summary>
		private PropertiesValidChecker<double> shootingDistanceChecker = new PropertiesValidChecker<double>();
		
		/// <summary>
		/// レンズ距離情報
		/// </summary>
		private PropertiesValidChecker<JalletorLensDistanceInfo> lensDistanceInfoChecker = new PropertiesValidChecker<JalletorLensDistanceInfo>();
		
		/// <summary>
		/// デジタルレンズオプティマイザ状態
		/// </summary>
		private PropertiesValidChecker<bool> digitalLensOptimizerStateChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// デジタルレンズオプティマイザ値
		/// </summary>
		private PropertiesValidChecker<double> digitalLensOptimizerValueChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// レンズ補正データ
		/// </summary>
		private PropertiesValidChecker<bool> digitalLensOptimizerLensDataChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 回折補正状態
		/// </summary>
		private PropertiesValidChecker<bool> diffractionStateChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 回折補正
		/// </summary>
		private PropertiesValidChecker<bool> diffractionChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 周辺光量補正状態
		/// </summary>
		private PropertiesValidChecker<bool> peripheralIlluminationStateChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 周辺光量補正値
		/// </summary>
		private PropertiesValidChecker<double> peripheralIlluminationValueChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// 色収差補正状態
		/// </summary>
		private PropertiesValidChecker<bool> chromaticAberrationStateChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 色収差補正値
		/// </summary>
		private PropertiesValidChecker<double> chromaticAberrationValueChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// 色収差補正値R
		/// </summary>
		private PropertiesValidChecker<double> chromaticAberrationAdjustRChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// 色収差補正値B
		/// </summary>
		private PropertiesValidChecker<double> chromaticAberrationAdjustBChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// 色にじみ補正
		/// </summary>
		private PropertiesValidChecker<bool> colorBlurChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// ディストーション補正状態
		/// </summary>
		private PropertiesValidChecker<bool> distortionStateChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// ディストーション補正値
		/// </summary>
		private PropertiesValidChecker<double> distortionValueChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// ディストーション補正効果
		/// </summary>
		private PropertiesValidChecker<int> distortionEffectChecker = new PropertiesValidChecker<int>();

		/// <summary>
		/// ディストーション補正効果調整値
		/// </summary>
		private PropertiesValidChecker<double> distortionEffectAdjustChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// フォーカスブリージング補正値
		/// </summary>
		private PropertiesValidChecker<bool> focusBreathingChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// ディストーション補正値最大値
		/// </summary>
		private PropertiesValidChecker<double> distortionValueMaxCheker = new PropertiesValidChecker<double>();

		/// <summary>
		/// ディストーション補正値最小値
		/// </summary>
		private PropertiesValidChecker<double> distortionValueMinCheker = new PropertiesValidChecker<double>();

		/// <summary>
		/// 撮影時のレンズの色収差補正(RAW現像時で使用)
		/// </summary>
		private PropertiesValidChecker<bool> atCapturedLensChromaticAberrationStateChecker = new PropertiesValidChecker<bool>();

		/// <summary>
		/// 撮影時のレンズの周辺光量補正(RAW現像時で使用)
		/// </summary>
		private PropertiesValidChecker<bool> atCapturedLensPeripheralIlluminationStateChecker = new PropertiesValidChecker<bool>();
		#endregion

		/// <summary>
		/// エクステンダー情報
		/// </summary>
		private struct ExtenderCheckData
		{
			/// <summary>
			/// Extender type read from JALLETOR_PROPID_EXTENDER. SetPropertyDataToControls turns it
			/// into a uint and selects the combo box item with that ID.
			/// </summary>
			public JalletorExtenderType ExtenderType;
			/// <summary>
			/// Magnification from the MWARE extender info. It decides which entries the extender
			/// combo box is refilled with.
			/// </summary>
			public JalletorExtenderMagnification ExtenderMagnification;
		}

		/// <summary>
		/// 表示最小高さ
		/// </summary>
		public override int DispMinHeight
		{
			// The minimum display height is wherever bottomPanel currently sits.
			// UpdateAccordionPanelLocation moves bottomPanel whenever the accordion opens or
			// closes, so this value follows the layout.
			get { return bottomPanel.Top; }
		}

		#region Constructor / Dispose

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラー</param>
		/// <param name="name">ビュー名称</param>
		public DAPToolPaletteLensView(DAPController mainController, string name)
			: base(mainController, name, JalletorToolPaletteTabID.JALLETOR_TOOL_PALETTE_TAB_TYPE_LENS)
		{
			// Must run first, because every later step touches designer-created controls.
			InitializeComponent();
			// The default height is taken from the designer layout before the accordion
			// repositions anything.
			DefaultViewHeight = bottomPanel.Top;
			DoubleBuffered = true;
			SetBackColor();
			controlsPanel.BackColor = DAPConst.ControlBackColor;

			// Labels are localised before the helpers are built, so later code that reformats
			// labels starts from localised text.
			SetControlText();
			SetToolTip();
			// These subscriptions are undone by RemoveNotifyEventHadler in Dispose. Each added
			// handler needs a matching removal there.
			AddNotifyEventHadler();
			SharpnessPanelEventHadler();
			RecipeCopyPastePanelEventHadler();
			// Helpers must exist before CreateEnableControls and before any notification reaches
			// GetPropertyDataFromImage, which calls into them.
			InitControlHelper();
			// Builds the arrays that NotifyThumbnailSelectChangedSubAction and
			// SetPropertyDataToControls pass to DAPControlDisableInvisibleManager. Those methods
			// would get null arrays if this call were skipped.
			CreateEnableControls();

			// The extender list is filled here with no magnification. SetPropertyDataToControls
			// refills it once an image reports a magnification.
			DAPComboBoxUtility.InitialiseExtenderComboBoxData(ref comboBoxExtender);
			DAPComboBoxUtility.InitializeDistortionEffectComboBoxData(ref distortionEffectComboBox);

			// The accordion hosts smallWindowAccordionPanel. ChangeTab later adds the shared small
			// window panel into it.
			smallWindowAccordionControl.SetContents(smallWindowAccordionPanel);
			smallWindowAccordionControl.Text = Resources.LOCAL0234;
			smallWindowAccordionControl.OnAccordionOpenCloseChanged += accordionPanel_OpenCloseChanged;
			// Stacks the panels under the accordion's current height once at startup. After that
			// the stacking is redone on every open or close.
			UpdateAccordionPanelLocation();

			DAPToolTipManager.Instance.SetToolTip(dapLabelExtenderWarning, Resources.LOCAL1084);

			// The captured-lens toggle buttons are shown only when the controller is not the main
			// app. Their enabled state is still driven by the image data.
			atCapturedLensChromaticAberrationButton.Visible = !mainController.IsMainApp;
			atCapturedLensPeripheralIlluminationButton.Visible = !mainController.IsMainApp;

			// The backing field starts at true, so this assignment does trigger the setter. The
			// setter hides focusBreathingCheckBox and calls reshape to shift the lower sibling
			// controls up by 16 * 3 / 2 = 24 pixels. It also shrinks distortionPanel and each
			// ancestor up to this view by the same 24 pixels.
			IsValidFocusBreathing = false;
		}

		#region -- Event Handler --
		/// <summary>
		/// 選択アイテムクリアボタンクリック時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void clearButton_Click(object sender, EventArgs e)
		{
			// Each clear button reverts only the recipe properties of its own section. The first
			// matching sender wins, and any other sender falls through without effect.
			if(sender == clearShootingDistanceButton)
			{
				RevertRecipeItems(Constant.JALLETOR_PROPID_CAMERA_CONFIG_EF);
				return;
			}
			if(sender == clearDigitalLensOptimizerButton)
			{
				RevertRecipeItems(Constant.JALLETOR_PROPID_PERASSIST_CONFIG);
				return;
			}
			if(sender == clearDiffractionButton)
			{
				RevertRecipeItems(Constant.JALLETOR_PROPID_LOCAL_DIFFRACTION_CONFIG);
				return;
			}
			if(sender == clearChromaticAberrationButton)
			{
				// Clearing chromatic aberration reverts four properties together: the on/off
				// config, the captured-lens flag, and the R and B fine adjustments. This keeps the
				// whole section consistent after a reset.
				RevertRecipeItems(Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_CONFIG,
					Constant.JALLETOR_PROPID_ATCAPTURED_CACULATE_CHROMATIC_ABERRATION,
					Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_R,
					Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_B);
				return;
			}

			if(sender == clearColorBlurButton)
			{
				RevertRecipeItems(Constant.JALLETOR_PROPID_LOCAL_BLUR_CONFIG);
				return;
			}

			if(sender == clearPeripheralIlluminationButton)
			{
				// The peripheral illumination reset also reverts its captured-lens flag, which is
				// shown by the toggle button in the same panel.
				RevertRecipeItems(Constant.JALLETOR_PROPID_LENS_SHADOWING_CONFIG, Constant.JALLETOR_PROPID_ATCAPTURED_CACULATE_PERIPHERAL_ILLUMINATION);
				return;
			}
			if(sender == clearDistortionButton)
			{
				// The distortion reset also reverts the effect combo box, the effect adjustment
				// and focus breathing. All of these sit in distortionPanel and depend on the
				// distortion check box.
				RevertRecipeItems(Constant.JALLETOR_PROPID_LENS_DISTORTION_CONFIG, Constant.JALLETOR_PROPID_LENS_DISTORTION_EFFECT, Constant.JALLETOR_PROPID_LENS_DISTORTION_EFFECT_ADJUST, Constant.JALLETOR_PROPID_FOCUS_BREATHING_CONFIG);
				return;
			}
		}

		/// <summary>
		///<see cref="updateDigitalLensOptimizerButton"/>クリック時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void updateDigitalLensOptimizerButton_Click(object sender, EventArgs e)
		{
			// The lens registration dialog is positioned using the main window bounds. It is
			// disposed when the using block ends.
			using(var dlg = new DAPLensRegToolDlg(mainController, DAPMainWindow.Instance.Bounds))
			{
				dlg.LensProcStart();
			}

			// Focus goes back to the main window once the dialog has closed.
			DAPMainWindow.Instance.Activate();
			// Asks the processing layer for an invalidating refresh, because newly registered lens
			// data can change what the image reports.
			mainController.EventRefreshMWare.Request(JalletorRefreshMode.JALLETOR_REFRESH_INVALID);
			DSFImage focusImage = mainController.FocusThumbnail;
			// With no focused thumbnail, nothing is re-parsed. Otherwise the file is parsed again
			// and a property-changed callback is requested, which ends in
			// NotifyPropertyChangedThumbnailSubAction and refreshes the lens data label.
			if(focusImage != null)
			{
				focusImage.RequestParseFile();
				focusImage.RequestCallPropertyChangedCallback();
			}
		}

		/// <summary>
		///<see cref="button_Click"/>クリック時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void button_Click(object sender, EventArgs e)
		{
			// Both buttons are toggles, so Selected already holds the new state when Click fires.
			// That state is sent as the property value.
			uint propId = 0;
			bool toggleState = false;
			if(sender == atCapturedLensChromaticAberrationButton)
			{
				propId = Constant.JALLETOR_PROPID_ATCAPTURED_CACULATE_CHROMATIC_ABERRATION;
				toggleState = atCapturedLensChromaticAberrationButton.Selected;
			}
			else if(sender == atCapturedLensPeripheralIlluminationButton)
			{
				propId = Constant.JALLETOR_PROPID_ATCAPTURED_CACULATE_PERIPHERAL_ILLUMINATION;
				toggleState = atCapturedLensPeripheralIlluminationButton.Selected;
			}
			else
			{
				return;
			}
			// The third argument passed here is false. The numeric and shooting distance paths
			// pass the helper's IsChanging flag in this position instead.
			mainController.EventSetPropertyData.Request(propId, toggleState, false);
		}

		/// <summary>
		///<see cref="trackBar"/>スクロール時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void trackBar_ValueChanged(object sender, DCFSliderHelperEventArgs e)
		{
			uint propId = 0;
			double value = 0.0;
			bool needUndo = true;

			// Only the shooting distance slider is wired to this handler in InitControlHelper.
			if(sender == shootingDistanceTrackBar)
			{
				propId = Constant.JALLETOR_PROPID_CAMERA_CONFIG_EF;
				// The slider runs from 0 to 1000 in hundredths. For example, a slider value of 250
				// is sent as 2.5.
				value = e.ChangedValue / 100.0; // m単位に変換
				needUndo = false;
			}
			// needUndo is false for shooting distance, so dragging this slider does not create
			// undo entries. e.IsChanging lets the controller tell a drag in progress from a
			// finished change.
			mainController.EventSetPropertyData.Request(propId, value, e.IsChanging, needUndo);
		}

		/// <summary>
		///<see cref="checkBoxData"/>チェック切り替え時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void checkBoxData_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
		{
			uint propId = 0;
			bool value = false;
			// This handler covers the check boxes that set property data rather than property
			// state: color blur, diffraction and focus breathing. Any other sender returns without
			// a request.
			if(sender == colorBlurCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_LOCAL_BLUR_CONFIG;
				value = colorBlurCheckHelper.GetValue();
			}
			else if(sender == diffractionCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_LOCAL_DIFFRACTION_CONFIG;
				value = diffractionCheckHelper.GetValue();
			}
			else if(sender == focusBreathingCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_FOCUS_BREATHING_CONFIG;
				value = focusBreathingCheckHelper.GetValue();
			}
			else
			{
				return;
			}
			// The value comes from the helper rather than the control, so the request matches what
			// the helper reports.
			mainController.EventSetPropertyData.Request(propId, value);
		}

		/// <summary>
		///<see cref="checkBoxState"/>チェック切り替え時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void checkBoxState_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
		{
			uint propId = 0;
			bool value = false;
			// These check boxes switch the state (on/off) of a property that also carries a
			// numeric value, which is why EventSetPropertyState is used instead of
			// EventSetPropertyData.
			if(sender == peripheralIlluminationCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_LENS_SHADOWING_CONFIG;
				value = peripheralIlluminationCheckHelper.GetValue();
			}
			else if(sender == chromaticAberrationCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_CONFIG;
				value = chromaticAberrationCheckHelper.GetValue();
			}
			else if(sender == distortionCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_LENS_DISTORTION_CONFIG;
				value = distortionCheckHelper.GetValue();
			}
			else if(sender == digitalLensOptimizerCheckBox)
			{
				propId = Constant.JALLETOR_PROPID_PERASSIST_CONFIG;
				value = digitalLensOptimizerCheckHelper.GetValue();
			}
			else
			{
				return;
			}
			// デジタルレンズオプティマイザはON時に可否確認
			if(propId == Constant.JALLETOR_PROPID_PERASSIST_CONFIG && value)
			{
				// Turning the digital lens optimizer on does not set the state directly. A
				// progress dialog runs CMD_CHECK_PERASSIST_PROC over the apply-target images
				// instead. If the list is null or empty, no dialog opens and no request is sent.
				DSFImage[] imageDatas = mainController.EventGetApplyTargetImageList.Request(true, true, true);
				if(imageDatas != null && imageDatas.Length > 0)
				{
					// ShowDialog blocks until the batch check ends, and the dialog is disposed
					// afterwards.
					using(var dlg = new DAPBatchTaskProgressDlg(mainController, (uint)DAPMainCommand.CMD_CHECK_PERASSIST_PROC, imageDatas))
					{
						dlg.ShowDialog();
					}
				}
			}
			else
			{
				// Reached for every state check box except the optimizer being switched on,
				// including the optimizer being switched off.
				mainController.EventSetPropertyState.Request(propId, value);
			}
		}

		/// <summary>
		///<see cref="numericUpDown"/>値変更時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
		{
			uint propId = 0;
			double value = 0;
			// Each DCFSliderEditHelper is built with its numeric as the last argument, and the
			// handler matches the sender against those numerics. The value is always read from the
			// numeric's Value, decimal converted to double, so slider and numeric edits send the
			// same figure.
			if(sender == peripheralIlluminationNumeric)
			{
				propId = Constant.JALLETOR_PROPID_LENS_SHADOWING_CONFIG;
				value = (double)peripheralIlluminationNumeric.Value;
			}
			else if(sender == chromaticAberrationNumeric)
			{
				propId = Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_CONFIG;
				value = (double)chromaticAberrationNumeric.Value;
			}
			else if(sender == chromaticAberrationAdjustRNumeric)
			{
				propId = Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_R;
				value = (double)chromaticAberrationAdjustRNumeric.Value;
			}
			else if(sender == chromaticAberrationAdjustBNumeric)
			{
				propId = Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_B;
				value = (double)chromaticAberrationAdjustBNumeric.Value;
			}
			else if(sender == distortionNumeric)
			{
				propId = Constant.JALLETOR_PROPID_LENS_DISTORTION_CONFIG;
				value = (double)distortionNumeric.Value;
			}
			else if(sender == distortionEffectAdjustNumeric)
			{
				propId = Constant.JALLETOR_PROPID_LENS_DISTORTION_EFFECT_ADJUST;
				value = (double)distortionEffectAdjustNumeric.Value;
			}
			else if(sender == digitalLensOptimizerNumeric)
			{
				propId = Constant.JALLETOR_PROPID_PERASSIST_CONFIG;
				value = (double)digitalLensOptimizerNumeric.Value;
			}
			else
			{
				return;
			}
			// e.IsChanging is forwarded so the controller can tell an ongoing drag from a
			// committed value.
			mainController.EventSetPropertyData.Request(propId, value, e.IsChanging);
		}

		/// <summary>
		///<see cref="comboBox"/>値変更時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			uint propId = 0;
			uint value = 0;
			// The handler is shared by the extender and distortion effect combo boxes, and the
			// item's uint Data is sent as the value.
			if(sender == comboBoxExtender)
			{
				propId = Constant.JALLETOR_PROPID_EXTENDER;
				// This assumes SelectedItem is a DAPComboBoxUintItem, as placed by
				// DAPComboBoxUtility when the list is filled.
				value = (this.comboBoxExtender.SelectedItem as DAPComboBoxUintItem).Data;

			}
			else if(sender == distortionEffectComboBox)
			{
				propId = Constant.JALLETOR_PROPID_LENS_DISTORTION_EFFECT;
				value = (distortionEffectComboBox.SelectedItem as DAPComboBoxUintItem).Data;
			}
			// Unlike the other handlers there is no else-return, so the request is sent for
			// whatever propId and value were reached.
			mainController.EventSetPropertyData.Request(propId, value);
		}

		/// <summary>
		/// アコーディオンパネルの開閉状態変更時処理
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">呼び出しパラメータ</param>
		private void accordionPanel_OpenCloseChanged(object sender, EventArgs e)
		{
			try
			{
				// Window redraw is locked while the panels move, so the intermediate positions are
				// not painted.
				JALLETORLockWindowUpdate.LockWindowUpdate(Handle);
				UpdateAccordionPanelLocation();
			}
			finally
			{
				// The lock is released in finally, so an exception during relayout cannot leave
				// the window frozen.
				JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
			}

			// Raised after the relayout so listeners read the new DispMinHeight.
			OnHeightChanged(this, e);
		}
		#endregion

		/// <summary>
		/// アコーディオンパネル開閉状態に伴うパネル位置変更処理
		/// </summary>
		private void UpdateAccordionPanelLocation()
		{
			// Each panel is placed directly below the previous one. For example, if the accordion
			// bottom is 26, the controls panel is 737 high and the recipe panel is 30 high, then
			// bottomPanel lands at 26 + 737 + 30 + 5 = 798.
			controlsPanel.Location = new Point(0, smallWindowAccordionControl.Bottom);
			recipeCopyPastePanel.Location = new Point(recipeCopyPastePanel.Left, controlsPanel.Bottom);
			// The 5 pixel gap is added below the copy/paste panel, so DispMinHeight includes it.
			bottomPanel.Location = new Point(0, recipeCopyPastePanel.Bottom + 5);
		}

		/// <summary>
		/// テキスト設定
		/// </summary>
		private void SetControlText()
		{
			// Tag and Name are both set to the same view name, replacing the designer values.
			Tag = Name = ToolPaletteLensViewName;
			dapLabelExtender.Text = Resources.LOCAL1090;
			dapLabelExtenderWarning.Text = extenderWarningMark;
			// Puts the shooting distance labels into their empty state: the plain title, blank
			// near and far labels, and the _D infinity image.
			ClearShootingDistanceLabel();
			digitalLensOptimizerHasLensDataLabel.Text = Resources.LOCAL0242_C;
			digitalLensOptimizerCheckBox.Text = Resources.LOCAL0245;
			digitalLensOptimizerMinScaleLabel.Text = Resources.LOCAL0833;
			digitalLensOptimizerMaxScaleLabel.Text = Resources.LOCAL0832;
			diffractionCheckBox.Text = Resources.LOCAL1159;
			peripheralIlluminationCheckBox.Text = Resources.LOCAL0246;
			chromaticAberrationCheckBox.Text = Resources.LOCAL0247;
			chromaticAberrationAdjustRLabel.Text = Resources.LOCAL0248;
			chromaticAberrationAdjustBLabel.Text = Resources.LOCAL0249;
			colorBlurCheckBox.Text = Resources.LOCAL0250;
			distortionCheckBox.Text = Resources.LOCAL0251;
			distortionEffectLabel.Text = Resources.LOCAL0252;
			distortionEffectAdjustLabel.Text = Resources.LOCAL0258;
			focusBreathingCheckBox.Text = Resources.LOCAL1737;
		}

		/// <summary>
		/// ToolTip設定
		/// <remarks>コントロール生成時に各コントローラーヘ設定したいが(?)
		/// デザイナー上設定できないため、デザイナー上操作できるようにここに置く</remarks>
		/// </summary>
		private void SetToolTip()
		{
			// Every clear button shares the same tooltip text.
			DAPToolTipManager.Instance.SetToolTip(clearShootingDistanceButton, Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(clearDigitalLensOptimizerButton, Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(clearDiffractionButton, Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(clearChromaticAberrationButton, Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(clearColorBlurButton, Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(clearPeripheralIlluminationButton, Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(clearDistortionButton, Resources.LOCAL1053);

			// Both captured-lens toggles share the same tooltip.
			DAPToolTipManager.Instance.SetToolTip(atCapturedLensChromaticAberrationButton, Resources.LOCAL1556);
			DAPToolTipManager.Instance.SetToolTip(atCapturedLensPeripheralIlluminationButton, Resources.LOCAL1556);
		}

		/// <summary>
		/// EventNotifyの登録
		/// </summary>
		private void AddNotifyEventHadler()
		{
			// Subscribes to thumbnail selection, property-ready and property-changed
			// notifications. The base handlers lead to the SubAction overrides below.
			mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
			mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
			mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail; 
		}

		/// <summary>
		/// EventNotifyの登録解除
		/// </summary>
		private void RemoveNotifyEventHadler()
		{
			// Called from Dispose with disposing true, so the controller no longer holds
			// references to this view after disposal.
			mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;
			mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
			mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
		}

		/// <summary>
		/// NotifyThumbnailSelectChangedのサブアクション
		/// </summary>
		/// <param name="image">Imageデータ</param>
		/// <param name="images">Imageデータリスト</param>
		protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
		{
			// On every selection change, everything is first hidden or disabled and the copy/paste
			// panel is turned off. Controls come back only when SetPropertyDataToControls runs for
			// the newly read data.
			DAPControlDisableInvisibleManager.SetControlVisible(false, extenderControls);
			DAPControlDisableInvisibleManager.SetControlVisible(false, extenderWarningControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, shootingDistanceControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, digitalLensOptimizerStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, digitalLensOptimizerValueControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, diffractionStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, chromaticAberrationStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, chromaticAberrationValueControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, colorBlurStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, peripheralIlluminationStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, peripheralIlluminationValueControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, distortionStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, distortionValueControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, distortionEffectControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, distortionEffectAdjustControls);
			// The sharpness panel is reset and re-enabled straight away, unlike the other
			// sections, and its own InitControlState then sets the state of its inner controls.
			sharpnessPanel.InitProperty();
			DAPControlDisableInvisibleManager.SetControlEnable(true, sharpnessPanel);
			sharpnessPanel.InitControlState();
			DAPControlDisableInvisibleManager.SetControlEnable(false, atCapturedLensChromaticAberrationControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, atCapturedLensPeripheralIlluminationControls);

			// Copy and paste stay off until SetPropertyDataToControls checks for a focus image and
			// the main-app flag.
			recipeCopyPastePanel.CanCopy = false;
			recipeCopyPastePanel.CanPaste = false;

			// With no image selected, the lens data label falls back to its bare prefix text.
			if(image == null)
			{
				SetHasLensDataLabelBlank();
			}
			// The lens data update button and label stay enabled whenever an image is selected,
			// even though the other sections are disabled until data arrives.
			DAPControlDisableInvisibleManager.SetControlEnable(image != null, lensDLControls);
		}


		/// <summary>
		/// NotifyReadyPropertyThumbnailのサブアクション
		/// </summary>
		protected override void NotifyReadyPropertyThumbnailSubAction(ulong thumbnailID)
		{
			// Ready and changed notifications both refresh only the lens data label here. The full
			// property refresh goes through GetPropertyDataFromImage.
			SetHasLensDataLabel();
		}

		/// <summary>
		/// NotifyPropertyChangedThumbnailのサブアクション
		/// </summary>
		protected override void NotifyPropertyChangedThumbnailSubAction(DSFImage image)
		{
			SetHasLensDataLabel();
		}

		/// <summary>
		/// SharpnessPanelのEventNotify登録
		/// </summary>
		private void SharpnessPanelEventHadler()
		{
			// Sharpness edits are raised by the panel and handled by these four handlers.
			sharpnessPanel.OnSetSharpnessData += SetSharpnessData;
			sharpnessPanel.OnSetSharpnessMode += SetSharpnessMode;
			sharpnessPanel.OnSetSharpnessState += SetSharpnessState;
			sharpnessPanel.OnClearSharpnessData += ClearSharpnessData;
		}

		/// <summary>
		/// RecipeCopyPastePanelのEventNotify登録
		/// </summary>
		private void RecipeCopyPastePanelEventHadler()
		{
			// Copy and paste clicks go straight to the controller's tool palette recipe events.
			recipeCopyPastePanel.OnCopyRecipe += mainController.EventCopyToolPaletteRecipe.Request;
			recipeCopyPastePanel.OnPasteRecipe += mainController.EventPasteToolPaletteRecipe.Request;
		}

		/// <summary>
		/// コントロールヘルパの初期化
		/// </summary>
		private void InitControlHelper()
		{
			// Each helper wraps its controls and raises one event type. The handlers then branch
			// on the sender to pick the property ID.
			extenderHelper = new DCFComboBoxEditHelper(comboBoxExtender);
			extenderHelper.IndexChanged += comboBox_SelectedIndexChanged;

			// The same track bar is passed twice, so this helper has no separate numeric partner.
			shootingDistanceHelper = new DCFSliderHelper(shootingDistanceTrackBar, shootingDistanceTrackBar);
			shootingDistanceHelper.ValueChanged += trackBar_ValueChanged;

			#region Trackbar
			// Maps a slider position one to one to a displayed value. For example, 37 gives 37.0,
			// and the rounding to one decimal does not change an integer input.
			Converter<int, float> trackbarConvAction = delegate(int i)
			{
				return (float)Math.Round(i * 1.0f, 1, MidpointRounding.AwayFromZero);
			};
			// The reverse direction truncates. For example, a numeric value of 12.7 puts the
			// slider at 12 while the numeric keeps 12.7.
			Converter<float, int> trackbarConvReverseAction = delegate(float f)
			{
				return (int)f;
			};

			// P周辺光量補正
			peripheralIlluminationHelper = new DCFSliderEditHelper(peripheralIlluminationTrackBar, peripheralIlluminationNumeric, trackbarConvAction, trackbarConvReverseAction, peripheralIlluminationNumeric);
			// Peripheral illumination uses the 1:1 converters. Its slider and numeric both run
			// from 0 to 120.
			peripheralIlluminationHelper.ValueChanged += numericUpDown_ValueChanged;
			// P周辺光量補正チェックボックス
			peripheralIlluminationCheckHelper = new DCFCheckBoxHelper(peripheralIlluminationCheckBox);
			peripheralIlluminationCheckHelper.CheckChanged += checkBoxState_CheckedChanged;

			// P色収差補正
			chromaticAberrationHelper = new DCFSliderEditHelper(chromaticAberrationTrackBar, chromaticAberrationNumeric, trackbarConvAction, trackbarConvReverseAction, chromaticAberrationNumeric);
			chromaticAberrationHelper.ValueChanged += numericUpDown_ValueChanged;
			// P色収差補正チェックボックス
			chromaticAberrationCheckHelper = new DCFCheckBoxHelper(chromaticAberrationCheckBox);
			chromaticAberrationCheckHelper.CheckChanged += checkBoxState_CheckedChanged;

			// P色収差補正リアルタイム調整調整
			Converter<int, float> trackbarConvAction10 = delegate(int i)
			{
				// For the fine-adjust sliders, one slider step is 0.1. The R and B sliders start
				// at -10, so their lowest position reads -1.0, which matches the numeric minimum
				// of -1. For example, position 7 gives 0.7.
				return (float)Math.Round(i / 10.0f, 1, MidpointRounding.AwayFromZero);
			};
			Converter<float, int> trackbarConvReverseAction10 = delegate(float f)
			{
				// Rounds rather than truncates, so float error such as 0.7 * 10 coming out as
				// 6.9999 still gives position 7.
				return (int)Math.Round(f * 10.0f, 0, MidpointRounding.AwayFromZero);
			};
			// R and B share the tenths converters and the same numeric handler. That handler tells
			// them apart by the numeric sender.
			chromaticAberrationAdjustRHelper = new DCFSliderEditHelper(chromaticAberrationAdjustRTrackBar, chromaticAberrationAdjustRNumeric, trackbarConvAction10, trackbarConvReverseAction10, chromaticAberrationAdjustRNumeric);
			chromaticAberrationAdjustRHelper.ValueChanged += numericUpDown_ValueChanged;
			chromaticAberrationAdjustBHelper = new DCFSliderEditHelper(chromaticAberrationAdjustBTrackBar, chromaticAberrationAdjustBNumeric, trackbarConvAction10, trackbarConvReverseAction10, chromaticAberrationAdjustBNumeric);
			chromaticAberrationAdjustBHelper.ValueChanged += numericUpDown_ValueChanged;

			// P色にじみ補正チェックボックス
			colorBlurCheckHelper = new DCFCheckBoxHelper(colorBlurCheckBox);
			colorBlurCheckHelper.CheckChanged += checkBoxData_CheckedChanged;

			// Pディストーション補正
			distortionHelper = new DCFSliderEditHelper(distortionTrackBar, distortionNumeric, trackbarConvAction, trackbarConvReverseAction, distortionNumeric);
			distortionHelper.ValueChanged += numericUpDown_ValueChanged;
			// Pディストーション補正チェックボックス
			distortionCheckHelper = new DCFCheckBoxHelper(distortionCheckBox);
			distortionCheckHelper.CheckChanged += checkBoxState_CheckedChanged;
			// フォーカスブリージング補正チェックボックス
			focusBreathingCheckHelper = new DCFCheckBoxHelper(focusBreathingCheckBox);
			focusBreathingCheckHelper.CheckChanged += checkBoxData_CheckedChanged;
			// Pディストーション補正効果調整
			distortionEffectAdjustHelper = new DCFSliderEditHelper(distortionEffectAdjustTrackBar, distortionEffectAdjustNumeric, trackbarConvAction10, trackbarConvReverseAction10, distortionEffectAdjustNumeric);
			// The distortion effect adjustment also uses tenths. Its numeric runs from 0 to 1 with
			// one decimal place.
			distortionEffectAdjustHelper.ValueChanged += numericUpDown_ValueChanged;

			// PデジタルLo
			Converter<int, float> trackbarConvAction1 = delegate(int i)
			{
				// Behaves the same as trackbarConvAction. The optimizer slider runs from 0 to 100
				// in whole steps.
				return (float)Math.Round(i * 1.0f, 1, MidpointRounding.AwayFromZero);
			};
			Converter<float, int> trackbarConvReverseAction1 = delegate(float f)
			{
				return (int)f;
			};
			// The optimizer numeric shows one decimal place, so the slider lags behind fractional
			// values through the truncating reverse converter.
			digitalLensOptimizerHelper = new DCFSliderEditHelper(digitalLensOptimizerTrackBar, digitalLensOptimizerNumeric, trackbarConvAction1, trackbarConvReverseAction1, digitalLensOptimizerNumeric);
			digitalLensOptimizerHelper.ValueChanged += numericUpDown_ValueChanged;

			// PデジタルLoチェックボックス
			digitalLensOptimizerCheckHelper = new DCFCheckBoxHelper(digitalLensOptimizerCheckBox);
			digitalLensOptimizerCheckHelper.CheckChanged += checkBoxState_CheckedChanged;

			// P回折補正チェックボックス
			diffractionCheckHelper = new DCFCheckBoxHelper(diffractionCheckBox);
			// Diffraction is a data check box, so it goes to checkBoxData_CheckedChanged rather
			// than the state handler.
			diffractionCheckHelper.CheckChanged += checkBoxData_CheckedChanged;

			//Pディストーション効果コンボボックス
			distortionEffectHelper = new DCFComboBoxEditHelper(distortionEffectComboBox);
			// The distortion effect combo box shares its handler with the extender combo box.
			distortionEffectHelper.IndexChanged += comboBox_SelectedIndexChanged;

			#endregion
		}

		/// <summary>
		/// 有効状態を自動で変更するコントロールのグループを作成する
		/// </summary>
		private void CreateEnableControls()
		{
			// The extender groups are shown and hidden. Every other group below is enabled and
			// disabled instead.
			extenderControls = new Control[]
			{
				dapLabelExtender,
				comboBoxExtender
			};

			extenderWarningControls = new Control[]
			{
				dapLabelExtenderWarning
			};

			// Shooting distance has no state/value split, so its whole group is enabled from one
			// validity flag.
			shootingDistanceControls = new Control[]
			{
				shootingDistanceLabel,
				shootingDistanceNearLabel,
				shootingDistanceFarLabel,
				shootingDistanceTrackBar,
				clearShootingDistanceButton
			};

			// State groups hold the check box and clear button and follow only the state checker's
			// validity.
			digitalLensOptimizerStateControls = new Control[]
			{
				digitalLensOptimizerCheckBox,
				clearDigitalLensOptimizerButton
			};

			// Value groups are enabled only when their data is valid and the matching check box is
			// ticked, as computed in SetPropertyDataToControls.
			digitalLensOptimizerValueControls = new Control[]
			{
				digitalLensOptimizerTrackBar,
				digitalLensOptimizerNumeric,
				digitalLensOptimizerMaxScaleLabel,
				digitalLensOptimizerMinScaleLabel
			};

			// This group is enabled by image presence in NotifyThumbnailSelectChangedSubAction and
			// by IsMainApp in SetPropertyDataToControls.
			lensDLControls = new Control[]
			{
				updateDigitalLensOptimizerButton,
				digitalLensOptimizerHasLensDataLabel
			};

			diffractionStateControls = new Control[]
			{
				diffractionCheckBox,
				clearDiffractionButton
			};

			colorBlurStateControls = new Control[]
			{
				colorBlurCheckBox,
				clearColorBlurButton
			};

			peripheralIlluminationStateControls = new Control[]
			{
				peripheralIlluminationCheckBox,
				clearPeripheralIlluminationButton
			};

			peripheralIlluminationValueControls = new Control[]
			{
				peripheralIlluminationTrackBar,
				peripheralIlluminationNumeric
			};

			chromaticAberrationStateControls = new Control[]
			{
				chromaticAberrationCheckBox,
				clearChromaticAberrationButton
			};

			// Both the chromatic aberration amount and the R/B fine adjustments are gated by the
			// chromatic aberration check box.
			chromaticAberrationValueControls = new Control[]
			{
				chromaticAberrationTrackBar,
				chromaticAberrationNumeric,
				chromaticAberrationAdjustRLabel,
				chromaticAberrationAdjustRTrackBar,
				chromaticAberrationAdjustRNumeric,
				chromaticAberrationAdjustBLabel,
				chromaticAberrationAdjustBTrackBar,
				chromaticAberrationAdjustBNumeric
			};

			distortionStateControls = new Control[]
			{
				distortionCheckBox,
				clearDistortionButton
			};

			distortionValueControls = new Control[]
			{
				distortionTrackBar,
				distortionNumeric,
			};

			distortionEffectControls = new Control[]
			{
				distortionEffectLabel,
				distortionEffectComboBox
			};

			distortionEffectAdjustControls = new Control[]
			{
				distortionEffectAdjustLabel,
				distortionEffectAdjustTrackBar,
				distortionEffectAdjustNumeric
			};

			focusBreathingControls = new Control[]
			{
				focusBreathingCheckBox
			};

			atCapturedLensChromaticAberrationControls = new Control[]
			{
				atCapturedLensChromaticAberrationButton
			};

			atCapturedLensPeripheralIlluminationControls = new Control[]
			{
				atCapturedLensPeripheralIlluminationButton
			};
		}

		#endregion

		/// <summary>
		/// レシピのコピーが可能か
		/// </summary>
		public override bool CanCopyToolPaletteRecipe()
		{
			// Reports the panel's flag, which SetPropertyDataToControls and
			// NotifyThumbnailSelectChangedSubAction keep up to date.
			return recipeCopyPastePanel.CanCopy;
		}

		/// <summary>
		/// レシピのペイストが可能か
		/// </summary>
		public override bool CanPasteToolPaletteRecipe()
		{
			return recipeCopyPastePanel.CanPaste;
		}

		/// <summary>
		/// レシピのペイスト可能状態変更時処理
		/// </summary>
		/// <param name="enable">可否</param>
		public override void CanPasteRecipeEnableChanged(bool enable)
		{
			// ペーストができるか
			bool result = mainController.EventCanPasteRecipeFromToolPaletteTab.Request(ToolPaletteTabID);
			// The controller's answer is combined with IsMainApp, so paste is never offered when
			// the controller is not the main app.
			result = result && mainController.IsMainApp;
			// The caller's enable flag must also be true. For example, enable false with result
			// true still gives CanPaste false.
			recipeCopyPastePanel.CanPaste = enable & result;
		}

		/// <summary>
		/// タブ変更時処理
		/// </summary>
		public override void ChangeTab()
		{
			// Runs on every tab change, selected or not. The rest runs only for the selected tab.
			AddOrRemoveNotifyEvent();

			if(IsSelectedTab)
			{
				// The base tab change and SelectedTabChanged run first. The selection is checked
				// again afterwards before the small window panel is moved in.
				base.ChangeTab();
				SelectedTabChanged();
				if(IsSelectedTab)
				{
					// Controls.Add re-parents smallWindowPanel from any earlier container into
					// this tab's accordion panel.
					smallWindowAccordionPanel.Controls.Add(smallWindowPanel);
				}
			}
		}

		/// <summary>
		/// Imageデータの編集情報更新処理
		/// </summary>
		/// <param name="image">Imageデータ</param>
		protected override void GetPropertyDataFromImage(DSFImage image)
		{
			// A null image leaves every checker as it was and skips the control refresh entirely.
			if(image == null)
			{
				return;
			}

			// The initial value is overwritten by the first property read.
			uint errorCode = 2;
			// For CIP files, the extender, shooting distance, optimizer, diffraction and main
			// chromatic aberration validity flags are forced false. The peripheral illumination,
			// R/B adjustment, color blur and distortion flags ignore this.
			bool isCipFile = image.IsCipFile;

			#region エクステンダー
			uint extenderType;
			JalletorExtenderInfo extenderInfo = new JalletorExtenderInfo();
			bool extenderValid = false;
			bool extenderWarninValid = false;
			// The extender UI needs three things in turn: the extender property reads OK, the
			// MWARE info reads OK with needSelect set, and the magnification is not OFF.
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_EXTENDER, out extenderType);
			if(IsOK(errorCode))
			{
				// extenderInfo starts as a default struct, so its magnification is still stored in
				// the checker when this read is skipped.
				errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_MWARE_EXTENDER, out extenderInfo);
				if(IsOK(errorCode) && extenderInfo.needSelect)
				{
					if(extenderInfo.magnification != JalletorExtenderMagnification.JALLETOR_EXTENDER_MAGNIFICATION_OFF)
					{
						bool isDefaultValue = false;
						// The warning is shown only when the extender is still at its default
						// value, which means the user has not picked one yet.
						errorCode = image.IsPropertyDefaultValue(Constant.JALLETOR_PROPID_EXTENDER, out isDefaultValue);
						extenderWarninValid = IsOK(errorCode) && isDefaultValue;
						extenderValid = true;
					}
				}
			}
			// The data is stored even when invalid. Only the validity flag decides whether
			// SetPropertyDataToControls shows the extender controls.
			extenderChecker.Set(new ExtenderCheckData() { ExtenderType = (JalletorExtenderType)extenderType, ExtenderMagnification = extenderInfo.magnification }, extenderValid && !isCipFile);
			// The warning flag is both the stored value and, together with the CIP check, its own
			// validity.
			extenderWarninChecker.Set(extenderWarninValid, extenderWarninValid && !isCipFile);
			#endregion

			#region 被写体距離
			JalletorLensDistanceInfo lensDistanceInfo;
			// Shooting distance is valid only when both the lens distance info and the EF distance
			// read succeed.
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_MWARE_LENS_DISTANCEINFO, out lensDistanceInfo);
			bool shootingDistanceValid = IsOK(errorCode);
			double shootingDistance = 0;
			if(shootingDistanceValid)
			{
				// This is read only when the distance info succeeded. Otherwise shootingDistance
				// stays 0 and is stored as invalid.
				errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_CAMERA_CONFIG_EF, out shootingDistance);
				shootingDistanceValid = IsOK(errorCode);
			}
			// The distance info and the distance share one validity flag, so the labels and the
			// slider always switch together.
			lensDistanceInfoChecker.Set(lensDistanceInfo, shootingDistanceValid && !isCipFile);
			shootingDistanceChecker.Set(shootingDistance, shootingDistanceValid && !isCipFile);
			#endregion

			#region デジタルレンズオプティマイザ
			bool digitalLensOptimizerValueValid = false;
			bool digitalLensOptimizerStateValid = false;
			bool digitalLensOptimizerState = false;
			double digitalLensOptimizerValue = 0;
			// The optimizer state is read only after its value read succeeds, and the value
			// validity also gates whether the state is considered valid.
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_PERASSIST_CONFIG, out digitalLensOptimizerValue);
			digitalLensOptimizerValueValid = IsOK(errorCode);
			// When the value read fails, the state stays false and invalid, so the check box and
			// clear button are disabled.
			if(digitalLensOptimizerValueValid)
			{
				image.GetPropertyStateWithID(Constant.JALLETOR_PROPID_PERASSIST_CONFIG, out digitalLensOptimizerState);
				digitalLensOptimizerStateValid = IsOK(errorCode);
			}
			digitalLensOptimizerStateChecker.Set(digitalLensOptimizerState, digitalLensOptimizerStateValid && !isCipFile);
			digitalLensOptimizerValueChecker.Set(digitalLensOptimizerValue, digitalLensOptimizerValueValid && !isCipFile);
			bool digitalLensOptimizerHasLensData = false;
			// The lens-data flag is read for every file, CIP included.
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_PERASSIST_HAS_LENSDATA, out digitalLensOptimizerHasLensData);
			// This overload keeps the raw error code, which SetPropertyDataToControls passes on to
			// choose between the has-data, not-supported and blank label texts.
			digitalLensOptimizerLensDataChecker.Set(digitalLensOptimizerHasLensData, errorCode, true);
			bool diffractionState = false;
			// Diffraction is a plain data flag with no separate state.
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LOCAL_DIFFRACTION_CONFIG, out diffractionState);
			diffractionChecker.Set(diffractionState, IsOK(errorCode) && !isCipFile);
			#endregion

			#region 周辺光量補正
			bool peripheralIlluminationValueValid = false;
			bool peripheralIlluminationStateValid = false;
			bool peripheralIlluminationValueState = false;
			double peripheralIlluminationValue = 0;
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_SHADOWING_CONFIG, out peripheralIlluminationValue);
			peripheralIlluminationValueValid = IsOK(errorCode);
			if(peripheralIlluminationValueValid)
			{
				image.GetPropertyStateWithID(Constant.JALLETOR_PROPID_LENS_SHADOWING_CONFIG, out peripheralIlluminationValueState);
				peripheralIlluminationStateValid = IsOK(errorCode);
			}
			// The peripheral illumination state and value validity do not include the CIP check.
			peripheralIlluminationStateChecker.Set(peripheralIlluminationValueState, peripheralIlluminationStateValid);
			peripheralIlluminationValueChecker.Set(peripheralIlluminationValue, peripheralIlluminationValueValid);
			#endregion

			#region 色収差補正
			bool chromaticAberrationValueValid = false;
			bool chromaticAberrationStateValid = false;
			bool chromaticAberrationState = false;
			double chromaticAberrationValue = 0;
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_CONFIG, out chromaticAberrationValue);
			chromaticAberrationValueValid = IsOK(errorCode);
			if(chromaticAberrationValueValid)
			{
				image.GetPropertyStateWithID(Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_CONFIG, out chromaticAberrationState);
				chromaticAberrationStateValid = IsOK(errorCode);
			}
			chromaticAberrationStateChecker.Set(chromaticAberrationState, chromaticAberrationStateValid && !isCipFile);
			chromaticAberrationValueChecker.Set(chromaticAberrationValue, chromaticAberrationValueValid && !isCipFile);

			double chromaticAberrationAdjustR = 0;
			// The R and B adjustments are read only when the main chromatic aberration value was
			// valid. Their validity follows that value without the CIP check.
			if(chromaticAberrationValueValid)
			{
				image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_R, out chromaticAberrationAdjustR);
			}
			chromaticAberrationAdjustRChecker.Set(chromaticAberrationAdjustR, chromaticAberrationValueValid);
			double chromaticAberrationAdjustB = 0;
			if(chromaticAberrationValueValid)
			{
				image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_CHROMATIC_ABERRATION_ADJUST_B, out chromaticAberrationAdjustB);
			}
			chromaticAberrationAdjustBChecker.Set(chromaticAberrationAdjustB, chromaticAberrationValueValid);
			#endregion

			#region 色にじみ補正
			bool colorBlurValueValid = false;
			bool colorBlurValue = false;
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LOCAL_BLUR_CONFIG, out colorBlurValue);
			colorBlurValueValid = IsOK(errorCode);
			// Color blur validity depends only on its own read.
			colorBlurChecker.Set(colorBlurValue, colorBlurValueValid);
			#endregion

			#region ディストーション補正
			bool distortionValueValid = false;
			bool distortionStateValid = false;
			bool distortionValueState = false;
			double distortionValue = 0;
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_DISTORTION_CONFIG, out distortionValue);
			distortionValueValid = IsOK(errorCode);
			if(distortionValueValid)
			{
				image.GetPropertyStateWithID(Constant.JALLETOR_PROPID_LENS_DISTORTION_CONFIG, out distortionValueState);
				distortionStateValid = IsOK(errorCode);
			}
			// Like peripheral illumination, distortion validity does not include the CIP check.
			distortionStateChecker.Set(distortionValueState, distortionStateValid);
			distortionValueChecker.Set(distortionValue, distortionValueValid);

			// 100 and 0 are the bounds used when the distortion value is invalid, and they are
			// then stored as valid, so the numeric and slider range always gets a setting.
			double distortionMax = 100.0;
			double distortionMin = 0.0;
			if(distortionValueValid)
			{
				// With a valid distortion value, each bound comes from the image and is valid only
				// if its own read succeeds.
				errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_DISTORTION_BOUND_MAX, out distortionMax);
				distortionValueMaxCheker.Set(distortionMax, IsOK(errorCode));
				errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_DISTORTION_BOUND_MIN, out distortionMin);
				distortionValueMinCheker.Set(distortionMin, IsOK(errorCode));
			}
			else
			{
				distortionValueMaxCheker.Set(distortionMax, true);
				distortionValueMinCheker.Set(distortionMin, true);
			}

			bool focusBreathingState = false;
			bool focusBreathingValid = false;
			// Focus breathing is read only when distortion is valid. Its validity comes from the
			// property state read, not from the data read's error code.
			if(distortionValueValid)
			{
				errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_FOCUS_BREATHING_CONFIG, out focusBreathingState);
				if(IsOK(errorCode))
				{
					image.GetPropertyStateWithID(Constant.JALLETOR_PROPID_FOCUS_BREATHING_CONFIG, out focusBreathingValid);
				}
			}

			// If either read is skipped, the checker stores false and invalid.
			focusBreathingChecker.Set(focusBreathingState, focusBreathingValid);

			bool distortionEffectValid = false;
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_DISTORTION_EFFECT, out int distortionEffect);
			distortionEffectValid = IsOK(errorCode);
			// The effect is usable only when distortion itself is valid as well as the effect
			// read.
			distortionEffectChecker.Set(distortionEffect, distortionValueValid && distortionEffectValid);

			bool distortionEffectAdjustValid = false;
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_LENS_DISTORTION_EFFECT_ADJUST, out double distortionEffectAdjust);
			distortionEffectAdjustValid = IsOK(errorCode);
			// The adjustment is valid only when distortion, effect and adjustment reads all
			// succeeded.
			distortionEffectAdjustChecker.Set(distortionEffectAdjust, distortionValueValid && distortionEffectValid && distortionEffectAdjustValid);
			#endregion

			#region シャープネスコントロール
			// The sharpness panel reads its own properties from the image.
			sharpnessPanel.ApplyImageProperty(image);
			#endregion

			#region 撮影時のレンズの色収差補正(RAW現像ソフトで使用)
			// The out variable value is reused below for the peripheral flag. Each checker stores
			// a copy before the next read overwrites it.
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_ATCAPTURED_CACULATE_CHROMATIC_ABERRATION, out bool value);
			atCapturedLensChromaticAberrationStateChecker.Set(value, IsOK(errorCode));
			#endregion

			#region 撮影時のレンズの周辺光量補正(RAW現像ソフトで使用)
			errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_ATCAPTURED_CACULATE_PERIPHERAL_ILLUMINATION, out value);
			atCapturedLensPeripheralIlluminationStateChecker.Set(value, IsOK(errorCode));
			#endregion

			// Every checker is filled before the UI update is queued.
			SetPropertyDataToControls();
		}
		/// <summary>
		/// 画像プロパティデータをUIコントロールに適用する
		/// </summary>
		protected override void SetPropertyDataToControls()
		{
			// BeginInvoke queues the update onto the control's thread and returns at once. The
			// lambda reads the checker fields when it runs, so it sees the latest Set calls made
			// before then.
			this.BeginInvoke(new Action(() =>
			{
				bool extenderVsible = extenderChecker.IsValid;
				bool extenderWarninVsible = extenderWarninChecker.IsValid;

				// When the extender is valid but its stored value is missing, the combo box keeps
				// its old list and selection.
				if(extenderVsible)
				{
					if(extenderChecker.Value.HasValue)
					{
						// The list is rebuilt for the image's magnification before the index is
						// looked up, so the type ID is searched in the matching item set.
						DAPComboBoxUtility.InitialiseExtenderComboBoxData(ref comboBoxExtender, extenderChecker.Value.Value.ExtenderMagnification);
						// GetComboBoxItemIDIndex maps the extender type ID to its position in the
						// rebuilt list.
						extenderHelper.SetIndex(comboBoxExtender.GetComboBoxItemIDIndex((uint)extenderChecker.Value.Value.ExtenderType));
					}
				}

				bool shootingDistanceEnable = shootingDistanceChecker.IsValid;
				if(shootingDistanceEnable)
				{
					// Safe to unwrap here only because shootingDistanceChecker and
					// lensDistanceInfoChecker were set with the same validity flag.
					JalletorLensDistanceInfo lensDistanceInfo = lensDistanceInfoChecker.Value.Value;
					// An infinity distance type switches to the LOCAL0240 title and blank near/far
					// labels, with the infinity image on the far label.
					bool isInf = lensDistanceInfo.type == JalletorLensDistanceType.JALLETOR_DISTANCE_TYPE_INFINITY;
					// The format argument is empty when distance info exists and
					// NoDistanceInfoMark when it does not, so the mark is appended only for lenses
					// without distance data.
					shootingDistanceLabel.Text = string.Format(isInf ? Resources.LOCAL0240 : Resources.LOCAL1033,
						(lensDistanceInfo.hasDistance ? string.Empty : NoDistanceInfoMark));
					// Distances are divided by 100 and formatted with up to two decimals in the
					// current culture. For example, a nearDistance of 150 shows "1.5x".
					shootingDistanceNearLabel.Text = isInf ? string.Empty : string.Format(Thread.CurrentThread.CurrentCulture, "{0:0.##}x", (lensDistanceInfo.nearDistance / 100.0f));
					shootingDistanceFarLabel.Text = isInf ? string.Empty : string.Format(Thread.CurrentThread.CurrentCulture, "{0:0.##}x", (lensDistanceInfo.farDistance / 100.0f));
					// The non-infinity case clears the image, so the far label shows only its
					// text.
					shootingDistanceFarLabel.Image = isInf ? Properties.Resources.Palette_Tool_Lens_Infinite : null;
				}
				else
				{
					ClearShootingDistanceLabel();
				}
				// Converts metres back to slider hundredths. For example, 2.5 gives 250, and the
				// cast truncates any remaining fraction. A null value is passed when invalid.
				shootingDistanceHelper.SetValue(shootingDistanceEnable ? (int?)(shootingDistanceChecker.Value * 100) : null, false);

				digitalLensOptimizerCheckHelper.SetValue(digitalLensOptimizerStateChecker.Value, false);
				// Values go in through the helpers with false as the second argument, unlike the
				// user-edit paths.
				digitalLensOptimizerHelper.SetValue((float?)(digitalLensOptimizerValueChecker.Value), false);
				// Value.Value is safe because GetPropertyDataFromImage always stores a bool here.
				// The stored error code selects which label text is shown.
				SetHasLensDataLabel(digitalLensOptimizerLensDataChecker.ErrorCode, digitalLensOptimizerLensDataChecker.Value.Value, digitalLensOptimizerLensDataChecker.IsValid);

				diffractionCheckHelper.SetValue(diffractionChecker.Value, false);

				peripheralIlluminationCheckHelper.SetValue(peripheralIlluminationStateChecker.Value, false);
				peripheralIlluminationHelper.SetValue((float?)(peripheralIlluminationValueChecker.Value), false);

				chromaticAberrationCheckHelper.SetValue(chromaticAberrationStateChecker.Value, false);
				chromaticAberrationHelper.SetValue((float?)(chromaticAberrationValueChecker.Value), false);
				chromaticAberrationAdjustRHelper.SetValue((float?)(chromaticAberrationAdjustRChecker.Value), false);
				chromaticAberrationAdjustBHelper.SetValue((float?)(chromaticAberrationAdjustBChecker.Value), false);

				colorBlurCheckHelper.SetValue(colorBlurChecker.Value, false);

				distortionCheckHelper.SetValue(distortionStateChecker.Value, false);
				// The numeric bounds and the helper range are set before the value, so the value
				// is checked against this image's range rather than the previous one's.
				distortionNumeric.Minimum = (decimal)distortionValueMinCheker.Value;
				distortionNumeric.Maximum = (decimal)distortionValueMaxCheker.Value;
				// Keeps the slider range in step with the numeric bounds just applied.
				distortionHelper.SetRange(distortionValueMinCheker.Value, distortionValueMaxCheker.Value);
				distortionHelper.SetValue((float?)(distortionValueChecker.Value), false);
				// focusBreathingCheckHelper is set even while the check box is hidden by
				// IsValidFocusBreathing.
				focusBreathingCheckHelper.SetValue(focusBreathingChecker.Value, false);
				distortionEffectHelper.SetIndex(distortionEffectChecker.Value, false);
				distortionEffectAdjustHelper.SetValue(((float?)(distortionEffectAdjustChecker.Value)), false);

				#region Sharpnessの設定
				// The sharpness panel is re-enabled here as well as on selection change, and then
				// sets its own inner control states.
				DAPControlDisableInvisibleManager.SetControlEnable(true, sharpnessPanel);
				sharpnessPanel.SetControlState();
				#endregion

				#region 撮影時のレンズの色収差(RAW現像ソフトで使用)
				// A missing value counts as not selected. Invalidate repaints the bitmap button
				// with the new state.
				atCapturedLensChromaticAberrationButton.Selected = atCapturedLensChromaticAberrationStateChecker.Value.GetValueOrDefault();
				atCapturedLensChromaticAberrationButton.Invalidate();
				#endregion

				#region 撮影時のレンズの周辺光量補正(RAW現像ソフトで使用)
				atCapturedLensPeripheralIlluminationButton.Selected = atCapturedLensPeripheralIlluminationStateChecker.Value.GetValueOrDefault();
				atCapturedLensPeripheralIlluminationButton.Invalidate();
				#endregion

				// Enabled and visible states are set only after all values are pushed, because the
				// value groups read the check box helpers set just above.
				DAPControlDisableInvisibleManager.SetControlVisible(extenderVsible, extenderControls);
				DAPControlDisableInvisibleManager.SetControlVisible(extenderWarninVsible, extenderWarningControls);
				DAPControlDisableInvisibleManager.SetControlEnable(shootingDistanceEnable, shootingDistanceControls);
				DAPControlDisableInvisibleManager.SetControlEnable(digitalLensOptimizerStateChecker.IsValid, digitalLensOptimizerStateControls);
				// Value controls need both valid data and a ticked check box. For example, valid
				// optimizer data with the check box off leaves the slider, numeric and scale
				// labels disabled.
				DAPControlDisableInvisibleManager.SetControlEnable(digitalLensOptimizerValueChecker.IsValid && digitalLensOptimizerCheckHelper.GetValue(), digitalLensOptimizerValueControls);
				// The lens data update controls depend only on IsMainApp at this point.
				DAPControlDisableInvisibleManager.SetControlEnable(mainController.IsMainApp, lensDLControls);
				DAPControlDisableInvisibleManager.SetControlEnable(diffractionChecker.IsValid, diffractionStateControls);
				DAPControlDisableInvisibleManager.SetControlEnable(peripheralIlluminationStateChecker.IsValid, peripheralIlluminationStateControls);
				DAPControlDisableInvisibleManager.SetControlEnable(peripheralIlluminationValueChecker.IsValid && peripheralIlluminationCheckHelper.GetValue(), peripheralIlluminationValueControls);
				DAPControlDisableInvisibleManager.SetControlEnable(chromaticAberrationStateChecker.IsValid, chromaticAberrationStateControls);
				DAPControlDisableInvisibleManager.SetControlEnable(chromaticAberrationValueChecker.IsValid && chromaticAberrationCheckHelper.GetValue(), chromaticAberrationValueControls);
				DAPControlDisableInvisibleManager.SetControlEnable(colorBlurChecker.IsValid, colorBlurStateControls);
				DAPControlDisableInvisibleManager.SetControlEnable(distortionStateChecker.IsValid, distortionStateControls);
				DAPControlDisableInvisibleManager.SetControlEnable(distortionValueChecker.IsValid && distortionCheckHelper.GetValue(), distortionValueControls);
				DAPControlDisableInvisibleManager.SetControlEnable(distortionEffectChecker.IsValid && distortionCheckHelper.GetValue(), distortionEffectControls);
				DAPControlDisableInvisibleManager.SetControlEnable(distortionEffectAdjustChecker.IsValid && distortionCheckHelper.GetValue(), distortionEffectAdjustControls);
				// Focus breathing also needs IsValidFocusBreathing. The constructor sets that to
				// false, so the check box stays disabled unless something sets it true.
				DAPControlDisableInvisibleManager.SetControlEnable(IsValidFocusBreathing && focusBreathingChecker.IsValid && distortionCheckHelper.GetValue(), focusBreathingCheckBox);
				DAPControlDisableInvisibleManager.SetControlEnable(atCapturedLensChromaticAberrationStateChecker.IsValid, atCapturedLensChromaticAberrationControls);
				DAPControlDisableInvisibleManager.SetControlEnable(atCapturedLensPeripheralIlluminationStateChecker.IsValid, atCapturedLensPeripheralIlluminationControls);

				// レシピコピー/ペーストパネル更新
				bool copyEnable = thumbnailIdValidator.GetFocusImage() != null;
				// Copy is allowed only with a focus image and in the main app.
				copyEnable = copyEnable && mainController.IsMainApp;
				recipeCopyPastePanel.CanCopy = copyEnable;
				// The copy flag is passed as the paste enable flag, so paste is also off whenever
				// copy is off.
				CanPasteRecipeEnableChanged(copyEnable);
			}));
		}

		/// <summary>
		/// 距離情報ラベルクリア
		/// </summary>
		private void ClearShootingDistanceLabel()
		{
			// Formatting with an empty string gives the title without NoDistanceInfoMark.
			shootingDistanceLabel.Text = string.Format(Resources.LOCAL0240, string.Empty);
			shootingDistanceNearLabel.Text = string.Empty;
			shootingDistanceFarLabel.Text = string.Empty;
			// The cleared state shows the _D variant of the infinity image rather than no image.
			shootingDistanceFarLabel.Image = Properties.Resources.Palette_Tool_Lens_Infinite_D;
		}

		/// <summary>
		/// レンズデータ有無を取得しデジタルレンズオプティマイザ補正ラベルを設定する
		/// </summary>
		private void SetHasLensDataLabel()
		{
			// Works only on the focused image, and does nothing when there is none.
			DSFImage image = thumbnailIdValidator.GetFocusImage();
			if(image != null)
			{
				// Unsupported files always get the not-supported text. For supported non-movie
				// files, this method leaves the label unchanged.
				if(!image.IsSupportedFile)
				{
					SetHasLensDataLabelNotSupported();
				}
				else if(image.IsMovieFile)
				{
					bool b = false;
					// For movie files the lens data flag is read directly, and its error code
					// picks the label text.
					uint errorCode = image.GetPropertyDataWithID(Constant.JALLETOR_PROPID_PERASSIST_HAS_LENSDATA, out b);
					SetHasLensDataLabel(errorCode, b);
				}
			}
		}

		/// <summary>
		/// デジタルレンズオプティマイザ補正ラベルをデータに応じて設定する
		/// </summary>
		/// <param name="errCode">エラーコード</param>
		/// <param name="hasLensData">レンズデータ有無</param>
		private void SetHasLensDataLabel(uint errCode, bool hasLensData, bool isValid = true)
		{
			// The error code decides the label text. For example, NO with isValid and hasLensData
			// both true gives the has-data text, NOT_SUBJECT gives the not-supported text, and
			// anything else gives the bare prefix.
			switch(errCode)
			{
				case Constant.JALLETOR_PROP_ERROR_NO:
					// An invalid checker produces the no-data text, not the blank prefix.
					SetHasLensDataLabel(isValid && hasLensData);
					break;
				
				case Constant.JALLETOR_PROP_ERROR_NOT_SUBJECT:
					SetHasLensDataLabelNotSupported();
					break;

				case Constant.JALLETOR_PROP_ERROR_FEATURE_NOT_SUPPORT:
				// FEATURE_NOT_SUPPORT and any unlisted code both give the bare prefix.
				default:
					SetHasLensDataLabelBlank();
					break;
			}
		}

		/// <summary>
		/// デジタルレンズオプティマイザ補正ラベルをhasLensDataに応じて設定する
		/// </summary>
		/// <param name="hasLensData">レンズデータ有無</param>
		private void SetHasLensDataLabel(bool hasLensData)
		{
			// BeginInvoke needs a window handle. Without one the update is dropped instead of
			// queued.
			if(!this.IsHandleCreated)
			{
				return;
			}

			// Queued onto the UI thread, so callers from notification handlers do not touch the
			// label directly.
			this.BeginInvoke(new Action(() =>
				{
					// The label is always the LOCAL0242_C prefix plus a suffix chosen by
					// hasLensData.
					digitalLensOptimizerHasLensDataLabel.Text = hasLensData ? Resources.LOCAL0242_C + Resources.LOCAL0243 : Resources.LOCAL0242_C + Resources.LOCAL0244;
				}));
		}

		/// <summary>
		/// デジタルレンズオプティマイザ補正ラベルを「対象外」に設定する
		/// </summary>
		private void SetHasLensDataLabelNotSupported()
		{
			if(!this.IsHandleCreated)
			{
				return;
			}

			this.BeginInvoke(new Action(() =>
				{
					// Same prefix, with the not-supported suffix.
					digitalLensOptimizerHasLensDataLabel.Text = Resources.LOCAL0242_C + Resources.LOCAL1040;
				}));
		}

		/// <summary>
		/// デジタルレンズオプティマイザ補正ラベルをブランクにする
		/// </summary>
		private void SetHasLensDataLabelBlank()
		{
			if(!this.IsHandleCreated)
			{
				return;
			}

			this.BeginInvoke(new Action(() =>
				{
					// Only the prefix is shown, with no status suffix.
					digitalLensOptimizerHasLensDataLabel.Text = Resources.LOCAL0242_C;
				}));
		}

		/// <summary>
		/// プロパティアイテムのクリア
		/// </summary>
		protected override void ClearPropertyItems()
		{
			// Control updates are suspended while every helper is reset, and resumed at the end.
			DAPControlUtility.BeginStopControlUpdate(this);

			ClearShootingDistanceLabel();
			// Slider helpers go back to their own default values, and check box helpers are set to
			// false.
			shootingDistanceHelper.SetDefaultValue();
			peripheralIlluminationHelper.SetDefaultValue();
			peripheralIlluminationCheckHelper.SetValue(false);
			chromaticAberrationHelper.SetDefaultValue();
			chromaticAberrationAdjustRHelper.SetDefaultValue();
			chromaticAberrationAdjustBHelper.SetDefaultValue();
			chromaticAberrationCheckHelper.SetValue(false);
			colorBlurCheckHelper.SetValue(false);
			distortionHelper.SetDefaultValue();
			distortionCheckHelper.SetValue(false);
			distortionEffectHelper.SetDefaultIndex();
			distortionEffectAdjustHelper.SetDefaultValue();
			digitalLensOptimizerHelper.SetDefaultValue();
			digitalLensOptimizerCheckHelper.SetValue(false);
			diffractionCheckHelper.SetValue(false);
			// The sharpness panel clears its own items.
			sharpnessPanel.ClearPropertyItems();
			atCapturedLensChromaticAberrationButton.Selected = false;
			atCapturedLensPeripheralIlluminationButton.Selected = false;

			// Ends the suspension started at the top of the method. Every path through this method
			// reaches this call.
			DAPControlUtility.EndStopControlUpdate(this, true);
		}
	}
}
