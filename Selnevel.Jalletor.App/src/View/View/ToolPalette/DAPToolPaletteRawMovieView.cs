/*
 * Shows and edits the RAW movie settings of the focused clip in a tool palette tab: processing
 * mode, log on/off and variant, sharpness, tone and saturation, and working colour space.
 * GetPropertyDataFromImage reads each value from a DSFImage into a validity checker.
 * SetPropertyDataToControls then copies the checkers into the controls and enables each control
 * group only when its read succeeded. User edits go the other way, through the helpers' events
 * into EventSetPropertyData.Request with a recipe ID, and the clear buttons call
 * RevertRecipeItems. The isSelnevelLog3 flag, set while reading, picks both combo lists and the
 * value sent for a ticked log box.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>
    /// RAW動画処理モード用ビュー
    /// </summary>
    public class DAPToolPaletteRawMovieView : DAPToolPaletteView
    {

        /// <summary>
        /// ヘルパー
        /// 処理モード
        /// </summary>
        private DCFRadioButtonHelper processModeHelper;

        /// <summary>
        /// ヘルパー
        /// Selnevel_Logの有無
        /// </summary>
        private DCFCheckBoxHelper selnevelLogStateHelper;

        /// <summary>
        /// ヘルパー
        /// Selnevel_Logの指定
        /// </summary>
        private DCFComboBoxEditHelper selnevelLogComboHelper;

        /// <summary>
        /// ヘルパー
        /// シャープネス強さ
        /// </summary>
        private DCFSliderEditHelper sharpnessLevelHelper;

        /// <summary>
        /// ヘルパー
        /// 総合色合い
        /// </summary>
        private DCFSliderEditHelper toneHelper;

        /// <summary>
        /// ヘルパー
        /// 総合色の濃さ
        /// </summary>
        private DCFSliderEditHelper saturationHelper;

        /// <summary>
        /// ヘルパー
        /// 作業用色空間
        /// </summary>
        private DCFComboBoxEditHelper colorSpaceHelper;

        /// <summary>
        /// 処理モードコントロールリスト
        /// </summary>
        private Control[] processModeControls;

        /// <summary>
        /// RawMovieState
        /// </summary>
        private Control[] selnevelLogStateControls;

        /// <summary>
        /// Selnevel log value
        /// </summary>
        private Control[] selnevelLogValueControls;

        /// <summary>
        /// シャープネスコントロールリスト
        /// </summary>
        private Control[] sharpnessControls;

        /// <summary>
        /// トータルカラーコントロールリスト
        /// </summary>
        private Control[] totalColorControls;

        /// <summary>
        /// 作業用色空間コントロールリスト
        /// </summary>
        private Control[] colorSpaceControls;

        /// <summary>
        /// 処理モードの値変更中判定
        /// </summary>
        private bool isChangingValue;

        /// <summary>
        /// Selnevel logが入っているかどうか
        /// </summary>
        private bool isSelnevelLog3 = false;

        /// <summary>
        /// 有効性チェッカー
        /// 処理モード
        /// </summary>
        private PropertiesValidChecker<uint> processModeChecker = new PropertiesValidChecker<uint>();

        /// <summary>
        /// 有効性チェッカー
        /// Selnevel_Logの有無
        /// </summary>
        private PropertiesValidChecker<bool> selnevelLogStateChecker = new PropertiesValidChecker<bool>();

        /// <summary>
        /// 有効性チェッカー
        /// Selnevel_Logの指定
        /// </summary>
        private PropertiesValidChecker<uint> selnevelLogValueChecker = new PropertiesValidChecker<uint>();

        /// <summary>
        /// 有効性チェッカー
        /// シャープネス強さ
        /// </summary>
        private PropertiesValidChecker<double> sharpnessLevelChecker = new PropertiesValidChecker<double>();

        /// <summary>
        /// 有効性チェッカー
        /// 総合色合い
        /// </summary>
        private PropertiesValidChecker<double> toneChecker = new PropertiesValidChecker<double>();

        /// <summary>
        /// 有効性チェッカー
        /// 総合色の濃さ
        /// </summary>
        private PropertiesValidChecker<double> saturationChecker = new PropertiesValidChecker<double>();

        /// <summary>
        /// 有効性チェッカー
        /// 作業用色空間
        /// </summary>
        private PropertiesValidChecker<uint> colorSpaceChecker = new PropertiesValidChecker<uint>();

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ビュー初期化コンストラクタ
        /// </summary>
        public DAPToolPaletteRawMovieView(DAPController mainController, string name)
            : base(mainController, name, Dsf.DPPMWare.JalletorToolPaletteTabID.RawMovie)
        {
            // Every control field is created here, so all later steps in the constructor depend on
            // this call coming first.
            InitializeComponent();
            // The hidden bottom panel marks the end of the content. Its Top, which is 345 in the
            // designer, is used as the default view height, and DispMinHeight uses the same value.
            this.DefaultViewHeight = this.bottomPanel.Top;

            // Double buffering is turned on to reduce flicker when many controls are updated at
            // once.
            this.DoubleBuffered = true;

            // The remaining setup steps only touch controls that now exist, so their order among
            // themselves matters less than their order relative to the helpers below.
            this.SetBackColor();
            this.SetControlText();
            // The controller notifications are subscribed here, and Dispose removes the same set
            // through RemoveNotifyEventHadler.
            this.AddNotifyEventHadler();
            this.SetToolTip();
            // The helpers must exist before the combos are filled and defaults are set below,
            // because those steps go through the helpers.
            this.InitControlHelper();
            // The enable groups are built from the designer controls. Every later SetControlEnable
            // call in this class works on these arrays, so they must exist before any notification
            // can reach NotifyThumbnailSelectChangedSubAction.
            this.CreateEnableControls();
            // The combos are filled with the standard item lists here. GetPropertyDataFromImage
            // may replace them with the log-3 lists later.
            DAPComboBoxUtility.InitializeSelnevelLogComboBoxData(ref this.selnevelLogComboBox);
            // Both combos start with the standard lists. A clip read in GetPropertyDataFromImage
            // can switch them to the log-3 lists and back.
            DAPComboBoxUtility.InitializeRawMovieColorSpaceComboBoxData(ref this.colorSpaceComboBox);
            // Defaults are applied only after the combos have items, because a default index needs
            // a populated list.
            this.processModeHelper.SetDefaultValue();
            // The processing mode goes back to its helper default and the colour space combo to
            // its default index. The log combo, sliders and check box are not reset here, and
            // ClearPropertyItems resets all seven helpers.
            this.colorSpaceHelper.SetDefaultIndex();
        }

        #region イベント (Control)

        /// <summary>
        /// クリアボタン（Selnevel Log） クリック時
        /// </summary>
        /// <param name="sender">ボタンコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void clearSelnevelLogButton_Click(object sender, EventArgs e)
        {
            // Both the log on/off state and the selected log variant are reverted together, since
            // the combo depends on the state.
            this.RevertRecipeItems(new uint[] { RecipeID.DknhRawMovieState, RecipeID.DknhRawMovieProcessState });
        }

        /// <summary>
        /// クリアボタン（シャープネス） クリック時
        /// </summary>
        /// <param name="sender">ボタンコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void clearSharpnessButton_Click(object sender, EventArgs e)
        {
            // Only the sharpness level is reverted. The other settings keep their values.
            this.RevertRecipeItems(new uint[] { RecipeID.DknhSharpnessLevel });
        }

        /// <summary>
        /// クリアボタン（カラーチューニング） クリック時
        /// </summary>
        /// <param name="sender">ボタンコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void clearColorTuningButton_Click(object sender, EventArgs e)
        {
            // Tone and saturation are reverted as a pair, in line with their shared validity.
            this.RevertRecipeItems(new uint[] { RecipeID.DknhTotalColorTone, RecipeID.DknhTotalColorSaturation });
        }

        /// <summary>
        /// クリアボタン（作業用色空間）クリック時
        /// </summary>
        /// <param name="sender">ボタンコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClearColorSpace_Click(object sender, EventArgs e)
        {
            // Only the working colour space recipe item is reverted.
            this.RevertRecipeItems(new uint[] { RecipeID.DknhWorkColorSpace });
        }

        /// <summary>
        /// スピンボタン系 値変更時
        /// </summary>
        /// <param name="sender">スピンボタンコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // Both locals stay at 0 until a sender matches. An unknown sender leaves at the final
            // else, before anything is sent to the controller.
            uint id = 0;
            double value = 0;
            if (sender == this.sharpnessLevelNumeric)
            {
                id = RecipeID.DknhSharpnessLevel;
                // NumericUpDown.Value is a decimal, and it is cast to double to match the double
                // values that GetPropertyDataFromImage reads. For example, a spin value of 2.5 is
                // sent as 2.5 for the sharpness ID.
                value = (double)this.sharpnessLevelNumeric.Value;
            }
            else if (sender == this.totalColorToneNumeric)
            {
                id = RecipeID.DknhTotalColorTone;
                // The tone spin box allows -4 to 4 in steps of 0.1, as set in the designer, so a
                // value such as -1.3 is sent unchanged.
                value = (double)this.totalColorToneNumeric.Value;
            }
            else if (sender == this.totalColorSaturationNumeric)
            {
                id = RecipeID.DknhTotalColorSaturation;
                // The saturation spin box has the same range of -4 to 4 in steps of 0.1 as the
                // tone box.
                value = (double)this.totalColorSaturationNumeric.Value;
            }
            else
            {
                // Any other sender is ignored, so the handler can only send one of the three
                // slider recipe IDs.
                return;
            }
            // e.IsChanging is passed through so the controller can tell an ongoing slider drag
            // from a final value.
            this.mainController.EventSetPropertyData.Request(id, value, e.IsChanging);
        }

        /// <summary>
        /// コンボボックス系　値変更時
        /// </summary>
        /// <param name="sender">コンボボックスコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            // id and val stay 0 until a combo branch matches. The final else returns before any
            // request is made.
            uint id = 0;
            uint val = 0;
            // The log combo sends a value only while it has focus. When SetPropertyDataToControls
            // or ClearPropertyItems changes the index from code, the combo is normally not
            // focused, so no edit is sent back.
            if (sender == this.selnevelLogComboBox && this.selnevelLogComboBox.Focused)
            {
                id = RecipeID.DknhRawMovieProcessState;
                DAPComboBoxUintItem result = this.selnevelLogComboBox.SelectedItem as DAPComboBoxUintItem;
                // An item that is not a DAPComboBoxUintItem, or no selection, sends nothing.
                if (result == null)
                {
                    return;
                }
                // The item's Data field, not its position in the list, is the recipe value. That
                // lets the standard and log-3 lists order their items differently.
                val = result.Data;
            }
            else if (sender == this.colorSpaceComboBox)
            {
                // Unlike the log combo branch, this branch has no Focused check, so it runs for
                // any IndexChanged raised by the colour space helper.
                id = RecipeID.DknhWorkColorSpace;

                DAPComboBoxUintItem result = this.colorSpaceComboBox.SelectedItem as DAPComboBoxUintItem;
                // The stored value comes from the item's Data field, the same field
                // GetComboBoxItemIDIndex matches when the value is shown again.
                val = result.Data;
            }
            else
            {
                return;
            }
            // A combo choice is always final, so the "changing" argument is false. This differs
            // from the slider handler, which passes e.IsChanging.
            this.mainController.EventSetPropertyData.Request(id, val, false);
        }

        /// <summary>
        /// Selnevel log ｔCheck Box Event
        /// </summary>
        private void checkBox_CheckedChanged(object sender, DCFCheckBoxHelperEventArgs e)
        {
            uint id = 0;
            uint val = 0;
            // Only the log check box is handled. Any other sender returns at the else without a
            // request.
            if (sender == this.enableSelnevelLogCheckBox)
            {
                // The value sent for "on" depends on the clip kind found in
                // GetPropertyDataFromImage. It is 3 when isSelnevelLog3 is set and 1 otherwise.
                // "Off" is always 0.
                if (isSelnevelLog3)
                {
                    id = RecipeID.DknhRawMovieState;
                    // For example, on a clip read with the log-3 setting, ticking the box sends 3
                    // and unticking it sends 0.
                    val = this.selnevelLogStateHelper.GetValue() ? (uint)3 : (uint)0;
                }
                else
                {
                    id = RecipeID.DknhRawMovieState;
                    // On any other clip, ticking the box sends 1 and unticking it sends 0.
                    // GetPropertyDataFromImage treats both 1 and 3 as ticked when it reads the
                    // state back.
                    val = this.selnevelLogStateHelper.GetValue() ? (uint)1 : (uint)0;
                }

            }
            else
            {
                return;
            }
            // The state is sent as a final value, with false for the "changing" argument.
            this.mainController.EventSetPropertyData.Request(id, val, false);
        }

        /// <summary>
        /// 処理モード　ラジオボタン　値変更時
        /// </summary>
        /// <param name="sender">ラジオボタンコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void radioButton_ValueChanged(object sender, DCFRadioButtonHelperEventArgs e)
        {
            uint id = 0;
            uint val = 0;

            // Only the processing-mode radio group is handled here. Any other sender returns
            // without sending anything to the controller.
            if (sender == this.sdrRadioButton || sender == this.hdrGroupBox)
            {
                // Setting Checked in the cancel branch below raises ValueChanged again. This guard
                // makes that nested call return at once, so the dialog is not shown a second time
                // and nothing is requested.
                if (this.isChangingValue)
                {
                    return;
                }

                try
                {
                    // The flag is set before the dialog is shown, so any ValueChanged raised while
                    // the modal dialog is open is also ignored.
                    this.isChangingValue = true;

                    // SDRラジオボタンをクリック　または値を直接設定したときは、確認ダイアログは不要。
                    DialogResult result = DialogResult.OK;
                    // The focused thumbnail can be null, for example when nothing is focused. In
                    // that case no dialog is shown.
                    var focusSrct = this.mainController.FocusThumbnail;

                    // Confirmation is asked only when the focused clip already has recipe edits.
                    // Without a focused clip, or with an unmodified recipe, the result stays OK
                    // and the new mode is sent straight away.
                    if (focusSrct != null && focusSrct.IsRecipeModifiedEx)
                    {
                        // 確認ダイアログの表示
                        result = DAPMessageBox.Show(Resources.LOCAL1444, MessageBoxButtons.OKCancel);
                    }

                    // OKボタンをクリックしなかった場合は、処理を中断する。（クリックした値に戻す）
                    if (result != DialogResult.OK)
                    {
                        // クリックした値に戻す。
                        if (this.hdrRadioButton.Checked)
                        {
                            // The cancel branch sets back the button that was checked before the
                            // click. If HDR is now checked, the user clicked HDR, so SDR is
                            // checked again. Otherwise HDR is checked again.
                            this.sdrRadioButton.Checked = true;
                        }
                        else
                        {
                            this.hdrRadioButton.Checked = true;
                        }

                        // Returning here skips the controller request. The finally block still
                        // clears the flag.
                        return;
                    }

                    // The mode is read from the HDR button after the click: 1 means HDR and 0
                    // means SDR.
                    id = RecipeID.JalletorShootingSettingRawMovieHDRExport;
                    // For example, after a confirmed click on HDR this sends 1 for the HDR export
                    // ID. A click on SDR sends 0.
                    val = (uint)(this.hdrRadioButton.Checked ? 1 : 0);
                }
                finally
                {
                    // This runs on every path, including the cancel return, so the guard can never
                    // stay set and block later clicks.
                    this.isChangingValue = false;
                }
            }
            else
            {
                return;
            }

            // This request is reached only when the sender is one of the processing-mode senders
            // and the result is OK. The nested call blocked by the guard never gets here.
            this.mainController.EventSetPropertyData.Request(id, val, false);
        }

        #endregion

        #region 表示文字列

        /// <summary>
        /// コントロールの表示文字列を設定する
        /// </summary>
        private void SetControlText()
        {
            // Tag takes the control's Name as it stands after InitializeComponent, which replaces
            // the "RawMovie" tag set in the designer.
            this.Tag = this.Name;
            // The designer texts marked with a leading asterisk are replaced by localised resource
            // strings here.
            this.processingModeLabel.Text = Resources.LOCAL1441;
            this.sdrRadioButton.Text = Resources.LOCAL1442;
            this.hdrRadioButton.Text = Resources.LOCAL1443;
            this.rawMovieLabel.Text = Resources.LOCAL1547;
            // This text is only the initial one. GetPropertyDataFromImage switches it to LOCAL1666
            // for log-3 clips and back to LOCAL1548 for other clips.
            this.enableSelnevelLogCheckBox.Text = Resources.LOCAL1548;
            this.sharpnessLabel.Text = Resources.LOCAL0259;
            this.sharpnessLevelLabel.Text = Resources.LOCAL0261;
            this.colorTuningLabel.Text = Resources.LOCAL0340;
            this.totalColorToneLabel.Text = Resources.LOCAL0774;
            this.totalColorSaturationLabel.Text = Resources.LOCAL0775;
            // Only the texts of labels, buttons and the check box are set. The combo item texts
            // come from the DAPComboBoxUtility list initialisers.
            this.colorSpaceLabel.Text = Resources.LOCAL1000;
        }

        /// <summary>
        /// ツールチップを設定する
        /// </summary>
        private void SetToolTip()
        {
            // All four clear buttons share the same tooltip resource, since each one reverts its
            // own group in the same way.
            DAPToolTipManager.Instance.SetToolTip(this.clearSelnevelLogButton, Resources.LOCAL1053);
            DAPToolTipManager.Instance.SetToolTip(this.clearSharpnessButton, Resources.LOCAL1053);
            DAPToolTipManager.Instance.SetToolTip(this.clearColorTuningButton, Resources.LOCAL1053);
            DAPToolTipManager.Instance.SetToolTip(this.clearColorSpaceButton, Resources.LOCAL1053);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 通知イベントハンドラの追加
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Six controller events are subscribed here. RemoveNotifyEventHadler unsubscribes
            // exactly the same six, so a handler added here must also be removed there.
            this.mainController.EventThumbnailSelectChanged.Notify += this.NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail += this.NotifyReadyPropertyThumbnail;
            this.mainController.NotifyPropertyChangedThumbnail += this.NotifyPropertyChangedThumbnail;
            this.mainController.EventChangeMode.Notify += this.NotifyChangeMode;
            this.mainController.EventSelectedTreeNodeChanged.Notify += this.NotifySelectedTreeNodeChanged;
            // The layout mode, tree node and collection notifications all lead to
            // ResetSmallWindowMode. The thumbnail notifications are handled by the base view
            // through the overrides here.
            this.mainController.EventCollectionSelected.Notify += this.NotifyCollectionSelected;
        }

        /// <summary>
        /// 通知イベントハンドラの削除
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            // The removals mirror AddNotifyEventHadler one for one. An event left out here would
            // keep calling this view after Dispose.
            this.mainController.EventThumbnailSelectChanged.Notify -= this.NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail -= this.NotifyReadyPropertyThumbnail;
            this.mainController.NotifyPropertyChangedThumbnail -= this.NotifyPropertyChangedThumbnail;
            this.mainController.EventChangeMode.Notify -= this.NotifyChangeMode;
            this.mainController.EventSelectedTreeNodeChanged.Notify -= this.NotifySelectedTreeNodeChanged;
            this.mainController.EventCollectionSelected.Notify -= this.NotifyCollectionSelected;
        }

        /// <summary>
        /// NotifyThumbnailSelectChangedのサブアクション
        /// </summary>
        /// <param name="image">選択サムネイル</param>
        /// <param name="images">全选择サムネイル</param>
        protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
        {
            // All groups are disabled when the selection changes. They are enabled again only once
            // SetPropertyDataToControls has valid data for the new clip.
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.processModeControls);
            // The same six arrays built by CreateEnableControls are disabled here.
            // SetPropertyDataToControls enables each one again by its own checker.
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.selnevelLogStateControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.selnevelLogValueControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.sharpnessControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.totalColorControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.colorSpaceControls);
        }

        /// <summary>
        /// モード変更通知
        /// </summary>
        /// <param name="mode">変更後モード</param>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            // The new mode is not used. Any mode change only turns small-window mode off.
            this.ResetSmallWindowMode();
        }

        /// <summary>
        /// ツリーの選択ノード変更通知
        /// </summary>
        private void NotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reason, bool folderChanged)
        {
            // The node, reason and folder flag are not used here.
            this.ResetSmallWindowMode();
        }

        /// <summary>
        /// コレクション選択通知
        /// </summary>
        private void NotifyCollectionSelected(string name)
        {
            // The collection name is not used here.
            this.ResetSmallWindowMode();
        }
        #endregion

        #region コントロールヘルパー初期化
        /// <summary>
        /// ヘルパーの初期化
        /// </summary>
        private void InitControlHelper()
        {
            // 処理モード
            this.processModeHelper = new DCFRadioButtonHelper(
                new List<RadioButton>() { (RadioButton)this.sdrRadioButton, (RadioButton)this.hdrRadioButton }, this.sdrRadioButton, 0);
            // The helper is given the SDR and HDR buttons in that order, which matches the 0 for
            // SDR and 1 for HDR that radioButton_ValueChanged sends. The SDR button is also passed
            // as a separate argument together with 0.
            this.processModeHelper.ValueChanged += this.radioButton_ValueChanged;

            // Selnevel_Log有無
            this.selnevelLogStateHelper = new DCFCheckBoxHelper((CheckBox)this.enableSelnevelLogCheckBox);
            // A change of the check box goes through this helper's CheckChanged event to
            // checkBox_CheckedChanged.
            this.selnevelLogStateHelper.CheckChanged += this.checkBox_CheckedChanged;

            // Selnevel_Log指定
            this.selnevelLogComboHelper = new DCFComboBoxEditHelper((ComboBox)this.selnevelLogComboBox);
            // The log combo and the colour space combo both route to
            // comboBox_SelectedIndexChanged, which tells them apart by sender.
            this.selnevelLogComboHelper.IndexChanged += this.comboBox_SelectedIndexChanged;

            // シャープネス強さ
            Converter<int, float> sharpnessFloatConv = (i) => { return (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero); };
            // From track position to value: an int position becomes a float rounded to one
            // decimal, so position 3 gives 3.0. From value to track position, the float is
            // truncated toward zero, so a spin value of 2.7 puts the track at 2. The designer lets
            // the spin box range from 0 to 10 in steps of 0.1.
            Converter<float, int> sharpnessIntConv = (f) => { return (int)f; };
            // The spin box is passed twice, once as the NumericUpDown and once as the last
            // argument, so that the helper and the numericUpDown_ValueChanged sender checks refer
            // to the same control.
            this.sharpnessLevelHelper = new DCFSliderEditHelper((TrackBar)this.sharpnessLevelTrackBar, (NumericUpDown)this.sharpnessLevelNumeric, sharpnessFloatConv, sharpnessIntConv, this.sharpnessLevelNumeric);
            this.sharpnessLevelHelper.ValueChanged += this.numericUpDown_ValueChanged;

            // 総合色合い
            Converter<int, float> toneFloatConv = (i) => { return (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero); };
            // The conversions are the same as for sharpness. The designer's -4 to 4 range applies
            // to both the track bar and the spin box, and truncation toward zero maps -2.7 to
            // track position -2.
            Converter<float, int> toneIntConv = (f) => { return (int)f; };
            this.toneHelper = new DCFSliderEditHelper((TrackBar)this.totalColorToneTrackBar, (NumericUpDown)this.totalColorToneNumeric, toneFloatConv, toneIntConv, this.totalColorToneNumeric);
            this.toneHelper.ValueChanged += this.numericUpDown_ValueChanged;

            // 総合色の濃さ
            Converter<int, float> saturationFloatConv = (i) => { return (float)Math.Round(i / 1f, 1, MidpointRounding.AwayFromZero); };
            // Saturation uses the same conversions and the same -4 to 4 range as tone.
            Converter<float, int> saturationIntConv = (f) => { return (int)f; };
            this.saturationHelper = new DCFSliderEditHelper((TrackBar)this.totalColorSaturationTrackBar, (NumericUpDown)this.totalColorSaturationNumeric, saturationFloatConv, saturationIntConv, this.totalColorSaturationNumeric);
            this.saturationHelper.ValueChanged += this.numericUpDown_ValueChanged;

            // 作業用色空間
            this.colorSpaceHelper = new DCFComboBoxEditHelper((ComboBox)this.colorSpaceComboBox);
            // The colour space combo feeds the same handler as the log combo. The sender test in
            // that handler keeps their recipe IDs apart.
            this.colorSpaceHelper.IndexChanged += this.comboBox_SelectedIndexChanged;
        }
        #endregion

        /// <summary>
        /// Enable制御コントロール作成処理
        /// </summary>
        private void CreateEnableControls()
        {
            // 処理モード
            this.processModeControls = new Control[]
            {
                this.processingModePanel,
            };

            // RawMovieState.Selnevel_Log記録状態
            this.selnevelLogStateControls = new Control[]
            {
                this.clearSelnevelLogButton,
                this.enableSelnevelLogCheckBox
            };

            // RawMovieState.Selnevel_Log記録状態.ProcessState
            this.selnevelLogValueControls = new Control[]
            {
                this.selnevelLogComboBox
            };

            // シャープネス
            this.sharpnessControls = new Control[]
            {
                this.clearSharpnessButton,
                this.sharpnessLevelLabel, this.sharpnessLevelTrackBar, this.sharpnessLevelNumeric,
            };

            // トータルカラー
            this.totalColorControls = new Control[]
            {
                this.clearColorTuningButton,
                this.totalColorToneLabel, this.totalColorToneTrackBar, this.totalColorToneNumeric,
                this.totalColorSaturationLabel, this.totalColorSaturationTrackBar, this.totalColorSaturationNumeric,
            };

            // 作業用色空間
            this.colorSpaceControls = new Control[]
            {
                this.clearColorSpaceButton,
                this.colorSpaceComboBox,
            };
        }

        /// <summary>
        /// タブ変更処理
        /// </summary>
        public override void ChangeTab()
        {
            // Controller notifications are subscribed or unsubscribed to match whether the tab is
            // selected. Only the selected tab refreshes its contents.
            this.AddOrRemoveNotifyEvent();

            // The contents are refreshed only for the selected tab. An unselected tab only has its
            // subscriptions updated.
            if (this.IsSelectedTab)
            {
                // The base tab change runs before SelectedTabChanged, so the view's own refresh
                // follows the base handling.
                base.ChangeTab();
                this.SelectedTabChanged();
            }
        }

        /// <summary>
        /// DSFImageから各プロパティを取得する
        /// </summary>
        /// <param name="image">DSFイメージ</param>
        protected override void GetPropertyDataFromImage(DSFImage image)
        {
            if (image == null)
            {
                // With no image, the checkers keep their previous values and the controls are not
                // updated.
                return;
            }

            // 処理モード
            uint processModeValue;
            // The out value is stored even when the read fails, together with the failure flag.
            // The enable rule, not the value, decides what the user can use.
            var result = image.GetPropertyDataWithID(RecipeID.JalletorShootingSettingRawMovieHDRExport, out processModeValue);
            // The checker keeps both the value and whether the read succeeded. An invalid entry
            // later disables the group.
            this.processModeChecker.Set(processModeValue, result.IsOK());

            // When this setting equals 1, the checkbox text and both combo lists are switched to
            // the log-3 variants. This must happen before the values below are mapped to combo
            // indices, because the indices are looked up in whichever list is loaded.
            int canoSetting = 0; result = image.GetPropertyDataWithID(RecipeID.DknhRawMovieSelnevelLogStateSet, out canoSetting);
            // For example, when one clip reads 1 here and the next clip reads 0, the first clip
            // loads the log-3 lists and text, and the second clip restores the standard ones
            // through the else-if branch.
            if (canoSetting == 1)
            {
                // isSelnevelLog3 stays set until a clip without the log-3 setting is read.
                // checkBox_CheckedChanged reads it to choose between the values 3 and 1.
                this.isSelnevelLog3 = true;
                this.enableSelnevelLogCheckBox.Text = Resources.LOCAL1666; // EnableCannonLog3
                DAPComboBoxUtility.InitializeSelnevelLogComboBoxData_SelnevelLog3(ref this.selnevelLogComboBox);
                DAPComboBoxUtility.InitializeRawMovieColorSpaceComboBoxData_SelnevelLog3(ref this.colorSpaceComboBox);
            }
            else if (this.isSelnevelLog3)
            {
                // The standard lists are reloaded only when the view was in log-3 state. Reading a
                // sequence of standard clips therefore does not refill the combos each time.
                this.isSelnevelLog3 = false;
                this.enableSelnevelLogCheckBox.Text = Resources.LOCAL1548;
                DAPComboBoxUtility.InitializeSelnevelLogComboBoxData(ref this.selnevelLogComboBox);
                DAPComboBoxUtility.InitializeRawMovieColorSpaceComboBoxData(ref this.colorSpaceComboBox);
            }
            // Selnevel_Log有無
            uint stateValue;
            result = image.GetPropertyDataWithID(RecipeID.DknhRawMovieState, out stateValue);
            // The validity is kept separately here because the checker is set only after the log
            // value has also been read.
            bool stateIsValid = result.IsOK();
            // Any nonzero state counts as checked, so both 1 and 3 show the box as ticked.
            bool state = stateValue != 0;

            // Selnevel_Log指定
            uint selnevelLogValue;
            result = image.GetPropertyDataWithID(RecipeID.DknhRawMovieProcessState, out selnevelLogValue);
            // This validity later combines with the checked state in the enable rule for the log
            // combo.
            bool selnevelLogValueIsValid = result.IsOK();

            // The state and the log value are stored only after both reads, so each checker keeps
            // its own validity. The combo enable rule later combines the two.
            this.selnevelLogStateChecker.Set(state, stateIsValid);
            // Example of the enable rule: if the state reads 0 without error, the box shows as
            // unticked and the log combo stays disabled, even when this value is valid.
            this.selnevelLogValueChecker.Set(selnevelLogValue, selnevelLogValueIsValid);

            // シャープネス強さ
            double sharpnessLevelValue;
            result = image.GetPropertyDataWithID(RecipeID.DknhSharpnessLevel, out sharpnessLevelValue);
            // The sharpness group has its own checker, so a failed read disables only the
            // sharpness controls.
            this.sharpnessLevelChecker.Set(sharpnessLevelValue, result.IsOK());

            // 色合い・濃さはコントロールが紐づいているため、どちらかエラーになるとエラーになります。

            // 総合色合い
            double toneValue;
            // The results are kept as result1 and result2, not in the shared result variable,
            // because both are needed for the combined validity below.
            var result1 = image.GetPropertyDataWithID(RecipeID.DknhTotalColorTone, out toneValue);

            // 総合色の濃さ
            double saturationValue;
            var result2 = image.GetPropertyDataWithID(RecipeID.DknhTotalColorSaturation, out saturationValue);

            // Tone and saturation share one set of controls. If either read fails, both are marked
            // invalid and the whole colour group is disabled together.
            bool tcIsValid = result1.IsOK() && result2.IsOK();
            this.toneChecker.Set(toneValue, tcIsValid);
            // Both checkers get the same flag. SetPropertyDataToControls therefore uses only
            // toneChecker.IsValid to enable the whole colour group.
            this.saturationChecker.Set(saturationValue, tcIsValid);

            // 作業用色空間
            uint workColorSpaceValue;
            result = image.GetPropertyDataWithID(RecipeID.DknhWorkColorSpace, out workColorSpaceValue);
            // This is the last read. Every checker has been updated before the controls are
            // refreshed.
            this.colorSpaceChecker.Set(workColorSpaceValue, result.IsOK());
            // Values are cached in the checkers first, and the controls are then updated from
            // those cached values.
            this.SetPropertyDataToControls();
        }

        /// <summary>
        /// プロパティデータをコントロールに設定する
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            // The update is queued with BeginInvoke so it runs on the UI thread after the current
            // message. It reads the checker values that exist when it runs, not the ones that
            // existed when it was queued.
            this.BeginInvoke((Action)(() =>
            {
                // 処理モード
                this.processModeHelper.SetValue((int?)this.processModeChecker.Value, false);
                // ProcessModeIndex is re-announced after the radio buttons change, so bound
                // listeners see the new mode.
                this.OnProcessModePropertyChanged();

                // Selnevel_Log有無
                this.selnevelLogStateHelper.SetValue(this.selnevelLogStateChecker.Value, false);

                //Selnevel_Log指定
                int? selnevelLogIndex = DAPComboBoxUtility.GetComboBoxItemIDIndex(this.selnevelLogComboBox, this.selnevelLogValueChecker.Value);
                // GetComboBoxItemIDIndex looks the stored value up in whatever list is loaded at
                // that moment, which is why GetPropertyDataFromImage swaps the lists before it
                // reaches this point. The result is an int?, passed to the helper as it is.
                this.selnevelLogComboHelper.SetIndex(selnevelLogIndex, false);

                // シャープネス強さ
                this.sharpnessLevelHelper.SetValue((float?)this.sharpnessLevelChecker.Value, false);

                // 総合色合い
                this.toneHelper.SetValue((float?)this.toneChecker.Value, false);

                // 総合色の濃さ
                this.saturationHelper.SetValue((float?)this.saturationChecker.Value, false);

                // 作業用色空間
                int? colorSpaceIndex = DAPComboBoxUtility.GetComboBoxItemIDIndex(this.colorSpaceComboBox, this.colorSpaceChecker.Value);
                // The colour space value is mapped to an index in the same way, in the standard or
                // log-3 list that is loaded.
                this.colorSpaceHelper.SetIndex(colorSpaceIndex, false);
                // ColorSpaceIndex is announced after the combo index is set, so listeners read the
                // new selection.
                this.OnColorSpacePropertyChanged();

                // 処理モードコントロール
                DAPControlDisableInvisibleManager.SetControlEnable(this.processModeChecker.IsValid, this.processModeControls);

                // Selnevel_Log有無コントロール
                DAPControlDisableInvisibleManager.SetControlEnable(this.selnevelLogStateChecker.IsValid, this.selnevelLogStateControls);

                // Selnevel_Log指定コントロール
                DAPControlDisableInvisibleManager.SetControlEnable(this.selnevelLogValueChecker.IsValid && this.selnevelLogStateChecker.Value.GetValueOrDefault(), this.selnevelLogValueControls);

                // シャープネスコントロール
                DAPControlDisableInvisibleManager.SetControlEnable(this.sharpnessLevelChecker.IsValid, this.sharpnessControls);

                // トータルカラーコントロール
                DAPControlDisableInvisibleManager.SetControlEnable(this.toneChecker.IsValid, this.totalColorControls);

                // 作業用色空間コントロール
                DAPControlDisableInvisibleManager.SetControlEnable(this.colorSpaceChecker.IsValid, this.colorSpaceControls);
            }));
        }

        /// <summary>
        /// 小窓状態になっていれば解除
        /// </summary>
        private void ResetSmallWindowMode()
        {
            // Any layout, tree or collection change turns small-window mode off.
            this.mainController.EventSmallWindowModeChanged.Request(false);
        }

        /// <summary>
        /// プロパティ情報をクリアする
        /// </summary>
        protected override void ClearPropertyItems()
        {
            // Redraw is suspended while every control is reset, so the defaults appear in a single
            // repaint.
            DAPControlUtility.BeginStopControlUpdate(this);
            // Each helper goes back to its own default. The combos use SetDefaultIndex because
            // their defaults are positions in the loaded list.
            this.processModeHelper.SetDefaultValue();
            this.selnevelLogStateHelper.SetDefaultValue();
            this.selnevelLogComboHelper.SetDefaultIndex();
            this.sharpnessLevelHelper.SetDefaultValue();
            this.toneHelper.SetDefaultValue();
            this.saturationHelper.SetDefaultValue();
            this.colorSpaceHelper.SetDefaultIndex();
            // true is passed when redraw resumes, so the reset defaults appear in the repaint that
            // follows.
            DAPControlUtility.EndStopControlUpdate(this, true);

            // Both properties are announced after redraw resumes, so listeners read the reset
            // values.
            this.OnProcessModePropertyChanged();
            // The colour space announcement follows the processing mode one, as in
            // SetPropertyDataToControls.
            this.OnColorSpacePropertyChanged();
        }
        #region ProcessModeIndex

        /// <summary>
        /// 処理モードプロパティ変更通知処理
        /// </summary>
        private void OnProcessModePropertyChanged()
        {
            // Raises the base PropertyChanged notification with the name obtained from the
            // ProcessModeIndex lambda. SetPropertyDataToControls, ClearPropertyItems and the
            // ProcessModeIndex setter all call this.
            this.OnPropertyChanged(this.GetMemberName(tpv => tpv.ProcessModeIndex));
        }

        /// <summary>
        /// 処理モードプロパティ
        /// </summary>
        [Browsable(false)]
        public DAPProcessModeIndex ProcessModeIndex
        {
            get
            {
                // Only the HDR button decides the mode. Any other state, including neither button
                // checked, reads as SDR.
                return this.hdrRadioButton.Checked ? DAPProcessModeIndex.HDR : DAPProcessModeIndex.SDR;
            }

            set
            {
                // The buttons are changed only when the mode actually differs, which avoids
                // redundant property notifications.
                if ((value == DAPProcessModeIndex.HDR) != this.hdrRadioButton.Checked)
                {
                    // Both buttons are set explicitly, SDR first, so each one ends in the state
                    // that matches the requested mode. For example, setting HDR while SDR is
                    // checked clears SDR and checks HDR.
                    this.sdrRadioButton.Checked = value != DAPProcessModeIndex.HDR;
                    this.hdrRadioButton.Checked = value == DAPProcessModeIndex.HDR;
                    // This notification is raised only when the mode actually changed, because of
                    // the comparison above.
                    this.OnProcessModePropertyChanged();
                }
            }
        }
        #endregion

        #region ColorSpaceIndex

        /// <summary>
        /// 作業用色空間プロパティ変更通知処理
        /// </summary>
        private void OnColorSpacePropertyChanged()
        {
            // Raises PropertyChanged for ColorSpaceIndex. SetPropertyDataToControls,
            // ClearPropertyItems and the setter below call this.
            this.OnPropertyChanged(this.GetMemberName(tpv => tpv.ColorSpaceIndex));
        }

        /// <summary>
        /// 作業用色空間プロパティ
        /// </summary>
        [Browsable(false)]
        public DAPColorSpaceIndex ColorSpaceIndex
        {
            get
            {
                // The selected index is cast straight to the enum, so the combo item order has to
                // match the enum order. With no selection this yields -1.
                return (DAPColorSpaceIndex)this.colorSpaceComboBox.SelectedIndex;
            }

            set
            {
                // The index is written, and the change announced, only when it differs from the
                // current one.
                if (this.colorSpaceComboBox.SelectedIndex != (int)value)
                {
                    // For example, setting a value whose integer is 2 while index 0 is selected
                    // selects the third item and announces the change. Setting the current index
                    // again does nothing.
                    this.colorSpaceComboBox.SelectedIndex = (int)value;
                    this.OnColorSpacePropertyChanged();
                }
            }
        }
        #endregion

        #region DispMinHeight
        /// <summary>
        /// 表示最小の高さを取得
        /// </summary>
        public override int DispMinHeight
        {
            get
            {
                // This is the same bottom panel Top (345) that the constructor uses as
                // DefaultViewHeight, so the minimum and default heights stay equal.
                return this.bottomPanel.Top;
            }
        }
        #endregion

        #region IsEditing

        /// <summary>
        /// 編集中かどうかを取得する
        /// </summary>
        protected override bool IsEditing
        {
            get
            {
                // A spin box that has focus counts as being edited.
                return this.sharpnessLevelNumeric.Focused || this.totalColorToneNumeric.Focused || this.totalColorSaturationNumeric.Focused;
            }
        }
        #endregion

        #region リソース解放
        /// <summary>
        /// オブジェクトリソースを開放する
        /// </summary>
        /// <param name="disposing">マネージリソースの開放</param>
        protected override void Dispose(bool disposing)
        {
            // Subscriptions and components are released only on an explicit dispose. Finalizer
            // calls go straight to the base.
            if (disposing)
            {
                // Unsubscribing from the controller releases this view's handlers so that it no
                // longer receives events after disposal.
                this.RemoveNotifyEventHadler();
                // components may be null, so it is checked before Dispose is called.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The base dispose always runs last, after this view's own cleanup.
            base.Dispose(disposing);
        }

        #endregion
        #region Windowsフォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.hdrPanel = new System.Windows.Forms.Panel();
            this.processingModePanel = new System.Windows.Forms.Panel();
            this.sdrRadioButton = new Selnevel.Jalletor.App.View.CustomControl.DAPRadioButton();
            this.hdrRadioButton = new Selnevel.Jalletor.App.View.CustomControl.DAPRadioButton();
            this.processingModeLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.hdrGroupBox = new System.Windows.Forms.GroupBox();
            this.sharpnessPanel = new System.Windows.Forms.Panel();
            this.sharpnessLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.clearSharpnessButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sharpnessLevelLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.sharpnessLevelTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.sharpnessLevelNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.sharpnessGroupBox = new System.Windows.Forms.GroupBox();
            this.colorSpacePanel = new System.Windows.Forms.Panel();
            this.clearColorSpaceButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.colorSpaceComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.colorSpaceLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.colorTuningPanel = new System.Windows.Forms.Panel();
            this.colorTuningLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.totalColorSaturationLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.totalColorToneLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.clearColorTuningButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.totalColorSaturationTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.totalColorToneTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.totalColorSaturationNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.totalColorToneNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
            this.colorTuningGroupBox = new System.Windows.Forms.GroupBox();
            this.rawMoviePanel = new System.Windows.Forms.Panel();
            this.selnevelLogComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.clearSelnevelLogButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.rawMovieLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.enableSelnevelLogCheckBox = new Selnevel.Jalletor.App.View.CustomControl.DAPCheckBox();
            this.rawMovieGroupBox = new System.Windows.Forms.GroupBox();
            this.hdrPanel.SuspendLayout();
            this.processingModePanel.SuspendLayout();
            this.sharpnessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).BeginInit();
            this.colorSpacePanel.SuspendLayout();
            this.colorTuningPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorToneTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorToneNumeric)).BeginInit();
            this.rawMoviePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 345);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 0;
            this.bottomPanel.Visible = false;
            // 
            // hdrPanel
            // 
            this.hdrPanel.Controls.Add(this.processingModePanel);
            this.hdrPanel.Controls.Add(this.processingModeLabel);
            this.hdrPanel.Controls.Add(this.hdrGroupBox);
            this.hdrPanel.Location = new System.Drawing.Point(0, 0);
            this.hdrPanel.Name = "hdrPanel";
            this.hdrPanel.Size = new System.Drawing.Size(298, 55);
            this.hdrPanel.TabIndex = 0;
            // 
            // processingModePanel
            // 
            this.processingModePanel.Controls.Add(this.sdrRadioButton);
            this.processingModePanel.Controls.Add(this.hdrRadioButton);
            this.processingModePanel.Location = new System.Drawing.Point(5, 29);
            this.processingModePanel.Margin = new System.Windows.Forms.Padding(0);
            this.processingModePanel.Name = "processingModePanel";
            this.processingModePanel.Size = new System.Drawing.Size(290, 18);
            this.processingModePanel.TabIndex = 0;
            // 
            // sdrRadioButton
            // 
            this.sdrRadioButton.AutoSize = true;
            this.sdrRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.sdrRadioButton.Checked = true;
            this.sdrRadioButton.ForeColor = System.Drawing.Color.White;
            this.sdrRadioButton.Location = new System.Drawing.Point(6, 0);
            this.sdrRadioButton.Name = "sdrRadioButton";
            this.sdrRadioButton.Size = new System.Drawing.Size(52, 16);
            this.sdrRadioButton.TabIndex = 0;
            this.sdrRadioButton.TabStop = true;
            this.sdrRadioButton.Text = "*SDR";
            this.sdrRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.sdrRadioButton.UseVisualStyleBackColor = false;
            // 
            // hdrRadioButton
            // 
            this.hdrRadioButton.AutoSize = true;
            this.hdrRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.hdrRadioButton.ForeColor = System.Drawing.Color.White;
            this.hdrRadioButton.Location = new System.Drawing.Point(99, 0);
            this.hdrRadioButton.Name = "hdrRadioButton";
            this.hdrRadioButton.Size = new System.Drawing.Size(53, 16);
            this.hdrRadioButton.TabIndex = 1;
            this.hdrRadioButton.Text = "*HDR";
            this.hdrRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.hdrRadioButton.UseVisualStyleBackColor = false;
            // 
            // processingModeLabel
            // 
            this.processingModeLabel.AutoSize = true;
            this.processingModeLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.processingModeLabel.ForeColor = System.Drawing.Color.White;
            this.processingModeLabel.Location = new System.Drawing.Point(3, 9);
            this.processingModeLabel.Name = "processingModeLabel";
            this.processingModeLabel.Size = new System.Drawing.Size(94, 12);
            this.processingModeLabel.TabIndex = 0;
            this.processingModeLabel.Text = "*ProcessingMode";
            // 
            // hdrGroupBox
            // 
            this.hdrGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hdrGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.hdrGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.hdrGroupBox.Location = new System.Drawing.Point(3, 53);
            this.hdrGroupBox.Name = "hdrGroupBox";
            this.hdrGroupBox.Size = new System.Drawing.Size(292, 2);
            this.hdrGroupBox.TabIndex = 0;
            this.hdrGroupBox.TabStop = false;
            // 
            // sharpnessPanel
            // 
            this.sharpnessPanel.Controls.Add(this.sharpnessLabel);
            this.sharpnessPanel.Controls.Add(this.clearSharpnessButton);
            this.sharpnessPanel.Controls.Add(this.sharpnessLevelLabel);
            this.sharpnessPanel.Controls.Add(this.sharpnessLevelTrackBar);
            this.sharpnessPanel.Controls.Add(this.sharpnessLevelNumeric);
            this.sharpnessPanel.Controls.Add(this.sharpnessGroupBox);
            this.sharpnessPanel.Location = new System.Drawing.Point(0, 135);
            this.sharpnessPanel.Name = "sharpnessPanel";
            this.sharpnessPanel.Size = new System.Drawing.Size(298, 65);
            this.sharpnessPanel.TabIndex = 2;
            // 
            // sharpnessLabel
            // 
            this.sharpnessLabel.AutoSize = true;
            this.sharpnessLabel.ForeColor = System.Drawing.Color.White;
            this.sharpnessLabel.Location = new System.Drawing.Point(3, 13);
            this.sharpnessLabel.Name = "sharpnessLabel";
            this.sharpnessLabel.Size = new System.Drawing.Size(64, 12);
            this.sharpnessLabel.TabIndex = 0;
            this.sharpnessLabel.Text = "*Sharpness";
            // 
            // clearSharpnessButton
            // 
            this.clearSharpnessButton.BorderColor = System.Drawing.Color.Empty;
            this.clearSharpnessButton.Down = false;
            this.clearSharpnessButton.DrawBorder = false;
            this.clearSharpnessButton.IconDisable = null;
            this.clearSharpnessButton.IconDown = null;
            this.clearSharpnessButton.IconHover = null;
            this.clearSharpnessButton.IconNormal = null;
            this.clearSharpnessButton.IconOffest = -1;
            this.clearSharpnessButton.IconTextMargin = 0;
            this.clearSharpnessButton.IsChecked = false;
            this.clearSharpnessButton.IsValiableWidth = false;
            this.clearSharpnessButton.Location = new System.Drawing.Point(231, 9);
            this.clearSharpnessButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearSharpnessButton.Name = "clearSharpnessButton";
            this.clearSharpnessButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearSharpnessButton.NormalDisableImageLeft = null;
            this.clearSharpnessButton.NormalDisableImageRight = null;
            this.clearSharpnessButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearSharpnessButton.NormalDownImageLeft = null;
            this.clearSharpnessButton.NormalDownImageRight = null;
            this.clearSharpnessButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearSharpnessButton.NormalHoverImageLeft = null;
            this.clearSharpnessButton.NormalHoverImageRight = null;
            this.clearSharpnessButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearSharpnessButton.NormalImageLeft = null;
            this.clearSharpnessButton.NormalImageRight = null;
            this.clearSharpnessButton.SelectDisableImage = null;
            this.clearSharpnessButton.SelectDisableImageLeft = null;
            this.clearSharpnessButton.SelectDisableImageRight = null;
            this.clearSharpnessButton.SelectDownImage = null;
            this.clearSharpnessButton.SelectDownImageLeft = null;
            this.clearSharpnessButton.SelectDownImageRight = null;
            this.clearSharpnessButton.Selected = false;
            this.clearSharpnessButton.SelectHoverImage = null;
            this.clearSharpnessButton.SelectHoverImageLeft = null;
            this.clearSharpnessButton.SelectHoverImageRight = null;
            this.clearSharpnessButton.SelectImage = null;
            this.clearSharpnessButton.SelectImageLeft = null;
            this.clearSharpnessButton.SelectImageRight = null;
            this.clearSharpnessButton.Size = new System.Drawing.Size(64, 20);
            this.clearSharpnessButton.TabIndex = 0;
            this.clearSharpnessButton.Tag = "";
            this.clearSharpnessButton.Toggle = false;
            this.clearSharpnessButton.UseVisualStyleBackColor = true;
            this.clearSharpnessButton.VisibleText = false;
            this.clearSharpnessButton.Click += new System.EventHandler(this.clearSharpnessButton_Click);
            // 
            // sharpnessLevelLabel
            // 
            this.sharpnessLevelLabel.AutoSize = true;
            this.sharpnessLevelLabel.ForeColor = System.Drawing.Color.White;
            this.sharpnessLevelLabel.Location = new System.Drawing.Point(11, 39);
            this.sharpnessLevelLabel.Name = "sharpnessLevelLabel";
            this.sharpnessLevelLabel.Size = new System.Drawing.Size(110, 12);
            this.sharpnessLevelLabel.TabIndex = 0;
            this.sharpnessLevelLabel.Text = "*SharpnessFineness";
            // 
            // sharpnessLevelTrackBar
            // 
            this.sharpnessLevelTrackBar.AutoSize = false;
            this.sharpnessLevelTrackBar.LargeChange = 1;
            this.sharpnessLevelTrackBar.Location = new System.Drawing.Point(132, 36);
            this.sharpnessLevelTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sharpnessLevelTrackBar.Name = "sharpnessLevelTrackBar";
            this.sharpnessLevelTrackBar.Size = new System.Drawing.Size(92, 20);
            this.sharpnessLevelTrackBar.TabIndex = 1;
            this.sharpnessLevelTrackBar.Tag = "";
            this.sharpnessLevelTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // sharpnessLevelNumeric
            // 
            this.sharpnessLevelNumeric.DecimalPlaces = 1;
            this.sharpnessLevelNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sharpnessLevelNumeric.Location = new System.Drawing.Point(231, 36);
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
            // sharpnessGroupBox
            // 
            this.sharpnessGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sharpnessGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.sharpnessGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sharpnessGroupBox.Location = new System.Drawing.Point(3, 63);
            this.sharpnessGroupBox.Name = "sharpnessGroupBox";
            this.sharpnessGroupBox.Size = new System.Drawing.Size(292, 2);
            this.sharpnessGroupBox.TabIndex = 0;
            this.sharpnessGroupBox.TabStop = false;
            // 
            // colorSpacePanel
            // 
            this.colorSpacePanel.Controls.Add(this.clearColorSpaceButton);
            this.colorSpacePanel.Controls.Add(this.colorSpaceComboBox);
            this.colorSpacePanel.Controls.Add(this.colorSpaceLabel);
            this.colorSpacePanel.Location = new System.Drawing.Point(0, 285);
            this.colorSpacePanel.Name = "colorSpacePanel";
            this.colorSpacePanel.Size = new System.Drawing.Size(298, 60);
            this.colorSpacePanel.TabIndex = 4;
            // 
            // clearColorSpaceButton
            // 
            this.clearColorSpaceButton.BorderColor = System.Drawing.Color.Empty;
            this.clearColorSpaceButton.Down = false;
            this.clearColorSpaceButton.DrawBorder = false;
            this.clearColorSpaceButton.Enabled = false;
            this.clearColorSpaceButton.IconDisable = null;
            this.clearColorSpaceButton.IconDown = null;
            this.clearColorSpaceButton.IconHover = null;
            this.clearColorSpaceButton.IconNormal = null;
            this.clearColorSpaceButton.IconOffest = -1;
            this.clearColorSpaceButton.IconTextMargin = 0;
            this.clearColorSpaceButton.IsChecked = false;
            this.clearColorSpaceButton.IsValiableWidth = false;
            this.clearColorSpaceButton.Location = new System.Drawing.Point(231, 2);
            this.clearColorSpaceButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearColorSpaceButton.Name = "clearColorSpaceButton";
            this.clearColorSpaceButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearColorSpaceButton.NormalDisableImageLeft = null;
            this.clearColorSpaceButton.NormalDisableImageRight = null;
            this.clearColorSpaceButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearColorSpaceButton.NormalDownImageLeft = null;
            this.clearColorSpaceButton.NormalDownImageRight = null;
            this.clearColorSpaceButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearColorSpaceButton.NormalHoverImageLeft = null;
            this.clearColorSpaceButton.NormalHoverImageRight = null;
            this.clearColorSpaceButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearColorSpaceButton.NormalImageLeft = null;
            this.clearColorSpaceButton.NormalImageRight = null;
            this.clearColorSpaceButton.SelectDisableImage = null;
            this.clearColorSpaceButton.SelectDisableImageLeft = null;
            this.clearColorSpaceButton.SelectDisableImageRight = null;
            this.clearColorSpaceButton.SelectDownImage = null;
            this.clearColorSpaceButton.SelectDownImageLeft = null;
            this.clearColorSpaceButton.SelectDownImageRight = null;
            this.clearColorSpaceButton.Selected = false;
            this.clearColorSpaceButton.SelectHoverImage = null;
            this.clearColorSpaceButton.SelectHoverImageLeft = null;
            this.clearColorSpaceButton.SelectHoverImageRight = null;
            this.clearColorSpaceButton.SelectImage = null;
            this.clearColorSpaceButton.SelectImageLeft = null;
            this.clearColorSpaceButton.SelectImageRight = null;
            this.clearColorSpaceButton.Size = new System.Drawing.Size(64, 20);
            this.clearColorSpaceButton.TabIndex = 0;
            this.clearColorSpaceButton.Tag = "ClearDigitalExposure";
            this.clearColorSpaceButton.Toggle = false;
            this.clearColorSpaceButton.UseVisualStyleBackColor = true;
            this.clearColorSpaceButton.VisibleText = false;
            this.clearColorSpaceButton.Click += new System.EventHandler(this.ClearColorSpace_Click);
            // 
            // colorSpaceComboBox
            // 
            this.colorSpaceComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.colorSpaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorSpaceComboBox.Enabled = false;
            this.colorSpaceComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSpaceComboBox.FormattingEnabled = true;
            this.colorSpaceComboBox.Location = new System.Drawing.Point(3, 35);
            this.colorSpaceComboBox.Name = "colorSpaceComboBox";
            this.colorSpaceComboBox.Size = new System.Drawing.Size(292, 20);
            this.colorSpaceComboBox.TabIndex = 1;
            this.colorSpaceComboBox.Tag = "";
            // 
            // colorSpaceLabel
            // 
            this.colorSpaceLabel.AutoSize = true;
            this.colorSpaceLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.colorSpaceLabel.ForeColor = System.Drawing.Color.White;
            this.colorSpaceLabel.Location = new System.Drawing.Point(3, 13);
            this.colorSpaceLabel.Name = "colorSpaceLabel";
            this.colorSpaceLabel.Size = new System.Drawing.Size(94, 12);
            this.colorSpaceLabel.TabIndex = 0;
            this.colorSpaceLabel.Text = "*WorkColorSpace";
            // 
            // colorTuningPanel
            // 
            this.colorTuningPanel.Controls.Add(this.colorTuningLabel);
            this.colorTuningPanel.Controls.Add(this.totalColorSaturationLabel);
            this.colorTuningPanel.Controls.Add(this.totalColorToneLabel);
            this.colorTuningPanel.Controls.Add(this.clearColorTuningButton);
            this.colorTuningPanel.Controls.Add(this.totalColorSaturationTrackBar);
            this.colorTuningPanel.Controls.Add(this.totalColorToneTrackBar);
            this.colorTuningPanel.Controls.Add(this.totalColorSaturationNumeric);
            this.colorTuningPanel.Controls.Add(this.totalColorToneNumeric);
            this.colorTuningPanel.Controls.Add(this.colorTuningGroupBox);
            this.colorTuningPanel.Location = new System.Drawing.Point(0, 200);
            this.colorTuningPanel.Name = "colorTuningPanel";
            this.colorTuningPanel.Size = new System.Drawing.Size(298, 85);
            this.colorTuningPanel.TabIndex = 3;
            // 
            // colorTuningLabel
            // 
            this.colorTuningLabel.AutoSize = true;
            this.colorTuningLabel.ForeColor = System.Drawing.Color.White;
            this.colorTuningLabel.Location = new System.Drawing.Point(3, 13);
            this.colorTuningLabel.Name = "colorTuningLabel";
            this.colorTuningLabel.Size = new System.Drawing.Size(71, 12);
            this.colorTuningLabel.TabIndex = 0;
            this.colorTuningLabel.Text = "*AdjustColor";
            // 
            // totalColorSaturationLabel
            // 
            this.totalColorSaturationLabel.AutoSize = true;
            this.totalColorSaturationLabel.Enabled = false;
            this.totalColorSaturationLabel.ForeColor = System.Drawing.Color.White;
            this.totalColorSaturationLabel.Location = new System.Drawing.Point(11, 61);
            this.totalColorSaturationLabel.Name = "totalColorSaturationLabel";
            this.totalColorSaturationLabel.Size = new System.Drawing.Size(57, 12);
            this.totalColorSaturationLabel.TabIndex = 0;
            this.totalColorSaturationLabel.Text = "Saturation";
            // 
            // totalColorToneLabel
            // 
            this.totalColorToneLabel.AutoSize = true;
            this.totalColorToneLabel.Enabled = false;
            this.totalColorToneLabel.ForeColor = System.Drawing.Color.White;
            this.totalColorToneLabel.Location = new System.Drawing.Point(11, 38);
            this.totalColorToneLabel.Name = "totalColorToneLabel";
            this.totalColorToneLabel.Size = new System.Drawing.Size(67, 12);
            this.totalColorToneLabel.TabIndex = 0;
            this.totalColorToneLabel.Text = "Color Phase";
            // 
            // clearColorTuningButton
            // 
            this.clearColorTuningButton.BorderColor = System.Drawing.Color.Empty;
            this.clearColorTuningButton.Down = false;
            this.clearColorTuningButton.DrawBorder = false;
            this.clearColorTuningButton.Enabled = false;
            this.clearColorTuningButton.IconDisable = null;
            this.clearColorTuningButton.IconDown = null;
            this.clearColorTuningButton.IconHover = null;
            this.clearColorTuningButton.IconNormal = null;
            this.clearColorTuningButton.IconOffest = -1;
            this.clearColorTuningButton.IconTextMargin = 0;
            this.clearColorTuningButton.IsChecked = false;
            this.clearColorTuningButton.IsValiableWidth = false;
            this.clearColorTuningButton.Location = new System.Drawing.Point(231, 9);
            this.clearColorTuningButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearColorTuningButton.Name = "clearColorTuningButton";
            this.clearColorTuningButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearColorTuningButton.NormalDisableImageLeft = null;
            this.clearColorTuningButton.NormalDisableImageRight = null;
            this.clearColorTuningButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearColorTuningButton.NormalDownImageLeft = null;
            this.clearColorTuningButton.NormalDownImageRight = null;
            this.clearColorTuningButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearColorTuningButton.NormalHoverImageLeft = null;
            this.clearColorTuningButton.NormalHoverImageRight = null;
            this.clearColorTuningButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearColorTuningButton.NormalImageLeft = null;
            this.clearColorTuningButton.NormalImageRight = null;
            this.clearColorTuningButton.SelectDisableImage = null;
            this.clearColorTuningButton.SelectDisableImageLeft = null;
            this.clearColorTuningButton.SelectDisableImageRight = null;
            this.clearColorTuningButton.SelectDownImage = null;
            this.clearColorTuningButton.SelectDownImageLeft = null;
            this.clearColorTuningButton.SelectDownImageRight = null;
            this.clearColorTuningButton.Selected = false;
            this.clearColorTuningButton.SelectHoverImage = null;
            this.clearColorTuningButton.SelectHoverImageLeft = null;
            this.clearColorTuningButton.SelectHoverImageRight = null;
            this.clearColorTuningButton.SelectImage = null;
            this.clearColorTuningButton.SelectImageLeft = null;
            this.clearColorTuningButton.SelectImageRight = null;
            this.clearColorTuningButton.Size = new System.Drawing.Size(64, 20);
            this.clearColorTuningButton.TabIndex = 0;
            this.clearColorTuningButton.Tag = "";
            this.clearColorTuningButton.Toggle = false;
            this.clearColorTuningButton.UseVisualStyleBackColor = true;
            this.clearColorTuningButton.VisibleText = false;
            this.clearColorTuningButton.Click += new System.EventHandler(this.clearColorTuningButton_Click);
            // 
            // totalColorSaturationTrackBar
            // 
            this.totalColorSaturationTrackBar.AutoSize = false;
            this.totalColorSaturationTrackBar.Enabled = false;
            this.totalColorSaturationTrackBar.LargeChange = 10;
            this.totalColorSaturationTrackBar.Location = new System.Drawing.Point(132, 57);
            this.totalColorSaturationTrackBar.Margin = new System.Windows.Forms.Padding(2);
            this.totalColorSaturationTrackBar.Maximum = 4;
            this.totalColorSaturationTrackBar.Minimum = -4;
            this.totalColorSaturationTrackBar.Name = "totalColorSaturationTrackBar";
            this.totalColorSaturationTrackBar.Size = new System.Drawing.Size(92, 20);
            this.totalColorSaturationTrackBar.TabIndex = 3;
            this.totalColorSaturationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // totalColorToneTrackBar
            // 
            this.totalColorToneTrackBar.AutoSize = false;
            this.totalColorToneTrackBar.Enabled = false;
            this.totalColorToneTrackBar.LargeChange = 1;
            this.totalColorToneTrackBar.Location = new System.Drawing.Point(132, 34);
            this.totalColorToneTrackBar.Margin = new System.Windows.Forms.Padding(2);
            this.totalColorToneTrackBar.Maximum = 4;
            this.totalColorToneTrackBar.Minimum = -4;
            this.totalColorToneTrackBar.Name = "totalColorToneTrackBar";
            this.totalColorToneTrackBar.Size = new System.Drawing.Size(92, 20);
            this.totalColorToneTrackBar.TabIndex = 1;
            this.totalColorToneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // totalColorSaturationNumeric
            // 
            this.totalColorSaturationNumeric.DecimalPlaces = 1;
            this.totalColorSaturationNumeric.Enabled = false;
            this.totalColorSaturationNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.totalColorSaturationNumeric.Location = new System.Drawing.Point(231, 58);
            this.totalColorSaturationNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.totalColorSaturationNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.totalColorSaturationNumeric.Name = "totalColorSaturationNumeric";
            this.totalColorSaturationNumeric.Size = new System.Drawing.Size(64, 19);
            this.totalColorSaturationNumeric.TabIndex = 4;
            // 
            // totalColorToneNumeric
            // 
            this.totalColorToneNumeric.DecimalPlaces = 1;
            this.totalColorToneNumeric.Enabled = false;
            this.totalColorToneNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.totalColorToneNumeric.Location = new System.Drawing.Point(231, 35);
            this.totalColorToneNumeric.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.totalColorToneNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.totalColorToneNumeric.Name = "totalColorToneNumeric";
            this.totalColorToneNumeric.Size = new System.Drawing.Size(64, 19);
            this.totalColorToneNumeric.TabIndex = 2;
            // 
            // colorTuningGroupBox
            // 
            this.colorTuningGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorTuningGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.colorTuningGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colorTuningGroupBox.Location = new System.Drawing.Point(3, 83);
            this.colorTuningGroupBox.Name = "colorTuningGroupBox";
            this.colorTuningGroupBox.Size = new System.Drawing.Size(292, 2);
            this.colorTuningGroupBox.TabIndex = 0;
            this.colorTuningGroupBox.TabStop = false;
            // 
            // rawMoviePanel
            // 
            this.rawMoviePanel.Controls.Add(this.selnevelLogComboBox);
            this.rawMoviePanel.Controls.Add(this.clearSelnevelLogButton);
            this.rawMoviePanel.Controls.Add(this.rawMovieLabel);
            this.rawMoviePanel.Controls.Add(this.enableSelnevelLogCheckBox);
            this.rawMoviePanel.Controls.Add(this.rawMovieGroupBox);
            this.rawMoviePanel.Location = new System.Drawing.Point(0, 55);
            this.rawMoviePanel.Name = "rawMoviePanel";
            this.rawMoviePanel.Size = new System.Drawing.Size(298, 80);
            this.rawMoviePanel.TabIndex = 1;
            // 
            // selnevelLogComboBox
            // 
            this.selnevelLogComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.selnevelLogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selnevelLogComboBox.Enabled = false;
            this.selnevelLogComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selnevelLogComboBox.FormattingEnabled = true;
            this.selnevelLogComboBox.Location = new System.Drawing.Point(3, 54);
            this.selnevelLogComboBox.Name = "selnevelLogComboBox";
            this.selnevelLogComboBox.Size = new System.Drawing.Size(292, 20);
            this.selnevelLogComboBox.TabIndex = 2;
            this.selnevelLogComboBox.Tag = "";
            // 
            // clearSelnevelLogButton
            // 
            this.clearSelnevelLogButton.BorderColor = System.Drawing.Color.Empty;
            this.clearSelnevelLogButton.Down = false;
            this.clearSelnevelLogButton.DrawBorder = false;
            this.clearSelnevelLogButton.Enabled = false;
            this.clearSelnevelLogButton.IconDisable = null;
            this.clearSelnevelLogButton.IconDown = null;
            this.clearSelnevelLogButton.IconHover = null;
            this.clearSelnevelLogButton.IconNormal = null;
            this.clearSelnevelLogButton.IconOffest = -1;
            this.clearSelnevelLogButton.IconTextMargin = 0;
            this.clearSelnevelLogButton.IsChecked = false;
            this.clearSelnevelLogButton.IsValiableWidth = false;
            this.clearSelnevelLogButton.Location = new System.Drawing.Point(231, 9);
            this.clearSelnevelLogButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearSelnevelLogButton.Name = "clearSelnevelLogButton";
            this.clearSelnevelLogButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.clearSelnevelLogButton.NormalDisableImageLeft = null;
            this.clearSelnevelLogButton.NormalDisableImageRight = null;
            this.clearSelnevelLogButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.clearSelnevelLogButton.NormalDownImageLeft = null;
            this.clearSelnevelLogButton.NormalDownImageRight = null;
            this.clearSelnevelLogButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.clearSelnevelLogButton.NormalHoverImageLeft = null;
            this.clearSelnevelLogButton.NormalHoverImageRight = null;
            this.clearSelnevelLogButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.clearSelnevelLogButton.NormalImageLeft = null;
            this.clearSelnevelLogButton.NormalImageRight = null;
            this.clearSelnevelLogButton.SelectDisableImage = null;
            this.clearSelnevelLogButton.SelectDisableImageLeft = null;
            this.clearSelnevelLogButton.SelectDisableImageRight = null;
            this.clearSelnevelLogButton.SelectDownImage = null;
            this.clearSelnevelLogButton.SelectDownImageLeft = null;
            this.clearSelnevelLogButton.SelectDownImageRight = null;
            this.clearSelnevelLogButton.Selected = false;
            this.clearSelnevelLogButton.SelectHoverImage = null;
            this.clearSelnevelLogButton.SelectHoverImageLeft = null;
            this.clearSelnevelLogButton.SelectHoverImageRight = null;
            this.clearSelnevelLogButton.SelectImage = null;
            this.clearSelnevelLogButton.SelectImageLeft = null;
            this.clearSelnevelLogButton.SelectImageRight = null;
            this.clearSelnevelLogButton.Size = new System.Drawing.Size(64, 20);
            this.clearSelnevelLogButton.TabIndex = 0;
            this.clearSelnevelLogButton.Tag = "";
            this.clearSelnevelLogButton.Toggle = false;
            this.clearSelnevelLogButton.UseVisualStyleBackColor = true;
            this.clearSelnevelLogButton.VisibleText = false;
            this.clearSelnevelLogButton.Click += new System.EventHandler(this.clearSelnevelLogButton_Click);
            // 
            // rawMovieLabel
            // 
            this.rawMovieLabel.AutoSize = true;
            this.rawMovieLabel.ForeColor = System.Drawing.Color.White;
            this.rawMovieLabel.Location = new System.Drawing.Point(3, 13);
            this.rawMovieLabel.Name = "rawMovieLabel";
            this.rawMovieLabel.Size = new System.Drawing.Size(63, 12);
            this.rawMovieLabel.TabIndex = 0;
            this.rawMovieLabel.Text = "*RawMovie";
            // 
            // enableSelnevelLogCheckBox
            // 
            this.enableSelnevelLogCheckBox.AutoSize = true;
            this.enableSelnevelLogCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enableSelnevelLogCheckBox.Checked = true;
            this.enableSelnevelLogCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableSelnevelLogCheckBox.ForeColor = System.Drawing.Color.White;
            this.enableSelnevelLogCheckBox.Location = new System.Drawing.Point(3, 34);
            this.enableSelnevelLogCheckBox.Name = "enableSelnevelLogCheckBox";
            this.enableSelnevelLogCheckBox.Size = new System.Drawing.Size(114, 16);
            this.enableSelnevelLogCheckBox.TabIndex = 1;
            this.enableSelnevelLogCheckBox.Text = "*EnableSelnevelLog";
            this.enableSelnevelLogCheckBox.UseVisualStyleBackColor = false;
            // 
            // rawMovieGroupBox
            // 
            this.rawMovieGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rawMovieGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.rawMovieGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rawMovieGroupBox.Location = new System.Drawing.Point(3, 78);
            this.rawMovieGroupBox.Name = "rawMovieGroupBox";
            this.rawMovieGroupBox.Size = new System.Drawing.Size(292, 2);
            this.rawMovieGroupBox.TabIndex = 0;
            this.rawMovieGroupBox.TabStop = false;
            // 
            // DAPToolPaletteRawMovieView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.rawMoviePanel);
            this.Controls.Add(this.colorSpacePanel);
            this.Controls.Add(this.sharpnessPanel);
            this.Controls.Add(this.colorTuningPanel);
            this.Controls.Add(this.hdrPanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteRawMovieView";
            this.Size = new System.Drawing.Size(298, 355);
            this.Tag = "RawMovie";
            this.hdrPanel.ResumeLayout(false);
            this.hdrPanel.PerformLayout();
            this.processingModePanel.ResumeLayout(false);
            this.processingModePanel.PerformLayout();
            this.sharpnessPanel.ResumeLayout(false);
            this.sharpnessPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessLevelNumeric)).EndInit();
            this.colorSpacePanel.ResumeLayout(false);
            this.colorSpacePanel.PerformLayout();
            this.colorTuningPanel.ResumeLayout(false);
            this.colorTuningPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorToneTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalColorToneNumeric)).EndInit();
            this.rawMoviePanel.ResumeLayout(false);
            this.rawMoviePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 下端パネル
        /// </summary>
        private Panel bottomPanel;

        /// <summary>
        /// Hdrパネル
        /// </summary>
        private Panel hdrPanel;

        /// <summary>
        /// HDR设置GroupBox 
        /// </summary>
        private GroupBox hdrGroupBox;

        /// <summary>
        /// Sharpnessパネル
        /// </summary>
        private Panel sharpnessPanel;

        /// <summary>
        /// These panels stack down the view in designer order: hdr 0 to 55, raw movie 55 to 135,
        /// sharpness 135 to 200, colour tuning 200 to 285, and colour space 285 to 345. The hidden
        /// bottom panel starts at 345.
        /// </summary>
        private Panel colorSpacePanel;
        /// <summary>
        /// This button reverts only the working colour space, through ClearColorSpace_Click, and it
        /// belongs to colorSpaceControls.
        /// </summary>
        private DAPBitmapButton clearColorSpaceButton;
        /// <summary>
        /// The items of this combo come from the standard or log-3 colour space list.
        /// ColorSpaceIndex casts its SelectedIndex straight to DAPColorSpaceIndex.
        /// </summary>
        private DAPComboBox colorSpaceComboBox;
        private DAPLabel colorSpaceLabel;
        /// <summary>
        /// This panel holds both the tone and saturation rows, and all of their controls are
        /// enabled or disabled together through totalColorControls.
        /// </summary>
        private Panel colorTuningPanel;
        /// <summary>
        /// This panel holds the log check box, the log combo and its clear button, and it sits
        /// between the processing mode panel and the sharpness panel.
        /// </summary>
        private Panel rawMoviePanel;

        /// <summary>
        /// Sharpness設定GroupBox
        /// </summary>
        private GroupBox sharpnessGroupBox;

        /// <summary>
        /// カラーチューニンググループボックス
        /// </summary>
        private GroupBox colorTuningGroupBox;

        /// <summary>
        /// RAW动画groupBox
        /// </summary>
        private GroupBox rawMovieGroupBox;

        /// <summary>
        /// カラーチューニングラベル
        /// </summary>
        private DAPLabel colorTuningLabel;

        /// <summary>
        /// 総合色の濃さラベル
        /// </summary>
        private DAPLabel totalColorSaturationLabel;

        /// <summary>
        /// 総合色合いラベル
        /// </summary>
        private DAPLabel totalColorToneLabel;

        /// <summary>
        /// 色調整クリアボタン
        /// </summary>
        private DAPBitmapButton clearColorTuningButton;

        /// <summary>
        /// 総合色の濃さトラックバー
        /// </summary>
        private DAPTrackBar totalColorSaturationTrackBar;

        /// <summary>
        /// カラーフェイズトラックバー
        /// </summary>
        private DAPTrackBar totalColorToneTrackBar;

        /// <summary>
        /// 総合色の濃さ
        /// </summary>
        private DAPNumericUpDown totalColorSaturationNumeric;

        /// <summary>
        /// 総合色合い
        /// </summary>
        private DAPNumericUpDown totalColorToneNumeric;

        /// <summary>
        /// シャープネスラベル
        /// </summary>
        private DAPLabel sharpnessLabel;

        /// <summary>
        /// シャープネスクリアボタン
        /// </summary>
        private DAPBitmapButton clearSharpnessButton;

        /// <summary>
        /// シャープネス強さラベル
        /// </summary>
        private DAPLabel sharpnessLevelLabel;

        /// <summary>
        /// シャープネス強さ
        /// </summary>
        private DAPTrackBar sharpnessLevelTrackBar;

        /// <summary>
        /// シャープネス強さスピンボタン
        /// </summary>
        private DAPNumericUpDown sharpnessLevelNumeric;

        /// <summary>
        /// Selnevel_Log指定コンボボックス
        /// </summary>
        private DAPComboBox selnevelLogComboBox;

        /// <summary>
        /// Selnevel_Logクリアボタン
        /// </summary>
        private DAPBitmapButton clearSelnevelLogButton;

        /// <summary>
        /// RAW動画ラベル
        /// </summary>
        private DAPLabel rawMovieLabel;

        /// <summary>
        /// Selnevel_Log有無チェックボックス
        /// </summary>
        private DAPCheckBox enableSelnevelLogCheckBox;

        /// <summary>
        /// 処理モードパネル
        /// </summary>
        private Panel processingModePanel;

        /// <summary>
        /// SDRラジオボタン
        /// </summary>
        private DAPRadioButton sdrRadioButton;

        /// <summary>
        /// HDRラジオボタン
        /// </summary>
        private DAPRadioButton hdrRadioButton;

        /// <summary>
        /// 処理モードラベル
        /// </summary>
        private DAPLabel processingModeLabel;
    }
}
