/*
 * Shows and edits the focused image's crop rectangle, aspect ratio, circular mask and tilt angle
 * in a tool palette tab, and keeps those inputs in step with a controller.
 * GetPropertyDataFromImage reads each image property into a checker field that pairs a value with
 * a validity flag. SetPropertyDataToControls later copies those checkers into the controls on the
 * UI thread. Two ManualResetEvents act as gates. They are reset on image or tab changes and set
 * when the thumbnail properties and the preview become ready, and they decide whether values are
 * shown and whether controls are enabled. Edits leave through the helpers' ValueChanged handlers
 * as controller requests. Drag, rectangle and circle notifications from the controller come back
 * through BeginInvokeIfRequired and rewrite the fields, while the overlay options are saved to
 * application settings and forwarded at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using Selnevel.Jalletor.Dcf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
    /// <summary>
    /// トリミング、回転タブ用のユーザーコントロール
    /// </summary>
    public class DAPToolPaletteTrimRotateView : DAPToolPaletteView
    {
        #region 定数

        /// <summary>
        /// 切り出し範囲のプロパティID
        /// </summary>
        private const uint PropIdImageCropArea = 196864u;
        /// <summary>
        /// 比率リストのプロパティID
        /// </summary>
        private const uint PropIdImageCropAreaRatioList = 196865u;
        /// <summary>
        /// カスタム比率のプロパティID
        /// </summary>
        private const uint PropIdImageCropAreaRatioValue = 196866u;
        /// <summary>
        /// 円情報のプロパティID
        /// </summary>
        private const uint PropIdImageCircularInfo = 196867u;
        /// <summary>
        /// 任意角度のプロパティID
        /// </summary>
        private const uint PropIdArbitraryAngle = 65539u;

        #endregion

        #region メンバー変数

        /// <summary>
        /// 比率リストコンボボックスのヘルパー
        /// </summary>
        private DCFComboBoxEditHelper imageCropAreaRaitoComboHelper;
        /// <summary>
        /// 比率の横値入力ヘルパー
        /// </summary>
        private DCFEditHelper imageCropAreaRatioXHelper;
        /// <summary>
        /// 比率の縦値入力ヘルパー
        /// </summary>
        private DCFEditHelper imageCropAreaRatioYHelper;
        /// <summary>
        /// 位置横ヘルパー
        /// </summary>
        private DCFEditHelper imageCropAreaXHelper;
        /// <summary>
        /// 位置縦ヘルパー
        /// </summary>
        private DCFEditHelper imageCropAreaYHelper;
        /// <summary>
        /// サイズ横ヘルパー
        /// </summary>
        private DCFEditHelper imageCropAreaWidthHelper;
        /// <summary>
        /// サイズ縦ヘルパー
        /// </summary>
        private DCFEditHelper imageCropAreaHeightHelper;
        /// <summary>
        /// 任意角度入力トラックバーヘルパー
        /// </summary>
        private DCFSliderEditHelper arbitraryAngleHelper;
        /// <summary>
        /// 円情報X値入力ヘルパー
        /// </summary>
        private DCFEditHelper circularXHelper;
        /// <summary>
        /// 円情報Y値入力ヘルパー
        /// </summary>
        private DCFEditHelper circularYHelper;
        /// <summary>
        /// 円情報半径入力トラックバーヘルパー
        /// </summary>
        private DCFSliderEditHelper circularRadiusHelper;


        /// <summary>
        /// 撮影情報の設定のクリアボタンの制御要素のリスト
        /// </summary>
        private Control[] imageShotSettingControls;

        /// <summary>
        /// 比率リストの制御要素のリスト
        /// </summary>
        private Control[] imageCropRatioListControls;

        /// <summary>
        /// 比率XY値入力の制御要素のリスト
        /// </summary>
        private Control[] imageCropRatioXYControls;

        /// <summary>
        /// 位置・サイズ入力の制御要素のリスト
        /// </summary>
        private Control[] imageCropAreaControls;

        /// <summary>
        /// 円情報入力の制御要素のリスト
        /// </summary>
        private Control[] circularMaskInfoControls;

        /// <summary>
        /// 傾き入力の制御要素のリスト
        /// </summary>
        private Control[] arbitraryAngleControls;

        /// <summary>
        /// トリミングオプションの制御要素のリスト
        /// </summary>
        private Control[] trimmingOptionControls;

        /// <summary>
        /// アスペクト比リスト
        /// </summary>
        private readonly List<Tuple<double, double>> ListImageCropAreaRatio = new List<Tuple<double, double>>()
        {
            new Tuple<double, double>(0,0),
            new Tuple<double, double>(1, 1),
            new Tuple<double, double>(3, 2),
            new Tuple<double, double>(2, 3),
            new Tuple<double, double>(4, 3),
            new Tuple<double, double>(3, 4),
            new Tuple<double, double>(5, 4),
            new Tuple<double, double>(4, 5),
            new Tuple<double, double>(6, 5),
            new Tuple<double, double>(5, 6),
            new Tuple<double, double>(7, 5),
            new Tuple<double, double>(5, 7),
            new Tuple<double, double>(7, 6),
            new Tuple<double, double>(6, 7),
            new Tuple<double, double>(16, 9),
            new Tuple<double, double>(9, 16),
            new Tuple<double, double>(1, 1),
            new Tuple<double, double>(1, 1)
        };

        /// <summary>
        /// 表示用サムネイル取得完了イベント
        /// </summary>
        private ManualResetEvent readyPropertyThumbnailEvent = new ManualResetEvent(false);
        /// <summary>
        /// プレビュー準備完了イベント
        /// </summary>
        private ManualResetEvent previewSetupCompletedEvent = new ManualResetEvent(false);
        /// <summary>
        /// イメージクロップ初期値か
        /// </summary>
        private PropertiesValidChecker<bool> cropIsDefaultChecker = new PropertiesValidChecker<bool>();
        /// <summary>
        /// リスト上部の比率
        /// </summary>
        private PropertiesValidChecker<uint> cropRatioListChecker = new PropertiesValidChecker<uint>();
        /// <summary>
        /// カスタム比率Xの値
        /// </summary>
        private PropertiesValidChecker<double> cropRatioValueXChecker = new PropertiesValidChecker<double>();
        /// <summary>
        /// カスタム比率Yの値
        /// </summary>
        private PropertiesValidChecker<double> cropRatioValueYChecker = new PropertiesValidChecker<double>();
        /// <summary>
        /// 矩形位置Xの値
        /// </summary>
        private PropertiesValidChecker<int> cropAreaValueXChecker = new PropertiesValidChecker<int>();
        /// <summary>
        /// 矩形位置Yの値
        /// </summary>
        private PropertiesValidChecker<int> cropAreaValueYChecker = new PropertiesValidChecker<int>();
        /// <summary>
        /// 矩形幅の値
        /// </summary>
        private PropertiesValidChecker<int> cropAreaValueWidthChecker = new PropertiesValidChecker<int>();
        /// <summary>
        /// 矩形高さの値
        /// </summary>
        private PropertiesValidChecker<int> cropAreaValueHeightChecker = new PropertiesValidChecker<int>();
        /// <summary>
        /// 円形位置Xの値
        /// </summary>
        private PropertiesValidChecker<int> circularValueXChecker = new PropertiesValidChecker<int>();
        /// <summary>
        /// 円形位置Yの値
        /// </summary>
        private PropertiesValidChecker<int> circularValueYChecker = new PropertiesValidChecker<int>();
        /// <summary>
        /// 円形半径の値
        /// </summary>
        private PropertiesValidChecker<uint> circularValueRadiusChecker = new PropertiesValidChecker<uint>();
        /// <summary>
        /// 傾き角度の値
        /// </summary>
        private PropertiesValidChecker<double> arbitraryAngleChecker = new PropertiesValidChecker<double>();
        #endregion

        /// <summary>
        /// アスペクト比リスト
        /// </summary>
        [Browsable(false)]
        public DAPCropRatioIndex CropRatioIndex
        {
            // The enum comes from the item's position in the combo. This differs from
            // GetCropRotateRatioIndex, which returns the selected item's data ID, so the two must
            // not be mixed up when comparing against enum values.
            get
            {
                // Casts the raw combo index, so an empty selection gives -1 rather than a named
                // value.
                return (DAPCropRatioIndex)ratioComboBox.SelectedIndex;
            }
            // This setter moves the selection on ratioComboBox itself rather than through
            // imageCropAreaRaitoComboHelper, and then raises the change notification by hand.
            set
            {
                // Writes only on a real change, so setting the current index does not raise a
                // property change notification.
                if (ratioComboBox.SelectedIndex != (int)value)
                {
                    ratioComboBox.SelectedIndex = (int)value;
                    // Raised after the selection has moved, so a listener that reads
                    // CropRatioIndex in its handler sees the new entry.
                    OnCropRatioPropertyChanged();
                }
            }
        }

        /// <summary>
        /// パレット高さ（縮小時）
        /// </summary>
        public override int DispMinHeight
        {
            // At the designer's 96 DPI layout the bottom panel starts at 373, so the collapsed
            // palette ends just above it. Any DPI scaling of the panel moves this height with it.
            get { return bottomPanel.Top; }
        }
        /// <summary>
        /// 値が編集されているか
        /// </summary>
        protected override bool IsEditing
        {
            // Only the numeric up-down fields count. The combo box, check boxes and track bars are
            // not checked, so dragging a slider does not by itself count as editing.
            get
            {
                // Treated as editing while any numeric input has focus.
                return this.ratioWNumeric.Focused || this.ratioHNumeric.Focused
                    || this.pointXNumeric.Focused || this.pointYNumeric.Focused
                    || this.widthNumeric.Focused || this.heightNumeric.Focused
                    || this.arbitraryAngleNumeric.Focused
                    || this.circularInfoXNumeric.Focused || this.circularInfoYNumeric.Focused
                    || this.circularInfoRadiusNumeric.Focused;
            }
        }

        #region ToolPaletteViewベースのメソッドのオーバーライド

        /// <summary>
        /// 登録フォーカスとは違う画像を選択したとき
        /// </summary>
        protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image,DSFImage[] images)
        {
            // The ready events are cleared only for a supported still image on the selected tab;
            // controls are disabled in every case.
            if ((image != null) && image.IsSupportedFile && !image.IsMovieFile && IsSelectedTab)
            {
                // Clearing both events makes SetPropertyDataToControls skip until the new image's
                // thumbnail and preview are ready.
                readyPropertyThumbnailEvent.Reset();
                previewSetupCompletedEvent.Reset();
            }
            // For a movie or unsupported file the events keep their previous state.
            // SetPropertyDataToControls still returns at its image check before it reads them, so
            // no stale value is shown.
            SetControlDisable();
        }

        /// <summary>
        /// 表示用サムネイル取得完了
        /// </summary>
        protected override void NotifyReadyPropertyThumbnailSubAction(ulong thumbnailID)
        {
            // The event is set before the refresh, because SetPropertyDataToControls returns early
            // while it is unset.
            readyPropertyThumbnailEvent.Set();
            SetPropertyDataToControls();
        }


        /// <summary>
        /// プロパティ情報が変更されたとき
        /// </summary>
        protected override void NotifyPropertyChangedThumbnailSubAction(DSFImage image)
        {
            // This redisplays what the checkers currently hold. It passes through the same two
            // gates as every other refresh, so it shows nothing before the thumbnail properties
            // are ready.
            SetPropertyDataToControls();
        }

        /// <summary>
        /// ImageProcessXXを生成しプレビューをセットした
        /// </summary>
        private void NotifyPreviewSetupCompleted()
        {
            // Set before the refresh so that the controls are enabled during it.
            previewSetupCompletedEvent.Set();
            SetPropertyDataToControls();
        }

        /// <summary>
        /// プレビューが破棄された
        /// </summary>
        private void NotifyPreviewProcessDisposed()
        {
            // The event is null once the view has been disposed.
            if (previewSetupCompletedEvent != null)
            {
                previewSetupCompletedEvent.Reset();
            }
            // The preview is gone, so the inputs are locked even while the thumbnail properties
            // are still ready. The next preview setup sets the event again and re-enables them
            // through SetPropertyDataToControls.
            SetControlDisable();
        }

        /// <summary>
        /// 回転値が変化
        /// </summary>
        /// <param name="arbitraryAngle"></param>
        /// <param name="imageCropArea"></param>
        /// <param name="isUserCrop"></param>
        /// <param name="isChanging"></param>
        ///<param name="isUpdateValue"></param>
        private void NotifyCropRotateChangeArbitraryAngleToToolPalette(double arbitraryAngle, Rectangle imageCropArea, bool isUserCrop, bool isChanging, bool isUpdateValue)
        {
            // Marshals onto the UI thread when the notification comes from elsewhere. The lambda
            // runs as one unit there, so the property writes and field updates below happen in the
            // order written.
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
                {
                    //IsUpdateValueがtrueの場合のみツールパレットの入力値を更新する
                    if (!isChanging)
                    {
                        //先に傾きのプロパティを変更し、その後切り出し範囲を設定する
                        SetArbitraryAngle(arbitraryAngle, isUserCrop);
                        // Only a user crop stores a rectangle. Other crops leave the crop area
                        // property untouched.
                        if (isUserCrop)
                        {
                            // SetCropRotateArea reads the angle back from the image and sends it
                            // with the rectangle, so the angle write above has to come first for
                            // the pair to match.
                            SetCropRotateArea(imageCropArea);
                        }
                    }
                    else
                    {
                        //ドラッグ時は下記だけ反映
                        SetCropRotateAreaToControl(imageCropArea);
                    }
                    // The angle control is updated only on request, so a change that came from
                    // this control is not written back into it.
                    if (isUpdateValue)
                    {
                        // Narrowed to float for the slider helper, whose mapping stores hundredths
                        // on the track bar: 12.34 becomes position 1234. When isUpdateValue is
                        // false, the slider and number keep whatever the user is entering.
                        this.arbitraryAngleHelper.SetValue((float)arbitraryAngle);
                    }
                    
                });
        }

        /// <summary>
        /// 領域が変化
        /// </summary>
        /// <param name="imageCropAreaRect">トリミング領域</param>
        /// <param name="isUserCrop">ユーザー操作によるトリミング</param>
        /// <param name="updateSelect">比率リスト更新 or 固定比率更新する</param>
        /// <param name="updateCropRotateRatioIndex">比率リストの値を 1 回の処理で更新するかどうか</param>
        private void NotifyCropRotateSetCropRectToToolPalette(Rectangle imageCropAreaRect, bool isUserCrop, bool updateSelect, bool updateCropRotateRatioIndex)
        {
            // Queued to the UI thread like the angle notification. The updateSelect flag gates
            // every property write in this lambda.
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
                {
                    //比率以外の操作の時に比率リストを操作してしまうと比率の設定がおかしくなるので
                    //updateSelectがfalseの時は比率リストを操作しない
                    if (updateSelect)
                    {
                        // The value is the selected item's data ID, not its combo position or a
                        // DAPCropRatioIndex. The comparison with 1 below is against that ID.
                        uint index = GetCropRotateRatioIndex();
                        // With updateCropRotateRatioIndex the selected list entry is stored.
                        // Otherwise only entry ID 1 rewrites the stored custom ratio from the
                        // current fields, in two-decimal form.
                        if (updateCropRotateRatioIndex)
                        {
                            SetCropRotateRatioIndex(index, isUserCrop);
                        }
                        else if (index == 1)
                        {
                            // 比率XY値を補正する
                            double cropRatioX;
                            double cropRatioY;
                            // Reads the fields with two-decimal rounding, so a field showing 1.335
                            // is stored as 1.34 rather than as the raw value.
                            GetCropRotateRatio(out cropRatioX, out cropRatioY);
                            SetCropRotateRatio(cropRatioX, cropRatioY, isUserCrop);
                        }

                        // As in the angle notification, only a user crop writes the rectangle
                        // property. A ratio-driven change for any other crop only updates the
                        // display.
                        if (isUserCrop)
                        {
                            SetCropRotateArea(imageCropAreaRect);
                        }
                    }
                    // The displayed numbers always follow the rectangle, even when updateSelect is
                    // false and no property is written.
                    SetCropRotateAreaToControl(imageCropAreaRect);
                });
        }

        /// <summary>
        /// 円情報を変更
        /// </summary>
        /// <param name="circularInfo"></param>
        private void NotifySetCropRotateCircularInfo(JalletorCircularInfo circularInfo)
        {
            // Copies the controller's circle into the three inputs on the UI thread. Nothing is
            // written back as a property by this method itself.
            JALLETORUtility.BeginInvokeIfRequired(this, () =>
            {
                // The centre inputs allow 0 to 100000 in the designer, and the radius input allows
                // 8 up to whatever maximum the last refresh set.
                circularXHelper.SetValue(circularInfo.x);
                circularYHelper.SetValue(circularInfo.y);
                circularRadiusHelper.SetValue(circularInfo.radius);
            });
        }
        /// <summary>
        /// レシピコピペパネルのイベントハンドラ登録処理
        /// </summary>
        private void RecipeCopyPastePanelEventHadler()
        {
            // Copy and paste on the panel go straight to the controller's request handlers. This
            // class decides when they are available through the panel's CanCopy and CanPaste
            // flags.
            recipeCopyPastePanel.OnCopyRecipe += mainController.EventCopyToolPaletteRecipe.Request;
            recipeCopyPastePanel.OnPasteRecipe += mainController.EventPasteToolPaletteRecipe.Request;
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPToolPaletteTrimRotateView(DAPController mainController, string name)
            : base(mainController, name, JalletorToolPaletteTabID.CropTab)
        {
            // Builds the designer controls first, because every step below reads or wires them.
            InitializeComponent();

            // The hidden bottom panel marks the palette's collapsed height, and DispMinHeight
            // reads the same value.
            DefaultViewHeight = bottomPanel.Top;

            // 背景色の設定
            SetBackColor();
            // コントロールのテキストの設定
            SetControlText();
            // ツールチップテキストの設定
            SetToolTip();
            // イベントハンドラの設定
            AddNotifyEventHadler();
            // レシピコピペ機能イベントハンドラ登録
            RecipeCopyPastePanelEventHadler();
            //Helperの作成、登録
            InitControlHelper();
            //コントロール制御の要素のリスト作成
            CreateEnableControls();
            //アスペクト比情報の作成
            DAPComboBoxUtility.InitializeImageCropAreaRaitoComboBoxData(ref ratioComboBox);
            // コントロールのEnableを設定
            SetControlDisable();

            // 設定から状態を読み込む
            boundaryCheckBox.Checked = Settings.Default.ToolPaletteTrimRotateVisibleBorderLine;
            // Each stored setting is pushed to the controller right away, because assigning it may
            // not raise the change handler when the value matches the designer default.
            mainController.EventCropRotateEnableBorderLine.Request(boundaryCheckBox.Checked);
            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum. The
            // stored opacity therefore has to stay within the designer range of 0 to 100.
            boundaryOpacityTrackBar.Value = Settings.Default.ToolPaletteTrimRotateBorderLineOpacity;
            mainController.EventCropRotateOuterCropRectOpacity.Request(boundaryOpacityTrackBar.Value);
            // The designer default is checked. Loading an unchecked setting fires
            // gridCheckBox_CheckedChanged, which saves the setting again and disables the pitch
            // controls before the explicit request below.
            gridCheckBox.Checked = Settings.Default.ToolPaletteTrimRotateVisibleGrid;
            mainController.EventCropRotateEnableGrid.Request(gridCheckBox.Checked);
            // The grid pitch track bar accepts 8 to 128. A stored value outside that range would
            // throw in the same way as the opacity value.
            gridSpaceTrackBar.Value = Settings.Default.ToolPaletteTrimRotateGridDistance;
            mainController.EventCropRotateGridDistance.Request(gridSpaceTrackBar.Value);
            //画像設定
            DAPImageUtility.SetBitmapImage20(ref clearButton);
            // Only clearButton and cropAreaCenterButton get their images here. revertButton
            // already carries its four state images from InitializeComponent.
            DAPImageUtility.SetBitmapImage20(ref cropAreaCenterButton);
            // Both events are also disposed in Dispose, and the null checks keep the second
            // release harmless.
            this.Disposed += new EventHandler(DAPToolPaletteTrimRotateView_Disposed);
        }

        /// <summary>
        /// This is the second release path for the two wait handles, hooked up in the constructor.
        /// Each handle is disposed at most once, because both paths null the field after disposing
        /// it.
        /// </summary>
        private void DAPToolPaletteTrimRotateView_Disposed(object sender, EventArgs e)
        {
            if (readyPropertyThumbnailEvent != null)
            {
                readyPropertyThumbnailEvent.Dispose();
                readyPropertyThumbnailEvent = null;
            }
            if (previewSetupCompletedEvent != null)
            {
                previewSetupCompletedEvent.Dispose();
                // NotifyPreviewProcessDisposed checks this field for null. A notification that
                // arrives after disposal therefore skips the released handle instead of resetting
                // it.
                previewSetupCompletedEvent = null;
            }
        }
        #endregion

        #region ボタン、コンボボックスのイベントハンドラ

        /// <summary>
        /// クリアボタンをクリック
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Passes true so the controller clears the crop. The menu path reaches the same method
            // with the flag carried by its notification, and either way the controls are refreshed
            // afterwards.
            ClearCropRotateCropInfo(true);
        }

        /// <summary>
        /// 元に戻すボタンをクリック
        /// </summary>
        private void revertButton_Click(object sender, EventArgs e)
        {
            // Takes the same path as the menu item's revert notification, which is subscribed
            // directly to RevertCropRotateCropInfo.
            RevertCropRotateCropInfo();
        }

        /// <summary>
        /// 位置補正ボタンをクリック
        /// </summary>
        private void cropAreaCenterButton_Click(object sender, EventArgs e)
        {
            // No rectangle is sent. The controller works out the centred area itself from its own
            // state.
            this.mainController.EventShowCropAreaCenter.Request();
        }

        /// <summary>
        /// アスペクト比選択変更
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, DCFComboBoxEditHelperEventArgs e)
        {
            // Read through the property, so the value is the combo position cast to the enum. An
            // empty selection gives -1.
            DAPCropRatioIndex ratioIndex = this.CropRatioIndex;
            // Ignores Unknown, which also avoids indexing the ratio list with it.
            if (ratioIndex != DAPCropRatioIndex.Unknown)
            {
                // Calls the enum overload, which fills the ratio fields and asks the controller to
                // apply the ratio. The uint overload, which writes the list property directly, is
                // a different method.
                SetCropRotateRatioIndex(ratioIndex);
            }
        }

        /// <summary>
        /// 矩形位置/比率横幅/比率縦幅を変更
        /// </summary>
        private void edit_ValueChanged(object sender, DCFEditHelperEventArgs e)
        {
            // Ratio edits send the rounded values from GetCropRotateRatio, not the raw field
            // values.
            if ((sender == this.ratioWNumeric) || (sender == this.ratioHNumeric))
            {
                double x = 0;
                double y = 0;
                GetCropRotateRatio(out x, out y);
                // Passes false for updateCropRatioList, because this change came from typing in
                // the ratio fields rather than from the list. The selection-driven path passes
                // true.
                SetCropRotateRatio(x, y, e.IsChanging, false);
            }
            else if ((sender == this.pointXNumeric) || (sender == this.pointYNumeric)
                || (sender == this.widthNumeric) || (sender == this.heightNumeric))
            {
                // Tells the controller whether the position or the size changed, so it can decide
                // which one to keep.
                bool setPoint = (sender == this.pointXNumeric || sender == this.pointYNumeric);
                SetCropRotateArea(setPoint, e.IsChanging);
            }
            else if ((sender == this.circularInfoXNumeric) || (sender == this.circularInfoYNumeric))
            {
                // Both centre fields and the radius go through SetCircularInfo, which sends all
                // three values together. A single field change therefore always carries the other
                // two current values.
                SetCircularInfo(e.IsChanging);
            }
        }

        /// <summary>
        /// 円情報半径、傾き入力値変更
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
        {
            // The radius and the angle use slider helpers, so their changes arrive here and not in
            // edit_ValueChanged. That holds whether the number or the track bar moved.
            if (sender == circularInfoRadiusNumeric)
            {
                SetCircularInfo(e.IsChanging);
            }
            else if (sender == arbitraryAngleNumeric)
            {
                // Goes to the one-argument overload, which rounds to two decimals and asks the
                // controller to apply the angle. The two-argument overload writes the property
                // directly.
                SetArbitraryAngle(e.IsChanging);
            }
        }

        /// <summary>
        /// トリミング領域表示チェックボックスチェックを変更
        /// </summary>
        private void boundaryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool boundaryVisible = boundaryCheckBox.Checked;
            // Every overlay change is saved at once, so the settings survive the next start.
            Settings.Default.ToolPaletteTrimRotateVisibleBorderLine = boundaryVisible;
            // Settings.Save writes every user setting in the group, not only the one just changed.
            Settings.Default.Save();
            mainController.EventCropRotateEnableBorderLine.Request(boundaryVisible);
        }

        /// <summary>
        /// 境界線透過度の値を変更
        /// </summary>
        private void boundaryOpacityTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The value is an int within the designer range of 0 to 100.
            int boundaryOpacity = boundaryOpacityTrackBar.Value;
            Settings.Default.ToolPaletteTrimRotateBorderLineOpacity = boundaryOpacity;
            Settings.Default.Save();
            mainController.EventCropRotateOuterCropRectOpacity.Request(boundaryOpacity);
        }

        /// <summary>
        /// グリッドチェックボックス
        /// </summary>
        private void gridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The same value both enables the pitch slider and toggles the grid, so the slider is
            // only usable while the grid is shown.
            bool gridVisible = gridCheckBox.Checked;
            Settings.Default.ToolPaletteTrimRotateVisibleGrid = gridVisible;
            Settings.Default.Save();
            // グリッドピッチのスライダーを有効化
            SetGridSpaceControlEnableProperty(gridVisible);
            // グリッドの表示・非表示
            mainController.EventCropRotateEnableGrid.Request(gridVisible);
        }

        /// <summary>
        /// グリッドピッチの値を変更
        /// </summary>
        private void tBarGrid_ValueChanged(object sender, EventArgs e)
        {
            // The pitch is an int within the track bar range of 8 to 128.
            int gridSpace = gridSpaceTrackBar.Value;
            Settings.Default.ToolPaletteTrimRotateGridDistance = gridSpace;
            Settings.Default.Save();
            mainController.EventCropRotateGridDistance.Request(gridSpace);
        }
        #endregion

        #region メソッド


        /// <summary>
        /// コントロールのテキストを設定
        /// </summary>
        private void SetControlText()
        {
            // Name and Tag are both set to the same constant, replacing the values assigned in
            // InitializeComponent.
            this.Tag = this.Name = ToolPaletteTrimRotateViewName;

            // ラベルの設定
            trimmingLabel.Text = Resources.LOCAL0349;
            // Every visible caption comes from the string resources, replacing the designer texts
            // that begin with an asterisk.
            this.clearButton.Text = Resources.LOCAL0194;
            ratioLabel.Text = Resources.LOCAL0350;
            colonLabel.Text = Resources.LOCAL0998;
            pointXLabel.Text = Resources.LOCAL0351;
            pointYLabel.Text = Resources.LOCAL0352;
            widthLabel.Text = Resources.LOCAL0353;
            heightLabel.Text = Resources.LOCAL0354;
            circularInfoXYLabel.Text = Resources.LOCAL0361;
            // The circle centre labels reuse the crop position strings.
            circularInfoXLabel.Text = Resources.LOCAL0351;
            circularInfoYLabel.Text = Resources.LOCAL0352;
            circularInfoRadiusLabel.Text = Resources.LOCAL0362;
            arbitraryAngleLabel.Text = Resources.LOCAL0355;
            boundaryCheckBox.Text = Resources.LOCAL0356;
            boundaryOpacityLabel.Text = Resources.LOCAL0357;
            gridCheckBox.Text = Resources.LOCAL0358;
            gridSpaceLabel.Text = Resources.LOCAL0359;
            cropAreaCenterButton.Text = Resources.LOCAL0360;
        }

        /// <summary>
        /// ツールチップに表示する文字列を設定
        /// </summary>
        private void SetToolTip()
        {
            // 元に戻すボタンにツールチップ設定
            DAPToolTipManager.Instance.SetToolTip(revertButton, Resources.LOCAL1053);
        }

        /// <summary>
        /// イベントハンドラのAdd
        /// </summary>
        private void AddNotifyEventHadler()
        {
            //ビュー側のイベント
            {
                // Each subscription here has a matching removal in RemoveNotifyEventHadler. A .NET
                // event keeps a reference to its subscriber, so a handler without its removal
                // keeps the view reachable from the controller.
                mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
                //表示サムネイル取得結果を受け取る
                mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
                mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
                //プレビュー表示
                mainController.EventPreviewSetupCompleted.Notify += NotifyPreviewSetupCompleted;
                mainController.EventPreviewProcessDisposed.Notify += NotifyPreviewProcessDisposed;
            }

            //任意角度を設定
            mainController.EventCropRotateChangeArbitraryAngleToToolPalette.Notify += NotifyCropRotateChangeArbitraryAngleToToolPalette;
            //切出し範囲を設定
            mainController.EventCropRotateSetCropRectToToolPalette.Notify += NotifyCropRotateSetCropRectToToolPalette;
            //円マスク情報を設定
            mainController.EventSetCropRotateCircularInfo.Notify += NotifySetCropRotateCircularInfo;
            //トリミングリセット
            mainController.EventCropRotateMenuItemClearCropInfo.Notify += ClearCropRotateCropInfo;
            //トリミング値を元に戻す
            mainController.EventCropRotateMenuItemRevertCropInfo.Notify += RevertCropRotateCropInfo;
            //トリミング値を元に戻すのプロパティIDをコントローラに渡す
            mainController.EventGetCropRotateRevertPropIDs.Notify += GetCropRotateRevertCropInfo;
        }

        /// <summary>
        /// イベントハンドラのRemove
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            //ビュー側のイベント
            {
                // Mirrors AddNotifyEventHadler entry by entry, so a handler added there must be
                // removed here too.
                mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;
                //表示サムネイル取得結果を受け取る
                mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
                mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
                //プレビュー表示
                mainController.EventPreviewSetupCompleted.Notify -= NotifyPreviewSetupCompleted;
                mainController.EventPreviewProcessDisposed.Notify -= NotifyPreviewProcessDisposed;
            }
            //任意角度を設定
            mainController.EventCropRotateChangeArbitraryAngleToToolPalette.Notify -= NotifyCropRotateChangeArbitraryAngleToToolPalette;
            //切出し範囲を設定
            mainController.EventCropRotateSetCropRectToToolPalette.Notify -= NotifyCropRotateSetCropRectToToolPalette;
            //円マスク情報を設定
            mainController.EventSetCropRotateCircularInfo.Notify -= NotifySetCropRotateCircularInfo;
            //トリミングリセット
            mainController.EventCropRotateMenuItemClearCropInfo.Notify -= ClearCropRotateCropInfo;
            //トリミング値を元に戻す
            mainController.EventCropRotateMenuItemRevertCropInfo.Notify -= RevertCropRotateCropInfo;
            //トリミング値を元に戻すのプロパティIDをコントローラに渡す
            mainController.EventGetCropRotateRevertPropIDs.Notify -= GetCropRotateRevertCropInfo;
        }
        /// <summary>
        /// コマンドツールパレット上のレシピにレシピコピペ処理が走ったとき、所属タブがその処理を受け付けるか
        /// </summary>
        /// <returns>true=受け付ける/false=受け付けない</returns>
        public override bool CanCopyToolPaletteRecipe()
        {
            //コピー可能かどうか
            return recipeCopyPastePanel.CanCopy;
        }

        /// <summary>
        /// コマンドツールパレット上のレシピにレシピコピペ処理が走ったとき、貼り付け先タブが所属するか
        /// </summary>
        /// <returns>true=受け付ける/false=受け付けない</returns>
        public override bool CanPasteToolPaletteRecipe()
        {
            //貼り付け可能かどうか
            return recipeCopyPastePanel.CanPaste;
        }

        /// <summary>
        /// 貼り付け可能かどうか
        /// </summary>
        /// <param name="enable">true=on/false=off</param>
        public override void CanPasteRecipeEnableChanged(bool enable)
        {
            // Paste is allowed only when the caller permits it and the controller accepts a paste
            // for this tab.
            bool isAdjustMode = mainController.EventCanPasteRecipeFromToolPaletteTab.Request(ToolPaletteTabID);
            recipeCopyPastePanel.CanPaste = enable && isAdjustMode;
        }

        /// <summary>
        /// タブ切り替え時処理
        /// </summary>
        public override void ChangeTab()
        {
            // Subscriptions follow tab selection, and the ready events are cleared so that stale
            // state does not enable controls before fresh data arrives.
            AddOrRemoveNotifyEvent();
            // ビューの描画が間に合わないため同期イベントはOFFにしておく
            readyPropertyThumbnailEvent.Reset();
            previewSetupCompletedEvent.Reset();
            SetControlDisable();
            // Only the selected tab refreshes. A hidden tab stays disabled, with both gates reset,
            // until it is selected again.
            if (IsSelectedTab)
            {
                //タブ切り替え時の更新処理
                SelectedTabChanged();
            }
        }

        /// <summary>
        /// コントロールのEnableを設定
        /// </summary>
        private void SetControlDisable()
        {
            DSFImage image = this.thumbnailIdValidator.GetFocusImage();
            // Tells the controller that editing is disabled, using 0 when no image has focus.
            mainController.EventCropRotateControlEnableChanged.Request(image != null ? image.ThumbnailID : 0, false);
            // Each group is disabled as a whole. SetPropertyDataToControls later enables the
            // groups one by one, each according to the validity of the property it edits.
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.imageShotSettingControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.imageCropRatioListControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.imageCropRatioXYControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.imageCropAreaControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, this.circularMaskInfoControls);
            DAPControlDisableInvisibleManager.SetControlEnable(false, arbitraryAngleControls);
            // The overlay options go off with the rest. SetPropertyDataToControls turns them back
            // on one control at a time, and the pitch slider only while the grid check box is
            // ticked.
            DAPControlDisableInvisibleManager.SetControlEnable(false, trimmingOptionControls);
            // Both recipe buttons go off with the inputs. They come back only on the path where
            // the preview is ready.
            recipeCopyPastePanel.CanCopy = false;
            recipeCopyPastePanel.CanPaste = false;
        }

        /// <summary>
        /// サムネイルからプロパティデータを取得する
        /// </summary>
        /// <param name="image">対象サムネイル</param>
        protected override void GetPropertyDataFromImage(DSFImage image)
        {
            // With a null image every checker keeps its previous value and validity.
            if (image == null) return;
            // 初期値以外
            uint err = 2u;
            bool isDefault;
            bool valueErr;
            isDefault = false;
            err = image.IsPropertyDefaultValue(PropIdImageCropArea, out isDefault);
            // Marked valid only when the read succeeds and the crop area differs from its default,
            // so an untouched crop is treated as invalid.
            cropIsDefaultChecker.Set(isDefault, IsOK(err) && !isDefault);
            // リスト上部の比率
            valueErr = false;
            UInt32 cropRatioList = 0;
            err = image.GetPropertyDataWithID(PropIdImageCropAreaRatioList, out cropRatioList);
            cropRatioListChecker.Set(cropRatioList, IsOK(err));
            // The ratio list read acts as a gate: if it fails, the custom ratio, crop area and
            // circle reads are skipped and those checkers are marked invalid, while the
            // zero-initialised structs supply their values.
            valueErr = cropRatioListChecker.IsValid;

            // カスタム比率
            JalletorFPoint cropRatioValue = new JalletorFPoint();
            if (valueErr)
            {
                // The error codes from this read and the crop area read below are ignored, so
                // validity follows only the ratio list read.
                image.GetPropertyDataWithID(PropIdImageCropAreaRatioValue, out cropRatioValue);
            }
            cropRatioValueXChecker.Set(cropRatioValue.x, valueErr);
            cropRatioValueYChecker.Set(cropRatioValue.y, valueErr);
            // 切り出し位置・切り出しサイズ
            JalletorRect cropAreaValue = new JalletorRect();
            if (valueErr)
            {
                image.GetPropertyDataWithID(PropIdImageCropArea, out cropAreaValue);
            }
            cropAreaValueXChecker.Set(cropAreaValue.point.x, valueErr);
            cropAreaValueYChecker.Set(cropAreaValue.point.y, valueErr);
            cropAreaValueWidthChecker.Set(cropAreaValue.size.width, valueErr);
            cropAreaValueHeightChecker.Set(cropAreaValue.size.height, valueErr);
            // 円情報
            var circularInfo = new JalletorCircularInfo();
            if (valueErr)
            {
                err = image.GetPropertyDataWithID(PropIdImageCircularInfo, out circularInfo);
            }
            // The circle is valid only when both the gate read and its own read succeed. If the
            // gate failed, err still holds the ratio list error.
            valueErr = valueErr && IsOK(err);
            circularValueXChecker.Set(circularInfo.x, valueErr);
            circularValueYChecker.Set(circularInfo.y, valueErr);
            circularValueRadiusChecker.Set(circularInfo.radius, valueErr);
            // 任意角度
            double arbitraryAngle = 0;
            // The angle is read regardless of the gate and keeps its own validity.
            err = image.GetPropertyDataWithID(PropIdArbitraryAngle, out arbitraryAngle);
            // A failed angle read disables only the angle group in SetPropertyDataToControls. The
            // crop, ratio and circle inputs do not depend on it.
            arbitraryAngleChecker.Set(arbitraryAngle, IsOK(err));
        }

        /// <summary>
        /// プロパティデータをコントロールにセットする
        /// </summary>
        protected override void SetPropertyDataToControls()
        {
            // The focus image is fetched again rather than passed in, so each refresh targets
            // whichever image has focus at that moment.
            DSFImage image = this.thumbnailIdValidator.GetFocusImage();
            // Returns before touching any control, so a movie or unsupported file leaves the
            // controls in the state that SetControlDisable gave them.
            if (image == null || !image.IsSupportedFile || image.IsMovieFile)
            {
                return;
            }
            // Both events are polled with a zero timeout, so this never blocks the UI thread.
            // Values are shown once the thumbnail properties are ready, but controls are enabled
            // only when the preview is also ready.
            bool readyPreview = previewSetupCompletedEvent.WaitOne(0);
            // Without thumbnail properties the checkers still hold the previous image's values, so
            // nothing is shown.
            if (!readyPropertyThumbnailEvent.WaitOne(0))
            {
                return;
            }
            // Queued with BeginInvoke so the control updates run on the UI thread after the
            // current handler returns, even when this is called from a notification on another
            // thread.
            this.BeginInvoke((Action)(() =>
                {
                    // Translates the stored list data ID into a combo position before selecting
                    // it, because the combo helper works with positions.
                    imageCropAreaRaitoComboHelper.SetIndex(DAPComboBoxUtility.GetComboBoxItemIDIndex(ratioComboBox, cropRatioListChecker.Value));
                    // Raised even when the index did not change. The helper's SetIndex bypasses
                    // the CropRatioIndex setter, which would otherwise be the only source of the
                    // notification.
                    OnCropRatioPropertyChanged();
                    // カスタム比率
                    imageCropAreaRatioXHelper.SetValue((float?)cropRatioValueXChecker.Value);
                    imageCropAreaRatioYHelper.SetValue((float?)cropRatioValueYChecker.Value);
                    // 切り出し位置・切り出しサイズ
                    imageCropAreaXHelper.SetValue(cropAreaValueXChecker.Value);
                    imageCropAreaYHelper.SetValue(cropAreaValueYChecker.Value);
                    imageCropAreaWidthHelper.SetValue(cropAreaValueWidthChecker.Value);
                    imageCropAreaHeightHelper.SetValue(cropAreaValueHeightChecker.Value);
                    // 円情報
                    circularXHelper.SetValue(circularValueXChecker.Value);
                    // The centre values go in before the radius limits are adjusted below. Only
                    // the radius depends on the image size.
                    circularYHelper.SetValue(circularValueYChecker.Value);

                    Size fullSize = mainController.EventGetFullImageSize.Request();
                    if (!fullSize.Equals(Size.Empty))
                    {
                        // The radius limit is half the image diagonal, the distance from the
                        // centre to a corner, so a circle centred on the image can cover it
                        // completely; a 6000x4000 image gives sqrt(3000^2 + 2000^2) = 3605.55,
                        // rounded to 3606. When the size is empty the designer limit of 90 stays
                        // in force.
                        int maxRadius = (int)Math.Round(Math.Sqrt(Math.Pow(fullSize.Width / 2.0, 2) + Math.Pow(fullSize.Height / 2.0, 2)), 0);
                        // Both limits are raised before the radius value is set below, so a stored
                        // radius larger than the designer maximum is not rejected or clamped by
                        // the controls.
                        this.circularInfoRadiusNumeric.Maximum = maxRadius;
                        this.circularInfoRadiusTrackBar.Maximum = maxRadius;
                    }
                    circularRadiusHelper.SetValue(circularValueRadiusChecker.Value);
                    // Reads the values back from the helpers rather than the checkers, so the
                    // circle sent to the controller is the one the controls actually accepted
                    // after their own limits.
                    JalletorCircularInfo data = new JalletorCircularInfo();
                    data.x = (int)circularXHelper.GetValue();
                    data.y = (int)circularYHelper.GetValue();
                    data.radius = (uint)circularRadiusHelper.GetValue();
                    // The first argument is the same drag flag that SetCircularInfo passes from
                    // the helpers; on this refresh path it is always true.
                    mainController.EventChangeCropRotateCircularInfo.Request(true, data);
                    // 任意角度
                    arbitraryAngleHelper.SetValue((float?)arbitraryAngleChecker.Value);

                    try
                    {
                        // Window updates are frozen while one panel is hidden and the other shown,
                        // since both panels occupy the same location, and the finally block always
                        // unlocks them even if an exception is thrown.
                        JALLETORLockWindowUpdate.LockWindowUpdate(this.Handle);
                        // Exactly one of the two panels is visible: the circle centre and radius
                        // inputs for the circular mask entry, and the ratio, position and size
                        // inputs for every other entry.
                        cropRectXYWHPanel.Visible = (imageCropAreaRaitoComboHelper.GetIndex() != (int)DAPCropRatioIndex.CircularMask);
                        circularXYRPanel.Visible = (imageCropAreaRaitoComboHelper.GetIndex() == (int)DAPCropRatioIndex.CircularMask);
                    }
                    finally
                    {
                        JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
                    }

                    // When the preview becomes ready later, NotifyPreviewSetupCompleted sets its
                    // event and calls this method again. That call reaches this branch and enables
                    // the controls.
                    if (readyPreview)
                    {
                        // コントロールのEnableを設定
                        DAPControlDisableInvisibleManager.SetControlEnable(true, this.imageShotSettingControls);
                        // The ratio list, the clear button and their labels follow only the ratio
                        // list read.
                        DAPControlDisableInvisibleManager.SetControlEnable(this.cropRatioListChecker.IsValid, this.imageCropRatioListControls);
                        // The radius checker stands for the whole circle, because x, y and radius
                        // were given one shared validity flag.
                        DAPControlDisableInvisibleManager.SetControlEnable(this.circularValueRadiusChecker.IsValid, this.circularMaskInfoControls);
                        DAPControlDisableInvisibleManager.SetControlEnable(this.arbitraryAngleChecker.IsValid, this.arbitraryAngleControls);
                        // The centring button is off for the circular mask entry, following the
                        // same rule SetCropRotateRatioIndex applies in the multi-layout case.
                        cropAreaCenterButton.Enabled = (imageCropAreaRaitoComboHelper.GetIndex() != (int)DAPCropRatioIndex.CircularMask);
                        boundaryCheckBox.Enabled = true;
                        gridCheckBox.Enabled = true;
                        // The ratio fields accept typing only for the Custom entry. For preset
                        // entries they just display the preset values.
                        bool canCustomRatio = (imageCropAreaRaitoComboHelper.GetIndex() == (int)DAPCropRatioIndex.Custom);
                        DAPControlDisableInvisibleManager.SetControlEnable(this.cropRatioListChecker.IsValid && canCustomRatio, this.imageCropRatioXYControls);
                        // Asked from the controller on each refresh rather than cached in this
                        // view.
                        bool isUserCrop = mainController.EventCropRotateIsUserCrop.Request();
                        // Position and size can be typed only for a user crop, and only when the
                        // ratio list property could be read.
                        DAPControlDisableInvisibleManager.SetControlEnable(this.cropRatioListChecker.IsValid && isUserCrop, imageCropAreaControls);
                        // Opacity is enabled unconditionally here, even when the border check box
                        // is off. Only the grid pitch follows its check box.
                        SetBoundaryOpacityControlEnableProperty(true);
                        SetGridSpaceControlEnableProperty(this.gridCheckBox.Checked);
                        DSFImage focusImage = thumbnailIdValidator.GetFocusImage();
                        // Copy needs only a focus image. Paste also needs the controller's consent
                        // for this tab, which CanPasteRecipeEnableChanged adds.
                        bool oprateRecipeEnable = focusImage != null;
                        recipeCopyPastePanel.CanCopy = oprateRecipeEnable;
                        // 貼付けボタン有効化設定イベントを発行する
                        CanPasteRecipeEnableChanged(oprateRecipeEnable);
                        // Sends the ratio list validity as the enabled flag, so the controller
                        // receives the same gate that decided the crop inputs above.
                        mainController.EventCropRotateControlEnableChanged.Request((focusImage != null ? focusImage.ThumbnailID : 0), this.cropRatioListChecker.IsValid);
                    }
                }));
        }

        /// <summary>
        /// 比率リストを取得
        /// </summary>
        /// <returns></returns>
        private uint GetCropRotateRatioIndex()
        {
            // Returns the item's data ID rather than its position, and 0 when nothing is selected.
            int ratioListIndex = ratioComboBox.SelectedIndex;
            uint ratioIndex = 0;
            if (ratioListIndex >= 0)
            {
                // The cast requires every combo item to be a DAPComboBoxUintItem. Any other item
                // type throws InvalidCastException here.
                ratioIndex = ((DAPComboBoxUintItem)ratioComboBox.Items[ratioListIndex]).Data;
            }
            return ratioIndex;
        }
        /// <summary>
        /// 比率をセット
        /// </summary>
        /// <param name="ratioIndex">比率リストインデックス</param>
        private void SetCropRotateRatioIndex(DAPCropRatioIndex ratioIndex)
        {
            //イテレータのindexは比率と紐づいているのでそれを取得する
            imageCropAreaRaitoComboHelper.SetIndex((int)ratioIndex);
            // Items in the ratio list are indexed by DAPCropRatioIndex, so the enum order and this
            // list must stay aligned. Entry 0 is a 0:0 placeholder, and the last two 1:1 entries
            // are placeholders for choices whose real values come from elsewhere, such as the
            // image's stored custom ratio.
            double x = ListImageCropAreaRatio[(int)ratioIndex].Item1;
            // For example, the list entry at position 14 gives x = 16 and y = 9. Those values are
            // sent as they are unless the selected entry is Custom.
            double y = ListImageCropAreaRatio[(int)ratioIndex].Item2;
            //Trueは比率指定可能
            DAPControlDisableInvisibleManager.SetControlEnable(cropRatioListChecker.IsValid && ratioIndex == DAPCropRatioIndex.Custom, imageCropRatioXYControls);
            // A ratio change touches the centring button only in the multi-layout case. Otherwise
            // the button keeps the state SetPropertyDataToControls gave it.
            if (DAPLayoutManager.Instance.IsMultiLayout)
            {
                //比率が変わったときに位置補正ボタンを無効化する
                cropAreaCenterButton.Enabled = (ratioIndex != DAPCropRatioIndex.CircularMask);
            }

            // Entry 0 resets both ratio fields to their defaults, but x and y stay 0 and are still
            // sent below.
            if (ratioIndex == 0)
            {
                //デフォルト値
                this.imageCropAreaRatioXHelper.SetDefaultValue();
                this.imageCropAreaRatioYHelper.SetDefaultValue();
            }
            else if (ratioIndex == DAPCropRatioIndex.Custom)
            {
                //カスタム選択時は前回の値を引き継ぐ
                this.imageCropAreaRatioXHelper.SetValue((float)ListImageCropAreaRatio[(int)ratioIndex].Item1);
                this.imageCropAreaRatioYHelper.SetValue((float)ListImageCropAreaRatio[(int)ratioIndex].Item2);
                // For Custom, the fields show the placeholder 1:1, while the values sent to the
                // controller are the image's stored custom ratio whenever a focus image exists.
                DSFImage image = this.mainController.FocusThumbnail;
                // With no focus image, the list's Custom entry is what gets sent.
                if (image != null)
                {
                    JalletorFPoint lastPoint;
                    // The error code is not checked, so whatever the call writes to lastPoint is
                    // sent as the ratio.
                    image.GetPropertyDataWithID(PropIdImageCropAreaRatioValue, out lastPoint);
                    x = lastPoint.x;
                    y = lastPoint.y;
                }
            }
            else
            {
                //リストの比率の値をセットする
                this.imageCropAreaRatioXHelper.SetValue((float)ListImageCropAreaRatio[(int)ratioIndex].Item1);
                this.imageCropAreaRatioYHelper.SetValue((float)ListImageCropAreaRatio[(int)ratioIndex].Item2);
            }
            // Passes true for updateCropRatioList because this call comes from a change in the
            // list selection.
            SetCropRotateRatio(x, y, false, true);
        }

        /// <summary>
        /// 比率をセット
        /// </summary>
        /// <param name="ratioIndex">比率リストインデックス</param>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetCropRotateRatioIndex(uint ratioIndex, bool isChanging)
        {
            // Writes the list data ID straight to the image property through the controller. No
            // ratio values go with it.
            mainController.EventSetPropertyData.Request(PropIdImageCropAreaRatioList, ratioIndex, isChanging);
        }

        /// <summary>
        /// 比率を取得
        /// </summary>
        /// <param name="x">比率横</param>
        /// <param name="y">比率縦</param>
        private void GetCropRotateRatio(out double x, out double y)
        {
            //小数点第二位までに丸める
            float tmpX = (float)imageCropAreaRatioXHelper.GetValue() * 100;
            // Both field values are scaled by 100 in float, so 1.335 becomes about 133.5.
            float tmpY = (float)imageCropAreaRatioYHelper.GetValue() * 100;
            string strX = tmpX.ToString();
            string strY = tmpY.ToString();
            // Rounds half away from zero, so 133.5 gives 134 and a field showing 1.335 ends as
            // 1.34. The designer keeps the ratio fields positive.
            float xx = (float)Math.Round(Convert.ToDouble(strX), 0, MidpointRounding.AwayFromZero);
            float yy = (float)Math.Round(Convert.ToDouble(strY), 0, MidpointRounding.AwayFromZero);
            // The division is float by int, so the two-decimal result carries float precision
            // before it widens into the double out parameter.
            x = (xx / 100);
            y = (yy / 100);
        }

        /// <summary>
        /// 比率を設定
        /// </summary>
        /// <param name="X">比率横</param>
        /// <param name="Y">比率縦</param>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        /// <param name="updateCropRatioList">比率リストを更新するかどうか</param>
        private void SetCropRotateRatio(double X, double Y, bool isChanging, bool updateCropRatioList)
        {
            // The selected item's data ID is read at call time and sent with the two ratio values.
            var ratioIndex = this.GetCropRotateRatioIndex();
            this.mainController.EventCropRotateSetRatio.Request(ratioIndex, X, Y, isChanging, updateCropRatioList);
        }

        /// <summary>
        /// 比率を設定
        /// </summary>
        /// <param name="X">比率横</param>
        /// <param name="Y">比率縦</param>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetCropRotateRatio(double X, double Y, bool isChanging)
        {
            // カスタム比率
            JalletorFPoint cropRatio = new JalletorFPoint();
            cropRatio.x = X;
            cropRatio.y = Y;
            // Stores the custom ratio property directly, without going through
            // EventCropRotateSetRatio as the four-argument overload does.
            mainController.EventSetPropertyData.Request(PropIdImageCropAreaRatioValue, cropRatio, isChanging);
        }
        /// <summary>
        /// 比率の入力値を取得
        /// </summary>
        /// <returns></returns>
        private PointF GetCropRotateArea()
        {
            // Returns the raw ratio field values, without the two-decimal rounding that
            // GetCropRotateRatio applies.
            PointF info = PointF.Empty;
            info.X = (float)imageCropAreaRatioXHelper.GetValue();
            info.Y = (float)imageCropAreaRatioYHelper.GetValue();
            return info;
        }


        /// <summary>
        /// 切り出し範囲を設定
        /// </summary>
        /// <param name="setPoint">位置を設定するか、サイズを設定するか</param>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetCropRotateArea(bool setPoint, bool isChanging)
        {
            // Builds the rectangle from the four fields, truncated to int. The designer keeps
            // position at 0 or more and size at 8 or more.
            Rectangle newAreaRect = new Rectangle(
                (int)imageCropAreaXHelper.GetValue(), (int)imageCropAreaYHelper.GetValue(),
                (int)imageCropAreaWidthHelper.GetValue(), (int)imageCropAreaHeightHelper.GetValue());
            mainController.EventCropRotateSetCropRect.Request(setPoint, newAreaRect, isChanging);
        }

        /// <summary>
        /// 切り出し範囲を設定
        /// </summary>
        /// <param name="cropRect">矩形</param>
        private void SetCropRotateArea(Rectangle cropRect)
        {
            // Requires a focus image, because image is dereferenced without a null check.
            DSFImage image = this.mainController.FocusThumbnail;
            double arbitraryAngle = 0;
            // The angle is read from the image on each call, so it is whatever value the image
            // holds when the rectangle is sent.
            image.GetPropertyDataWithID(PropIdArbitraryAngle, out arbitraryAngle);
            // Sends the stored angle together with the rectangle, so the controller checks the
            // crop area against the current tilt.
            mainController.EventCheckAndSetPropertyDataDouble.Request(PropIdImageCropArea, cropRect, PropIdArbitraryAngle, arbitraryAngle);
        }

        /// <summary>
        /// 切り出し範囲をコントロールに設定
        /// </summary>
        /// <param name="cropRect">矩形</param>
        private void SetCropRotateAreaToControl(Rectangle cropRect)
        {
            // Sets only the four displayed fields. This method writes no property and makes no
            // controller request itself.
            imageCropAreaXHelper.SetValue(cropRect.X);
            imageCropAreaYHelper.SetValue(cropRect.Y);
            imageCropAreaWidthHelper.SetValue(cropRect.Width);
            imageCropAreaHeightHelper.SetValue(cropRect.Height);
        }

        /// <summary>
        /// 円情報を設定
        /// </summary>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetCircularInfo(bool isChanging)
        {
            JalletorCircularInfo data = new JalletorCircularInfo();
            // The centre inputs have no decimal places, so the int casts keep the shown whole
            // numbers.
            data.x = (int)circularInfoXNumeric.Value;
            data.y = (int)circularInfoYNumeric.Value;
            // Reads the raw control values, with no rounding, unlike the ratio and angle inputs.
            data.radius = (uint)circularInfoRadiusNumeric.Value;
            mainController.EventChangeCropRotateCircularInfo.Request(isChanging, data);
        }

        /// <summary>
        /// 傾き（任意角度補正）を設定
        /// </summary>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetArbitraryAngle(bool isChanging)
        {
            //小数点第二位までに丸める
            float angle = (float)arbitraryAngleHelper.GetValue() * 100;
            // Same two-decimal rounding as the ratio values: an angle of -12.345 scales to
            // -1234.5, rounds away from zero to -1235, and is sent as -12.35. The value passes
            // through float, so the result carries float precision before widening to double.
            double arb = (float)Math.Round(Convert.ToDouble(angle.ToString()), 0, MidpointRounding.AwayFromZero) / 100f;
            // The result goes to the controller as an apply request, together with the drag flag
            // that came from the helper.
            mainController.EventCropRotateChangeArbitraryAngleChange.Request(arb, isChanging, false);
        }

        /// <summary>
        /// 傾き角度をセット
        /// </summary>
        /// <param name="arbitraryAngle">傾き角度</param>
        /// <param name="isChanging">ドラッグ中フラグ</param>
        private void SetArbitraryAngle(double arbitraryAngle, bool isChanging)
        {
            // Writes the angle property directly through the controller, with no rounding.
            mainController.EventSetPropertyData.Request(PropIdArbitraryAngle, arbitraryAngle, isChanging);
        }

        /// <summary>
        /// 境界線透過度のContolのLabelとTrackbarを設定
        /// </summary>
        /// <param name="enable">境界線表示checkboxがEnableかどうか</param>
        private void SetBoundaryOpacityControlEnableProperty(bool enable)
        {
            // The label and the track bar are switched together, so they always share the same
            // enabled state.
            boundaryOpacityLabel.Enabled = enable;
            boundaryOpacityTrackBar.Enabled = enable;
        }

        /// <summary>
        /// グリッドピッチコントロールのLabelとTrackBarのEnableを設定
        /// </summary>
        /// <param name="enable">グリッドのCheckboxがEnableかどうか</param>
        private void SetGridSpaceControlEnableProperty(bool enable)
        {
            // As with opacity, the pitch label and track bar are switched together.
            gridSpaceLabel.Enabled = enable;
            gridSpaceTrackBar.Enabled = enable;
        }

        /// <summary>
        /// 編集中パネルで[クリア]ボタンがクリックされた
        /// </summary>
        private void ClearCropRotateCropInfo(bool clearCropInfo)
        {
            if (clearCropInfo)
            {
                // Clear requests with a false flag skip the controller call, and the controls are
                // refreshed in either case.
                mainController.EventCropRotateClearCropInfo.Request(true);
            }
            // プロパティ表示の更新
            ApplyPropertyToControls();
            // クリアした情報をプロパティ表示に反映
            SetPropertyDataToControls();
        }

        /// <summary>
        /// 編集中パネルで[元に戻す]ボタンがクリックされた
        /// </summary>
        private void RevertCropRotateCropInfo()
        {
            //比率、位置・サイズ、円情報、任意角度を元の調整値に戻す。
            UInt32[] revertProp = GetCropRotateRevertCropInfo();
            // The items are reverted first, then the crop state is cleared in the controller
            // without a full reset.
            RevertRecipeItems(revertProp);
            // Passes false, where the clear button passes true, after the listed properties have
            // been reverted.
            mainController.EventCropRotateClearCropInfo.Request(false);
        }

        /// <summary>
        /// Builds a new array on each call, so a caller may change the one it receives without
        /// affecting later calls.
        /// </summary>
        private UInt32[] GetCropRotateRevertCropInfo()
        {
            // The property IDs restored by revert, shared with the controller through
            // EventGetCropRotateRevertPropIDs.
            return new UInt32[]
                {
                    PropIdImageCropAreaRatioList,
                    PropIdImageCropAreaRatioValue,
                    PropIdImageCircularInfo,
                    PropIdImageCropArea,
                    PropIdArbitraryAngle
                };
        }

        /// <summary>
        /// プロパティの値をコントロールから削除する
        /// </summary>
        protected override void ClearPropertyItems()
        {
            // Control updates are suspended so the defaults below raise no value-changed handlers
            // partway through.
            DAPControlUtility.BeginStopControlUpdate(this);

            // 比率
            this.imageCropAreaRaitoComboHelper.SetDefaultIndex();
            // カスタム比率
            this.imageCropAreaRatioXHelper.SetDefaultValue();
            this.imageCropAreaRatioYHelper.SetDefaultValue();
            // 切り出し位置
            this.imageCropAreaXHelper.SetDefaultValue();
            this.imageCropAreaYHelper.SetDefaultValue();
            // 切り出しサイズ
            this.imageCropAreaWidthHelper.SetDefaultValue();
            // The circle centre helpers are not given defaults in this method; only the radius
            // helper is reset below.
            this.imageCropAreaHeightHelper.SetDefaultValue();
            // 任意角度
            this.arbitraryAngleHelper.SetDefaultValue();
            // 円情報
            this.circularRadiusHelper.SetDefaultValue();

            // The ratio change notification comes after updates resume, so subscribers see the
            // final index.
            DAPControlUtility.EndStopControlUpdate(this, true);
            // 無効項目の制御
            this.OnCropRatioPropertyChanged();
        }

        /// <summary>
        /// トリミングの比率が変更された
        /// </summary>
        private void OnCropRatioPropertyChanged()
        {
            // The property name comes from a lambda rather than a string literal.
            OnPropertyChanged(this.GetMemberName(x => x.CropRatioIndex));
        }
        #endregion

        #region コントローラの生成時に実施する処理

        /// <summary>
        /// コントロールヘルパーの作成
        /// </summary>
        private void InitControlHelper()
        {
            //比率コンボボックス
            imageCropAreaRaitoComboHelper = new DCFComboBoxEditHelper(ratioComboBox);
            // Combo changes reach comboBox_SelectedIndexChanged through the helper's IndexChanged
            // event, not through the combo box's own SelectedIndexChanged.
            imageCropAreaRaitoComboHelper.IndexChanged += comboBox_SelectedIndexChanged;

            //比率の横値とヘルパーを作成
            imageCropAreaRatioXHelper = new DCFEditHelper(ratioWNumeric, DAPConst.CropRotateRatioXYMinimumSize);
            // Every DCFEditHelper reports to edit_ValueChanged, which tells the fields apart by
            // sender. The ratio and size helpers are also built with a DAPConst value as their
            // second argument.
            imageCropAreaRatioXHelper.ValueChanged += edit_ValueChanged;
            //比率の縦値とヘルパーを作成
            imageCropAreaRatioYHelper = new DCFEditHelper(ratioHNumeric, DAPConst.CropRotateRatioXYMinimumSize);
            imageCropAreaRatioYHelper.ValueChanged += edit_ValueChanged;
            //位置横値補正値とヘルパーを作成
            imageCropAreaXHelper = new DCFEditHelper(pointXNumeric);
            imageCropAreaXHelper.ValueChanged += edit_ValueChanged;
            //位置縦値補正値とヘルパーを作成
            imageCropAreaYHelper = new DCFEditHelper(pointYNumeric);
            imageCropAreaYHelper.ValueChanged += edit_ValueChanged;
            //サイズ横値補正値とヘルパーを作成
            imageCropAreaWidthHelper = new DCFEditHelper(widthNumeric, DAPConst.CropRotateWHMinimumSize);
            imageCropAreaWidthHelper.ValueChanged += edit_ValueChanged;
            //サイズ縦値補正値とヘルパーを作成
            imageCropAreaHeightHelper = new DCFEditHelper(heightNumeric, DAPConst.CropRotateWHMinimumSize);
            imageCropAreaHeightHelper.ValueChanged += edit_ValueChanged;
            //円情報X値補正値とヘルパーを作成
            circularXHelper = new DCFEditHelper(circularInfoXNumeric);
            // The circle centre reuses edit_ValueChanged, which sends the centre and the current
            // radius together.
            circularXHelper.ValueChanged += edit_ValueChanged;
            //円情報Y値補正値とヘルパーを作成
            circularYHelper = new DCFEditHelper(circularInfoYNumeric);
            circularYHelper.ValueChanged += edit_ValueChanged;
            //円情報半径補正値とヘルパーを作成
            circularRadiusHelper = new DCFSliderEditHelper(circularInfoRadiusTrackBar, circularInfoRadiusNumeric, i => i, f => (int)f, circularInfoRadiusNumeric);
            // The radius mapping is one to one, so the track bar and the number share one integer
            // scale, 8 to 90 in the designer.
            circularRadiusHelper.ValueChanged += numericUpDown_ValueChanged;
            //傾き補正値とヘルパーを作成
            arbitraryAngleHelper = new DCFSliderEditHelper(arbitraryAngleTrackBar, arbitraryAngleNumeric, i => (float)Math.Round(i / 100f, 2, MidpointRounding.AwayFromZero), f => (int)Math.Round(f * 100f, 0, MidpointRounding.AwayFromZero), arbitraryAngleNumeric);
            // The angle mapping scales by 100. Track bar position 1234 shows as 12.34, and a typed
            // 12.345 moves the bar to 1235, rounding half away from zero. This is how the bar's
            // -4500 to 4500 range lines up with the number's range.
            arbitraryAngleHelper.ValueChanged += numericUpDown_ValueChanged;
        }

        /// <summary>
        /// コントロールの制御グループを作成
        /// </summary>
        private void CreateEnableControls()
        {
            //「撮影情報の設定」のEnableに制御されるコントロールを登録
            imageShotSettingControls = new Control[]
                {
                    this.revertButton,
                };

            //「比率リスト」のEnableに制御されるコントロールを登録
            imageCropRatioListControls = new Control[]
                {
                    trimmingLabel,
                    ratioLabel,
                    ratioComboBox,
                    clearButton
                };

            //「比率XY値入力」のEnableに制御されるコントロールを登録
            imageCropRatioXYControls = new Control[]
                {
                    ratioWNumeric,
                    colonLabel,
                    ratioHNumeric
                };

            //「位置・サイズ入力」のEnableに制御されるコントロールを登録
            imageCropAreaControls = new Control[]
                {
                    pointXLabel,
                    pointXNumeric,
                    pointYLabel,
                    pointYNumeric,
                    widthLabel,
                    widthNumeric,
                    heightLabel,
                    heightNumeric
                };

            //「円情報入力」のEnableに制御されるコントロールを登録
            circularMaskInfoControls = new Control[]
                {
                    circularXYRPanel
                };

            //「傾き入力」のEnableに制御されるコントロールを登録
            arbitraryAngleControls = new Control[]
                {
                    arbitraryAngleLabel,
                    arbitraryAngleNumeric,
                    arbitraryAngleTrackBar
                };

            //「トリミングオプション」のEnableに制御されるコントロールを登録
            trimmingOptionControls = new Control[]
                {
                    boundaryCheckBox,
                    boundaryOpacityLabel,
                    boundaryOpacityTrackBar,
                    gridCheckBox,
                    gridSpaceLabel,
                    gridSpaceTrackBar,
                    cropAreaCenterButton
                };
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the angle in hundredths, -4500 to 4500, through arbitraryAngleHelper's mapping.
        /// </summary>
        private DAPTrackBar arbitraryAngleTrackBar;
        private DAPLabel arbitraryAngleLabel;
        private DAPBitmapButton clearButton;
        /// <summary>
        /// The items carry data IDs that are separate from their positions. CropRatioIndex reads
        /// positions, while GetCropRotateRatioIndex reads IDs.
        /// </summary>
        private DAPComboBox ratioComboBox;
        private DAPLabel ratioLabel;
        private DAPLabel colonLabel;
        private DAPLabel pointXLabel;
        private DAPLabel pointYLabel;
        private DAPLabel widthLabel;
        private DAPLabel heightLabel;
        private DAPCheckBox boundaryCheckBox;
        private DAPTrackBar boundaryOpacityTrackBar;
        private DAPLabel gridSpaceLabel;
        private DAPTrackBar gridSpaceTrackBar;
        private DAPCheckBox gridCheckBox;
        private DAPLabel trimmingLabel;
        /// <summary>
        /// The ratio fields show two decimal places and share the ratio group with ratioHNumeric
        /// and colonLabel.
        /// </summary>
        private DAPNumericUpDown ratioWNumeric;
        private DAPNumericUpDown ratioHNumeric;
        private DAPNumericUpDown pointXNumeric;
        private DAPNumericUpDown pointYNumeric;
        private DAPNumericUpDown widthNumeric;
        private DAPNumericUpDown heightNumeric;
        /// <summary>
        /// Paired with arbitraryAngleTrackBar through arbitraryAngleHelper, so the two always show
        /// the same angle.
        /// </summary>
        private DAPNumericUpDown arbitraryAngleNumeric;
        private DAPBitmapButton revertButton;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.GroupBox ratioSeparator;
        private System.Windows.Forms.GroupBox angleSeparator;
        private DAPLabel boundaryOpacityLabel;
        private DAPBitmapButton cropAreaCenterButton;
        /// <summary>
        /// Holds the ratio fields as well as position and size, so hiding it for the circular mask
        /// entry hides all of them.
        /// </summary>
        private System.Windows.Forms.Panel cropRectXYWHPanel;
        /// <summary>
        /// Holds the centre and radius inputs and starts hidden and disabled. Its enabled state is
        /// driven through circularMaskInfoControls.
        /// </summary>
        private System.Windows.Forms.Panel circularXYRPanel;
        private DAPLabel circularInfoXLabel;
        private DAPNumericUpDown circularInfoXNumeric;
        private DAPLabel circularInfoYLabel;
        private DAPNumericUpDown circularInfoYNumeric;
        private DAPTrackBar circularInfoRadiusTrackBar;
        private DAPNumericUpDown circularInfoRadiusNumeric;
        private DAPLabel circularInfoXYLabel;
        private DAPLabel circularInfoRadiusLabel;
        private System.Windows.Forms.GroupBox trimmingSeparator;
        /// <summary>
        /// Its CanCopy and CanPaste flags are set by SetControlDisable, SetPropertyDataToControls
        /// and CanPasteRecipeEnableChanged.
        /// </summary>
        private DAPRecipeCopyPastePanel recipeCopyPastePanel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true. The finalizer path skips
            // unsubscribing and the wait handles.
            if (disposing)
            {
                // Unsubscribes from the controller so that a disposed view receives no further
                // notifications.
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
                // InitializeComponent never assigns components, so this check normally finds null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call raises Disposed, so DAPToolPaletteTrimRotateView_Disposed runs after
            // both wait handles above are already null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.arbitraryAngleNumeric = new DAPNumericUpDown();
            this.heightNumeric = new DAPNumericUpDown();
            this.widthNumeric = new DAPNumericUpDown();
            this.pointYNumeric = new DAPNumericUpDown();
            this.pointXNumeric = new DAPNumericUpDown();
            this.ratioHNumeric = new DAPNumericUpDown();
            this.ratioWNumeric = new DAPNumericUpDown();
            this.trimmingLabel = new DAPLabel();
            this.gridCheckBox = new DAPCheckBox();
            this.gridSpaceTrackBar = new DAPTrackBar();
            this.gridSpaceLabel = new DAPLabel();
            this.boundaryOpacityTrackBar = new DAPTrackBar();
            this.boundaryCheckBox = new DAPCheckBox();
            this.heightLabel = new DAPLabel();
            this.widthLabel = new DAPLabel();
            this.pointYLabel = new DAPLabel();
            this.pointXLabel = new DAPLabel();
            this.colonLabel = new DAPLabel();
            this.ratioComboBox = new DAPComboBox();
            this.ratioLabel = new DAPLabel();
            this.arbitraryAngleTrackBar = new DAPTrackBar();
            this.arbitraryAngleLabel = new DAPLabel();
            this.ratioSeparator = new System.Windows.Forms.GroupBox();
            this.angleSeparator = new System.Windows.Forms.GroupBox();
            this.boundaryOpacityLabel = new DAPLabel();
            this.cropAreaCenterButton = new DAPBitmapButton();
            this.revertButton = new DAPBitmapButton();
            this.clearButton = new DAPBitmapButton();
            this.cropRectXYWHPanel = new System.Windows.Forms.Panel();
            this.circularXYRPanel = new System.Windows.Forms.Panel();
            this.circularInfoXYLabel = new DAPLabel();
            this.circularInfoXLabel = new DAPLabel();
            this.circularInfoXNumeric = new DAPNumericUpDown();
            this.circularInfoYLabel = new DAPLabel();
            this.circularInfoRadiusLabel = new DAPLabel();
            this.circularInfoYNumeric = new DAPNumericUpDown();
            this.circularInfoRadiusNumeric = new DAPNumericUpDown();
            this.circularInfoRadiusTrackBar = new DAPTrackBar();
            this.trimmingSeparator = new System.Windows.Forms.GroupBox();
            this.recipeCopyPastePanel = new DAPRecipeCopyPastePanel();
            ((System.ComponentModel.ISupportInitialize)(this.arbitraryAngleNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointYNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointXNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratioHNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratioWNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSpaceTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryOpacityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbitraryAngleTrackBar)).BeginInit();
            this.cropRectXYWHPanel.SuspendLayout();
            this.circularXYRPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoXNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoYNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoRadiusNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoRadiusTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Red;
            this.bottomPanel.Location = new System.Drawing.Point(0, 373);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(298, 10);
            this.bottomPanel.TabIndex = 21;
            this.bottomPanel.Visible = false;
            // 
            // arbitraryAngleNumeric
            // 
            this.arbitraryAngleNumeric.DecimalPlaces = 2;
            this.arbitraryAngleNumeric.Enabled = false;
            this.arbitraryAngleNumeric.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.arbitraryAngleNumeric.Location = new System.Drawing.Point(231, 162);
            this.arbitraryAngleNumeric.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            this.arbitraryAngleNumeric.Minimum = new decimal(new int[] { 45, 0, 0, -2147483648 });
            this.arbitraryAngleNumeric.Name = "arbitraryAngleNumeric";
            this.arbitraryAngleNumeric.Size = new System.Drawing.Size(64, 19);
            this.arbitraryAngleNumeric.TabIndex = 9;
            // 
            // heightNumeric
            // 
            this.heightNumeric.Enabled = false;
            this.heightNumeric.Location = new System.Drawing.Point(231, 54);
            this.heightNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.heightNumeric.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.heightNumeric.Name = "heightNumeric";
            this.heightNumeric.Size = new System.Drawing.Size(64, 19);
            this.heightNumeric.TabIndex = 10;
            this.heightNumeric.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // widthNumeric
            // 
            this.widthNumeric.Enabled = false;
            this.widthNumeric.Location = new System.Drawing.Point(77, 54);
            this.widthNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.widthNumeric.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.widthNumeric.Name = "widthNumeric";
            this.widthNumeric.Size = new System.Drawing.Size(64, 19);
            this.widthNumeric.TabIndex = 8;
            this.widthNumeric.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // pointYNumeric
            // 
            this.pointYNumeric.Enabled = false;
            this.pointYNumeric.Location = new System.Drawing.Point(231, 29);
            this.pointYNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.pointYNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.pointYNumeric.Name = "pointYNumeric";
            this.pointYNumeric.Size = new System.Drawing.Size(64, 19);
            this.pointYNumeric.TabIndex = 6;
            // 
            // pointXNumeric
            // 
            this.pointXNumeric.Enabled = false;
            this.pointXNumeric.Location = new System.Drawing.Point(77, 29);
            this.pointXNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.pointXNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.pointXNumeric.Name = "pointXNumeric";
            this.pointXNumeric.Size = new System.Drawing.Size(64, 19);
            this.pointXNumeric.TabIndex = 4;
            // 
            // ratioHNumeric
            // 
            this.ratioHNumeric.DecimalPlaces = 2;
            this.ratioHNumeric.Enabled = false;
            this.ratioHNumeric.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.ratioHNumeric.Location = new System.Drawing.Point(231, 3);
            this.ratioHNumeric.Maximum = new decimal(new int[] { 9999, 0, 0, 131072 });
            this.ratioHNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.ratioHNumeric.Name = "ratioHNumeric";
            this.ratioHNumeric.Size = new System.Drawing.Size(64, 19);
            this.ratioHNumeric.TabIndex = 2;
            this.ratioHNumeric.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // ratioWNumeric
            // 
            this.ratioWNumeric.DecimalPlaces = 2;
            this.ratioWNumeric.Enabled = false;
            this.ratioWNumeric.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.ratioWNumeric.Location = new System.Drawing.Point(143, 3);
            this.ratioWNumeric.Maximum = new decimal(new int[] { 9999, 0, 0, 131072 });
            this.ratioWNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.ratioWNumeric.Name = "ratioWNumeric";
            this.ratioWNumeric.Size = new System.Drawing.Size(64, 19);
            this.ratioWNumeric.TabIndex = 0;
            this.ratioWNumeric.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // trimmingLabel
            // 
            this.trimmingLabel.AutoSize = true;
            this.trimmingLabel.Enabled = false;
            this.trimmingLabel.ForeColor = System.Drawing.Color.White;
            this.trimmingLabel.Location = new System.Drawing.Point(3, 31);
            this.trimmingLabel.Margin = new System.Windows.Forms.Padding(3);
            this.trimmingLabel.Name = "trimmingLabel";
            this.trimmingLabel.Size = new System.Drawing.Size(58, 12);
            this.trimmingLabel.TabIndex = 2;
            this.trimmingLabel.Text = "*Trimming";
            // 
            // gridCheckBox
            // 
            this.gridCheckBox.AutoSize = true;
            this.gridCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.gridCheckBox.Checked = true;
            this.gridCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gridCheckBox.Enabled = false;
            this.gridCheckBox.ForeColor = System.Drawing.Color.White;
            this.gridCheckBox.Location = new System.Drawing.Point(8, 269);
            this.gridCheckBox.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.gridCheckBox.Name = "gridCheckBox";
            this.gridCheckBox.Size = new System.Drawing.Size(78, 16);
            this.gridCheckBox.TabIndex = 15;
            this.gridCheckBox.Text = "*GridShow";
            this.gridCheckBox.UseVisualStyleBackColor = false;
            this.gridCheckBox.CheckedChanged += new System.EventHandler(this.gridCheckBox_CheckedChanged);
            // 
            // gridSpaceTrackBar
            // 
            this.gridSpaceTrackBar.AutoSize = false;
            this.gridSpaceTrackBar.Enabled = false;
            this.gridSpaceTrackBar.LargeChange = 8;
            this.gridSpaceTrackBar.Location = new System.Drawing.Point(180, 291);
            this.gridSpaceTrackBar.Maximum = 128;
            this.gridSpaceTrackBar.Minimum = 8;
            this.gridSpaceTrackBar.Name = "gridSpaceTrackBar";
            this.gridSpaceTrackBar.Size = new System.Drawing.Size(115, 20);
            this.gridSpaceTrackBar.TabIndex = 17;
            this.gridSpaceTrackBar.Tag = "Orientation";
            this.gridSpaceTrackBar.TickFrequency = 0;
            this.gridSpaceTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.gridSpaceTrackBar.Value = 8;
            this.gridSpaceTrackBar.ValueChanged += new System.EventHandler(this.tBarGrid_ValueChanged);
            // 
            // gridSpaceLabel
            // 
            this.gridSpaceLabel.AutoSize = true;
            this.gridSpaceLabel.Enabled = false;
            this.gridSpaceLabel.ForeColor = System.Drawing.Color.White;
            this.gridSpaceLabel.Location = new System.Drawing.Point(16, 295);
            this.gridSpaceLabel.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.gridSpaceLabel.Name = "gridSpaceLabel";
            this.gridSpaceLabel.Size = new System.Drawing.Size(58, 12);
            this.gridSpaceLabel.TabIndex = 16;
            this.gridSpaceLabel.Text = "*GridPitch";
            // 
            // boundaryOpacityTrackBar
            // 
            this.boundaryOpacityTrackBar.AutoSize = false;
            this.boundaryOpacityTrackBar.Enabled = false;
            this.boundaryOpacityTrackBar.LargeChange = 10;
            this.boundaryOpacityTrackBar.Location = new System.Drawing.Point(156, 243);
            this.boundaryOpacityTrackBar.Maximum = 100;
            this.boundaryOpacityTrackBar.Name = "boundaryOpacityTrackBar";
            this.boundaryOpacityTrackBar.Size = new System.Drawing.Size(139, 20);
            this.boundaryOpacityTrackBar.TabIndex = 14;
            this.boundaryOpacityTrackBar.Tag = "Orientation";
            this.boundaryOpacityTrackBar.TickFrequency = 0;
            this.boundaryOpacityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.boundaryOpacityTrackBar.ValueChanged += new System.EventHandler(this.boundaryOpacityTrackBar_ValueChanged);
            // 
            // boundaryCheckBox
            // 
            this.boundaryCheckBox.AutoSize = true;
            this.boundaryCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.boundaryCheckBox.Checked = true;
            this.boundaryCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.boundaryCheckBox.Enabled = false;
            this.boundaryCheckBox.ForeColor = System.Drawing.Color.White;
            this.boundaryCheckBox.Location = new System.Drawing.Point(8, 221);
            this.boundaryCheckBox.Name = "boundaryCheckBox";
            this.boundaryCheckBox.Size = new System.Drawing.Size(138, 16);
            this.boundaryCheckBox.TabIndex = 12;
            this.boundaryCheckBox.Text = "*TrimmingShowBorder";
            this.boundaryCheckBox.UseVisualStyleBackColor = false;
            this.boundaryCheckBox.CheckedChanged += new System.EventHandler(this.boundaryCheckBox_CheckedChanged);
            // 
            // heightLabel
            // 
            this.heightLabel.Enabled = false;
            this.heightLabel.ForeColor = System.Drawing.Color.White;
            this.heightLabel.Location = new System.Drawing.Point(157, 57);
            this.heightLabel.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(71, 12);
            this.heightLabel.TabIndex = 9;
            this.heightLabel.Text = "*SizeHeight";
            this.heightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // widthLabel
            // 
            this.widthLabel.Enabled = false;
            this.widthLabel.ForeColor = System.Drawing.Color.White;
            this.widthLabel.Location = new System.Drawing.Point(3, 57);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(71, 12);
            this.widthLabel.TabIndex = 7;
            this.widthLabel.Text = "*SizeWidth";
            this.widthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pointYLabel
            // 
            this.pointYLabel.Enabled = false;
            this.pointYLabel.ForeColor = System.Drawing.Color.White;
            this.pointYLabel.Location = new System.Drawing.Point(157, 32);
            this.pointYLabel.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.pointYLabel.Name = "pointYLabel";
            this.pointYLabel.Size = new System.Drawing.Size(71, 12);
            this.pointYLabel.TabIndex = 5;
            this.pointYLabel.Text = "*PositionY";
            this.pointYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pointXLabel
            // 
            this.pointXLabel.Enabled = false;
            this.pointXLabel.ForeColor = System.Drawing.Color.White;
            this.pointXLabel.Location = new System.Drawing.Point(3, 32);
            this.pointXLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pointXLabel.Name = "pointXLabel";
            this.pointXLabel.Size = new System.Drawing.Size(71, 12);
            this.pointXLabel.TabIndex = 3;
            this.pointXLabel.Text = "*PositionX";
            this.pointXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // colonLabel
            // 
            this.colonLabel.AutoSize = true;
            this.colonLabel.Enabled = false;
            this.colonLabel.ForeColor = System.Drawing.Color.White;
            this.colonLabel.Location = new System.Drawing.Point(215, 6);
            this.colonLabel.Name = "colonLabel";
            this.colonLabel.Size = new System.Drawing.Size(7, 12);
            this.colonLabel.TabIndex = 1;
            this.colonLabel.Text = ":";
            // 
            // ratioComboBox
            // 
            this.ratioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ratioComboBox.Enabled = false;
            this.ratioComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ratioComboBox.FormattingEnabled = true;
            this.ratioComboBox.Location = new System.Drawing.Point(143, 49);
            this.ratioComboBox.Name = "ratioComboBox";
            this.ratioComboBox.Size = new System.Drawing.Size(152, 20);
            this.ratioComboBox.TabIndex = 4;
            this.ratioComboBox.Tag = "PictureStyle";
            // 
            // ratioLabel
            // 
            this.ratioLabel.AutoSize = true;
            this.ratioLabel.Enabled = false;
            this.ratioLabel.ForeColor = System.Drawing.Color.White;
            this.ratioLabel.Location = new System.Drawing.Point(3, 53);
            this.ratioLabel.Margin = new System.Windows.Forms.Padding(3);
            this.ratioLabel.Name = "ratioLabel";
            this.ratioLabel.Size = new System.Drawing.Size(127, 12);
            this.ratioLabel.TabIndex = 3;
            this.ratioLabel.Text = "*TrimmingAspectoRatio";
            // 
            // arbitraryAngleTrackBar
            // 
            this.arbitraryAngleTrackBar.AutoSize = false;
            this.arbitraryAngleTrackBar.Enabled = false;
            this.arbitraryAngleTrackBar.LargeChange = 100;
            this.arbitraryAngleTrackBar.Location = new System.Drawing.Point(3, 187);
            this.arbitraryAngleTrackBar.Maximum = 4500;
            this.arbitraryAngleTrackBar.Minimum = -4500;
            this.arbitraryAngleTrackBar.Name = "arbitraryAngleTrackBar";
            this.arbitraryAngleTrackBar.Size = new System.Drawing.Size(292, 20);
            this.arbitraryAngleTrackBar.SmallChange = 100;
            this.arbitraryAngleTrackBar.TabIndex = 10;
            this.arbitraryAngleTrackBar.Tag = "";
            this.arbitraryAngleTrackBar.TickFrequency = 0;
            this.arbitraryAngleTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // arbitraryAngleLabel
            // 
            this.arbitraryAngleLabel.AutoSize = true;
            this.arbitraryAngleLabel.Enabled = false;
            this.arbitraryAngleLabel.ForeColor = System.Drawing.Color.White;
            this.arbitraryAngleLabel.Location = new System.Drawing.Point(3, 165);
            this.arbitraryAngleLabel.Name = "arbitraryAngleLabel";
            this.arbitraryAngleLabel.Size = new System.Drawing.Size(87, 12);
            this.arbitraryAngleLabel.TabIndex = 8;
            this.arbitraryAngleLabel.Text = "*TrimmingAngle";
            // 
            // ratioSeparator
            // 
            this.ratioSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ratioSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ratioSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ratioSeparator.Location = new System.Drawing.Point(3, 154);
            this.ratioSeparator.Name = "ratioSeparator";
            this.ratioSeparator.Size = new System.Drawing.Size(292, 2);
            this.ratioSeparator.TabIndex = 7;
            this.ratioSeparator.TabStop = false;
            // 
            // angleSeparator
            // 
            this.angleSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.angleSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.angleSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.angleSeparator.Location = new System.Drawing.Point(3, 213);
            this.angleSeparator.Name = "angleSeparator";
            this.angleSeparator.Size = new System.Drawing.Size(292, 2);
            this.angleSeparator.TabIndex = 11;
            this.angleSeparator.TabStop = false;
            // 
            // boundaryOpacityLabel
            // 
            this.boundaryOpacityLabel.AutoSize = true;
            this.boundaryOpacityLabel.Enabled = false;
            this.boundaryOpacityLabel.ForeColor = System.Drawing.Color.White;
            this.boundaryOpacityLabel.Location = new System.Drawing.Point(8, 247);
            this.boundaryOpacityLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.boundaryOpacityLabel.Name = "boundaryOpacityLabel";
            this.boundaryOpacityLabel.Size = new System.Drawing.Size(97, 12);
            this.boundaryOpacityLabel.TabIndex = 13;
            this.boundaryOpacityLabel.Text = "*TrimmingOpacity";
            // 
            // cropAreaCenterButton
            // 
            this.cropAreaCenterButton.BorderColor = System.Drawing.Color.Empty;
            this.cropAreaCenterButton.DrawBorder = false;
            this.cropAreaCenterButton.Enabled = false;
            this.cropAreaCenterButton.ForeColor = System.Drawing.Color.White;
            this.cropAreaCenterButton.IconDisable = null;
            this.cropAreaCenterButton.IconDown = null;
            this.cropAreaCenterButton.IconHover = null;
            this.cropAreaCenterButton.IconNormal = null;
            this.cropAreaCenterButton.IconOffest = -1;
            this.cropAreaCenterButton.IconTextMargin = 0;
            this.cropAreaCenterButton.IsChecked = false;
            this.cropAreaCenterButton.IsValiableWidth = false;
            this.cropAreaCenterButton.Location = new System.Drawing.Point(3, 317);
            this.cropAreaCenterButton.Name = "cropAreaCenterButton";
            this.cropAreaCenterButton.NormalDisableImage = null;
            this.cropAreaCenterButton.NormalDisableImageLeft = null;
            this.cropAreaCenterButton.NormalDisableImageRight = null;
            this.cropAreaCenterButton.NormalDownImage = null;
            this.cropAreaCenterButton.NormalDownImageLeft = null;
            this.cropAreaCenterButton.NormalDownImageRight = null;
            this.cropAreaCenterButton.NormalHoverImage = null;
            this.cropAreaCenterButton.NormalHoverImageLeft = null;
            this.cropAreaCenterButton.NormalHoverImageRight = null;
            this.cropAreaCenterButton.NormalImage = null;
            this.cropAreaCenterButton.NormalImageLeft = null;
            this.cropAreaCenterButton.NormalImageRight = null;
            this.cropAreaCenterButton.SelectDisableImage = null;
            this.cropAreaCenterButton.SelectDisableImageLeft = null;
            this.cropAreaCenterButton.SelectDisableImageRight = null;
            this.cropAreaCenterButton.SelectDownImage = null;
            this.cropAreaCenterButton.SelectDownImageLeft = null;
            this.cropAreaCenterButton.SelectDownImageRight = null;
            this.cropAreaCenterButton.Selected = false;
            this.cropAreaCenterButton.SelectHoverImage = null;
            this.cropAreaCenterButton.SelectHoverImageLeft = null;
            this.cropAreaCenterButton.SelectHoverImageRight = null;
            this.cropAreaCenterButton.SelectImage = null;
            this.cropAreaCenterButton.SelectImageLeft = null;
            this.cropAreaCenterButton.SelectImageRight = null;
            this.cropAreaCenterButton.Size = new System.Drawing.Size(292, 20);
            this.cropAreaCenterButton.TabIndex = 18;
            this.cropAreaCenterButton.Text = "*TrimmingFrameCentering";
            this.cropAreaCenterButton.Toggle = false;
            this.cropAreaCenterButton.UseVisualStyleBackColor = false;
            this.cropAreaCenterButton.VisibleText = true;
            this.cropAreaCenterButton.Click += new System.EventHandler(this.cropAreaCenterButton_Click);
            // 
            // revertButton
            // 
            this.revertButton.BorderColor = System.Drawing.Color.Empty;
            this.revertButton.DrawBorder = false;
            this.revertButton.Enabled = false;
            this.revertButton.IconDisable = null;
            this.revertButton.IconDown = null;
            this.revertButton.IconHover = null;
            this.revertButton.IconNormal = null;
            this.revertButton.IconOffest = -1;
            this.revertButton.IconTextMargin = 0;
            this.revertButton.IsChecked = false;
            this.revertButton.IsValiableWidth = false;
            this.revertButton.Location = new System.Drawing.Point(231, 5);
            this.revertButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.revertButton.Name = "revertButton";
            this.revertButton.NormalDisableImage = Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
            this.revertButton.NormalDisableImageLeft = null;
            this.revertButton.NormalDisableImageRight = null;
            this.revertButton.NormalDownImage = Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
            this.revertButton.NormalDownImageLeft = null;
            this.revertButton.NormalDownImageRight = null;
            this.revertButton.NormalHoverImage = Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
            this.revertButton.NormalHoverImageLeft = null;
            this.revertButton.NormalHoverImageRight = null;
            this.revertButton.NormalImage = Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
            this.revertButton.NormalImageLeft = null;
            this.revertButton.NormalImageRight = null;
            this.revertButton.SelectDisableImage = null;
            this.revertButton.SelectDisableImageLeft = null;
            this.revertButton.SelectDisableImageRight = null;
            this.revertButton.SelectDownImage = null;
            this.revertButton.SelectDownImageLeft = null;
            this.revertButton.SelectDownImageRight = null;
            this.revertButton.Selected = false;
            this.revertButton.SelectHoverImage = null;
            this.revertButton.SelectHoverImageLeft = null;
            this.revertButton.SelectHoverImageRight = null;
            this.revertButton.SelectImage = null;
            this.revertButton.SelectImageLeft = null;
            this.revertButton.SelectImageRight = null;
            this.revertButton.Size = new System.Drawing.Size(64, 20);
            this.revertButton.TabIndex = 1;
            this.revertButton.Tag = "ClearOrientation";
            this.revertButton.Toggle = false;
            this.revertButton.UseVisualStyleBackColor = true;
            this.revertButton.VisibleText = false;
            this.revertButton.Click += new System.EventHandler(this.revertButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.BorderColor = System.Drawing.Color.Empty;
            this.clearButton.DrawBorder = false;
            this.clearButton.Enabled = false;
            this.clearButton.IconDisable = null;
            this.clearButton.IconDown = null;
            this.clearButton.IconHover = null;
            this.clearButton.IconNormal = null;
            this.clearButton.IconOffest = -1;
            this.clearButton.IconTextMargin = 0;
            this.clearButton.IsChecked = false;
            this.clearButton.IsValiableWidth = false;
            this.clearButton.Location = new System.Drawing.Point(145, 5);
            this.clearButton.Name = "clearButton";
            this.clearButton.NormalDisableImage = null;
            this.clearButton.NormalDisableImageLeft = null;
            this.clearButton.NormalDisableImageRight = null;
            this.clearButton.NormalDownImage = null;
            this.clearButton.NormalDownImageLeft = null;
            this.clearButton.NormalDownImageRight = null;
            this.clearButton.NormalHoverImage = null;
            this.clearButton.NormalHoverImageLeft = null;
            this.clearButton.NormalHoverImageRight = null;
            this.clearButton.NormalImage = null;
            this.clearButton.NormalImageLeft = null;
            this.clearButton.NormalImageRight = null;
            this.clearButton.SelectDisableImage = null;
            this.clearButton.SelectDisableImageLeft = null;
            this.clearButton.SelectDisableImageRight = null;
            this.clearButton.SelectDownImage = null;
            this.clearButton.SelectDownImageLeft = null;
            this.clearButton.SelectDownImageRight = null;
            this.clearButton.Selected = false;
            this.clearButton.SelectHoverImage = null;
            this.clearButton.SelectHoverImageLeft = null;
            this.clearButton.SelectHoverImageRight = null;
            this.clearButton.SelectImage = null;
            this.clearButton.SelectImageLeft = null;
            this.clearButton.SelectImageRight = null;
            this.clearButton.Size = new System.Drawing.Size(80, 20);
            this.clearButton.TabIndex = 0;
            this.clearButton.Tag = "ClearOrientation";
            this.clearButton.Text = "*TrimmingClear";
            this.clearButton.Toggle = false;
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.VisibleText = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // cropRectXYWHPanel
            // 
            this.cropRectXYWHPanel.Controls.Add(this.ratioWNumeric);
            this.cropRectXYWHPanel.Controls.Add(this.colonLabel);
            this.cropRectXYWHPanel.Controls.Add(this.ratioHNumeric);
            this.cropRectXYWHPanel.Controls.Add(this.pointXLabel);
            this.cropRectXYWHPanel.Controls.Add(this.pointXNumeric);
            this.cropRectXYWHPanel.Controls.Add(this.pointYLabel);
            this.cropRectXYWHPanel.Controls.Add(this.pointYNumeric);
            this.cropRectXYWHPanel.Controls.Add(this.widthLabel);
            this.cropRectXYWHPanel.Controls.Add(this.widthNumeric);
            this.cropRectXYWHPanel.Controls.Add(this.heightLabel);
            this.cropRectXYWHPanel.Controls.Add(this.heightNumeric);
            this.cropRectXYWHPanel.Location = new System.Drawing.Point(0, 75);
            this.cropRectXYWHPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cropRectXYWHPanel.Name = "cropRectXYWHPanel";
            this.cropRectXYWHPanel.Size = new System.Drawing.Size(298, 76);
            this.cropRectXYWHPanel.TabIndex = 5;
            // 
            // circularXYRPanel
            // 
            this.circularXYRPanel.Controls.Add(this.circularInfoXYLabel);
            this.circularXYRPanel.Controls.Add(this.circularInfoXLabel);
            this.circularXYRPanel.Controls.Add(this.circularInfoXNumeric);
            this.circularXYRPanel.Controls.Add(this.circularInfoYLabel);
            this.circularXYRPanel.Controls.Add(this.circularInfoRadiusLabel);
            this.circularXYRPanel.Controls.Add(this.circularInfoYNumeric);
            this.circularXYRPanel.Controls.Add(this.circularInfoRadiusNumeric);
            this.circularXYRPanel.Controls.Add(this.circularInfoRadiusTrackBar);
            this.circularXYRPanel.Enabled = false;
            this.circularXYRPanel.Location = new System.Drawing.Point(0, 75);
            this.circularXYRPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.circularXYRPanel.Name = "circularXYRPanel";
            this.circularXYRPanel.Size = new System.Drawing.Size(298, 76);
            this.circularXYRPanel.TabIndex = 6;
            this.circularXYRPanel.Visible = false;
            // 
            // circularInfoXYLabel
            // 
            this.circularInfoXYLabel.AutoSize = true;
            this.circularInfoXYLabel.ForeColor = System.Drawing.Color.White;
            this.circularInfoXYLabel.Location = new System.Drawing.Point(18, 6);
            this.circularInfoXYLabel.Name = "circularInfoXYLabel";
            this.circularInfoXYLabel.Size = new System.Drawing.Size(122, 12);
            this.circularInfoXYLabel.TabIndex = 0;
            this.circularInfoXYLabel.Text = "*TrimmingCircleCenter";
            // 
            // circularInfoXLabel
            // 
            this.circularInfoXLabel.AutoSize = true;
            this.circularInfoXLabel.ForeColor = System.Drawing.Color.White;
            this.circularInfoXLabel.Location = new System.Drawing.Point(94, 7);
            this.circularInfoXLabel.Name = "circularInfoXLabel";
            this.circularInfoXLabel.Size = new System.Drawing.Size(59, 12);
            this.circularInfoXLabel.TabIndex = 1;
            this.circularInfoXLabel.Text = "*PositionX";
            // 
            // circularInfoXNumeric
            // 
            this.circularInfoXNumeric.Location = new System.Drawing.Point(117, 4);
            this.circularInfoXNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.circularInfoXNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.circularInfoXNumeric.Name = "circularInfoXNumeric";
            this.circularInfoXNumeric.Size = new System.Drawing.Size(64, 19);
            this.circularInfoXNumeric.TabIndex = 2;
            // 
            // circularInfoYLabel
            // 
            this.circularInfoYLabel.AutoSize = true;
            this.circularInfoYLabel.ForeColor = System.Drawing.Color.White;
            this.circularInfoYLabel.Location = new System.Drawing.Point(207, 8);
            this.circularInfoYLabel.Name = "circularInfoYLabel";
            this.circularInfoYLabel.Size = new System.Drawing.Size(59, 12);
            this.circularInfoYLabel.TabIndex = 3;
            this.circularInfoYLabel.Text = "*PositionY";
            // 
            // circularInfoRadiusLabel
            // 
            this.circularInfoRadiusLabel.AutoSize = true;
            this.circularInfoRadiusLabel.ForeColor = System.Drawing.Color.White;
            this.circularInfoRadiusLabel.Location = new System.Drawing.Point(18, 36);
            this.circularInfoRadiusLabel.Name = "circularInfoRadiusLabel";
            this.circularInfoRadiusLabel.Size = new System.Drawing.Size(123, 12);
            this.circularInfoRadiusLabel.TabIndex = 4;
            this.circularInfoRadiusLabel.Text = "*TrimmingCircleRadius";
            // 
            // circularInfoYNumeric
            // 
            this.circularInfoYNumeric.Location = new System.Drawing.Point(231, 4);
            this.circularInfoYNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.circularInfoYNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.circularInfoYNumeric.Name = "circularInfoYNumeric";
            this.circularInfoYNumeric.Size = new System.Drawing.Size(64, 19);
            this.circularInfoYNumeric.TabIndex = 4;
            // 
            // circularInfoRadiusNumeric
            // 
            this.circularInfoRadiusNumeric.Location = new System.Drawing.Point(231, 34);
            this.circularInfoRadiusNumeric.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.circularInfoRadiusNumeric.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.circularInfoRadiusNumeric.Name = "circularInfoRadiusNumeric";
            this.circularInfoRadiusNumeric.Size = new System.Drawing.Size(64, 19);
            this.circularInfoRadiusNumeric.TabIndex = 5;
            this.circularInfoRadiusNumeric.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // circularInfoRadiusTrackBar
            // 
            this.circularInfoRadiusTrackBar.AutoSize = false;
            this.circularInfoRadiusTrackBar.LargeChange = 1;
            this.circularInfoRadiusTrackBar.Location = new System.Drawing.Point(9, 56);
            this.circularInfoRadiusTrackBar.Maximum = 90;
            this.circularInfoRadiusTrackBar.Minimum = 8;
            this.circularInfoRadiusTrackBar.Name = "circularInfoRadiusTrackBar";
            this.circularInfoRadiusTrackBar.Size = new System.Drawing.Size(286, 20);
            this.circularInfoRadiusTrackBar.TabIndex = 6;
            this.circularInfoRadiusTrackBar.Tag = "";
            this.circularInfoRadiusTrackBar.TickFrequency = 0;
            this.circularInfoRadiusTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.circularInfoRadiusTrackBar.Value = 8;
            // 
            // trimmingSeparator
            // 
            this.trimmingSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trimmingSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.trimmingSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.trimmingSeparator.Location = new System.Drawing.Point(3, 343);
            this.trimmingSeparator.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.trimmingSeparator.Name = "trimmingSeparator";
            this.trimmingSeparator.Size = new System.Drawing.Size(292, 2);
            this.trimmingSeparator.TabIndex = 19;
            this.trimmingSeparator.TabStop = false;
            // 
            // recipeCopyPastePanel
            // 
            this.recipeCopyPastePanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.recipeCopyPastePanel.CanCopy = false;
            this.recipeCopyPastePanel.CanPaste = false;
            this.recipeCopyPastePanel.Location = new System.Drawing.Point(129, 343);
            this.recipeCopyPastePanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.recipeCopyPastePanel.Name = "recipeCopyPastePanel";
            this.recipeCopyPastePanel.Size = new System.Drawing.Size(166, 30);
            this.recipeCopyPastePanel.TabIndex = 20;
            // 
            // DAPToolPaletteTrimRotateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.revertButton);
            this.Controls.Add(this.trimmingLabel);
            this.Controls.Add(this.ratioLabel);
            this.Controls.Add(this.ratioComboBox);
            this.Controls.Add(this.cropRectXYWHPanel);
            this.Controls.Add(this.circularXYRPanel);
            this.Controls.Add(this.ratioSeparator);
            this.Controls.Add(this.arbitraryAngleLabel);
            this.Controls.Add(this.arbitraryAngleNumeric);
            this.Controls.Add(this.arbitraryAngleTrackBar);
            this.Controls.Add(this.angleSeparator);
            this.Controls.Add(this.boundaryCheckBox);
            this.Controls.Add(this.boundaryOpacityLabel);
            this.Controls.Add(this.boundaryOpacityTrackBar);
            this.Controls.Add(this.gridCheckBox);
            this.Controls.Add(this.gridSpaceLabel);
            this.Controls.Add(this.gridSpaceTrackBar);
            this.Controls.Add(this.cropAreaCenterButton);
            this.Controls.Add(this.trimmingSeparator);
            this.Controls.Add(this.recipeCopyPastePanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = "DAPToolPaletteTrimRotateView";
            this.Size = new System.Drawing.Size(298, 383);
            this.Tag = "トリミング";
            ((System.ComponentModel.ISupportInitialize)(this.arbitraryAngleNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointYNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointXNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratioHNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratioWNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSpaceTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryOpacityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbitraryAngleTrackBar)).EndInit();
            this.cropRectXYWHPanel.ResumeLayout(false);
            this.cropRectXYWHPanel.PerformLayout();
            this.circularXYRPanel.ResumeLayout(false);
            this.circularXYRPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoXNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoYNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoRadiusNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularInfoRadiusTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
