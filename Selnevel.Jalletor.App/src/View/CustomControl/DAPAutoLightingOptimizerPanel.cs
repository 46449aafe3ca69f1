/*
 * Shows an on/off checkbox for the auto lighting optimizer, a three-step slider for its strength
 * with three labels, a reset button, and a face lighting checkbox. Values flow in from a DSFImage:
 * ApplyImageProperty (or InitProperty for a blank state) fills the validity checkers, and
 * SetControlState then copies the checker values into the controls and enables them through
 * InitControlState. User edits flow out the other way: the helper objects report changes to the
 * two handlers, which map the sender to a property ID and raise public events. No code here writes
 * to the image itself.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 自動光少補正パネル
    /// </summary>
    public partial class DAPAutoLightingOptimizerPanel : UserControl
    {
        /// <summary>
        /// 自動光少補正のプロパティID
        /// </summary>
        private const uint AutoLightingOptimizerPropertyId = 132352u;

        /// <summary>
        /// HDR処理モードのプロパティID
        /// </summary>
        private const uint HdrProcessModePropertyId = 66128u;

        /// <summary>
        /// 顔検出光量補正のプロパティID
        /// </summary>
        private const uint FaceLightingAdjustmentPropertyId = 69385u;

        /// <summary>
        /// スライダーヘルパー
        /// </summary>
        private DCFCheckBoxHelper autoLightingOptimizerCheckBoxHelper;
        /// <summary>
        /// Slider helper that wraps the track bar and reports its changes to slider_ValueChanged.
        /// </summary>
        private DCFSliderHelper autoLightingOptimizerSliderHelper;
        /// <summary>
        /// Checkbox helper for the face lighting checkbox. It shares its handler with the auto
        /// lighting checkbox helper.
        /// </summary>
        private DCFCheckBoxHelper faceLightingAdjustmentCheckBoxHelper;

        /// <summary>
        /// プロパティチェッカー
        /// </summary>
        private PropertiesValidChecker<bool> autoLightingOptimizerStateChecker;
        /// <summary>
        /// Each checker holds a value together with whether the image supplied it; Value can be
        /// null, as SetControlState shows.
        /// </summary>
        private PropertiesValidChecker<JalletorAutoLightingOptimizer> autoLightingOptimizerValueChecker;
        /// <summary>
        /// Filled from the image like the others, but no control in this class reads it.
        /// </summary>
        private PropertiesValidChecker<uint> hdrProcessModeChecker;
        private PropertiesValidChecker<bool> faceLightingAdjustmentStateChecker;

        /// <summary>
        /// コントロール
        /// </summary>
        private Control[] autoLightingOptimizerStateControls;
        /// <summary>
        /// Slider and level labels; they are enabled only while the optimizer is valid and its
        /// checkbox is checked.
        /// </summary>
        private Control[] autoLightingOptimizerValueControls;
        /// <summary>
        /// Enabled or disabled only by the face lighting property's validity.
        /// </summary>
        private Control[] faceLightingAdjustmentStateControls;

        /// <summary>
        /// 自動光少補正が変更されたときのイベント
        /// </summary>
        public event Action<uint, uint, bool> OnSetAutoLightingOptimizerData;

        /// <summary>
        /// 自動光少補正の状態が変更されたときのイベント
        /// </summary>
        public event Action<uint, bool> OnSetAutoLightingOptimizerState;

        /// <summary>
        /// 自動光少補正の補正をクリアすることを通知するイベント
        /// </summary>
        public event Action OnClearAutoLightingOptimizerData;
        /// <summary>
        /// 顔検出光量補正の状態が変更されたときのイベント
        /// </summary>
        public event Action<uint, bool> OnSetFaceLightingAdjustmentState;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPAutoLightingOptimizerPanel()
        {
            // Must run first, since every call below uses the designer-created controls.
            this.InitializeComponent();
            this.BackColor = DAPConst.ControlBackColor;

            // The helpers must exist before any SetValue call, and the control arrays must exist
            // before the enable call below.
            this.SetControlText();
            this.SetToolTip();
            this.InitSliderEditHelper();
            this.CreateEnableControls();

            // Starts the slider and labels disabled until image data arrives through
            // SetControlState.
            DAPControlDisableInvisibleManager.SetControlEnable(false, autoLightingOptimizerValueControls);
        }

        /// <summary>
        /// 自動光少補正クリアボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">対象オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void clearAutoLightingOptimizerButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (this.OnClearAutoLightingOptimizerData != null)
            {
                this.OnClearAutoLightingOptimizerData.Invoke();
            }
        }

        /// <summary>
        /// スライダー値変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        private void slider_ValueChanged(object sender, DCFSliderHelperEventArgs e)
        {
            // Only the track bar is matched below; for any other sender the event is raised with
            // ID 0 and value 0.
            uint propertyId = 0;
            uint value = 0;

            if (sender == this.autoLightingOptimizerTrackBar)
            {
                propertyId = AutoLightingOptimizerPropertyId;
                // The track bar runs 0 to 2 (designer Maximum 2). For example, position 2 maps to
                // Strong, and its enum value is sent as a uint.
                value = (uint)this.ConvertTBarValueToJalletorAlo(this.autoLightingOptimizerTrackBar.Value);
            }

            if (this.OnSetAutoLightingOptimizerData != null)
            {
                // Forwards the helper's IsChanging flag unchanged so subscribers receive the same
                // change state the slider reported.
                this.OnSetAutoLightingOptimizerData.Invoke(propertyId, value, e.IsChanging);
            }
        }

        /// <summary>
        /// 各チェックボックスの状態変更イベントハンドラ
        /// </summary>
        /// <param name="sender">対象オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void checkBoxState_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
        {
            // One handler serves both checkbox helpers and tells them apart by sender.
            uint propertyId = 0;
            bool isState = false;

            if (sender == this.autoLightingOptimizerCheckBox)
            {
                propertyId = AutoLightingOptimizerPropertyId;
                isState = this.autoLightingOptimizerCheckBoxHelper.GetValue();
            }
            else if (sender == this.faceLightingAdjustmentCheckBox)
            {
                // The face lighting checkbox raises its own event.
                propertyId = FaceLightingAdjustmentPropertyId;
                isState = this.faceLightingAdjustmentCheckBoxHelper.GetValue();
                if (this.OnSetFaceLightingAdjustmentState != null)
                    this.OnSetFaceLightingAdjustmentState.Invoke(propertyId, isState);

                // Returning here keeps a face lighting change from also raising
                // OnSetAutoLightingOptimizerState.
                return;
            }

            // Reached for the auto lighting checkbox, or with ID 0 and false for an unmatched
            // sender.
            if (this.OnSetAutoLightingOptimizerState != null)
            {
                this.OnSetAutoLightingOptimizerState.Invoke(propertyId, isState);
            }
        }

        /// <summary>
        /// 自動光少補正テキストの設定
        /// </summary>
        private void SetControlText()
        {
            // チェックボックスのテキスト
            this.autoLightingOptimizerCheckBox.Text = Resources.LOCAL0291;
            // Localized strings replace the placeholder texts set in the designer.
            this.lowLabel.Text = Resources.LOCAL0292;
            this.standardLabel.Text = Resources.LOCAL0293;
            this.strongLabel.Text = Resources.LOCAL0294;

            this.faceLightingAdjustmentCheckBox.Text = Resources.LOCAL1636;
        }

        /// <summary>
        /// ツールチップの設定
        /// </summary>
        private void SetToolTip()
        {
            // The reset button shows only an icon (VisibleText is false), so the tooltip carries
            // its description.
            DAPToolTipManager.Instance.SetToolTip(
                this.clearAutoLightingOptimizerButton,
                Resources.LOCAL1053);
        }

        /// <summary>
        /// スライダーヘルパー初期化
        /// </summary>
        private void InitSliderEditHelper()
        {
            // Each helper wraps one designer control; SetValue and GetValue calls elsewhere go
            // through these helpers.
            this.autoLightingOptimizerCheckBoxHelper = new DCFCheckBoxHelper(this.autoLightingOptimizerCheckBox);
            this.autoLightingOptimizerCheckBoxHelper.CheckChanged += this.checkBoxState_CheckedChanged;

            // The same track bar is passed in both control positions. ValueChanged is routed to
            // slider_ValueChanged.
            this.autoLightingOptimizerSliderHelper = new DCFSliderHelper(this.autoLightingOptimizerTrackBar, this.autoLightingOptimizerTrackBar, 1);
            this.autoLightingOptimizerSliderHelper.ValueChanged += this.slider_ValueChanged;

            this.faceLightingAdjustmentCheckBoxHelper = new DCFCheckBoxHelper(this.faceLightingAdjustmentCheckBox);
            // Shares checkBoxState_CheckedChanged with the auto lighting checkbox; the handler
            // branches on sender.
            this.faceLightingAdjustmentCheckBoxHelper.CheckChanged += this.checkBoxState_CheckedChanged ;
        }

        /// <summary>
        /// 有効／無効扱いにするコントロールリストの生成
        /// </summary>
        private void CreateEnableControls()
        {
            // The checkbox and the reset button are enabled and disabled together by the state
            // checker's validity.
            this.autoLightingOptimizerStateControls = new Control[]
                {
                    this.autoLightingOptimizerCheckBox,
                    this.clearAutoLightingOptimizerButton,
                };

            // The slider and its three labels are always toggled as one group.
            this.autoLightingOptimizerValueControls = new Control[]
                {
                    this.autoLightingOptimizerTrackBar,
                    this.lowLabel,
                    this.standardLabel,
                    this.strongLabel,
                };

            this.faceLightingAdjustmentStateControls = new Control[]
                {
                    this.faceLightingAdjustmentCheckBox,
                };
        }

        /// <summary>
        /// プロパティの初期化
        /// </summary>
        public void InitProperty()
        {
            // Resets every checker to a not-valid state for when no image is loaded.
            this.autoLightingOptimizerStateChecker = new PropertiesValidChecker<bool>();
            this.autoLightingOptimizerValueChecker = new PropertiesValidChecker<JalletorAutoLightingOptimizer>();
            this.faceLightingAdjustmentStateChecker = new PropertiesValidChecker<bool>();

            bool isValid = false;
            bool value = false;
            // Standard is only a placeholder value; it is stored as not valid.
            JalletorAutoLightingOptimizer aloValue = JalletorAutoLightingOptimizer.Standard;

            this.autoLightingOptimizerStateChecker.Set(value, isValid);
            this.autoLightingOptimizerValueChecker.Set(aloValue, isValid);


            this.hdrProcessModeChecker = new PropertiesValidChecker<uint>();
            // HDR mode is reset to 0 and marked not valid.
            this.hdrProcessModeChecker.Set(0, false);


            this.faceLightingAdjustmentStateChecker.Set(false, false);
        }

        /// <summary>
        /// 画像プロパティの取得
        /// </summary>
        /// <param name="image">DSF画像オブジェクト</param>
        public void ApplyImageProperty(DSFImage image)
        {
            // A null image leaves the previous checkers untouched.
            if (image == null)
            {
                return;
            }

            // Fresh checkers on each call keep values from an earlier image from carrying over.
            this.autoLightingOptimizerStateChecker = new PropertiesValidChecker<bool>();
            this.autoLightingOptimizerValueChecker = new PropertiesValidChecker<JalletorAutoLightingOptimizer>();
            this.faceLightingAdjustmentStateChecker = new PropertiesValidChecker<bool>();

            uint propertyState = 0;

            // 自動光少補正の状態
            bool isValid = false;
            bool isState = false;

            // This initial value is overwritten by the out parameter of the call below.
            uint aloValue = (uint)JalletorAutoLightingOptimizer.Standard;

            propertyState = image.GetPropertyDataWithID(AutoLightingOptimizerPropertyId, out aloValue);
            // The DPPMWare IsOK delegate decides whether the read succeeded. The on/off state is
            // read only on success; otherwise isState stays false.
            isValid = IsOK.Invoke(propertyState);
            if (isValid)
            {
                image.GetPropertyStateWithID(AutoLightingOptimizerPropertyId, out isState);
            }

            this.autoLightingOptimizerStateChecker.Set(isState, isValid);
            // Both checkers share the same validity, which comes from the data read, and the raw
            // uint is cast to the enum.
            this.autoLightingOptimizerValueChecker.Set((JalletorAutoLightingOptimizer)aloValue, isValid);

            // HDR処理モード
            this.hdrProcessModeChecker = new PropertiesValidChecker<uint>();
            uint hdrProcessMode = 0;
            // The HDR mode is stored with its own validity, taken from its own read.
            propertyState = image.GetPropertyDataWithID(HdrProcessModePropertyId, out hdrProcessMode);
            this.hdrProcessModeChecker.Set(hdrProcessMode, IsOK.Invoke(propertyState));

            // 顔検出光量補正の値
            bool faceProcessState = false;
            // The face lighting flag is read as data, not through GetPropertyStateWithID like the
            // optimizer state.
            propertyState = image.GetPropertyDataWithID(FaceLightingAdjustmentPropertyId, out faceProcessState);
            this.faceLightingAdjustmentStateChecker.Set(faceProcessState, IsOK.Invoke(propertyState));
        }


        /// <summary>
        /// プロパティを基に受け付けの可否を制御
        /// </summary>
        public void InitControlState()
        {
            // The value group is enabled only when its checker is valid and the checkbox helper
            // reports checked. For example, a valid value with the checkbox unchecked leaves the
            // slider disabled.
            DAPControlDisableInvisibleManager.SetControlEnable(this.autoLightingOptimizerStateChecker.IsValid, this.autoLightingOptimizerStateControls);

            // コンボのValueの可否はチェックボックスに依存する
            DAPControlDisableInvisibleManager.SetControlEnable(
                this.autoLightingOptimizerValueChecker.IsValid && this.autoLightingOptimizerCheckBoxHelper.GetValue(), 
                this.autoLightingOptimizerValueControls);

            DAPControlDisableInvisibleManager.SetControlEnable(this.faceLightingAdjustmentStateChecker.IsValid, this.faceLightingAdjustmentStateControls);
        }

        /// <summary>
        /// 画像に適用されたプロパティを反映
        /// </summary>
        public void SetControlState()
        {
            // Suspends control updates while several values change; paired with
            // EndStopControlUpdate at the end.
            DAPControlUtility.BeginStopControlUpdate(this);

            // bool値のプロパティを反映
            this.autoLightingOptimizerCheckBoxHelper.SetValue(this.autoLightingOptimizerStateChecker.Value, false);

            // 列挙値のプロパティを反映
            int? temporaryValue = this.autoLightingOptimizerValueChecker.Value == null ? (int?)null : ConvertJalletorAloToTBarValue(this.autoLightingOptimizerValueChecker.Value.Value);
            // A null checker value passes null to the helper. Otherwise the enum is mapped to a
            // position, for example Standard becomes 1.
            this.autoLightingOptimizerSliderHelper.SetValue(temporaryValue, false);

            // The same false second argument is used as in the other SetValue calls here.
            this.faceLightingAdjustmentCheckBoxHelper.SetValue(this.faceLightingAdjustmentStateChecker.Value, false);

            // Must run after the checkbox values are set, because enabling the value group reads
            // the checkbox helper's current value.
            this.InitControlState();

            // Resumes the updates suspended at the start, passing true.
            DAPControlUtility.EndStopControlUpdate(this, true);
        }

        /// <summary>
        /// 自動光少補正のTBarの値をDppAutoLightingOptimizerに変換する
        /// </summary>
        /// <param name="tBarValue">TrackBarの値</param>
        /// <returns></returns>
        private JalletorAutoLightingOptimizer ConvertTBarValueToJalletorAlo(int tBarValue)
        {
            // Positions outside 0 to 2 fall back to Standard.
            switch (tBarValue)
            {
                case 2:
                    return JalletorAutoLightingOptimizer.Strong;
                case 1:
                    return JalletorAutoLightingOptimizer.Standard;
                case 0:
                    return JalletorAutoLightingOptimizer.Low;
                default:
                    return JalletorAutoLightingOptimizer.Standard;
            }
        }

        /// <summary>
        /// JalletorAutoLightingOptimizerをTrackBarの値に変換する
        /// </summary>
        /// <param name="jalletorAloValue">JalletorAutoLightingOptimizerの値</param>
        /// <returns></returns>
        private int ConvertJalletorAloToTBarValue(JalletorAutoLightingOptimizer jalletorAloValue)
        {
            // Unknown enum values map to 0, which converts back to Low, not Standard, so such a
            // value does not survive a round trip.
            switch (jalletorAloValue)
            {
                case JalletorAutoLightingOptimizer.Strong:
                    return 2;
                case JalletorAutoLightingOptimizer.Standard:
                    return 1;
                case JalletorAutoLightingOptimizer.Low:
                    return 0;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 余割情報クリア
        /// </summary>
        public void ClearPropertyItems()
        {
            // Resets the slider to the helper's default and unchecks both checkboxes. The checkers
            // are not changed, so a later SetControlState restores the image values.
            this.autoLightingOptimizerSliderHelper.SetDefaultValue();

            this.autoLightingOptimizerCheckBoxHelper.SetValue(false, false);
            this.faceLightingAdjustmentCheckBoxHelper.SetValue(false, false);
        }

    }
}
