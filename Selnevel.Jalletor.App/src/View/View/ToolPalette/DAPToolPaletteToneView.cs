/*
 * Runs the tone-curve and color-balance tab of a tool palette. It reads a gamma-curve structure, a
 * brightness value and a contrast value from the focused image and shows them in a curve/histogram
 * panel, six spin boxes and two slider pairs. User edits go back to the main controller as
 * property requests. Curve edits always pass through the rgbGammaInfo field: the panel curve is
 * copied into it by ApplyToneHistogramToRGBGammaInfo and sent by SetToneHistogramRGBGammaInfo.
 * Loading runs the other way, through ApplyRGBGammaInfoToToneHistogram and then
 * ApplyToneHistogramToHelper. Controller notifications are hooked in the constructor and unhooked
 * in Dispose, and several handlers marshal onto the UI thread before touching controls. Three
 * control arrays are switched on or off as groups, depending on property validity and on whether
 * exactly one supported image file is targeted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.CustomControl.Helper;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl;
using Selnevel.Jalletor.Dcf.Utility;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>
    /// トーンカーブ＆カラーバランスタブの描画、制御クラス
    /// </summary>
    public class DAPToolPaletteToneView : DAPToolPaletteView
    {
        /// <summary>
        /// Index of the luminance-plus-RGB radio button in rgbYRadioHelper's list, where RGB is
        /// index 0. It is used both to read the radio choice and to set the isY flag of
        /// rgbGammaInfo.
        /// </summary>
        private const int IsY = 1;
        /// <summary>
        /// The curve panel is given a 256 by 256 histogram in the constructor. DrawToneHistogram
        /// sizes each of its four channel buffers by DefaultHistogramHeight.
        /// </summary>
        private const uint DefaultHistogramWidth = 256;
        private const uint DefaultHistogramHeight = 256;

        /// <summary>
        /// RGBGamma情報のプロパティID
        /// </summary>
        private const uint RGBGammaInfoPropertyID = 132096;

        /// <summary>
        /// 輝度のプロパティID
        /// </summary>
        private const uint RGBGammaExposurePropertyID = 132112;

        /// <summary>
        /// コントラストのプロパティID
        /// </summary>
        private const uint RGBGammaContrastPropertyID = 132113;

        /// <summary>
        /// RGBGamma情報
        /// </summary>
        JalletorRGBGammaInfo rgbGammaInfo;

        /// <summary>
        /// ヒストグラム最大最小値を変更しているか
        /// </summary>
        bool isHistogramMinMaxChanging;

        /// <summary>
        /// RGBYデフォルト値
        /// </summary>
        int rgbComboBoxSelectedIndex = -1;

        #region ヘルパー

        /// <summary>
        /// RGBYのラジオボタンヘルパー
        /// </summary>
        DCFRadioButtonHelper rgbYRadioHelper;

        /// <summary>
        /// トーンカーブのラジオボタンヘルパー
        /// </summary>
        DCFRadioButtonHelper lineTypeRadioHelper;

        /// <summary>
        /// 輝度スライダーのヘルパー
        /// </summary>
        DCFSliderEditHelper rgbGammaExposureHelper;

        /// <summary>
        /// コントラストスライダーのヘルパー
        /// </summary>
        DCFSliderEditHelper rgbGammaContrastHelper;

        /// <summary>
        /// RGBY選択コンボボックスヘルパー
        /// </summary>
        DCFComboBoxEditHelper rgbComboHelper;

        /// <summary>
        /// ヒストグラム表示選択コンボボックスヘルパー
        /// </summary>
        DCFComboBoxEditHelper histogramTypeHelper;

        #region ヒストグラム数値操作ヘルパー

        /// <summary>
        /// ヒストグラムのポジションXのヘルパー
        /// </summary>
        DCFEditHelper histogramXHelper;

        /// <summary>
        /// ヒストグラムのポジションYのヘルパー
        /// </summary>
        DCFEditHelper histogramYHelper;

        /// <summary>
        /// ヒストグラムの入力レベル Min のヘルパー
        /// </summary>
        DCFEditHelper histogramInputMinHelper;

        /// <summary>
        /// ヒストグラムの入力レベル Max のヘルパー
        /// </summary>
        DCFEditHelper histogramInputMaxHelper;

        /// <summary>
        /// ヒストグラムの出力レベル Min のヘルパー
        /// </summary>
        DCFEditHelper histogramOutputMinHelper;

        /// <summary>
        /// ヒストグラムの出力レベル Max のヘルパー
        /// </summary>
        DCFEditHelper histogramOutputMaxHelper;

        #endregion
        #region バリデータ

        /// <summary>
        /// RGBGamma情報のバリデータ
        /// </summary>
        PropertiesValidChecker<double> rgbGammaInfoChecker = new PropertiesValidChecker<double>();

        /// <summary>
        /// 輝度のバリデータ
        /// </summary>
        PropertiesValidChecker<double> rgbGammaExposureChecker = new PropertiesValidChecker<double>();

        /// <summary>
        /// コントラストのバリデータ
        /// </summary>
        PropertiesValidChecker<double> rgbGammaContrastChecker = new PropertiesValidChecker<double>();

        #endregion

        /// <summary>
        /// 有効無効を切り替えるコントロール(白とび・黒つぶれ修正の場合)
        /// </summary>
        Control[] rgbGammaInfoControls;

        /// <summary>
        /// 有効無効を切り替えるコントロール(ホワイトバランスの場合)
        /// </summary>
        Control[] whiteClickControls;

        /// <summary>
        /// 有効無効を切り替えるコントロール(トーンカーブとヒストグラムの場合)
        /// </summary>
        Control[] toneCurveHistogramControls;

        #endregion

        #region デザイナ操作で生成されたコントロール

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DAPLabel toneCurveLabel;
        private DAPRadioButton colorRGBRadioButton;
        private DAPRadioButton colorYRGBRadioButton;
        private DAPBitmapButton clearToneCurveButton;
        private DAPComboBox rgbComboBox;
        private DAPBitmapButton whiteClickButton;
        private DAPNumericUpDown pointXNumeric;
        private DAPLabel pointXLabel;
        private DAPLabel pointYLabel;
        private DAPNumericUpDown pointYNumeric;
        private DAPLabel inputLevelLabel;
        private DAPLabel outputLevelLabel;
        private DAPNumericUpDown inputLevelMinNumeric;
        private DAPNumericUpDown outputLevelMinNumeric;
        private DAPNumericUpDown inputLevelMaxNumeric;
        private DAPNumericUpDown outputLevelMaxNumeric;
        private DAPTrackBar exposureTrackBar;
        private DAPNumericUpDown exposureNumeric;
        private DAPNumericUpDown contrastNumeric;
        private DAPTrackBar contrastTrackBar;
        private DAPLabel exposureLabel;
        private DAPLabel contrastLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private DAPRadioButton lineTypeCurveRadioButton;
        private DAPRadioButton lineTypeStraightRadioButton;
        private System.Windows.Forms.Panel lineTypePanel;
        private System.Windows.Forms.Panel colorRGBPanel;
        private DAPComboBox histogramTypeComboBox;
        private DAPLabel histogramLabel;
        private DAPLabel inputFormToLabel;
        private DAPLabel outputFormToLabel;
        private System.Windows.Forms.GroupBox toneCurveSeparator;
        private System.Windows.Forms.GroupBox colorRGBSeparator;
        private System.Windows.Forms.Panel toneCurveBackPanel;
        /// <summary>
        /// Central control of the tab: it draws the histogram and the editable curve, and it raises
        /// NotifyHistogramValueChanged when the user drags on it.
        /// </summary>
        private DAPToneHistogramPanel toneCurveHistogramPanel;
        private DAPAutoLightingOptimizerPanel autoLightingOptimizerPanel;

        #endregion

        /// <summary>
        /// コントロール最小サイズ
        /// </summary>
        public override int DispMinHeight { get { return this.bottomPanel.Top; } }

        /// <summary>
        /// トーンカーブを変更できるか？
        /// </summary>
        bool CanApplyToneCurve
        {
            // False while a curve line is being dragged on the panel, or while one of the level
            // spin boxes reports that it is still changing. SetPropertyDataToControls checks this
            // so that a property reload does not overwrite a curve the user is in the middle of
            // editing.
            get { return !this.toneCurveHistogramPanel.IsLineDragging && !isHistogramMinMaxChanging; }
        }

        /// <summary>
        /// 数値入力にフォーカスが合っているか？
        /// </summary>
        protected override bool IsEditing
        {
            get
            {
                // Lists every numeric box on the tab. A new numeric input has to be added here as
                // well, or focus on it will not count as editing.
                return this.pointXNumeric.Focused ||
                    this.pointYNumeric.Focused ||
                    this.inputLevelMinNumeric.Focused ||
                    this.outputLevelMinNumeric.Focused ||
                    this.inputLevelMaxNumeric.Focused ||
                    this.outputLevelMaxNumeric.Focused ||
                    this.exposureNumeric.Focused ||
                    this.contrastNumeric.Focused;
            }
        }

        /// <summary>
        /// DAPToolPaletteToneView Constructor
        /// </summary>
        /// <param name="mainController">メインController</param>
        /// <param name="name">Tab名</param>
        public DAPToolPaletteToneView(DAPController mainController, string name)
            : base(mainController, name, JalletorToolPaletteTabID.JALLETOR_PICT_TONE)
        {

            // Must run first, because every later step dereferences the designer-created controls.
            InitializeComponent();

            // The default height ends where the hidden bottomPanel begins, the same value
            // DispMinHeight reports.
            this.DefaultViewHeight = this.bottomPanel.Top;

            SetBackColor();
            SetControlText();
            SetToolTip();

            // Order matters. Handlers are wired first, then the helpers are created, because
            // ClearPropertyItems at the end resets those helpers. The enable arrays are built
            // before any thumbnail notification can disable them.
            AddNotifyEventHadler();
            AutoLightingOptimizerPanelEventHadler();
            InitControlHelper();
            CreateEnableControls();

            // Replaces the designer values (Y histogram type and a 0 by 0 histogram size) with the
            // RGB type and 256 by 256.
            this.toneCurveHistogramPanel.HistogramType = DAPToneHistogramType.RGB;
            this.toneCurveHistogramPanel.HistoW = DefaultHistogramWidth;
            this.toneCurveHistogramPanel.HistoH = DefaultHistogramHeight;
            // Keeps the panel's line type in step with the line-type radio, which the designer
            // creates with Curve checked.
            this.toneCurveHistogramPanel.LineType = lineTypeCurveRadioButton.Checked ?
                                                    JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE :
                                                    JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_STRAIGHT;

            // RGBY選択コンボボックスの中身を初期化
            DAPComboBoxUtility.InitializeToneCurveComboBoxData(ref this.rgbComboBox);

            // ヒストグラム表示選択コンボボックスの中身を初期化
            DAPComboBoxUtility.InitializeHistogramTypeComboBoxData(ref this.histogramTypeComboBox);

            // Resets all helpers to their defaults. It depends on InitControlHelper having run, so
            // it stays last.
            ClearPropertyItems();
        }

        /// <summary>
        /// 白とび・黒つぶれ修正のクリアボタンが押された時
        /// </summary>
        /// <param name="sender">eventの送り元</param>
        /// <param name="e">イベント引数</param>
        void ClearToneCurve_Click(object sender, EventArgs e)
        {
            // Reverts the curve, brightness and contrast properties together as one group through
            // the base view.
            this.RevertRecipeItems(new[] { RGBGammaInfoPropertyID,
                                           RGBGammaExposurePropertyID,
                                           RGBGammaContrastPropertyID});
        }

        /// <summary>
        /// ホワイトバランスのクリックボタンが押された時
        /// </summary>
        /// <param name="sender">eventの送り元</param>
        /// <param name="e">イベント引数</param>
        void whiteClickButton_Click(object sender, EventArgs e)
        {
            // Toggles the click mode: if the controller reports BalanceSetPoint it switches to
            // None, otherwise to BalanceSetPoint. The new mode is broadcast on
            // EventClickWBRGBGammaModeChanged, which this view also handles.
            DSFClickType newClickType = (this.mainController.EventGetClickWhiteBalanceRGBGammaMode.Request() == DSFClickType.BalanceSetPoint)
                                        ? DSFClickType.None : DSFClickType.BalanceSetPoint;
            this.mainController.EventClickWBRGBGammaModeChanged.Request(newClickType);
        }

        #region コントロールのイベント

        #region スピンコントロールのイベント

        /// <summary>
        /// スピンコントロールの ValueChanged イベント
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void edit_ValueChanged(object sender, DCFEditHelperEventArgs e)
        {
            // Shared handler for the six spin boxes; the sender decides which panel value moves.
            // Any other sender returns early without notifying.
            if (sender == this.pointXNumeric || sender == this.pointYNumeric)
            {
                // Updates the panel only while the value is changing. Panel rows grow downward, so
                // Y is flipped to PixelHeight - Y - 1. For example, with PixelHeight 256 and Y
                // 200, the point goes to row 55.
                if (e.IsChanging)
                {
                    // スピンコントロールの値からトーンカーブの座標を変更
                    this.toneCurveHistogramPanel.MoveRGBGammaPoint(new Point((int)this.histogramXHelper.GetValue(), this.toneCurveHistogramPanel.PixelHeight - (int)this.histogramYHelper.GetValue() - 1));
                }
            }
            else if (sender == this.inputLevelMinNumeric || sender == this.inputLevelMaxNumeric || sender == this.outputLevelMinNumeric || sender == this.outputLevelMaxNumeric)
            {
                // The flag follows IsChanging both ways. When the final non-changing event arrives
                // it drops back to false, and CanApplyToneCurve allows reloads again.
                this.isHistogramMinMaxChanging = e.IsChanging;
                if (e.IsChanging)
                {
                    // スピンコントロールの値からトーンカーブの表示を変更
                    DAPToneHistogramInfo.SelectedLineType lineType = sender == this.inputLevelMinNumeric ? DAPToneHistogramInfo.SelectedLineType.InputMin
                                                        : sender == this.inputLevelMaxNumeric ? DAPToneHistogramInfo.SelectedLineType.InputMax
                                                        : sender == this.outputLevelMinNumeric ? DAPToneHistogramInfo.SelectedLineType.OutputMin
                                                        : sender == this.outputLevelMaxNumeric ? DAPToneHistogramInfo.SelectedLineType.OutputMax
                                                        : DAPToneHistogramInfo.SelectedLineType.InputMin;

                    // Input levels are passed as panel columns unchanged. Output levels are
                    // flipped into rows the same way as point Y: OutputMax 255 becomes 256 - 255 -
                    // 1 = 0, the top row, and OutputMin 0 becomes row 255. The trailing defaults
                    // apply only if the outer condition changes.
                    int value = sender == this.inputLevelMinNumeric ? (int)this.histogramInputMinHelper.GetValue()
                                                        : sender == this.inputLevelMaxNumeric ? (int)this.histogramInputMaxHelper.GetValue()
                                                        : sender == this.outputLevelMinNumeric ? this.toneCurveHistogramPanel.PixelHeight - (int)this.histogramOutputMinHelper.GetValue() - 1
                                                        : sender == this.outputLevelMaxNumeric ? this.toneCurveHistogramPanel.PixelHeight - (int)this.histogramOutputMaxHelper.GetValue() - 1
                                                        : 0;

                    // Moves the chosen level line on the panel to the computed column or row.
                    this.toneCurveHistogramPanel.RefreshLinePoint(lineType, value);
                }
            }
            else
            {
                // Leaves before NotifyHistogramValueChanged, so other senders send nothing to the
                // controller.
                return;
            }
            // Both branches finish like a panel edit: the spin boxes are refreshed from the panel,
            // the curve is copied into rgbGammaInfo, and the property is sent with the same
            // IsChanging state.
            NotifyHistogramValueChanged(e.IsChanging);
        }

        /// <summary>
        /// スライダーコントロールの ValueChanged イベント
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // Shared by the brightness and contrast slider helpers. Before sending, each branch
            // resets the channel combo to index 0, the combined entry. Other senders return
            // without sending.
            uint propertyID = 0;
            double newValue = 0;
            if (sender == this.exposureNumeric)
            {
                // RGBYを「RGB」に変更
                this.rgbComboHelper.SetIndex(0);

                // 輝度を変更
                propertyID = RGBGammaExposurePropertyID;
                // ChangedValue comes from the helper's slider/spin pair; its one-decimal steps
                // follow the numeric box settings.
                newValue = e.ChangedValue;
            }
            else if (sender == this.contrastNumeric)
            {
                // RGBYを「RGB」に変更
                this.rgbComboHelper.SetIndex(0);

                // コントラストを変更
                propertyID = RGBGammaContrastPropertyID;
                newValue = e.ChangedValue;
            }
            else
            {
                return;
            }

            // Sends the chosen ID and value, passing IsChanging through so that drag steps and the
            // final value reach the controller alike.
            this.mainController.EventSetPropertyData.Request(propertyID, newValue, e.IsChanging);
        }

        #endregion
        #region コンボボックスのイベント

        /// <summary>
        /// コンボボックスの SelectedIndexChanged イベント
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            // The channel combo maps item data 1, 2 and 3 to the R, G and B views. Any other data,
            // including the entry 0 that ChangeToneCurveComboBoxItem inserts, picks RGB or Y from
            // the radio buttons.
            if (sender == this.rgbComboBox)
            {
                // The cast expects the uint items loaded by InitializeToneCurveComboBoxData in the
                // constructor.
                var dropBoxPropertyId = (this.rgbComboBox.SelectedItem as DAPComboBoxUintItem).Data;

                DAPToneHistogramType dropDownPictureStyle;
                switch (dropBoxPropertyId)
                {
                    case 1:
                        dropDownPictureStyle = DAPToneHistogramType.R;
                        break;

                    case 2:
                        dropDownPictureStyle = DAPToneHistogramType.G;
                        break;

                    case 3:
                        dropDownPictureStyle = DAPToneHistogramType.B;
                        break;
                    default:
                        dropDownPictureStyle = this.colorRGBRadioButton.Checked ? DAPToneHistogramType.RGB : DAPToneHistogramType.Y;
                        break;
                }

                // Switches the panel view and then rewrites the spin boxes from the panel's values
                // for that channel.
                ChangeToneHistogramType(dropDownPictureStyle);
                // Remembered so that SetPropertyDataToControls can restore the channel after a
                // reload replaces combo entry 0.
                this.rgbComboBoxSelectedIndex = e.ChangedIndex;
            }
            else if (sender == this.histogramTypeComboBox)
            {
                // A change of histogram type only redraws: DrawToneHistogram reads the combo index
                // itself. With no focused image the histogram is cleared instead.
                var image = thumbnailIdValidator.GetFocusImage();
                if (image == null)
                {
                    ClearToneHistogram();
                }
                else
                {
                    DrawToneHistogram(image);
                }
            }
        }

        #endregion
        #region ラジオボタンのイベント

        /// <summary>
        /// ラジオボタンの値が変更された時
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void radio_ValueChanged(object sender, DCFRadioButtonHelperEventArgs e)
        {
            // Handles both radio helpers. Each branch ends by sending rgbGammaInfo as a committed
            // value (isChanging false).
            var element = sender as RadioButton;
            if (element == this.colorRGBRadioButton || element == this.colorYRGBRadioButton)
            {
                // Relabels combo entry 0 for the RGB or Y mode, then recopies the panel curve so
                // that isY follows the radio.
                ChangeToneCurveComboBoxItem(e.SelectedIndex == IsY);
                ApplyToneHistogramToRGBGammaInfo();
            }
            else if (element == this.lineTypeCurveRadioButton || element == this.lineTypeStraightRadioButton)
            {
                // Read from the Curve button's Checked state, so any state other than Curve means
                // Straight.
                JalletorToneCurveLineType lineType = lineTypeCurveRadioButton.Checked ? JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE
                                                                                 : JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_STRAIGHT;
                this.toneCurveHistogramPanel.LineType = lineType;
                // Written into rgbGammaInfo directly, because this branch does not call
                // ApplyToneHistogramToRGBGammaInfo before sending.
                this.rgbGammaInfo.lineType = lineType;
            }
            else
            {
                return;
            }

            // Sends the whole curve structure, not just the field that changed.
            SetToneHistogramRGBGammaInfo(false);
        }

        /// <summary>
        /// イベントを送信したオブジェクトからコンボボックスのアイテムを変更する
        /// </summary>
        /// <param name="isY">YCが選択されたときにTrueを返し、Rの場合にFalseを返す</param>
        private void ChangeToneCurveComboBoxItem(bool isY)
        {
            // Entry 0 always carries data 0. Only its label changes, taken from one of two
            // localized resources according to isY.
            var comboBoxData = new DAPComboBoxUintItem(0, isY ? DAPStrings.Properties.Resources.LOCAL0326 : DAPStrings.Properties.Resources.LOCAL0325);
            try
            {
                // The index is saved before RemoveAt(0), because removing the selected item
                // changes SelectedIndex. It is then restored through the helper. BeginUpdate and
                // EndUpdate bracket the swap to avoid redraws, and the finally block still ends
                // the update if the list edit throws.
                var selectedIndex = this.rgbComboBox.SelectedIndex;
                this.rgbComboBox.BeginUpdate();
                this.rgbComboBox.Items.RemoveAt(0);
                this.rgbComboBox.Items.Insert(0, comboBoxData);
                this.rgbComboHelper.SetIndex(selectedIndex);
            }
            finally
            {
                this.rgbComboBox.EndUpdate();
            }
        }
        #endregion

        #endregion

        #region ControlのText、インスタンス設定系

        /// <summary>
        /// Textを設定する
        /// </summary>
        private void SetControlText()
        {
            this.Tag = Name;
            // Localized texts replace the designer placeholders that begin with an asterisk.
            this.toneCurveLabel.Text = DAPStrings.Properties.Resources.LOCAL0320;
            this.colorRGBRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0321;
            this.colorYRGBRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0322;
            this.lineTypeCurveRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0323;
            this.lineTypeStraightRadioButton.Text = DAPStrings.Properties.Resources.LOCAL0324;
            this.histogramLabel.Text = DAPStrings.Properties.Resources.LOCAL0231;
            this.pointXLabel.Text = DAPStrings.Properties.Resources.LOCAL0332;
            this.pointYLabel.Text = DAPStrings.Properties.Resources.LOCAL0333;
            this.inputLevelLabel.Text = DAPStrings.Properties.Resources.LOCAL0334;
            this.outputLevelLabel.Text = DAPStrings.Properties.Resources.LOCAL0335;
            this.exposureLabel.Text = DAPStrings.Properties.Resources.LOCAL0336;
            this.contrastLabel.Text = DAPStrings.Properties.Resources.LOCAL0313;
        }

        /// <summary>
        /// ToolTipを設定する
        /// </summary>
        private void SetToolTip()
        {
            // Only the clear button gets a tooltip.
            DAPToolTipManager.Instance.SetToolTip(this.clearToneCurveButton, DAPStrings.Properties.Resources.LOCAL1053);
        }

        /// <summary>
        /// NotifyEventを登録する
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // Each subscription here must be mirrored in RemoveNotifyEventHadler. Otherwise the
            // controller keeps delivering to, and referencing, a disposed view.
            this.mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            this.mainController.NotifyReadyImageThumbnail += NotifyReadyImageThumbnail;
            this.mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
            this.mainController.NotifyReadyYRGBHistogram += NotifyReadyYRGBHistogram;
            this.mainController.EventSetClickWhiteBalanceRGBGamma.Notify += NotifySetClickRGBGamma;
            this.mainController.EventClickWBRGBGammaModeChanged.Notify += NotifyClickWBRGBGammaModeChanged;
            this.mainController.EventPreviewLayoutChanged.Notify += NotifyPreviewLayoutChanged;
            // Drags on the panel feed the same handler that edit_ValueChanged ends with, so both
            // input paths send the curve in the same way.
            this.toneCurveHistogramPanel.NotifyHistogramValueChanged += NotifyHistogramValueChanged;
        }

        /// <summary>
        /// Notifyイベントを削除する
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            // Called from Dispose, and mirrors AddNotifyEventHadler one for one.
            this.mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
            this.mainController.NotifyReadyImageThumbnail -= NotifyReadyImageThumbnail;
            this.mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
            this.mainController.NotifyReadyYRGBHistogram -= NotifyReadyYRGBHistogram;
            this.mainController.EventSetClickWhiteBalanceRGBGamma.Notify -= NotifySetClickRGBGamma;
            this.mainController.EventClickWBRGBGammaModeChanged.Notify -= NotifyClickWBRGBGammaModeChanged;
            this.mainController.EventPreviewLayoutChanged.Notify -= NotifyPreviewLayoutChanged;
            this.toneCurveHistogramPanel.NotifyHistogramValueChanged -= NotifyHistogramValueChanged;
        }

        /// <summary>
        /// サムネイルが切り替わった時のコントロールを変更
        /// </summary>
        /// <param name="image">切り替える前に選択していた画像</param>        
        /// <param name="images">選択していた画像</param>        
        protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
        {
            // 白とび・黒つぶれ修正などのコントロールOFF
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.rgbGammaInfoControls);
            // Every tone group is disabled on a thumbnail switch. SetPropertyDataToControls
            // enables them again once the new image's properties have been read.
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.whiteClickControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.toneCurveHistogramControls);

            // 階調自動補正は先に描く(こっち先だと即描く)
            this.autoLightingOptimizerPanel.InitProperty();
            // The auto-lighting panel is reset and enabled immediately, before the other groups
            // come back.
            DAPControlDisableInvisibleManager.SetControlEnable(true, this.autoLightingOptimizerPanel);
            this.autoLightingOptimizerPanel.InitControlState();
        }

        /// <summary>
        /// 解除された時のgetImage() == null時処理
        /// </summary>
        /// <param name="image">切り替える前に選択していた画像</param>
        /// <param name="images">選択していた画像</param>
        protected override void NotifyThumbnailSelectChangedLostFocusAction(DSFImage image, DSFImage[] images)
        {
            // ヒストグラムのクリア
            ClearToneHistogram();
        }

        /// <summary>
        /// プロパティ情報取得を通知された時
        /// </summary>
        /// <param name="thumbnailID">プロパティ情報取得を通知されたサムネイルID</param>
        protected override void NotifyReadyPropertyThumbnailSubAction(ulong thumbnailID)
        {
            // Property-ready notices can come from another thread, so the draw runs through
            // InvokeIfRequired. DrawToneHistogram returns early when nothing is focused.
            JALLETORUtility.InvokeIfRequired(this, () =>
            {
                // ヒストグラムの描画
                var focusImage = this.thumbnailIdValidator.GetFocusImage();
                DrawToneHistogram(focusImage);
            });
        }

        /// <summary>
        /// YRGBヒストグラムを取得したのを通知された時
        /// </summary>
        /// <param name="image">YRGBヒストグラムを取得した画像</param>
        private void NotifyReadyYRGBHistogram(DSFImage image)
        {
            // Histogram results arrive on their own. They are dropped when the tab is not
            // selected, or when they belong to an image other than the one currently focused.
            JALLETORUtility.InvokeIfRequired(this, () =>
            {
                // このTabを選択していなければ処理終了
                if (!IsSelectedTab)
                {
                    return;
                }

                // このTabが追随している画像と描画する画像が異なれば処理終了
                var focusImage = this.thumbnailIdValidator.GetFocusImage();
                if (focusImage == null || focusImage != image)
                {
                    return;
                }

                // ヒストグラムの描画
                DrawToneHistogram(image);
            });
        }

        /// <summary>
        /// トーンカーブ＆カラーバランスのトーンカーブを操作した時
        /// </summary>
        /// <param name="clickType">クリックタイプ</param>
        /// <param name="image">処理対象画像</param>
        /// <param name="clickPoint">クリック位置</param>
        /// <param name="isPreview">プレビューFlag</param>
        /// <param name="isChanging">変更中Flag</param>
        private void NotifySetClickRGBGamma(DSFClickType clickType, DSFProcessObject image, Point clickPoint, bool isPreview, bool isChanging)
        {
            // トーンカーブ＆カラーバランスから起動した処理以外は無視する
            if (image == null || (clickType != DSFClickType.Gamma_WB && clickType != DSFClickType.BalanceSetPoint &&
                                  clickType != DSFClickType.Gamma_Set))
            {
                // Reacts only to the three tone-related click types, and only when a target object
                // is present.
                return;
            }

            #region RGBgammaだけセットして、画像を読み込ませる

            DSFRecipe rgbGammaRecipe = null;
            try
            {
                // The object builds a recipe for the click point. On an error code or a null
                // recipe nothing is applied, and the finally block has nothing to dispose.
                var ret = image.GetClickRGBGammaRecipe(clickType, clickPoint, isPreview, out rgbGammaRecipe);
                if (IsError(ret) || rgbGammaRecipe == null)
                {
                    return;
                }
                //  ApplyTargetListの中でレシピを読み込ませる
                var imageList = Array.FindAll(this.mainController.EventGetApplyTargetImageList.Request(true), i => i != null);
                // The same recipe object goes to every non-null target image, with isChanging
                // passed through. It is disposed right after, once all targets have received it.
                Array.ForEach(imageList, i => i.SetRecipe(rgbGammaRecipe, isChanging));
            }
            finally
            {
                // Disposes the recipe on every exit path, including when SetRecipe throws.
                if (rgbGammaRecipe != null)
                {
                    rgbGammaRecipe.Dispose();
                    rgbGammaRecipe = null;
                }
            }
            #endregion
        }

        /// <summary>
        /// トーンカーブ＆カラーバランスのモードが切り替わった時
        /// </summary>
        /// <param name="clickType">クリックタイプ</param>
        private void NotifyClickWBRGBGammaModeChanged(DSFClickType clickType)
        {
            // トーンカーブ＆カラーバランスから起動した処理以外は無視する
            if (clickType != DSFClickType.BalanceSetPoint && clickType != DSFClickType.Gamma_WB && clickType != DSFClickType.Gamma_Set)
            {
                // When the mode moves to anything outside the tone click types, the white-click
                // toggle is deselected and repainted. Tone modes leave its state alone.
                var button = new List<DAPBitmapButton>() { this.whiteClickButton };
                button.ForEach(b =>
                {
                    b.Selected = false;
                    b.Refresh();
                });
            }
        }

        /// <summary>
        /// プレビューレイアウトが変更されたのを通知された時
        /// </summary>
        private void NotifyPreviewLayoutChanged()
        {
            // フォーカスイメージに対して再度トーンヒストグラムを設定する。
            var focusImage = this.thumbnailIdValidator.GetFocusImage();
            // A layout change redraws the histogram for the focused image. A null focus returns
            // inside DrawToneHistogram.
            DrawToneHistogram(focusImage);
        }

        /// <summary>
        /// トーンカーブで数値が変更された時
        /// </summary>
        /// <param name="isChanging">変更中か</param>
        private void NotifyHistogramValueChanged(bool isChanging)
        {
            // The order is required: spin boxes from the panel first, then the panel curve into
            // rgbGammaInfo, then send. Sending before the copy would send the previous curve.
            ApplyToneHistogramToHelper();
            ApplyToneHistogramToRGBGammaInfo();
            SetToneHistogramRGBGammaInfo(isChanging);
        }

        /// <summary>
        /// 階調自動補正コントロールのイベントハンドラ登録
        /// </summary>
        private void AutoLightingOptimizerPanelEventHadler()
        {
            // 階調自動補正の値変更イベント登録
            // レシピ値として変更
            this.autoLightingOptimizerPanel.OnSetAutoLightingOptimizerData += SetAutoLightingOptimizerData;
            // 設定の変更
            this.autoLightingOptimizerPanel.OnSetAutoLightingOptimizerState += SetAutoLightingOptimizerState;
            // レシピ値をクリア
            this.autoLightingOptimizerPanel.OnClearAutoLightingOptimizerData += ClearAutoLightingOptimizerData;
            // 顔ベース調整の設定
            this.autoLightingOptimizerPanel.OnSetFaceLightingAdjustmentState += SetFaceLightingAdjustmentState;
        }

        /// <summary>
        /// ヘルパーを生成
        /// </summary>
        private void InitControlHelper()
        {
            // The sliders are integer and the helpers float, at scale 1. intToFloat rounds to one
            // decimal (37 becomes 37.0), and floatToInt truncates toward zero (37.9 becomes 37,
            // -0.5 becomes 0).
            Converter<int, float> intToFloat = i => (float)Math.Round(i / (float)1, 1, MidpointRounding.AwayFromZero);
            Converter<float, int> floatToInt = f => (int)f;

            // RGBYラジオボタンヘルパーの初期化
            this.rgbYRadioHelper = new DCFRadioButtonHelper(new List<System.Windows.Forms.RadioButton>() { this.colorRGBRadioButton, this.colorYRGBRadioButton }, this.colorRGBRadioButton);
            // The RGB button is the default and sits at index 0, which IsY relies on.
            this.rgbYRadioHelper.ValueChanged += radio_ValueChanged;

            // トーンカーブラジオボタンヘルパーの初期化
            this.lineTypeRadioHelper = new DCFRadioButtonHelper(new List<System.Windows.Forms.RadioButton>() { this.lineTypeCurveRadioButton, this.lineTypeStraightRadioButton }, this.lineTypeCurveRadioButton);
            // The Curve button is index 0. ApplyHelperValueToToneHistogram and
            // ApplyToneHistogramToHelper both map index 0 to the curve line type.
            this.lineTypeRadioHelper.ValueChanged += radio_ValueChanged;

            // 輝度ヘルパーの初期化
            this.rgbGammaExposureHelper = new DCFSliderEditHelper(this.exposureTrackBar, this.exposureNumeric, intToFloat, floatToInt, this.exposureNumeric);
            // The track bar runs from -100 to 100. The numeric box doubles as the edit control and
            // the focus target.
            this.rgbGammaExposureHelper.ValueChanged += numericUpDown_ValueChanged;

            // コントラストヘルパーの初期化
            this.rgbGammaContrastHelper = new DCFSliderEditHelper(this.contrastTrackBar, this.contrastNumeric, intToFloat, floatToInt, this.contrastNumeric);
            this.rgbGammaContrastHelper.ValueChanged += numericUpDown_ValueChanged;

            // RGBYコンボボックスヘルパーの初期化
            this.rgbComboHelper = new DCFComboBoxEditHelper(this.rgbComboBox);
            this.rgbComboHelper.IndexChanged += comboBox_SelectedIndexChanged;

            // ヒストグラム表示形式コンボボックスヘルパーの初期化
            this.histogramTypeHelper = new DCFComboBoxEditHelper(this.histogramTypeComboBox, 1);  // 最初はYが選ばれている
            // The helper starts at index 1. DrawToneHistogram treats index 1 as a request for the
            // modified histogram.
            this.histogramTypeHelper.IndexChanged += comboBox_SelectedIndexChanged;

            // ポジションXのヘルパーの初期化
            this.histogramXHelper = new DCFEditHelper(this.pointXNumeric);
            // All six edit helpers share edit_ValueChanged, which branches on the sender.
            this.histogramXHelper.ValueChanged += edit_ValueChanged;

            // ポジションYのヘルパーの初期化
            this.histogramYHelper = new DCFEditHelper(this.pointYNumeric);
            this.histogramYHelper.ValueChanged += edit_ValueChanged;

            // ヒストグラムの入力レベル Min のヘルパーの初期化
            this.histogramInputMinHelper = new DCFEditHelper(this.inputLevelMinNumeric);
            this.histogramInputMinHelper.ValueChanged += edit_ValueChanged;

            // ヒストグラムの入力レベル Max のヘルパーの初期化
            this.histogramInputMaxHelper = new DCFEditHelper(this.inputLevelMaxNumeric);
            this.histogramInputMaxHelper.ValueChanged += edit_ValueChanged;

            // ヒストグラムの出力レベル Min のヘルパーの初期化
            this.histogramOutputMinHelper = new DCFEditHelper(this.outputLevelMinNumeric);
            this.histogramOutputMinHelper.ValueChanged += edit_ValueChanged;

            // ヒストグラムの出力レベル Max のヘルパーの初期化
            this.histogramOutputMaxHelper = new DCFEditHelper(this.outputLevelMaxNumeric);
            this.histogramOutputMaxHelper.ValueChanged += edit_ValueChanged;
        }

        /// <summary>
        /// 有効・無効切り替え用にコントロールを配列化しておく
        /// </summary>
        private void CreateEnableControls()
        {
            // Enabled only when the image's properties could be read (the exposure checker's
            // validity). Covers the clear button, histogram type selection, brightness and
            // contrast.
            this.rgbGammaInfoControls = new Control[] { this.clearToneCurveButton,
                                                        this.histogramLabel,
                                                        this.histogramTypeComboBox,
                                                        this.exposureLabel,
                                                        this.exposureTrackBar,
                                                        this.exposureNumeric,
                                                        this.contrastLabel,
                                                        this.contrastTrackBar,
                                                        this.contrastNumeric,
                                                    };

            // Enabled when the properties are valid. Outside the main app it also requires the
            // focused image's HDRProcessMode to be 0.
            this.whiteClickControls = new Control[] { this.whiteClickButton };

            // Enabled only when CanDrawToneHistogram holds. Covers the channel and line-type
            // choices, the panel, and all six spin boxes with their labels.
            this.toneCurveHistogramControls = new Control[] {this.colorRGBPanel, this.lineTypePanel, this.rgbComboBox,
                                                             this.toneCurveHistogramPanel,
                                                             this.pointXLabel, this.pointXNumeric, this.pointYLabel, this.pointYNumeric,
                                                             this.inputLevelLabel, this.inputLevelMinNumeric, this.inputFormToLabel, this.inputLevelMaxNumeric,
                                                             this.outputLevelLabel, this.outputLevelMinNumeric, this.outputFormToLabel, this.outputLevelMaxNumeric,
                                                            };
        }

        /// <summary>
        /// タブが変更された時に呼ばれる処理
        /// </summary>
        public override void ChangeTab()
        {
            // Registers or drops notifications to match the tab state. On selection the old
            // histogram is cleared before SelectedTabChanged runs.
            AddOrRemoveNotifyEvent();
            if (IsSelectedTab)
            {
                ClearToneHistogram();
                SelectedTabChanged();
            }
        }
        #endregion


        /// <summary>
        /// PropertyDataを取得する
        /// </summary>
        /// <param name="image">対象画像</param>
        protected override void GetPropertyDataFromImage(DSFImage image)
        {
            // A null image leaves the checkers unchanged, and the controls are not refreshed.
            if (image == null)
            {
                return;
            }

            uint ret = 0;
            bool valid = false;

            JalletorRGBGammaInfo rgbGammaInfo = new JalletorRGBGammaInfo();
            // Only the return code of the curve read decides validity. Its checker stores 0
            // because the struct itself is re-read later in SetPropertyDataToControls.
            ret = image.GetPropertyDataWithID<JalletorRGBGammaInfo>(RGBGammaInfoPropertyID, out rgbGammaInfo);
            this.rgbGammaInfoChecker.Set(0d, IsOK(ret));
            valid = rgbGammaInfoChecker.IsValid;

            double rgbGammaExposure = 0d;
            if (valid)
            {
                // Read only when the curve read succeeded. Otherwise the value stays 0 and its
                // checker is marked invalid. The return codes of these two reads are not checked.
                image.GetPropertyDataWithID<double>(RGBGammaExposurePropertyID, out rgbGammaExposure);
            }
            // The exposure checker's validity equals the curve read's validity. Later gates,
            // including CanDrawToneHistogram, use it.
            this.rgbGammaExposureChecker.Set(rgbGammaExposure, valid);

            double rgbGammaContrast = 0d;
            if (valid)
            {
                image.GetPropertyDataWithID<double>(RGBGammaContrastPropertyID, out rgbGammaContrast);
            }
            this.rgbGammaContrastChecker.Set(rgbGammaContrast, valid);

            // 自動階調補正情報の変更
            this.autoLightingOptimizerPanel.ApplyImageProperty(image);

            // Runs asynchronously, after the auto-lighting panel has taken the image's values.
            SetPropertyDataToControls();
        }

        /// <summary>
        /// 取得したプロパティをコントロールに反映する
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            // BeginInvoke queues the update onto the UI thread even when the caller is already on
            // it, so the update runs after the current handler returns.
            this.BeginInvoke(new Action(() =>
            {
                // ヒストグラムの描画
                bool canDrawHistogram = CanDrawToneHistogram();
                if (canDrawHistogram)
                {
                    var image = this.thumbnailIdValidator.GetFocusImage();
                    // Skipped while the user drags a line or changes a level, so a reload does not
                    // move the curve under the pointer.
                    if (image != null && CanApplyToneCurve)
                    {
                        // Reads straight into the field. Then the panel is set from it, the spin
                        // boxes from the panel, and finally the remembered channel index is
                        // restored, because entry 0 was replaced along the way.
                        image.GetPropertyDataWithID<JalletorRGBGammaInfo>(RGBGammaInfoPropertyID, out this.rgbGammaInfo);
                        ApplyRGBGammaInfoToToneHistogram();
                        ApplyToneHistogramToHelper();
                        this.rgbComboHelper.SetIndex(rgbComboBoxSelectedIndex);
                    }
                }
                else
                {
                    // When the tab cannot show a single supported image, the histogram and every
                    // helper go back to their defaults.
                    ClearToneHistogram();
                    ClearPropertyItems();
                }

                // スライダーコントロールの値設定
                this.rgbGammaExposureHelper.SetValue(this.rgbGammaExposureChecker.Value.HasValue ? (float?)this.rgbGammaExposureChecker.Value : null);
                // A checker value without HasValue passes null, and the helper then shows no
                // value.
                this.rgbGammaContrastHelper.SetValue(this.rgbGammaContrastChecker.Value.HasValue ? (float?)this.rgbGammaContrastChecker.Value : null);

                // 自動階調補正コントロールの有効／無効設定
                DAPControlDisableInvisibleManager.SetControlEnable(true, this.autoLightingOptimizerPanel);
                // The auto-lighting panel is enabled first and then applies its own state.
                this.autoLightingOptimizerPanel.SetControlState();

                // RAW画像を選択時は、輝度,コントラスト以外は入力できない
                DAPControlDisableInvisibleManager.SetControlEnable(this.rgbGammaExposureChecker.IsValid, this.rgbGammaInfoControls);

                // ホワイトバランス系のコントロールの有効／無効設定
                bool whiteBalanceControlState = this.rgbGammaExposureChecker.IsValid;
                // Outside the main app the white-click button also needs the focused image's
                // HDRProcessMode to be 0. A null focus yields null, which is not 0, so the button
                // stays disabled.
                if (whiteBalanceControlState && !mainController.IsMainApp)
                {
                    // ブラケットシンセシスのベース画像でない場合は無効に
                    whiteBalanceControlState = thumbnailIdValidator.GetFocusImage()?.HDRProcessMode == 0;
                }
                // Applied after the curve groups, so each group ends with its own condition.
                DAPControlDisableInvisibleManager.SetControlEnable(whiteBalanceControlState, this.whiteClickControls);

                // ヒストグラムのコントロールの有効／無効設定
                DAPControlDisableInvisibleManager.SetControlEnable(canDrawHistogram, this.toneCurveHistogramControls);

            }));
        }

        /// <summary>
        /// ヒストグラム表示形式を変更したときの画面更新を行う
        /// </summary>
        /// <param name="histogramType"></param>
        void ChangeToneHistogramType(DAPToneHistogramType histogramType)
        {
            // The new type takes effect before SetToneHistogramInfo recalculates and Invalidate
            // repaints; afterwards the spin boxes show that channel's values.
            this.toneCurveHistogramPanel.HistogramType = histogramType;
            this.toneCurveHistogramPanel.SetToneHistogramInfo();
            this.toneCurveHistogramPanel.Invalidate();
            ApplyToneHistogramToHelper();
        }

        /// <summary>
        /// ToneCurveの情報をRGBGamma変数に反映
        /// </summary>
        void ApplyToneHistogramToRGBGammaInfo()
        {
            // Fills the curve points by reference, then overwrites isY from the radio and the line
            // type from the panel, so these two fields never come from the panel's curve data.
            this.toneCurveHistogramPanel.GetToneCurveData(ref this.rgbGammaInfo);
            this.rgbGammaInfo.isY = this.rgbYRadioHelper.GetValue() == IsY;
            this.rgbGammaInfo.lineType = this.toneCurveHistogramPanel.LineType;
        }

        /// <summary>
        /// RGBGamma変数の情報をToneCurveに反映
        /// </summary>
        void ApplyRGBGammaInfoToToneHistogram()
        {
            // The reverse of ApplyToneHistogramToRGBGammaInfo. The radio is set from isY, combo
            // entry 0 is relabelled to match, and the panel takes the stored line type.
            this.toneCurveHistogramPanel.SetToneCurveData(this.rgbGammaInfo);
            this.rgbYRadioHelper.SetValue(this.rgbGammaInfo.isY ? IsY : 0);
            ChangeToneCurveComboBoxItem(this.rgbGammaInfo.isY);
            this.toneCurveHistogramPanel.LineType = this.rgbGammaInfo.lineType;
        }

        /// <summary>
        /// Helper値をToneCurveに反映
        /// </summary>
        void ApplyHelperValueToToneHistogram()
        {
            // SelectedPoint値セット(トーンカーブ座標)
            this.toneCurveHistogramPanel.SelectedPointX = (int)this.histogramXHelper.GetValue();
            // Point values are copied as shown in the spin boxes, with no row flip as
            // edit_ValueChanged does.
            this.toneCurveHistogramPanel.SelectedPointY = (int)this.histogramYHelper.GetValue();

            // ヒストグラム数値設定
            this.toneCurveHistogramPanel.InputMin = (int)this.histogramInputMinHelper.GetValue();
            this.toneCurveHistogramPanel.InputMax = (int)this.histogramInputMaxHelper.GetValue();
            this.toneCurveHistogramPanel.OutputMin = (int)this.histogramOutputMinHelper.GetValue();
            this.toneCurveHistogramPanel.OutputMax = (int)this.histogramOutputMaxHelper.GetValue();
            // Runs after all four level values are set, so the curve end points are recalculated
            // from a consistent set.
            this.toneCurveHistogramPanel.UpdateCurveStartEndPoint();

            // Radio index 0 means Curve; any other index means Straight.
            this.toneCurveHistogramPanel.LineType = this.lineTypeRadioHelper.GetValue() == 0 ? JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE : JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_STRAIGHT;
            // Refresh repaints at once, instead of waiting for an invalidated region.
            this.toneCurveHistogramPanel.Refresh();
        }

        /// <summary>
        /// ToneCurveの現状を数値入力欄に表示する
        /// </summary>
        void ApplyToneHistogramToHelper()
        {
            // 数値を設定
            this.histogramXHelper.SetValue(float.Parse(this.toneCurveHistogramPanel.SelectedPointX.ToString()));
            // Each int goes through text into the float the helper expects; for example, 128
            // becomes "128" and then 128f.
            this.histogramYHelper.SetValue(float.Parse(this.toneCurveHistogramPanel.SelectedPointY.ToString()));
            this.histogramInputMinHelper.SetValue(float.Parse(this.toneCurveHistogramPanel.InputMin.ToString()));
            this.histogramInputMaxHelper.SetValue(float.Parse(this.toneCurveHistogramPanel.InputMax.ToString()));
            this.histogramOutputMinHelper.SetValue(float.Parse(this.toneCurveHistogramPanel.OutputMin.ToString()));
            this.histogramOutputMaxHelper.SetValue(float.Parse(this.toneCurveHistogramPanel.OutputMax.ToString()));
            // The line-type radio follows rgbGammaInfo, not the panel, so rgbGammaInfo must be
            // current when this runs.
            this.lineTypeRadioHelper.SetValue(rgbGammaInfo.lineType == JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE ? 0 : 1);
        }

        /// <summary>
        /// Y軸とRGBを反映させたトーンカーブに数値入力欄の数値をいれる
        /// 本体に値をセットする
        /// </summary>
        /// <param name="isChanging">値変更中か</param>
        private void SetToneHistogramRGBGammaInfo(bool isChanging)
        {
            // The whole curve structure is sent under one property ID, with isChanging passed
            // through.
            this.mainController.EventSetPropertyData.Request(RGBGammaInfoPropertyID, rgbGammaInfo, isChanging);
        }

        /// <summary>
        /// ToneCurveにヒストグラムを描画
        /// </summary>
        /// <param name="image">画像</param>
        private void DrawToneHistogram(DSFImage image)
        {
            // Nothing is drawn or changed for a null image; the enable state stays as it was.
            if (image == null)
            {
                return;
            }

            var histogramEnable = CanDrawToneHistogram();
            if (histogramEnable)
            {
                // The lock is static, so histogram fetches are serialized across every instance of
                // this view.
                lock (drawHistogramLock)
                {
                    // One 256-byte buffer each for the Y, red, green and blue channels.
                    byte[] histogramYBuf = new byte[DefaultHistogramHeight];
                    byte[] histogramRedBuf = new byte[DefaultHistogramHeight];
                    byte[] histogramGreenBuf = new byte[DefaultHistogramHeight];
                    byte[] histogramBlueBuf = new byte[DefaultHistogramHeight];

                    bool isModifiedHistogram = false;

                    // The combo index is read through InvokeIfRequired, so the control is accessed
                    // on its own thread.
                    JALLETORUtility.InvokeIfRequired(this, () =>
                    {
                        // Index 1 asks for the modified histogram; any other index asks for the
                        // unmodified one.
                        isModifiedHistogram = this.histogramTypeHelper.GetIndex() == 1;
                    });
                    #region ヒストグラム情報取得
                    // Fills the four channel buffers, which are then handed to the panel for
                    // drawing.
                    image.GetHistogramData(this.toneCurveHistogramPanel.HistoH, this.toneCurveHistogramPanel.HistoH, histogramYBuf, histogramRedBuf, histogramGreenBuf, histogramBlueBuf, isModifiedHistogram);
                    #endregion
                    // ヒストグラムの描画
                    this.toneCurveHistogramPanel.SetHistogramData(this.toneCurveHistogramPanel.HistoH, this.toneCurveHistogramPanel.HistoH, histogramYBuf, histogramRedBuf, histogramGreenBuf, histogramBlueBuf);
                }
            }
            else
            {
                // When the tab cannot draw, the old histogram is cleared so it does not stay
                // visible.
                ClearToneHistogram();
            }

            // ヒストグラムのコントロールの有効／無効設定
            DAPControlDisableInvisibleManager.SetControlEnable(histogramEnable, this.toneCurveHistogramControls);
        }

        /// <summary>
        /// トンコカーブ＆カラーバランスで画面表示出来る状態か？
        /// </summary>
        bool CanDrawToneHistogram()
        {
            // Requires valid properties and exactly one target that is an image file and
            // supported. For example, an empty list or a two-image selection both return false.
            var targetImageList = this.mainController.EventGetApplyTargetImageList.Request(true);
            return rgbGammaExposureChecker.IsValid && targetImageList.Length == 1 && targetImageList[0].IsImageFile && targetImageList[0].IsSupportedFile;
        }

        /// <summary>
        /// ヒストグラムを消す
        /// </summary>
        public void ClearToneHistogram()
        {
            // Also invalidates the whole view so the cleared panel is repainted.
            this.toneCurveHistogramPanel.ClearHistogram();
            this.Invalidate();
        }


        /// <summary>
        /// プロパティ項目をクリアする
        /// </summary>
        protected override void ClearPropertyItems()
        {
            // Updates stay suspended between BeginStopControlUpdate and EndStopControlUpdate while
            // every helper resets.
            DAPControlUtility.BeginStopControlUpdate(this);

            // スライダーコントロールの値設定
            this.rgbYRadioHelper.SetDefaultValue();
            this.lineTypeRadioHelper.SetDefaultValue();
            this.rgbGammaExposureHelper.SetDefaultValue();
            this.rgbGammaContrastHelper.SetDefaultValue();
            // The current channel index is kept before the reset, but only when it is 0 or higher.
            // An empty selection (-1) does not overwrite an index remembered earlier.
            if (this.rgbComboHelper.GetIndex() >= 0)
            {
                this.rgbComboBoxSelectedIndex = this.rgbComboHelper.GetIndex();
            }
            this.rgbComboHelper.SetDefaultIndex();
            // The auto-lighting panel clears its own items in the same pass.
            this.autoLightingOptimizerPanel.ClearPropertyItems();
            this.histogramXHelper.SetDefaultValue();
            this.histogramYHelper.SetDefaultValue();
            this.histogramInputMinHelper.SetDefaultValue();
            this.histogramInputMaxHelper.SetDefaultValue();
            this.histogramOutputMinHelper.SetDefaultValue();
            this.histogramOutputMaxHelper.SetDefaultValue();

            DAPControlUtility.EndStopControlUpdate(this, true);
        }

        /// <summary>
        /// ヒストグラム計算用
        /// </summary>
        private static object drawHistogramLock = new object();

        #region アンマネージリソースの開放

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handlers drops the controller's delegate references to this view
                // before the base disposal runs.
                RemoveNotifyEventHadler();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base disposal always runs, whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.toneCurveLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.clearToneCurveButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.colorRGBPanel = new System.Windows.Forms.Panel();
            this.colorRGBRadioButton = new DAPRadioButton();
            this.colorYRGBRadioButton = new DAPRadioButton();
            this.colorRGBSeparator = new System.Windows.Forms.GroupBox();
            this.lineTypePanel = new System.Windows.Forms.Panel();
            this.lineTypeCurveRadioButton = new DAPRadioButton();
            this.lineTypeStraightRadioButton = new DAPRadioButton();
            this.rgbComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.whiteClickButton = new DAPBitmapButton();
            this.histogramLabel = new DAPLabel();
            this.histogramTypeComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.toneCurveBackPanel = new System.Windows.Forms.Panel();
            this.toneCurveHistogramPanel = new DAPToneHistogramPanel();
            this.pointXLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.pointXNumeric = new DAPNumericUpDown();
            this.pointYLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.pointYNumeric = new DAPNumericUpDown();
            this.inputLevelLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.inputLevelMinNumeric = new DAPNumericUpDown();
            this.inputFormToLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.inputLevelMaxNumeric = new DAPNumericUpDown();
            this.outputLevelLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.outputLevelMinNumeric = new DAPNumericUpDown();
            this.outputFormToLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.outputLevelMaxNumeric = new DAPNumericUpDown();
            this.exposureLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.exposureTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.exposureNumeric = new DAPNumericUpDown();
            this.contrastLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.contrastTrackBar = new DAPTrackBar();
            this.contrastNumeric = new DAPNumericUpDown();
            this.toneCurveSeparator = new System.Windows.Forms.GroupBox();
            this.autoLightingOptimizerPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPAutoLightingOptimizerPanel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.colorRGBPanel.SuspendLayout();
            this.lineTypePanel.SuspendLayout();
            this.toneCurveBackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointXNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointYNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputLevelMinNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputLevelMaxNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputLevelMinNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputLevelMaxNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exposureTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exposureNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumeric)).BeginInit();
            this.SuspendLayout();
            //
            // toneCurveLabel
            //
            this.toneCurveLabel.AutoSize = true;
            this.toneCurveLabel.ForeColor = System.Drawing.Color.White;
            this.toneCurveLabel.Location = new System.Drawing.Point(3, 9);
            this.toneCurveLabel.Name = "toneCurveLabel";
            this.toneCurveLabel.Size = new System.Drawing.Size(99, 12);
            this.toneCurveLabel.TabIndex = 0;
            this.toneCurveLabel.Text = "*AdjustToneCurve";
            //
            // clearToneCurveButton
            //
            this.clearToneCurveButton.BorderColor = System.Drawing.Color.Empty;
            this.clearToneCurveButton.Down = false;
            this.clearToneCurveButton.DrawBorder = false;
            this.clearToneCurveButton.Enabled = false;
            this.clearToneCurveButton.IconDisable = null;
            this.clearToneCurveButton.IconDown = null;
            this.clearToneCurveButton.IconHover = null;
            this.clearToneCurveButton.IconNormal = null;
            this.clearToneCurveButton.IconOffest = -1;
            this.clearToneCurveButton.IconTextMargin = 0;
            this.clearToneCurveButton.IsChecked = false;
            this.clearToneCurveButton.IsValiableWidth = false;
            this.clearToneCurveButton.Location = new System.Drawing.Point(231, 5);
            this.clearToneCurveButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearToneCurveButton.Name = "clearToneCurveButton";
            this.clearToneCurveButton.NormalDisableImage = Resources.Palette_Tool_Undo_D;
            this.clearToneCurveButton.NormalDisableImageLeft = null;
            this.clearToneCurveButton.NormalDisableImageRight = null;
            this.clearToneCurveButton.NormalDownImage = Resources.Palette_Tool_Undo_C;
            this.clearToneCurveButton.NormalDownImageLeft = null;
            this.clearToneCurveButton.NormalDownImageRight = null;
            this.clearToneCurveButton.NormalHoverImage = Resources.Palette_Tool_Undo_R;
            this.clearToneCurveButton.NormalHoverImageLeft = null;
            this.clearToneCurveButton.NormalHoverImageRight = null;
            this.clearToneCurveButton.NormalImage = Resources.Palette_Tool_Undo_N;
            this.clearToneCurveButton.NormalImageLeft = null;
            this.clearToneCurveButton.NormalImageRight = null;
            this.clearToneCurveButton.SelectDisableImage = null;
            this.clearToneCurveButton.SelectDisableImageLeft = null;
            this.clearToneCurveButton.SelectDisableImageRight = null;
            this.clearToneCurveButton.SelectDownImage = null;
            this.clearToneCurveButton.SelectDownImageLeft = null;
            this.clearToneCurveButton.SelectDownImageRight = null;
            this.clearToneCurveButton.Selected = false;
            this.clearToneCurveButton.SelectHoverImage = null;
            this.clearToneCurveButton.SelectHoverImageLeft = null;
            this.clearToneCurveButton.SelectHoverImageRight = null;
            this.clearToneCurveButton.SelectImage = null;
            this.clearToneCurveButton.SelectImageLeft = null;
            this.clearToneCurveButton.SelectImageRight = null;
            this.clearToneCurveButton.Size = new System.Drawing.Size(64, 20);
            this.clearToneCurveButton.TabIndex = 1;
            this.clearToneCurveButton.Tag = "";
            this.clearToneCurveButton.Toggle = false;
            this.clearToneCurveButton.UseVisualStyleBackColor = true;
            this.clearToneCurveButton.VisibleText = false;
            this.clearToneCurveButton.Click += new System.EventHandler(this.ClearToneCurve_Click);
            //
            // colorRGBPanel
            //
            this.colorRGBPanel.Controls.Add(this.colorRGBRadioButton);
            this.colorRGBPanel.Controls.Add(this.colorYRGBRadioButton);
            this.colorRGBPanel.Enabled = false;
            this.colorRGBPanel.Location = new System.Drawing.Point(0, 32);
            this.colorRGBPanel.Margin = new System.Windows.Forms.Padding(0);
            this.colorRGBPanel.Name = "colorRGBPanel";
            this.colorRGBPanel.Size = new System.Drawing.Size(298, 18);
            this.colorRGBPanel.TabIndex = 2;
            //
            // colorRGBRadioButton
            //
            this.colorRGBRadioButton.AutoSize = true;
            this.colorRGBRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.colorRGBRadioButton.Checked = true;
            this.colorRGBRadioButton.ForeColor = System.Drawing.Color.White;
            this.colorRGBRadioButton.Location = new System.Drawing.Point(3, 0);
            this.colorRGBRadioButton.Name = "colorRGBRadioButton";
            this.colorRGBRadioButton.Size = new System.Drawing.Size(177, 16);
            this.colorRGBRadioButton.TabIndex = 0;
            this.colorRGBRadioButton.TabStop = true;
            this.colorRGBRadioButton.Text = "*AdjustToneCurveRGB_R_G_B";
            this.colorRGBRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.colorRGBRadioButton.UseVisualStyleBackColor = false;
            //
            // colorYRGBRadioButton
            //
            this.colorYRGBRadioButton.AutoSize = true;
            this.colorYRGBRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.colorYRGBRadioButton.ForeColor = System.Drawing.Color.White;
            this.colorYRGBRadioButton.Location = new System.Drawing.Point(155, 0);
            this.colorYRGBRadioButton.Name = "colorYRGBRadioButton";
            this.colorYRGBRadioButton.Size = new System.Drawing.Size(207, 16);
            this.colorYRGBRadioButton.TabIndex = 1;
            this.colorYRGBRadioButton.Text = "*AdjustToneCurveLuminance_R_G_B";
            this.colorYRGBRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.colorYRGBRadioButton.UseVisualStyleBackColor = false;
            //
            // colorRGBSeparator
            //
            this.colorRGBSeparator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.colorRGBSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.colorRGBSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colorRGBSeparator.Location = new System.Drawing.Point(3, 51);
            this.colorRGBSeparator.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.colorRGBSeparator.Name = "colorRGBSeparator";
            this.colorRGBSeparator.Size = new System.Drawing.Size(292, 2);
            this.colorRGBSeparator.TabIndex = 3;
            this.colorRGBSeparator.TabStop = false;
            //
            // lineTypePanel
            //
            this.lineTypePanel.Controls.Add(this.lineTypeCurveRadioButton);
            this.lineTypePanel.Controls.Add(this.lineTypeStraightRadioButton);
            this.lineTypePanel.Enabled = false;
            this.lineTypePanel.Location = new System.Drawing.Point(0, 55);
            this.lineTypePanel.Margin = new System.Windows.Forms.Padding(0);
            this.lineTypePanel.Name = "lineTypePanel";
            this.lineTypePanel.Size = new System.Drawing.Size(298, 18);
            this.lineTypePanel.TabIndex = 4;
            //
            // lineTypeCurveRadioButton
            //
            this.lineTypeCurveRadioButton.AutoSize = true;
            this.lineTypeCurveRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.lineTypeCurveRadioButton.Checked = true;
            this.lineTypeCurveRadioButton.ForeColor = System.Drawing.Color.White;
            this.lineTypeCurveRadioButton.Location = new System.Drawing.Point(3, 0);
            this.lineTypeCurveRadioButton.Name = "lineTypeCurveRadioButton";
            this.lineTypeCurveRadioButton.Size = new System.Drawing.Size(147, 16);
            this.lineTypeCurveRadioButton.TabIndex = 0;
            this.lineTypeCurveRadioButton.TabStop = true;
            this.lineTypeCurveRadioButton.Text = "*AdjustToneCurveCurve";
            this.lineTypeCurveRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lineTypeCurveRadioButton.UseVisualStyleBackColor = false;
            //
            // lineTypeStraightRadioButton
            //
            this.lineTypeStraightRadioButton.AutoSize = true;
            this.lineTypeStraightRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.lineTypeStraightRadioButton.ForeColor = System.Drawing.Color.White;
            this.lineTypeStraightRadioButton.Location = new System.Drawing.Point(155, 0);
            this.lineTypeStraightRadioButton.Name = "lineTypeStraightRadioButton";
            this.lineTypeStraightRadioButton.Size = new System.Drawing.Size(157, 16);
            this.lineTypeStraightRadioButton.TabIndex = 1;
            this.lineTypeStraightRadioButton.Text = "*AdjustToneCurveStraight";
            this.lineTypeStraightRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lineTypeStraightRadioButton.UseVisualStyleBackColor = false;
            //
            // rgbComboBox
            //
            this.rgbComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rgbComboBox.Enabled = false;
            this.rgbComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rgbComboBox.FormattingEnabled = true;
            this.rgbComboBox.Items.AddRange(new object[] {
            "RGB",
            "R",
            "G",
            "B"});
            this.rgbComboBox.Location = new System.Drawing.Point(3, 76);
            this.rgbComboBox.Name = "rgbComboBox";
            this.rgbComboBox.Size = new System.Drawing.Size(131, 20);
            this.rgbComboBox.TabIndex = 5;
            this.rgbComboBox.Tag = "PictureStyle";
            //
            // whiteClickButton
            //
            this.whiteClickButton.BorderColor = System.Drawing.Color.Empty;
            this.whiteClickButton.Down = false;
            this.whiteClickButton.DrawBorder = false;
            this.whiteClickButton.Enabled = false;
            this.whiteClickButton.IconDisable = null;
            this.whiteClickButton.IconDown = null;
            this.whiteClickButton.IconHover = null;
            this.whiteClickButton.IconNormal = null;
            this.whiteClickButton.IconOffest = -1;
            this.whiteClickButton.IconTextMargin = 0;
            this.whiteClickButton.IsChecked = false;
            this.whiteClickButton.IsValiableWidth = false;
            this.whiteClickButton.Location = new System.Drawing.Point(255, 76);
            this.whiteClickButton.Name = "whiteClickButton";
            this.whiteClickButton.NormalDisableImage = Resources.Palette_Tool_Tone__Gray_D;
            this.whiteClickButton.NormalDisableImageLeft = null;
            this.whiteClickButton.NormalDisableImageRight = null;
            this.whiteClickButton.NormalDownImage = Resources.Palette_Tool_Tone__Gray_C;
            this.whiteClickButton.NormalDownImageLeft = null;
            this.whiteClickButton.NormalDownImageRight = null;
            this.whiteClickButton.NormalHoverImage = Resources.Palette_Tool_Tone__Gray_R;
            this.whiteClickButton.NormalHoverImageLeft = null;
            this.whiteClickButton.NormalHoverImageRight = null;
            this.whiteClickButton.NormalImage = Resources.Palette_Tool_Tone__Gray_N;
            this.whiteClickButton.NormalImageLeft = null;
            this.whiteClickButton.NormalImageRight = null;
            this.whiteClickButton.SelectDisableImage = Resources.Palette_Tool_Tone__Gray_D;
            this.whiteClickButton.SelectDisableImageLeft = null;
            this.whiteClickButton.SelectDisableImageRight = null;
            this.whiteClickButton.SelectDownImage = Resources.Palette_Tool_Tone__Gray_C;
            this.whiteClickButton.SelectDownImageLeft = null;
            this.whiteClickButton.SelectDownImageRight = null;
            this.whiteClickButton.Selected = false;
            this.whiteClickButton.SelectHoverImage = Resources.Palette_Tool_Tone__Gray_S;
            this.whiteClickButton.SelectHoverImageLeft = null;
            this.whiteClickButton.SelectHoverImageRight = null;
            this.whiteClickButton.SelectImage = Resources.Palette_Tool_Tone__Gray_S;
            this.whiteClickButton.SelectImageLeft = null;
            this.whiteClickButton.SelectImageRight = null;
            this.whiteClickButton.Size = new System.Drawing.Size(40, 20);
            this.whiteClickButton.TabIndex = 6;
            this.whiteClickButton.Text = "dapBitmapButton3";
            this.whiteClickButton.Toggle = true;
            this.whiteClickButton.UseVisualStyleBackColor = false;
            this.whiteClickButton.VisibleText = false;
            this.whiteClickButton.Click += new System.EventHandler(this.whiteClickButton_Click);
            //
            // histogramLabel
            //
            this.histogramLabel.AutoSize = true;
            this.histogramLabel.Enabled = false;
            this.histogramLabel.ForeColor = System.Drawing.Color.White;
            this.histogramLabel.Location = new System.Drawing.Point(3, 106);
            this.histogramLabel.Name = "histogramLabel";
            this.histogramLabel.Size = new System.Drawing.Size(80, 12);
            this.histogramLabel.TabIndex = 7;
            this.histogramLabel.Text = "*HistgramTitle";
            //
            // histogramTypeComboBox
            //
            this.histogramTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.histogramTypeComboBox.Enabled = false;
            this.histogramTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.histogramTypeComboBox.FormattingEnabled = true;
            this.histogramTypeComboBox.Items.AddRange(new object[] {
            "RGB",
            "R",
            "G",
            "B"});
            this.histogramTypeComboBox.Location = new System.Drawing.Point(137, 102);
            this.histogramTypeComboBox.Name = "histogramTypeComboBox";
            this.histogramTypeComboBox.Size = new System.Drawing.Size(158, 20);
            this.histogramTypeComboBox.TabIndex = 8;
            this.histogramTypeComboBox.Tag = "PictureStyle";
            //
            // toneCurveBackPanel
            //
            this.toneCurveBackPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.toneCurveBackPanel.Controls.Add(this.toneCurveHistogramPanel);
            this.toneCurveBackPanel.Location = new System.Drawing.Point(0, 128);
            this.toneCurveBackPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.toneCurveBackPanel.Name = "toneCurveBackPanel";
            this.toneCurveBackPanel.Size = new System.Drawing.Size(298, 300);
            this.toneCurveBackPanel.TabIndex = 9;
            //
            // toneCurveHistogramPanel
            //
            this.toneCurveHistogramPanel.Enabled = false;
            this.toneCurveHistogramPanel.HistogramType = Selnevel.Jalletor.App.Utility.DAPToneHistogramType.Y;
            this.toneCurveHistogramPanel.HistoH = 0;
            this.toneCurveHistogramPanel.HistoW = 0;
            this.toneCurveHistogramPanel.InputMax = 255;
            this.toneCurveHistogramPanel.InputMin = 0;
            this.toneCurveHistogramPanel.LineType = Selnevel.Jalletor.Dsf.DPPMWare.JalletorToneCurveLineType.JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE;
            this.toneCurveHistogramPanel.Location = new System.Drawing.Point(21, 22);
            this.toneCurveHistogramPanel.Name = "toneCurveHistogramPanel";
            this.toneCurveHistogramPanel.OutputMax = 255;
            this.toneCurveHistogramPanel.OutputMin = 0;
            this.toneCurveHistogramPanel.PixelHeight = 256;
            this.toneCurveHistogramPanel.PixelWidth = 256;
            this.toneCurveHistogramPanel.SelectedPointX = 0;
            this.toneCurveHistogramPanel.SelectedPointY = 0;
            this.toneCurveHistogramPanel.Size = new System.Drawing.Size(256, 256);
            this.toneCurveHistogramPanel.TabIndex = 0;
            this.toneCurveHistogramPanel.TabStop = false;
            //
            // pointXLabel
            //
            this.pointXLabel.Enabled = false;
            this.pointXLabel.ForeColor = System.Drawing.Color.White;
            this.pointXLabel.Location = new System.Drawing.Point(3, 436);
            this.pointXLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pointXLabel.Name = "pointXLabel";
            this.pointXLabel.Size = new System.Drawing.Size(64, 12);
            this.pointXLabel.TabIndex = 10;
            this.pointXLabel.Text = "*AdjustToneCurveX";
            //
            // pointXNumeric
            //
            this.pointXNumeric.Enabled = false;
            this.pointXNumeric.Location = new System.Drawing.Point(70, 433);
            this.pointXNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.pointXNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.pointXNumeric.Name = "pointXNumeric";
            this.pointXNumeric.Size = new System.Drawing.Size(64, 19);
            this.pointXNumeric.TabIndex = 11;
            //
            // pointYLabel
            //
            this.pointYLabel.Enabled = false;
            this.pointYLabel.ForeColor = System.Drawing.Color.White;
            this.pointYLabel.Location = new System.Drawing.Point(163, 436);
            this.pointYLabel.Margin = new System.Windows.Forms.Padding(13, 0, 3, 0);
            this.pointYLabel.Name = "pointYLabel";
            this.pointYLabel.Size = new System.Drawing.Size(62, 12);
            this.pointYLabel.TabIndex = 12;
            this.pointYLabel.Text = "*AdjustToneCurveY";
            this.pointYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pointYNumeric
            //
            this.pointYNumeric.Enabled = false;
            this.pointYNumeric.Location = new System.Drawing.Point(231, 433);
            this.pointYNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.pointYNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.pointYNumeric.Name = "pointYNumeric";
            this.pointYNumeric.Size = new System.Drawing.Size(64, 19);
            this.pointYNumeric.TabIndex = 13;
            //
            // inputLevelLabel
            //
            this.inputLevelLabel.AutoSize = true;
            this.inputLevelLabel.Enabled = false;
            this.inputLevelLabel.ForeColor = System.Drawing.Color.White;
            this.inputLevelLabel.Location = new System.Drawing.Point(3, 461);
            this.inputLevelLabel.Name = "inputLevelLabel";
            this.inputLevelLabel.Size = new System.Drawing.Size(151, 12);
            this.inputLevelLabel.TabIndex = 14;
            this.inputLevelLabel.Text = "*AdjustToneCurveInputLevel";
            //
            // inputLevelMinNumeric
            //
            this.inputLevelMinNumeric.Enabled = false;
            this.inputLevelMinNumeric.Location = new System.Drawing.Point(135, 458);
            this.inputLevelMinNumeric.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.inputLevelMinNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.inputLevelMinNumeric.Name = "inputLevelMinNumeric";
            this.inputLevelMinNumeric.Size = new System.Drawing.Size(64, 19);
            this.inputLevelMinNumeric.TabIndex = 15;
            //
            // inputFormToLabel
            //
            this.inputFormToLabel.AutoSize = true;
            this.inputFormToLabel.Enabled = false;
            this.inputFormToLabel.ForeColor = System.Drawing.Color.White;
            this.inputFormToLabel.Location = new System.Drawing.Point(207, 461);
            this.inputFormToLabel.Name = "inputFormToLabel";
            this.inputFormToLabel.Size = new System.Drawing.Size(17, 12);
            this.inputFormToLabel.TabIndex = 16;
            this.inputFormToLabel.Text = "～";
            //
            // inputLevelMaxNumeric
            //
            this.inputLevelMaxNumeric.Enabled = false;
            this.inputLevelMaxNumeric.Location = new System.Drawing.Point(231, 458);
            this.inputLevelMaxNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.inputLevelMaxNumeric.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.inputLevelMaxNumeric.Name = "inputLevelMaxNumeric";
            this.inputLevelMaxNumeric.Size = new System.Drawing.Size(64, 19);
            this.inputLevelMaxNumeric.TabIndex = 17;
            this.inputLevelMaxNumeric.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            //
            // outputLevelLabel
            //
            this.outputLevelLabel.AutoSize = true;
            this.outputLevelLabel.Enabled = false;
            this.outputLevelLabel.ForeColor = System.Drawing.Color.White;
            this.outputLevelLabel.Location = new System.Drawing.Point(3, 486);
            this.outputLevelLabel.Name = "outputLevelLabel";
            this.outputLevelLabel.Size = new System.Drawing.Size(160, 12);
            this.outputLevelLabel.TabIndex = 18;
            this.outputLevelLabel.Text = "*AdjustToneCurveOutputLevel";
            //
            // outputLevelMinNumeric
            //
            this.outputLevelMinNumeric.Enabled = false;
            this.outputLevelMinNumeric.Location = new System.Drawing.Point(135, 483);
            this.outputLevelMinNumeric.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.outputLevelMinNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.outputLevelMinNumeric.Name = "outputLevelMinNumeric";
            this.outputLevelMinNumeric.Size = new System.Drawing.Size(64, 19);
            this.outputLevelMinNumeric.TabIndex = 19;
            //
            // outputFormToLabel
            //
            this.outputFormToLabel.AutoSize = true;
            this.outputFormToLabel.Enabled = false;
            this.outputFormToLabel.ForeColor = System.Drawing.Color.White;
            this.outputFormToLabel.Location = new System.Drawing.Point(207, 486);
            this.outputFormToLabel.Name = "outputFormToLabel";
            this.outputFormToLabel.Size = new System.Drawing.Size(17, 12);
            this.outputFormToLabel.TabIndex = 20;
            this.outputFormToLabel.Text = "～";
            //
            // outputLevelMaxNumeric
            //
            this.outputLevelMaxNumeric.Enabled = false;
            this.outputLevelMaxNumeric.Location = new System.Drawing.Point(231, 483);
            this.outputLevelMaxNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.outputLevelMaxNumeric.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.outputLevelMaxNumeric.Name = "outputLevelMaxNumeric";
            this.outputLevelMaxNumeric.Size = new System.Drawing.Size(64, 19);
            this.outputLevelMaxNumeric.TabIndex = 21;
            this.outputLevelMaxNumeric.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            //
            // exposureLabel
            //
            this.exposureLabel.AutoSize = true;
            this.exposureLabel.Enabled = false;
            this.exposureLabel.ForeColor = System.Drawing.Color.White;
            this.exposureLabel.Location = new System.Drawing.Point(3, 511);
            this.exposureLabel.Name = "exposureLabel";
            this.exposureLabel.Size = new System.Drawing.Size(154, 12);
            this.exposureLabel.TabIndex = 22;
            this.exposureLabel.Text = "*AdjustToneCurveBrightness";
            //
            // exposureTrackBar
            //
            this.exposureTrackBar.AutoSize = false;
            this.exposureTrackBar.Enabled = false;
            this.exposureTrackBar.LargeChange = 1;
            this.exposureTrackBar.Location = new System.Drawing.Point(103, 507);
            this.exposureTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.exposureTrackBar.Maximum = 100;
            this.exposureTrackBar.Minimum = -100;
            this.exposureTrackBar.Name = "exposureTrackBar";
            this.exposureTrackBar.Size = new System.Drawing.Size(124, 20);
            this.exposureTrackBar.TabIndex = 23;
            this.exposureTrackBar.Tag = "";
            this.exposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            //
            // exposureNumeric
            //
            this.exposureNumeric.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.exposureNumeric.DecimalPlaces = 1;
            this.exposureNumeric.Enabled = false;
            this.exposureNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.exposureNumeric.Location = new System.Drawing.Point(231, 508);
            this.exposureNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.exposureNumeric.Name = "exposureNumeric";
            this.exposureNumeric.Size = new System.Drawing.Size(64, 19);
            this.exposureNumeric.TabIndex = 24;
            //
            // contrastLabel
            //
            this.contrastLabel.AutoSize = true;
            this.contrastLabel.Enabled = false;
            this.contrastLabel.ForeColor = System.Drawing.Color.White;
            this.contrastLabel.Location = new System.Drawing.Point(3, 536);
            this.contrastLabel.Name = "contrastLabel";
            this.contrastLabel.Size = new System.Drawing.Size(118, 12);
            this.contrastLabel.TabIndex = 25;
            this.contrastLabel.Text = "*AdjustDetailContrast";
            //
            // contrastTrackBar
            //
            this.contrastTrackBar.AutoSize = false;
            this.contrastTrackBar.Enabled = false;
            this.contrastTrackBar.LargeChange = 1;
            this.contrastTrackBar.Location = new System.Drawing.Point(103, 532);
            this.contrastTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.contrastTrackBar.Maximum = 100;
            this.contrastTrackBar.Minimum = -100;
            this.contrastTrackBar.Name = "contrastTrackBar";
            this.contrastTrackBar.Size = new System.Drawing.Size(124, 20);
            this.contrastTrackBar.TabIndex = 26;
            this.contrastTrackBar.Tag = "";
            this.contrastTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            //
            // contrastNumeric
            //
            this.contrastNumeric.DecimalPlaces = 1;
            this.contrastNumeric.Enabled = false;
            this.contrastNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.contrastNumeric.Location = new System.Drawing.Point(231, 533);
            this.contrastNumeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.contrastNumeric.Name = "contrastNumeric";
            this.contrastNumeric.Size = new System.Drawing.Size(64, 19);
            this.contrastNumeric.TabIndex = 27;
            //
            // toneCurveSeparator
            //
            this.toneCurveSeparator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.toneCurveSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.toneCurveSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toneCurveSeparator.Location = new System.Drawing.Point(5, 558);
            this.toneCurveSeparator.Name = "toneCurveSeparator";
            this.toneCurveSeparator.Size = new System.Drawing.Size(292, 2);
            this.toneCurveSeparator.TabIndex = 28;
            this.toneCurveSeparator.TabStop = false;
            //
            // autoLightingOptimizerPanel
            //
            this.autoLightingOptimizerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.autoLightingOptimizerPanel.Enabled = false;
            this.autoLightingOptimizerPanel.Location = new System.Drawing.Point(0, 563);
            this.autoLightingOptimizerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autoLightingOptimizerPanel.Name = "autoLightingOptimizerPanel";
            this.autoLightingOptimizerPanel.Size = new System.Drawing.Size(298, 104);
            this.autoLightingOptimizerPanel.TabIndex = 29;
            //
            // bottomPanel
            //
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 667);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 30;
            this.bottomPanel.Visible = false;
            //
            // DAPToolPaletteToneView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.toneCurveLabel);
            this.Controls.Add(this.clearToneCurveButton);
            this.Controls.Add(this.colorRGBPanel);
            this.Controls.Add(this.colorRGBSeparator);
            this.Controls.Add(this.lineTypePanel);
            this.Controls.Add(this.rgbComboBox);
            this.Controls.Add(this.whiteClickButton);
            this.Controls.Add(this.histogramLabel);
            this.Controls.Add(this.histogramTypeComboBox);
            this.Controls.Add(this.toneCurveBackPanel);
            this.Controls.Add(this.pointXLabel);
            this.Controls.Add(this.pointXNumeric);
            this.Controls.Add(this.pointYLabel);
            this.Controls.Add(this.pointYNumeric);
            this.Controls.Add(this.inputLevelLabel);
            this.Controls.Add(this.inputLevelMinNumeric);
            this.Controls.Add(this.inputFormToLabel);
            this.Controls.Add(this.inputLevelMaxNumeric);
            this.Controls.Add(this.outputLevelLabel);
            this.Controls.Add(this.outputLevelMinNumeric);
            this.Controls.Add(this.outputFormToLabel);
            this.Controls.Add(this.outputLevelMaxNumeric);
            this.Controls.Add(this.exposureLabel);
            this.Controls.Add(this.exposureTrackBar);
            this.Controls.Add(this.exposureNumeric);
            this.Controls.Add(this.contrastLabel);
            this.Controls.Add(this.contrastTrackBar);
            this.Controls.Add(this.contrastNumeric);
            this.Controls.Add(this.toneCurveSeparator);
            this.Controls.Add(this.autoLightingOptimizerPanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteToneView";
            this.Size = new System.Drawing.Size(298, 677);
            this.colorRGBPanel.ResumeLayout(false);
            this.colorRGBPanel.PerformLayout();
            this.lineTypePanel.ResumeLayout(false);
            this.lineTypePanel.PerformLayout();
            this.toneCurveBackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointXNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointYNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputLevelMinNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputLevelMaxNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputLevelMinNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputLevelMaxNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exposureTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exposureNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
