/*
 * Runs the tool-palette panel for brush-based partial adjustment. It shows brush radius and
 * feather, layer-1 exposure, contrast, tone, saturation and colour-moiré strength, and five layer
 * buttons plus a colour-moiré layer button with applied-state indicators. User edits go from the
 * slider and numeric helpers into handlers that send recipe IDs and values through mainController
 * request events, and controller notifications come back into the Notify* handlers.
 * GetPropertyDataFromImage loads image properties into PropertiesValidChecker fields.
 * SetPropertyDataToControls reads those fields on the UI thread, but only once the two
 * ManualResetEvents say both properties and preview are ready. Copy-stamp mode lives in
 * SelectedMode, whose setter announces each real change.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	/// <summary>
	/// 特定部分調整ブラシビュー
	/// </summary>
	public partial class DAPToolPaletteBrushView : DAPToolPaletteView
	{
		/// <summary>
		/// Set by NotifyReadyPropertyThumbnailSubAction and reset on image selection change and tab
		/// change. SetPropertyDataToControls only polls it with WaitOne(0), so it acts as a
		/// non-blocking flag and no thread ever waits on it.
		/// </summary>
		private ManualResetEvent readyPropertyThumbnailEvent = new ManualResetEvent(false);
		/// <summary>
		/// Set by NotifyPreviewSetupCompleted and reset when the preview process is disposed, the
		/// selected image changes or the tab changes. Both this event and
		/// readyPropertyThumbnailEvent must be set before SetPropertyDataToControls fills and
		/// enables the controls.
		/// </summary>
		private ManualResetEvent previewSetupCompletedEvent = new ManualResetEvent(false);

		// 特定部分調整Value
		private DCFSliderEditHelper brushRadiusHelper;
		/// <summary>
		/// This helper and brushRadiusHelper above each link a trackbar with its numeric box and
		/// report to uintNumericUpDown_ValueChanged. SetPropertyDataToControls never fills them;
		/// their values come from the saved settings and from the radius and feather notifications.
		/// </summary>
		private DCFSliderEditHelper brushFeatherHelper;

		/// <summary>
		/// The four tone helpers report to numericUpDown_ValueChanged, which tells them apart by
		/// their numeric control. SetPropertyDataToControls pushes image values into them with
		/// SetValue, and ClearPropertyItems resets them.
		/// </summary>
		private DCFSliderEditHelper brushExposureHelper;			// export property
		private DCFSliderEditHelper brushContrastHelper;			// export property
		private DCFSliderEditHelper brushToneHelper;				// export property
		private DCFSliderEditHelper brushSaturationHelper;			// export property
		/// <summary>
		/// Wraps brushColorMoireReductionCheckBox. brushLayerButton1_Click sets that check box from
		/// code whenever a layer is chosen, so its CheckChanged fires on layer switches as well as
		/// on user clicks.
		/// </summary>
		private DCFCheckBoxHelper brushColorMoireReductionStateHelper;	// export property
		/// <summary>
		/// Drives only the three-step strength trackbar and reports to slider_ValueChanged, unlike
		/// the slider-edit helpers that also link a numeric box.
		/// </summary>
		private DCFSliderHelper brushColorMoireReductionStrengthHelper2;	// export property

		/// <summary>
		/// Each checker pairs the last value read by GetPropertyDataFromImage with a validity flag.
		/// Only IsValid is read from this one, to decide whether the brush controls may be enabled.
		/// The value checkers expose a nullable Value that SetPropertyDataToControls turns into
		/// float? or int? for the helpers.
		/// </summary>
		private PropertiesValidChecker<JalletorPartAdjustmentDataInfo> brushDataChecker = new 
			PropertiesValidChecker<JalletorPartAdjustmentDataInfo>();
		private PropertiesValidChecker<double> brushExposureChecker = new 
			PropertiesValidChecker<double>();
		private PropertiesValidChecker<double> brushContrastChecker = new 
			PropertiesValidChecker<double>();
		private PropertiesValidChecker<double> brushToneChecker = new 
			PropertiesValidChecker<double>();
		private PropertiesValidChecker<double> brushSaturationChecker = new
			PropertiesValidChecker<double>();
		private PropertiesValidChecker<bool> brushColorMoireReductionStateChecker = new
			PropertiesValidChecker<bool>();
		private PropertiesValidChecker<uint> brushColorMoireReductionStrengthChecker = new
			PropertiesValidChecker<uint>();
		/// <summary>
		/// Gets the same raw stored strength as the checker above. SetPropertyDataToControls
		/// subtracts 3 from it to get the three-step trackbar position.
		/// </summary>
		private PropertiesValidChecker<uint> brushColorMoireReductionStrengthChecker2 = new
			PropertiesValidChecker<uint>();
		/// <summary>
		/// When this checker is valid and holds 1, SetPropertyDataToControls keeps the colour-moiré
		/// layer button and its indicator disabled.
		/// </summary>
		private PropertiesValidChecker<uint> hdrProcessModeChecker = new 
			PropertiesValidChecker<uint>();

		/// <summary>
		/// CreateEnableControls builds most of these arrays, and each array is enabled or disabled
		/// as a unit through DAPControlDisableInvisibleManager. Groups share members: the general
		/// sliders appear in both brushSettingsGeneralControls and brushSettingsControls, and the
		/// strength trackbar and tableLayoutPanel1 appear in both brushSettingsControls and
		/// brushColorMoireReductionValueControls2.
		/// </summary>
		private Control[] imageShotSettingControls;	// 撮影画像情報コントロール
		private Control[] brushMaskControls;		// 特定部分調整マスクコントロール
		private Control[] brushStateControls;		// 特定部分調整状態コントロール
		private Control[] brushSettingsControls;	// 特定部分調整設定コントロール
		private Control[] brushSettingsGeneralControls;	// 特定部分調整設定コントロール 一般用
		private Control[] brushColorMoireReductionStateControls;	// 特定部分調整設定コントロール 偽色軽減状態用
		private Control[] brushColorMoireReductionValueControls;	// 特定部分調整設定コントロール 偽色軽減値用
		private Control[] brushColorMoireReductionValueControls2;	// 特定部分調整設定コントロール 偽色軽減値用
		private Control[] brushUndoRedoControls;	// 特定部分調整元に戻す/やり直しコントロール
		/// <summary>
		/// Starts as Scroll. It changes only through the private SelectedMode setter, which
		/// NotifyCopyStampSetMode drives.
		/// </summary>
		private DAPCopyStampMode _selectedMode = DAPCopyStampMode.Scroll;

		/// <summary>
		/// ビューの高さが変わるときに変わらずに残るDispMainの高さ
		/// </summary>
		public override int DispMinHeight
		{
			get	{ return bottomPanel.Top; }
		}

		/// <summary>
		/// TextBox.Focusedが真のコントロールがありますか
		/// </summary>
		protected override bool IsEditing
		{
			get
			{
				// Seven numeric boxes are checked. The radius and feather boxes count as editing
				// too, and so does the colour-moiré strength numeric, which every visibility
				// change in this class keeps hidden.
				return brushRadiusNumeric.Focused ||
					brushFeatherNumeric.Focused ||
					brushExposureNumeric.Focused ||
					brushContrastNumeric.Focused ||
					brushToneNumeric.Focused ||
					brushSaturationNumeric.Focused ||
					brushColorMoireReductionStrengthNumeric.Focused;
			}
		}

		/// <summary>
		/// 画像付きスタンプのモード
		/// </summary>
		public DAPCopyStampMode SelectedMode
		{
			get { return _selectedMode; }
			private set
			{
				// The equality guard means a repeated request for the current mode raises no
				// event. NotifyCopyStampSetMode relies on this when several notifications all
				// force Scroll.
				if (_selectedMode != value)
				{
					_selectedMode = value;
					// The change goes out through the controller, so this view's own
					// NotifyCopyStampModeChanged receives it as well because AddNotifyEventHadler
					// subscribes to the same event.
					mainController.EventCopyStampModeChanged.Request(_selectedMode);
				}
			}
		}

		/// <summary>
		/// 特定部分調整ビュー
		/// </summary>
		public DAPToolPaletteBrushView(DAPController mainController, string name)
			: base(mainController, name, JalletorToolPaletteTabID.BrushView)
		{
			// Must run first, because every later step reads or changes designer-created controls.
			InitializeComponent();

			// DefaultViewHeight and DispMinHeight both use the top of the hidden bottom panel,
			// which sits at 445 in the designer layout.
			DefaultViewHeight = bottomPanel.Top;

			SetBackColor();

			// 特定部分調整ビューテキスト設定
			SetControlText();

			// 通知イベントハンドラ
			AddNotifyEventHadler();

			// The initial Scroll mode is announced because the SelectedMode setter raises its
			// event only when the mode changes.
			mainController.EventCopyStampModeChanged.Request(SelectedMode);

			// 特定部分調整Valueコントロールヘルパ初期化
			InitControlHelper();

			// グループ分けされたコントロール初期化
			CreateEnableControls();

			// The controls start disabled; NotifyCopyStampRadiusChanged and
			// NotifyPartAdjustmentFeatherChanged ignore incoming values until
			// SetPropertyDataToControls enables them.
			SetControlDisable();

			// 範囲特定マスクブラシ径設定
			brushRadiusTrackBar.Value = Properties.Settings.Default.ToolPaletteBrushRadius;
			// The saved radius goes straight into TrackBar.Value without the clamping that
			// NotifyCopyStampRadiusChanged applies, so a saved value outside Minimum..Maximum
			// makes this assignment throw. The value is then sent to the controller explicitly so
			// the controller starts from what the trackbar shows.
			mainController.EventBrushSetRadius.Request(this.brushRadiusTrackBar.Value);

			// 範囲特定マスクブラシぼかし設定
			brushFeatherTrackBar.Value = Properties.Settings.Default.ToolPaletteBrushFeather;
			// Same pattern as the radius: the saved feather is put into the trackbar unclamped and
			// then sent to the controller.
			mainController.EventBrushSetFeather.Request(this.brushFeatherTrackBar.Value);

			// 範囲特定編集ボタン設定
			DAPImageUtility.SetBitmapImage20(ref brushMaskSelectButton);

			// Both this handler and Dispose(bool) release the two events, and each sets them to
			// null so the second release is skipped.
			Disposed += DAPToolPaletteBrushView_Disposed;

			// ツールチップ設定
			DAPToolTipManager.Instance.SetToolTip(brushRadiusTrackBar, DAPStrings.Properties.Resources.LOCAL1415);
			DAPToolTipManager.Instance.SetToolTip(brushFeatherTrackBar, DAPStrings.Properties.Resources.LOCAL1416);
			DAPToolTipManager.Instance.SetToolTip(clearAdjustmentSettingsButton, DAPStrings.Properties.Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(brushRevertButton, DAPStrings.Properties.Resources.LOCAL1114);
			DAPToolTipManager.Instance.SetToolTip(brushUndoButton, DAPStrings.Properties.Resources.LOCAL1113);
			DAPToolTipManager.Instance.SetToolTip(brushRedoButton, DAPStrings.Properties.Resources.LOCAL1115);
			DAPToolTipManager.Instance.SetToolTip(brushApplyAllButton, DAPStrings.Properties.Resources.LOCAL1116);
			DAPToolTipManager.Instance.SetToolTip(brushMaskSelectButton, DAPStrings.Properties.Resources.LOCAL1413);
			DAPToolTipManager.Instance.SetToolTip(brushColorMoireReductionButton, DAPStrings.Properties.Resources.LOCAL1417);
			// The five layer buttons and the colour-moiré button share one tooltip resource, and
			// the six indicators below share another.
			DAPToolTipManager.Instance.SetToolTip(brushLayerButton1, DAPStrings.Properties.Resources.LOCAL1417);
			DAPToolTipManager.Instance.SetToolTip(brushLayerButton2, DAPStrings.Properties.Resources.LOCAL1417);
			DAPToolTipManager.Instance.SetToolTip(brushLayerButton3, DAPStrings.Properties.Resources.LOCAL1417);
			DAPToolTipManager.Instance.SetToolTip(brushLayerButton4, DAPStrings.Properties.Resources.LOCAL1417);
			DAPToolTipManager.Instance.SetToolTip(brushLayerButton5, DAPStrings.Properties.Resources.LOCAL1417);
			DAPToolTipManager.Instance.SetToolTip(brushLayerIndicatorForColorMoireReduction, DAPStrings.Properties.Resources.LOCAL1418);
			DAPToolTipManager.Instance.SetToolTip(brushLayerIndicator1, DAPStrings.Properties.Resources.LOCAL1418);
			DAPToolTipManager.Instance.SetToolTip(brushLayerIndicator2, DAPStrings.Properties.Resources.LOCAL1418);
			DAPToolTipManager.Instance.SetToolTip(brushLayerIndicator3, DAPStrings.Properties.Resources.LOCAL1418);
			DAPToolTipManager.Instance.SetToolTip(brushLayerIndicator4, DAPStrings.Properties.Resources.LOCAL1418);
			DAPToolTipManager.Instance.SetToolTip(brushLayerIndicator5, DAPStrings.Properties.Resources.LOCAL1418);

			// 偽色低減状態用
			// 偽色低減のトラックバーを表示
			this.brushColorMoireReductionStrengthNumeric.Location = new System.Drawing.Point(231, 412);
			// This starting layout shows the general sliders and hides the colour-moiré label,
			// numeric, trackbar and its labels. The same block appears in
			// NotifyThumbnailSelectChangedSubAction, ChangeTab and the else branch of
			// brushLayerButton1_Click, so a layout change here must be made in all four places.
			this.brushColorMoireReductionLabel.Visible = false;
			this.brushColorMoireReductionStrengthNumeric.Visible = false;
			brushColorMoireReductionButton.Selected = false;

			// 偽色低減値用
			DAPToolTipManager.Instance.SetToolTip(clearAdjustmentSettingsButton2, DAPStrings.Properties.Resources.LOCAL1053);
			// These three labels sit in tableLayoutPanel1 under the three-step strength trackbar
			// and name its positions 0, 1 and 2.
			lowLabel.Text = DAPStrings.Properties.Resources.LOCAL0292;
			standardLabel.Text = DAPStrings.Properties.Resources.LOCAL0293;
			strongLabel.Text = DAPStrings.Properties.Resources.LOCAL0294;
			this.brushColorMoireReductionStrengthTrackBar2.Visible = false;
			this.tableLayoutPanel1.Visible = false;

			// 画像付きスタンプレイアウト管理に自身を保持
			DAPLayoutManager.Instance.ToolPaletteBrushView = this;
		}

		#region Event
		private void DAPToolPaletteBrushView_Disposed(object sender, EventArgs e)
		{
			if (readyPropertyThumbnailEvent != null)
			{
				readyPropertyThumbnailEvent.Dispose();
				readyPropertyThumbnailEvent = null;
			}
			if (previewSetupCompletedEvent != null)
			{
				previewSetupCompletedEvent.Dispose();
				previewSetupCompletedEvent = null;
			}
		}

		// 特定部分調整リセットボタンクリックイベント
		private void clearBrushButton_Click(object sender, EventArgs e)
		{
			// Passes a single recipe ID, the layer-1 brush size.
			// clearAdjustmentSettingsButton_Click passes an array of the tone items instead.
			RevertRecipeItems(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_BRUSHSIZE_LAYER1);
		}

		// 特定部分調整追加ボタンクリックイベント
		private void addBrushMaskButton_Click(object sender, EventArgs e)
		{
		}

		// 特定部分調整削除ボタンクリックイベント
		private void removeBrushMaskButton_Click(object sender, EventArgs e)
		{
		}

		// 部分補正選択開始ボタンクリックイベント
		private void startBrushButton_Click(object sender, EventArgs e)
		{
			// Goes through NotifyCopyStampSetMode rather than the SelectedMode setter, so a second
			// click while already selecting toggles back to Scroll.
			NotifyCopyStampSetMode(DAPCopyStampMode.SelectCopyDestination);
		}

		// 部分補正選択開始ボタンのEnabledChangedイベント
		private void startBrushButton_EnabledChanged(object sender, EventArgs e)
		{
			// Any Enabled change, whether to true or false, forces Scroll, so disabling the button
			// during destination selection ends that selection.
			NotifyCopyStampSetMode(DAPCopyStampMode.Scroll);
		}

		// 画像付きスタンプ：リセットボタンクリック
		private void clearAdjustmentSizeButton_Click(object sender, EventArgs e)
		{
			// The reset values are 200 for the radius and 100 for the feather; each takes effect
			// only if its trackbar is enabled.
			NotifyCopyStampRadiusChanged(200);
			NotifyPartAdjustmentFeatherChanged(100);
		}

		// リセットボタンクリックイベント
		private void clearAdjustmentSettingsButton_Click(object sender, EventArgs e)
		{
			// Reverts only layer-1 exposure, contrast, tone, saturation and colour-moiré strength.
			// Brush radius and feather are reset separately by clearAdjustmentSizeButton_Click.
			RevertRecipeItems(new uint[] { 
				JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_EXPOSURE_LAYER1,
				JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_CONTRAST_LAYER1,
				JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_TONE_LAYER1,
				JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_SATURATION_LAYER1,
				JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1
			});
		}

		// 元に戻すボタンクリックイベント
		private void brushRevertButton_Click(object sender, EventArgs e)
		{
			// Revert, undo, redo and apply-all only forward requests. Their Enabled state is set
			// by NotifyCopyStampCapability and cleared by SetControlDisable.
			mainController.EventCopyStampRevert.Request();
		}

		// 1ステップ戻るボタンボタンクリックイベント
		private void brushUndoButton_Click(object sender, EventArgs e)
		{
			mainController.EventCopyStampUndo.Request();
		}

		// 1ステップ進むボタンクリックイベント
		private void brushRedoButton_Click(object sender, EventArgs e)
		{
			mainController.EventCopyStampRedo.Request();
		}

		// すべて進むボタンクリックイベント
		private void brushApplyAllButton_Click(object sender, EventArgs e)
		{
			mainController.EventCopyStampApplyAll.Request();
		}

		/// <summary>
		/// DCFチェックボックスCheckChangedイベント
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベントデータ</param>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			// Only the colour-moiré check box is handled, and any other sender sends nothing.
			uint changeItemId = 0;
			bool isEnabled = false;

			if (sender == brushColorMoireReductionCheckBox)
			{
				isEnabled = brushColorMoireReductionStateHelper.GetValue();
				changeItemId = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1;
				// Sends the on/off state through EventSetPropertyState, separately from the
				// strength value that goes through EventSetPropertyData.
				mainController.EventSetPropertyState.Request(changeItemId, isEnabled);
			}
		}

		/// <summary>
		/// DCFNumeric/DCFUintNumericのValueChangedイベント
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベントデータ</param>
		private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
		{
			// The recipe IDs used here are always the fixed layer-1 IDs, whichever layer button is
			// selected.
			uint changeItemId = 0;
			double value = 0;

			if (sender == brushExposureNumeric)
			{
				// 露出範囲特定レイヤー1のIDを設定
				changeItemId = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_EXPOSURE_LAYER1;
				// The numeric value is converted to double. Because both converters in
				// InitControlHelper work on whole numbers, a trackbar position of 32 arrives here
				// as 32.0.
				value = (double)brushExposureNumeric.Value;
			}
			else if (sender == brushContrastNumeric)
			{
				// コントラスト範囲特定レイヤー1のIDを設定
				changeItemId = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_CONTRAST_LAYER1;
				value = (double)brushContrastNumeric.Value;
			}
			else if (sender == brushToneNumeric)
			{
				// 色かぶり補正レイヤー1のIDを設定
				changeItemId = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_TONE_LAYER1;
				value = (double)brushToneNumeric.Value;
			}
			else if (sender == brushSaturationNumeric)
			{
				// 彩度範囲特定レイヤー1のIDを設定
				changeItemId = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_SATURATION_LAYER1;
                value = (double)brushSaturationNumeric.Value;
			}
			else
			{
				// An unknown sender returns here, so no request is ever sent with the placeholder
				// ID 0.
				return;
			}

			// e.IsChanging is passed through exactly as the helper reported it.
			mainController.EventSetPropertyData.Request(changeItemId, value, e.IsChanging);
		}

		private void uintNumericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
		{
			if (sender == brushRadiusNumeric)
			{
				// The setting and the request read the trackbar, not the numeric; the helper keeps
				// the two in sync. Radius has no return, so it falls through to the later checks,
				// which do not match it.
				Properties.Settings.Default.ToolPaletteBrushRadius = brushRadiusTrackBar.Value;
				mainController.EventBrushSetRadius.Request(brushRadiusTrackBar.Value);
			}

			if (sender == brushFeatherNumeric)
			{
				// Writing the setting on each change means the constructor's next read of
				// ToolPaletteBrushFeather starts from the last value. The return skips the
				// strength check below.
				Properties.Settings.Default.ToolPaletteBrushFeather = brushFeatherTrackBar.Value;
				mainController.EventBrushSetFeather.Request(brushFeatherTrackBar.Value);
				return;
			}

			if (sender == brushColorMoireReductionStrengthNumeric)
			{
				// The value is sent exactly as shown in the hidden numeric, without the offset of
				// 3 that slider_ValueChanged adds for the trackbar.
				uint id = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1;
				uint value = 0;

				// 偽色低減レイヤー1のIDを設定
				id = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1;
				value = (uint)brushColorMoireReductionStrengthNumeric.Value;
				mainController.EventSetPropertyData.Request(id, value, e.IsChanging);
			}
		}

		/// <summary>
		/// Only the three-step strength trackbar is handled; any other sender is ignored.
		/// </summary>
		private void slider_ValueChanged(object sender, DCFSliderHelperEventArgs e)
		{
			if (sender == brushColorMoireReductionStrengthTrackBar2)
			{
				uint id = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1;
				uint value = 0;

				// 偽色低減レイヤー1のIDを設定
				id = JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1;
				// The trackbar runs 0..2 while the stored strength is offset by 3, so positions 0,
				// 1, 2 are sent as 3, 4, 5; SetPropertyDataToControls subtracts the same 3 when
				// reading back.
				value = (uint)(brushColorMoireReductionStrengthTrackBar2.Value + 3);
				mainController.EventSetPropertyData.Request(id, value, e.IsChanging);
			}
		}
		#endregion Event

		#region Private Method
		/// <summary>
		/// ビューのテキスト設定
		/// </summary>
		private void SetControlText()
		{
			// Replaces the name given to the constructor with the constant
			// ToolPaletteBrushViewName and stores the same string in Tag.
			Tag = Name = ToolPaletteBrushViewName;

			this.brushMaskSelectButton.Text = DAPStrings.Properties.Resources.LOCAL1421;
			this.brushLayerLabel.Text = DAPStrings.Properties.Resources.LOCAL1411;
			// The colour-moiré button, check box and label all use the LOCAL1303 resource text.
			// NotifyPartAdjustmentGroupState rewrites the button text from the same resource, with
			// or without a trailing asterisk.
			this.brushColorMoireReductionButton.Text = DAPStrings.Properties.Resources.LOCAL1303;

			this.brushRadiusLabel.Text = DAPStrings.Properties.Resources.LOCAL1409;
			this.brushFeatherLabel.Text = DAPStrings.Properties.Resources.LOCAL1410;
			this.brushAdjustmentSettingsLabel.Text = DAPStrings.Properties.Resources.LOCAL1412;
			this.brushExposureLabel.Text = DAPStrings.Properties.Resources.LOCAL0336;
			this.brushContrastLabel.Text = DAPStrings.Properties.Resources.LOCAL0313;
			this.brushToneLabel.Text = DAPStrings.Properties.Resources.LOCAL0774;
			this.brushSaturationLabel.Text = DAPStrings.Properties.Resources.LOCAL0775;
			this.brushColorMoireReductionCheckBox.Text = DAPStrings.Properties.Resources.LOCAL1303;
			this.brushColorMoireReductionLabel.Text = DAPStrings.Properties.Resources.LOCAL1303;
		}

		/// <summary>
		/// 通知イベントハンドラ
		/// </summary>
		private void AddNotifyEventHadler()
		{
			// 選択されたサムネイルが変わった
			mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;

			// プロパティファイル〜サムネイルファイルの準備が完了した
			mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;

			// サムネイルの内部のワーキングコピー、ファイル、サムネイルが更新された
			mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;

			// プレビューの準備が完了した
			mainController.EventPreviewSetupCompleted.Notify += NotifyPreviewSetupCompleted;

			// プレビュー処理が破棄された
			mainController.EventPreviewProcessDisposed.Notify += NotifyPreviewProcessDisposed;

			// 画像付きスタンプモードの変更
			mainController.EventCopyStampSetMode.Notify += NotifyCopyStampSetMode;

			// 画像付きスタンプモードが変わった
			mainController.EventCopyStampModeChanged.Notify += NotifyCopyStampModeChanged;

			// 画像付きスタンプ用の画像付きスタンプブラシ径が変わった
			mainController.EventCopyStampRadiusChanged.Notify += NotifyCopyStampRadiusChanged;

			// 特定部分調整ブラシぼかしが変わった
			mainController.EventPartAdjustmentFeatherChanged.Notify += NotifyPartAdjustmentFeatherChanged;

			// 特定部分調整ブラシグループの状態が変わった
			mainController.EventPartAdjustmentGroupState.Notify += NotifyPartAdjustmentGroupState;

			// 画像付きスタンプ機能が変わった
			mainController.EventCopyStampCapability.Notify += NotifyCopyStampCapability;

			// 画像付きスタンプ：元に戻す数を教えてもらう
			mainController.EventCanCopyStampUndo.Notify += NotifyCanCopyStampUndo;

			// 画像付きスタンプ：やり直し数を教えてもらう
			mainController.EventCanCopyStampRedo.Notify += NotifyCanCopyStampRedo;

			// メインモードの変更
			mainController.EventChangeMode.Notify += NotifyChangeMode;

			// ディレクトリツリー：変化したツリーノードが変わった
			mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectedTreeNodeChanged;

			// IO：コレクションが選択された
			mainController.EventCollectionSelected.Notify += NotifyCollectionSelected;
		}

		/// <summary>
		/// 通知イベントハンドラ削除
		/// </summary>
		private void RemoveNotifyEventHadler()
		{
			// 選択されたサムネイルが変わった
			mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;

			// プロパティファイル〜サムネイルファイルの準備が完了した
			mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;

			// サムネイルの内部のワーキングコピー、ファイル、サムネイルが更新された
			mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;

			// プレビューの準備が完了した
			mainController.EventPreviewSetupCompleted.Notify -= NotifyPreviewSetupCompleted;

			// プレビュー処理が破棄された
			mainController.EventPreviewProcessDisposed.Notify -= NotifyPreviewProcessDisposed;

			// 画像付きスタンプモードの変更
			mainController.EventCopyStampSetMode.Notify -= NotifyCopyStampSetMode;

			// 画像付きスタンプモードが変わった
			mainController.EventCopyStampModeChanged.Notify -= NotifyCopyStampModeChanged;

			// 画像付きスタンプ用の画像付きスタンプブラシ径が変わった
			mainController.EventCopyStampRadiusChanged.Notify -= NotifyCopyStampRadiusChanged;

			// 特定部分調整ブラシぼかしが変わった
			mainController.EventPartAdjustmentFeatherChanged.Notify -= NotifyPartAdjustmentFeatherChanged;

			// 特定部分調整ブラシグループの状態が変わった
			mainController.EventPartAdjustmentGroupState.Notify -= NotifyPartAdjustmentGroupState;

			// 画像付きスタンプ機能が変わった
			mainController.EventCopyStampCapability.Notify -= NotifyCopyStampCapability;

			// 画像付きスタンプ：元に戻す数を教えてもらう
			mainController.EventCanCopyStampUndo.Notify -= NotifyCanCopyStampUndo;

			// 画像付きスタンプ：やり直し数を教えてもらう
			mainController.EventCanCopyStampRedo.Notify -= NotifyCanCopyStampRedo;

			// メインモードの変更
			mainController.EventChangeMode.Notify -= NotifyChangeMode;

			// ディレクトリツリー：変化したツリーノードが変わった
			mainController.EventSelectedTreeNodeChanged.Notify -= NotifySelectedTreeNodeChanged;

			// IO：コレクションが選択された
			mainController.EventCollectionSelected.Notify -= NotifyCollectionSelected;
		}

		/// <summary>
		/// 選択された画像が変わった
		/// </summary>
		/// <param name="image">選択された画像</param>
		/// <param name="images">選択された画像一覧</param>
		protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
		{
			//　レイヤ1を選択状態にする
			brushLayerButton1.Selected = true;
			// Only the button highlight is reset here. No EventSelectLayer or
			// EventPartAdjustmentSetLayoutNo request is sent, so the controller's layer choice is
			// left as it was.
			brushLayerButton2.Selected = false;
			brushLayerButton3.Selected = false;
			brushLayerButton4.Selected = false;
			brushLayerButton5.Selected = false;
			brushColorMoireReductionButton.Selected = false;

			// 範囲特定モード用コントロールを一般用に表示する。
			foreach (Control con in brushSettingsGeneralControls)
			{
				// Brings back the general sliders in case the colour-moiré layer had hidden them.
				con.Visible = true;
			}
			// 偽色低減状態用
			// 偽色低減のトラックバーを表示
			this.brushColorMoireReductionLabel.Visible = false;
			this.brushColorMoireReductionStrengthNumeric.Visible = false;
			brushColorMoireReductionButton.Selected = false;

			// 偽色低減値用
			this.brushColorMoireReductionStrengthTrackBar2.Visible = false;
			this.tableLayoutPanel1.Visible = false;
			// 変化したサムネと選択されたサムネが等しい時、プレビューの準備状態をリセット
			if (image != null && image.IsSupportedFile && !image.IsMovieFile && IsSelectedTab)
			{
				// Reset happens before SetControlDisable, so a late notification for the old image
				// finds the events cleared.
				readyPropertyThumbnailEvent.Reset();
				previewSetupCompletedEvent.Reset();
			}

			// Runs whatever the condition above decided, so the controls stay disabled until both
			// ready events are set again and SetPropertyDataToControls re-enables them.
			SetControlDisable();
		}

		/// <summary>
		/// プロパティファイル〜サムネイルファイルの準備が完了した
		/// </summary>
		/// <param name="thumbnailID">サムネのID</param>
		protected override void NotifyReadyPropertyThumbnailSubAction(ulong thumbnailID)
		{
			// プロパティを準備状態に設定、コントロールにプロパティを設定
			readyPropertyThumbnailEvent.Set();

			// The event is set before the call because SetPropertyDataToControls returns early
			// unless both ready events are set. If the preview is not ready yet,
			// NotifyPreviewSetupCompleted makes the call again later.
			SetPropertyDataToControls();
		}

		/// <summary>
		/// サムネイルの内部のワーキングコピー、ファイル、サムネイルが更新された
		/// </summary>
		/// <param name="image">更新された画像</param>
		protected override void NotifyPropertyChangedThumbnailSubAction(DSFImage image)
		{
			// Each property change on the image refreshes the controls. The refresh still depends
			// on both ready events being set.
			SetPropertyDataToControls();
		}

		/// <summary>
		/// プレビューの準備が完了した
		/// </summary>
		private void NotifyPreviewSetupCompleted()
		{
			// プレビューを準備状態に設定
			previewSetupCompletedEvent.Set();

			// Mirrors NotifyReadyPropertyThumbnailSubAction: whichever of the two notifications
			// arrives last is the one that actually fills the controls.
			SetPropertyDataToControls();
		}

		/// <summary>
		/// プレビュー処理が破棄された
		/// </summary>
		private void NotifyPreviewProcessDisposed()
		{
			// プレビューの準備状態をリセット
			if(previewSetupCompletedEvent != null)
			{
				// The null check covers a notification that arrives after disposal has released
				// and cleared the event.
				previewSetupCompletedEvent.Reset();
			}

			// SetControlDisable also deselects the mask button through UncheckModeSelect.
			SetControlDisable();
		}

		/// <summary>
		/// 画像付きスタンプモードの変更
		/// </summary>
		private void NotifyCopyStampSetMode(DAPCopyStampMode mode)
		{
			// While filter states are changing, a selected mask button keeps the current mode and
			// the request is ignored.
			if (mainController.IsFilterStatesChange)
			{
				if (this.brushMaskSelectButton.Selected)
				{
					return;
				}
			}
			DAPCopyStampMode newMode = mode;
			// Any mode other than the two listed passes through unchanged as newMode.
			switch (mode)
			{
				case DAPCopyStampMode.Scroll:
					newMode = DAPCopyStampMode.Scroll;
					break;
				case DAPCopyStampMode.SelectCopyDestination:
					// Requesting SelectCopyDestination toggles it: a second request in that mode
					// goes back to Scroll.
					newMode = SelectedMode == DAPCopyStampMode.SelectCopyDestination ? DAPCopyStampMode.Scroll : DAPCopyStampMode.SelectCopyDestination;
					break;
			}
			// The setter raises EventCopyStampModeChanged only when the mode really changes.
			SelectedMode = newMode;
		}

		/// <summary>
		/// 画像付きスタンプモードが変わった
		/// </summary>
		/// <param name="copyStampMode">コピースタンプモード</param>
		private void NotifyCopyStampModeChanged(DAPCopyStampMode copyStampMode)
		{
			// Any mode except SelectCopyDestination deselects the mask button through
			// selectedTogleButton(null), unless filter states are changing. This matches the guard
			// in NotifyCopyStampSetMode that keeps a selected mask button during filter changes.
			switch (copyStampMode)
			{
				case DAPCopyStampMode.SelectCopyDestination:
					break;
				default:
					if (!mainController.IsFilterStatesChange)
					{
						selectedTogleButton(null);
					}
					break;
			}
		}

		/// <summary>
		/// 画像付きスタンプブラシ径が変わった
		/// </summary>
		/// <param name="radius">ブラシ径</param>
		private void NotifyCopyStampRadiusChanged(int radius)
		{
			// While the trackbar is disabled the value is dropped, not queued, so a change made
			// while no image is ready is lost.
			if (!brushRadiusTrackBar.Enabled)
			{
				return;
			}
			// Example: with the range given above, a radius of 1000 is stored as 800 and a radius
			// of 2 as 5.
			int rad = radius;
			// The incoming value is clamped to the trackbar range, 5..800 as set in the designer,
			// because setting Value outside Minimum..Maximum throws.
			if (radius < brushRadiusTrackBar.Minimum)
			{
				rad = brushRadiusTrackBar.Minimum;
			}
			else if (radius > brushRadiusTrackBar.Maximum)
			{
				rad = brushRadiusTrackBar.Maximum;
			}
			brushRadiusTrackBar.Value = rad;
		}

		/// <summary>
		/// 特定部分調整ブラシぼかしが変わった
		/// </summary>
		/// <param name="radius">ぼかし量</param>
		private void NotifyPartAdjustmentFeatherChanged(int radius)
		{
			if (!brushFeatherTrackBar.Enabled)
			{
				return;
			}
			// Example: a feather of 250 becomes 200, and a negative value becomes 0.
			int rad = radius;
			// The feather is clamped to 0..200 for the same reason as the radius.
			if (radius < brushFeatherTrackBar.Minimum)
			{
				rad = brushFeatherTrackBar.Minimum;
			}
			else if (radius > brushFeatherTrackBar.Maximum)
			{
				rad = brushFeatherTrackBar.Maximum;
			}
			brushFeatherTrackBar.Value = rad;
		}

		/// <summary>
		/// 画像付きスタンプ機能が変わった
		/// </summary>
		private void NotifyCopyStampCapability(bool ddd, bool revert, bool undo, bool redo, bool applyAll)
		{
			// Each of these flags sets Enabled on exactly one button. NotifyCanCopyStampUndo and
			// NotifyCanCopyStampRedo later report those states back.
			brushRevertButton.Enabled = revert;
			brushUndoButton.Enabled = undo;
			brushRedoButton.Enabled = redo;
			brushApplyAllButton.Enabled = applyAll;
		}

		/// <summary>
		/// 画像付きスタンプ：元に戻す数を教えてもらう
		/// </summary>
		/// <returns></returns>
		private bool NotifyCanCopyStampUndo()
		{
			// The answer comes from the button state, so it reflects the last capability
			// notification or a later SetControlDisable, which clears these buttons through
			// brushUndoRedoControls.
			return brushUndoButton.Enabled;
		}

		/// <summary>
		/// 画像付きスタンプ：やり直し数を教えてもらう
		/// </summary>
		/// <returns></returns>
		private bool NotifyCanCopyStampRedo()
		{
			// Same as the undo query: reads the redo button's current Enabled state.
			return brushRedoButton.Enabled;
		}

		/// <summary>
		/// 特定部分調整ブラシグループの状態が変わった
		/// </summary>
		/// <param name="isModifiedFlags">修正状態</param>
		/// <param name="isAppliedFlags">適用状態</param>
		private void NotifyPartAdjustmentGroupState(bool[] isModifiedFlags, bool[] isAppliedFlags)
		{
			// Both arrays must stay in the same order so that index i refers to a layer button and
			// its own indicator, with index 5 for the colour-moiré pair.
			DAPBitmapButton[] brushGroupButtons = { brushLayerButton1, brushLayerButton2, brushLayerButton3, brushLayerButton4, brushLayerButton5, brushColorMoireReductionButton };
			DAPBitmapButton[] brushIndicators = { brushLayerIndicator1, brushLayerIndicator2, brushLayerIndicator3, brushLayerIndicator4, brushLayerIndicator5, brushLayerIndicatorForColorMoireReduction };
			// Both arrays hold six entries, and index i maps to layer i+1. Each flags array must
			// have at least six elements, or indexing throws.
			for (int i = 0; i < brushGroupButtons.Length; i++)
			{
				// ブラシキーの文字列を作る
				string btnNo = (i + 1).ToString();
				//1-5
				if (i + 1 < 6)
				{
					// The text is set to a marked label first and then overwritten below from
					// isModifiedFlags, so the final text always follows the modified flag.
					brushGroupButtons[i].Text = btnNo + "*";
					// The image sets are reassigned on every notification, which makes each update
					// fully replace whatever images the buttons had before.
					brushGroupButtons[i].NormalDisableImage = Resources.Palette_Tool_PartAdjustment_Group_D;
					brushGroupButtons[i].NormalDownImage = Resources.Palette_Tool_PartAdjustment_Group_C;
					brushGroupButtons[i].NormalHoverImage = Resources.Palette_Tool_PartAdjustment_Group_R;
					brushGroupButtons[i].NormalImage = Resources.Palette_Tool_PartAdjustment_Group_N;
					brushGroupButtons[i].SelectDisableImage = Resources.Palette_Tool_PartAdjustment_Group_D;
					brushGroupButtons[i].SelectDownImage = Resources.Palette_Tool_PartAdjustment_Group_C;
					brushGroupButtons[i].SelectHoverImage = Resources.Palette_Tool_PartAdjustment_Group_S;
					brushGroupButtons[i].SelectImage = Resources.Palette_Tool_PartAdjustment_Group_S;
				}
				//偽色軽減
				if (i + 1 == 6)
				{
					// The sixth button uses the text-style image set because it shows a label
					// instead of a number.
					brushColorMoireReductionButton.NormalDisableImage = Resources.Palette_Tool_PartAdjustment_Group_Text_D;
					brushColorMoireReductionButton.NormalDownImage = Resources.Palette_Tool_PartAdjustment_Group_Text_C;
					brushColorMoireReductionButton.NormalHoverImage = Resources.Palette_Tool_PartAdjustment_Group_Text_R;
					brushColorMoireReductionButton.NormalImage = Resources.Palette_Tool_PartAdjustment_Group_Text_N;
					brushColorMoireReductionButton.SelectDisableImage = Resources.Palette_Tool_PartAdjustment_Group_Text_D;
					brushColorMoireReductionButton.SelectDownImage = Resources.Palette_Tool_PartAdjustment_Group_Text_C;
					brushColorMoireReductionButton.SelectHoverImage = Resources.Palette_Tool_PartAdjustment_Group_Text_S;
					brushColorMoireReductionButton.SelectImage = Resources.Palette_Tool_PartAdjustment_Group_Text_S;
				}
				//変更アリ
				if (isModifiedFlags[i])
				{
					//1-5
					if (i + 1 < 6)
					{
						// Example: isModifiedFlags[2] true gives the third button the text "3*";
						// false gives "3".
						brushGroupButtons[i].Text = btnNo + "*";
					}
					//偽色軽減
					if (i + 1 == 6)
					{
						// The colour-moiré button shows its resource label, with an asterisk
						// appended when that layer is modified.
						brushColorMoireReductionButton.Text = DAPStrings.Properties.Resources.LOCAL1303 + "*";
					}
				}
				//変更ナシ
				else
				{
					//1-5
					if (i + 1 < 6)
					{
						brushGroupButtons[i].Text = btnNo;
					}
					//偽色軽減
					if (i + 1 == 6)
					{
						brushColorMoireReductionButton.Text = DAPStrings.Properties.Resources.LOCAL1303;
					}
				}
				// The indicator's Selected state and its image set both follow the applied flag,
				// which keeps them in step with brushLayerIndicator1_Click.
				brushIndicators[i].Selected = isAppliedFlags[i];
				//有効
				if (isAppliedFlags[i])
				{
					brushIndicators[i].NormalDisableImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_D;
					brushIndicators[i].NormalDownImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_C;
					brushIndicators[i].NormalHoverImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_R;
					brushIndicators[i].NormalImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_N;
					brushIndicators[i].SelectDisableImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_D;
					brushIndicators[i].SelectDownImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_C;
					brushIndicators[i].SelectHoverImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_R;
					brushIndicators[i].SelectImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_N;
				}
				else
				{
					brushIndicators[i].NormalDisableImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_D;
					brushIndicators[i].NormalDownImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_C;
					brushIndicators[i].NormalHoverImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_R;
					brushIndicators[i].NormalImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_N;
					brushIndicators[i].SelectDisableImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_D;
					brushIndicators[i].SelectDownImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_C;
					brushIndicators[i].SelectHoverImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_R;
					brushIndicators[i].SelectImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_N;
				}
			}
		}

		/// <summary>
		/// メインモードの変更
		/// </summary>
		private void NotifyChangeMode(DAPLayoutMode mode)
		{
			// A main mode change, a tree node change and a collection selection all request
			// Scroll. Scroll is not toggled in NotifyCopyStampSetMode, so destination selection
			// always ends.
			NotifyCopyStampSetMode(DAPCopyStampMode.Scroll);
		}

		/// <summary>
		/// ディレクトリツリー：変化したツリーノードが変わった
		/// </summary>
		private void NotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reason, bool folderChanged)
		{
			NotifyCopyStampSetMode(DAPCopyStampMode.Scroll);
		}

		/// <summary>
		/// IO：コレクションが選択された
		/// </summary>
		/// <param name="name"></param>
		private void NotifyCollectionSelected(string name)
		{
			NotifyCopyStampSetMode(DAPCopyStampMode.Scroll);
		}

		/// <summary>
		/// 特定部分調整コントロールヘルパ初期化
		/// </summary>
		private void InitControlHelper()
        {
			// BrushRadiusTrackBarとComboBoxの変換プログラム程を設定
			Converter<int, float> floatSpinConvter = delegate (int i)
			{
				// Dividing by 1f and rounding to one decimal keeps the slider integer as the shown
				// value, so 32 becomes 32.0; the reverse converter truncates, so 12.7 becomes 12.
				return (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero);
			};
			Converter<float, int> intSlideConvter = delegate (float f)
			{
				return (int)(f);
			};
			// Radius and feather report to uintNumericUpDown_ValueChanged, and the four tone
			// helpers to numericUpDown_ValueChanged. All six share the same converter pair, so
			// every slider shows its integer position.
			this.brushRadiusHelper = new DCFSliderEditHelper(brushRadiusTrackBar, brushRadiusNumeric, floatSpinConvter, intSlideConvter, brushRadiusNumeric);
			this.brushRadiusHelper.ValueChanged += uintNumericUpDown_ValueChanged;

			// BrushFeatherTrackBarとComboBoxの変換プログラム程を設定
			this.brushFeatherHelper = new DCFSliderEditHelper(brushFeatherTrackBar, brushFeatherNumeric, floatSpinConvter, intSlideConvter, brushFeatherNumeric);
			this.brushFeatherHelper.ValueChanged += uintNumericUpDown_ValueChanged;

			// BrushExposureTrackBarとComboBoxの変換プログラム程を設定
			this.brushExposureHelper = new DCFSliderEditHelper(brushExposureTrackBar, brushExposureNumeric, floatSpinConvter, intSlideConvter, brushExposureNumeric);
			this.brushExposureHelper.ValueChanged += numericUpDown_ValueChanged;

			// brushContrastTrackBarとComboBoxの変換プログラム程を設定
			this.brushContrastHelper = new DCFSliderEditHelper(brushContrastTrackBar, brushContrastNumeric, floatSpinConvter, intSlideConvter, brushContrastNumeric);
			this.brushContrastHelper.ValueChanged += numericUpDown_ValueChanged;

			// brushToneTrackBarとComboBoxの変換プログラム程を設定
			this.brushToneHelper = new DCFSliderEditHelper(brushToneTrackBar, brushToneNumeric, floatSpinConvter, intSlideConvter, brushToneNumeric);
			this.brushToneHelper.ValueChanged += numericUpDown_ValueChanged;

			// BrushSaturationTrackBarとComboBoxの変換プログラム程を設定
			this.brushSaturationHelper = new DCFSliderEditHelper(brushSaturationTrackBar, brushSaturationNumeric, floatSpinConvter, intSlideConvter, brushSaturationNumeric);
			this.brushSaturationHelper.ValueChanged += numericUpDown_ValueChanged;

			// 偽色低減用のDCFコントロールを初期化
			this.brushColorMoireReductionStateHelper = new DCFCheckBoxHelper(brushColorMoireReductionCheckBox);
			// CheckChanged also fires when brushLayerButton1_Click sets the check box from code,
			// so choosing a layer sends the colour-moiré state.
			this.brushColorMoireReductionStateHelper.CheckChanged += checkBox_CheckedChanged;

			// 偽色低減のトラックバーと数値の紐づけ
			this.brushColorMoireReductionStrengthHelper2 = new DCFSliderHelper(brushColorMoireReductionStrengthTrackBar2, brushColorMoireReductionStrengthTrackBar2, 1);
			this.brushColorMoireReductionStrengthHelper2.ValueChanged += slider_ValueChanged;
		}

		/// <summary>
		/// グループ分けされたコントロール初期化
		/// </summary>
		private void CreateEnableControls()
		{
			// 範囲特定モードグループ
			this.brushStateControls = new Control[]{
				brushMaskSelectButton, brushLayerLabel, brushLayerButton1, brushLayerButton2, brushLayerButton3, 
				brushLayerButton4, brushLayerButton5, brushLayerIndicator1, brushLayerIndicator2, 
				brushLayerIndicator3, brushLayerIndicator4, brushLayerIndicator5 };
			// Covers radius, feather, the four tone sliders, the colour-moiré label, the second
			// reset button, the strength trackbar and its label table. It does not include the
			// colour-moiré numeric, which belongs to brushColorMoireReductionValueControls.
			this.brushSettingsControls = new Control[]{
				brushRadiusLabel, brushRadiusTrackBar, brushRadiusNumeric, brushFeatherLabel,
				brushFeatherTrackBar, brushFeatherNumeric, brushAdjustmentSettingsLabel, clearAdjustmentSettingsButton,
				brushExposureLabel, brushExposureTrackBar, brushExposureNumeric, brushContrastLabel,
				brushContrastTrackBar, brushContrastNumeric, brushToneLabel, brushToneTrackBar, brushToneNumeric,
				brushSaturationLabel, brushSaturationTrackBar, brushSaturationNumeric,
				brushColorMoireReductionLabel, clearAdjustmentSettingsButton2, brushColorMoireReductionStrengthTrackBar2, tableLayoutPanel1 };
			// The controls hidden when the colour-moiré layer is chosen and shown again for layers
			// 1 to 5.
			this.brushSettingsGeneralControls = new Control[]{
				brushExposureLabel, brushExposureTrackBar, brushExposureNumeric, brushContrastLabel,
				brushContrastTrackBar, brushContrastNumeric, brushToneLabel, brushToneTrackBar, brushToneNumeric,
				brushSaturationLabel, brushSaturationTrackBar, brushSaturationNumeric };
			this.brushColorMoireReductionStateControls = new Control[]{
				brushColorMoireReductionCheckBox };
			this.brushColorMoireReductionValueControls = new Control[]{
				brushColorMoireReductionStrengthNumeric };
			this.brushColorMoireReductionValueControls2 = new Control[]{
				brushColorMoireReductionStrengthTrackBar2, tableLayoutPanel1 };
			// SetControlDisable disables this group, but SetPropertyDataToControls does not
			// re-enable it. These buttons come back only through NotifyCopyStampCapability, which
			// runs after EventGetCopyStampCapability is requested.
			this.brushUndoRedoControls = new Control[]{
				brushRevertButton, brushUndoButton, brushRedoButton, brushApplyAllButton };
		}

		/// <summary>
		/// ビュー生成後にタブが切り替わった時の処理を行う
		/// </summary>
		public override void ChangeTab()
		{
			// Which tab is selected decides whether notifications are attached, so it is checked
			// before the ready events are reset.
			AddOrRemoveNotifyEvent();

			// プロパティ、プレビューの準備状態をリセット
			readyPropertyThumbnailEvent.Reset();
			// Both events are cleared so the newly selected tab fills its controls only after
			// fresh ready notifications.
			previewSetupCompletedEvent.Reset();

			SetControlDisable();

			if (IsSelectedTab)
			{
				// Runs after the controls are disabled, so anything it triggers starts from the
				// all-disabled state.
				SelectedTabChanged();
			}
			//　レイヤ1を選択状態にする
			brushLayerButton1.Selected = true;
			// As on image change, only the highlights are reset and no layer request is sent to
			// the controller.
			brushLayerButton2.Selected = false;
			brushLayerButton3.Selected = false;
			brushLayerButton4.Selected = false;
			brushLayerButton5.Selected = false;
			brushColorMoireReductionButton.Selected = false;

			// 範囲特定モード用コントロールを一般用に表示する。
			foreach (Control con in brushSettingsGeneralControls)
			{
				con.Visible = true;
			}
			// 偽色低減状態用
			// 偽色低減のトラックバーを表示
			this.brushColorMoireReductionLabel.Visible = false;
			this.brushColorMoireReductionStrengthNumeric.Visible = false;
			brushColorMoireReductionButton.Selected = false;

			// 偽色低減値用
			this.brushColorMoireReductionStrengthTrackBar2.Visible = false;
			this.tableLayoutPanel1.Visible = false;
		}

		/// <summary>
		/// コントロールをすべて無効状態に設定する
		/// </summary>
		private void SetControlDisable()
		{
			// Every group is disabled, including the colour-moiré button and its indicator, which
			// are set on their own because they are in no array.
			DAPControlDisableInvisibleManager.SetControlEnable(false, imageShotSettingControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushMaskControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushSettingsControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushColorMoireReductionButton);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushLayerIndicatorForColorMoireReduction);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushColorMoireReductionStateControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushColorMoireReductionValueControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushColorMoireReductionValueControls2);
			DAPControlDisableInvisibleManager.SetControlEnable(false, brushUndoRedoControls);

			// Disabling also ends any mask selection shown on the button.
			UncheckModeSelect();
		}

		/// <summary>
		/// 範囲特定モードチェックボックスイベント
		/// </summary>
		private void UncheckModeSelect()
		{
			// Only clears the highlight; it does not request a copy-stamp mode change.
			brushMaskSelectButton.Selected = false;
		}

		/// <summary>
		/// 選択された画像から、表示に使うプロパティを取得する
		/// </summary>
		protected override void GetPropertyDataFromImage(DSFImage image)
		{
			// With no image, the checkers keep their previous values and validity.
			if (image == null)
			{
				return;
			}
			// ブラシ調整プロパティの取得
			uint ret = 2;
			JalletorPartAdjustmentDataInfo partData = default(JalletorPartAdjustmentDataInfo);
			ret = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_WORKINGPARTADJUSTMENT_LAYER1, out partData);
			// partData is stored even when the read failed, with IsValid set to false.
			// SetPropertyDataToControls reads only IsValid from this checker.
			brushDataChecker.Set(partData, DPPMWare.IsOK(ret));

			double exposure = 0;
			ret = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_EXPOSURE_LAYER1, out exposure);
			// Exposure and contrast each carry their own validity from their own read result.
			brushExposureChecker.Set(exposure, DPPMWare.IsOK(ret));

			double contrast = 0;
			ret = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_CONTRAST_LAYER1, out contrast);
			brushContrastChecker.Set(contrast, DPPMWare.IsOK(ret));

			double tone = 0;
			double saturation = 0;
			uint retTone = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_TONE_LAYER1, out tone);
			uint retSaturation = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_SATURATION_LAYER1, out saturation);
			// Tone and saturation count as valid only when both reads succeed, so one failed read
			// marks both as invalid.
			bool isValidToneAndSaturation = DPPMWare.IsOK(retTone) && DPPMWare.IsOK(retSaturation);
			brushToneChecker.Set(tone, isValidToneAndSaturation);
			brushSaturationChecker.Set(saturation, isValidToneAndSaturation);

			uint colorShift = 0;
			uint retColorShift = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1, out colorShift);
			bool isValidColorShift = DPPMWare.IsOK(retColorShift);
			bool colorState = false;
			// The on/off state is read only when the strength read succeeded, so otherwise
			// colorState stays false and is marked invalid.
			if (isValidColorShift)
			{
				image.GetPropertyStateWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1, out colorState);
			}
			brushColorMoireReductionStateChecker.Set(colorState, isValidColorShift);
			brushColorMoireReductionStrengthChecker.Set(colorShift, isValidColorShift);
			// The same raw strength goes into both strength checkers under the same validity.
			brushColorMoireReductionStrengthChecker2.Set(colorShift, isValidColorShift);

			// （16bit）HDR現像が「使用する」状態
			uint hdrProcess = 0;
			ret = image.GetPropertyDataWithID(JALLETORRecipeIdInfo.IDs_PRODUCTTONE_PROCESS_MODE, out hdrProcess);
			// The process-mode value read here is what decides whether colour-moiré reduction is
			// offered.
			hdrProcessModeChecker.Set(hdrProcess, DPPMWare.IsOK(ret));
		}

		/// <summary>
		/// 各プロパティからコントロールに表示する値を取得する
		/// </summary>
		protected override void SetPropertyDataToControls()
		{
			// 選択されている画像がなければ抜ける
			DSFImage image = thumbnailIdValidator.GetFocusImage();
			// For an unsupported file or a movie, nothing is filled or enabled, so the controls
			// keep whatever state the last disable left.
			if (image == null || !image.IsSupportedFile || image.IsMovieFile)
			{
				return;
			}

			// プロパティ、プレビューが準備できていなければ抜ける
			if (!previewSetupCompletedEvent.WaitOne(0) || !readyPropertyThumbnailEvent.WaitOne(0))
			{
				// WaitOne(0) only tests the events without blocking. The method returns here until
				// the later of the two ready notifications calls it again.
				return;
			}

			// Work is marshalled to the UI thread because the notifications that call this method
			// may arrive off the UI thread; the checkers are read when the delegate runs, not when
			// it is queued.
			this.BeginInvoke((Action)(() =>
			{
				// 範囲選択
				bool isSelected = false;
				// 選択されているサムネ取得.
				DSFImage[] images = mainController.EventGetSelectedThumbnailList.Request();
				// 専用データが正しく取得できて、サムネが単一で選択された時
				isSelected = brushDataChecker.IsValid && images.Length == 1;

				// HDR現像する場合は偽色低減を使用不可
				bool isAvailableColorMoireReduction = isSelected;
				// A process mode of 1 disables only the colour-moiré button and its indicator; the
				// other controls still follow isSelected.
				if (hdrProcessModeChecker.IsValid && hdrProcessModeChecker.Value == 1)
				{
					// Example: process mode 1 with one thumbnail selected still enables the layer
					// buttons and sliders, but leaves the colour-moiré button disabled.
					isAvailableColorMoireReduction = false;
				}

				// In a 32-bit process no control is re-enabled here, so the panel stays as
				// SetControlDisable left it while values are still pushed into the helpers.
				if (!JALLETORUtility.Is32BitProcess())
				{
					// imageShotSettingControls are enabled whenever this block runs. The other
					// groups need valid part data and exactly one selected thumbnail, so with two
					// thumbnails selected isSelected is false and they stay disabled.
					DAPControlDisableInvisibleManager.SetControlEnable(true, this.imageShotSettingControls);
					DAPControlDisableInvisibleManager.SetControlEnable(isSelected, brushMaskControls);
					DAPControlDisableInvisibleManager.SetControlEnable(isSelected, brushStateControls);
					DAPControlDisableInvisibleManager.SetControlEnable(isSelected, brushSettingsControls);
					DAPControlDisableInvisibleManager.SetControlEnable(isAvailableColorMoireReduction, brushColorMoireReductionButton);
					DAPControlDisableInvisibleManager.SetControlEnable(isAvailableColorMoireReduction, brushLayerIndicatorForColorMoireReduction);
					DAPControlDisableInvisibleManager.SetControlEnable(isSelected, brushColorMoireReductionStateControls);
					DAPControlDisableInvisibleManager.SetControlEnable(isSelected, brushColorMoireReductionValueControls);
					DAPControlDisableInvisibleManager.SetControlEnable(isSelected, brushColorMoireReductionValueControls2);
				}

				// コントロールのヘルパにプロパティを設定
				this.brushExposureHelper.SetValue(brushExposureChecker.Value != null ? (float)brushExposureChecker.Value.GetValueOrDefault() : (float?)null, false);
				this.brushContrastHelper.SetValue(brushContrastChecker.Value != null ? (float)brushContrastChecker.Value.GetValueOrDefault() : (float?)null, false);
				this.brushToneHelper.SetValue(brushToneChecker.Value != null ? (float)brushToneChecker.Value.GetValueOrDefault() : (float?)null, false);
				this.brushSaturationHelper.SetValue(brushSaturationChecker.Value != null ? (float)brushSaturationChecker.Value.GetValueOrDefault() : (float?)null, false);
				// The strength pushed on the next line is the stored value minus 3. For example, a
				// stored 5 sets the trackbar to position 2, and a stored 3 to position 0.
				this.brushColorMoireReductionStateHelper.SetValue(brushColorMoireReductionStateChecker.Value, false);
				// 偽色低減
				brushColorMoireReductionStrengthHelper2.SetValue(brushColorMoireReductionStrengthChecker2.Value != null ? (int)brushColorMoireReductionStrengthChecker2.Value.GetValueOrDefault() - 3 : (int?)null, false);


				if (isSelected)
				{
					// These requests are answered through NotifyPartAdjustmentGroupState and
					// NotifyCopyStampCapability. That refreshes the layer labels, the indicators
					// and the undo/redo buttons, but only for a single valid selection.
					mainController.EventPartAdjustmentGetGroupState.Request();
					mainController.EventGetCopyStampCapability.Request();
				}

				thumbnailIdValidator.GetFocusImage();
				// Repaints the whole view once all enable states and values have been applied.
				this.Refresh();
			}));
		}

		/// <summary>
		/// CopyStampMode 選択ボタンの状態を変更する
		/// 他の選択解除。選択状態を反転
		/// </summary>
		/// <param name="button">対象ボタン</param>
		private void selectedTogleButton(DAPBitmapButton button)
		{
			// The mask button is always cleared first. When the given button is the mask button
			// itself, the inversion that follows sees the cleared state and sets it selected.
			UncheckModeSelect();
			if (button != null)
			{
				button.Selected = !button.Selected;
			}

			this.Refresh();
		}

		/// <summary>
		/// コントロールのヘルパに保持されたプロパティ情報を削除する
		/// </summary>
		protected override void ClearPropertyItems()
		{
			// Screen updates are suspended while the helpers reset, so intermediate values are not
			// drawn. The radius and feather helpers are not reset here.
			DAPControlUtility.BeginStopControlUpdate(this);
			brushExposureHelper.SetDefaultValue();
			brushContrastHelper.SetDefaultValue();
			brushToneHelper.SetDefaultValue();
			brushSaturationHelper.SetDefaultValue();
			brushColorMoireReductionStateHelper.SetDefaultValue();
			brushColorMoireReductionStrengthHelper2.SetDefaultValue();
			DAPControlUtility.EndStopControlUpdate(this, true);
		}

		/// <summary>
		/// 画像付きスタンプモードボタンクリック
		/// </summary>
		private void brushModeButton_Click(object sender, EventArgs e)
		{
			// Selected is read after the click has changed it. A selected button enters
			// destination selection through NotifyCopyStampSetMode, which sends it back to Scroll
			// if that mode was already active.
			if ((sender as DAPBitmapButton).Selected)
			{
				NotifyCopyStampSetMode(DAPCopyStampMode.SelectCopyDestination);
			}
			else
			{
				NotifyCopyStampSetMode(DAPCopyStampMode.Scroll);
				// 範囲特定モード解除
				brushMaskSelectButton.Selected = false;
				// Invalidate repaints the button with its cleared highlight.
				brushMaskSelectButton.Invalidate();
			}
		}

		/// <summary>
		/// brushLayerButtonクリック
		/// 解除も可能
		/// </summary>
		private void brushLayerButton1_Click(object sender, EventArgs e)
		{
			DAPBitmapButton btn = sender as DAPBitmapButton;
			// A first click on an unselected button only marks it selected and returns without
			// switching layers; the layer change is sent only when the clicked button is already
			// selected, which this method treats as a confirming click.
			if (!btn.Selected)
			{
				btn.Selected = true;
                return;
			}
			// ブラシ調整プロパティの設定
			if (btn != null)
			{
				// Tag holds the layer number: 1..5 for the layer buttons and 6 for the
				// colour-moiré button. Convert.ToInt32 throws if a Tag is not numeric.
				mainController.EventPartAdjustmentSetLayoutNo.Request(Convert.ToInt32(btn.Tag));
			}

			// Each branch deselects the other four layer buttons. The colour-moiré button case is
			// handled by the block below, which also deselects all five.
			if (btn == brushLayerButton1)
			{
				brushLayerButton2.Selected = false;
				brushLayerButton3.Selected = false;
				brushLayerButton4.Selected = false;
				brushLayerButton5.Selected = false;
			}
			else if (btn == brushLayerButton2)
			{
				brushLayerButton1.Selected = false;
				brushLayerButton3.Selected = false;
				brushLayerButton4.Selected = false;
				brushLayerButton5.Selected = false;
			}
			else if (btn == brushLayerButton3)
			{
				brushLayerButton1.Selected = false;
				brushLayerButton2.Selected = false;
				brushLayerButton4.Selected = false;
				brushLayerButton5.Selected = false;
			}
			else if (btn == brushLayerButton4)
			{
				brushLayerButton1.Selected = false;
				brushLayerButton2.Selected = false;
				brushLayerButton3.Selected = false;
				brushLayerButton5.Selected = false;
			}
			else if (btn == brushLayerButton5)
			{
				brushLayerButton1.Selected = false;
				brushLayerButton2.Selected = false;
				brushLayerButton3.Selected = false;
				brushLayerButton4.Selected = false;
			}
			// Choosing the colour-moiré layer hides the five general sliders and shows the
			// three-step strength trackbar and its low, standard and strong labels; any other
			// layer restores the general sliders.
			if (btn == brushColorMoireReductionButton)
			{
				// 特定部分調整モードで偽色低減ボタンを押したときは、印加を非表示、低減のトラックバーを表示
				foreach (Control con in brushSettingsGeneralControls)
				{
					con.Visible = false;
				}
				brushColorMoireReductionStrengthNumeric.Location = new System.Drawing.Point(231, 255);
				brushColorMoireReductionLabel.Visible = true;
				brushColorMoireReductionStrengthNumeric.Visible = false;
				brushColorMoireReductionStrengthTrackBar2.Visible = true;
				this.tableLayoutPanel1.Visible = true;

				brushLayerButton1.Selected = false;
				brushLayerButton2.Selected = false;
				brushLayerButton3.Selected = false;
				brushLayerButton4.Selected = false;
				brushLayerButton5.Selected = false;
			}
			else
			{
				foreach (Control con in brushSettingsGeneralControls)
				{
					con.Visible = true;
				}
				// 偽色低減状態用
				// 偽色低減のトラックバーを表示
				this.brushColorMoireReductionLabel.Visible = false;
				this.brushColorMoireReductionStrengthNumeric.Visible = false;
				brushColorMoireReductionButton.Selected = false;

				// 偽色低減値用
				this.brushColorMoireReductionStrengthTrackBar2.Visible = false;
				this.tableLayoutPanel1.Visible = false;
			}

			brushLayerButton1.Invalidate();
			brushLayerButton2.Invalidate();
			brushLayerButton3.Invalidate();
			brushLayerButton4.Invalidate();
			brushLayerButton5.Invalidate();
			brushColorMoireReductionButton.Invalidate();

			// Both this request and EventPartAdjustmentSetLayoutNo above read the same Tag,
			// converted to uint here and to int there.
			mainController.EventSelectLayer.Request(Convert.ToUInt32(btn.Tag));

			// The hidden check box mirrors whether the colour-moiré layer is active; changing it
			// fires checkBox_CheckedChanged through its helper, which sends the property state for
			// the colour-moiré item.
			if (btn == brushColorMoireReductionButton)
			{
				brushColorMoireReductionCheckBox.Checked = true;
			}
			else
			{
				brushColorMoireReductionCheckBox.Checked = false;
			}

			//マスターイメージ画像取得.
			DSFImage img = thumbnailIdValidator.GetFocusImage();
			// Reloads the properties from the focused image after the layer switch so the checkers
			// hold current values. The controls refresh only if both ready events are still set.
			GetPropertyDataFromImage(img);
			SetPropertyDataToControls();
		}

		/// <summary>
		/// brushLayerIndicatorクリック
		/// </summary>
		private void brushLayerIndicator1_Click(object sender, EventArgs e)
		{
			DAPBitmapButton btn = sender as DAPBitmapButton;
			// ブラシ調整プロパティの設定
			if (btn != null)
			{
				// Selected has already been flipped by the Toggle button at this point, so the
				// value sent is the new applied state of layer Tag (1..6).
				mainController.EventPartAdjustmentSetGroupState.Request(Convert.ToInt32(btn.Tag), btn.Selected);
			}
			// The image set is swapped to match the new applied state so the indicator shows it at
			// once, without waiting for NotifyPartAdjustmentGroupState.
			if (btn.Selected)
			{
				btn.NormalDisableImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_D;
				btn.NormalDownImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_C;
				btn.NormalHoverImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_R;
				btn.NormalImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_N;
				btn.SelectDisableImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_D;
				btn.SelectDownImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_C;
				btn.SelectHoverImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_S;
				btn.SelectImage = Resources.Palette_Tool_PartAdjustment_Group_Apply_S;
			}
			else
			{
				btn.NormalDisableImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_D;
				btn.NormalDownImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_C;
				btn.NormalHoverImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_R;
				btn.NormalImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_N;
				btn.SelectDisableImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_D;
				btn.SelectDownImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_C;
				btn.SelectHoverImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_S;
				btn.SelectImage = Resources.Palette_Tool_PartAdjustment_Group_notApply_S;
			}
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only for an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				// The handlers are detached first so that no controller notification reaches this
				// view during or after its disposal.
				RemoveNotifyEventHadler();

				if (readyPropertyThumbnailEvent != null)
				{
					readyPropertyThumbnailEvent.Dispose();
					readyPropertyThumbnailEvent = null;
				}
				if (previewSetupCompletedEvent != null)
				{
					previewSetupCompletedEvent.Dispose();
					previewSetupCompletedEvent = null;
				}
				// components holds the designer-created components and is released along with the
				// rest of this view.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class still runs its own cleanup whichever path was taken above.
			base.Dispose(disposing);
		}
		#endregion Private Method
	}
}
