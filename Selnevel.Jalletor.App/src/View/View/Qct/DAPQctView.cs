/*
 * Runs the quick-check palette: preview zoom buttons, checkmark and rating controls, thumbnail
 * navigation, layout radio buttons, focus-frame toggle, rotation and info buttons. User input goes
 * out as requests on mainController events, and the controller's Notify callbacks, attached once
 * in the constructor, update the controls. Zoom state is spread over the selection flags of
 * fitButton, sameSizeButton and scaleButton, plus currentRegistryScale, which is the zoom
 * scaleButton applies and the combo box shows. The same-size flags are read inside
 * SetPreviewImageScale, so they must be set before the scale request that leads to it. Arrow-key
 * layout changes are held back until ProcessDialogKey finishes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq.Expressions;

using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dcf.Utility;

using DAPStringResources = DAPStrings.Properties.Resources;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.View.Qct
{
    /// <summary> クイックチェックパレットのビュークラス </summary>
    public partial class DAPQctView : DAPPaletteView
    {
        /// <summary>
        /// Zoom that scaleButton applies when clicked. It is also returned to the controller on
        /// request and kept in step with the combo selection and the button images by
        /// SetRegistryScale.
        /// </summary>
        private float currentRegistryScale;
        /// <summary>
        /// Written by NotifyChangeLayout from the layout manager's current mode.
        /// </summary>
        private DAPLayoutMode preLayoutMode;
        /// <summary>
        /// True only while ProcessDialogKey is inside its base call, so that layout changes caused
        /// by a key press are deferred.
        /// </summary>
        private bool doProcessDialogKey;
        /// <summary>
        /// Set when a layout radio button is checked during key processing; ProcessDialogKey then
        /// applies the layout once and clears the flag.
        /// </summary>
        private bool afterUpdateLayout;

        /// <summary>
        /// True only for the span of sameSizeButton_Click's scale request, so SetPreviewImageScale
        /// selects the same-size button when it runs inside that call.
        /// </summary>
        public bool isPushedSameSizeButton;
        /// <summary>
        /// Backed by the controller instead of a field, so the value survives beyond this view
        /// instance. It is set true by the same-size button and false by the scale button and the
        /// combo selection.
        /// </summary>
        public bool isPushedSameSizeButtonPrevious
        {
            get { return mainController.isPushedSameSizeButtonRightBefore; }
            set { mainController.isPushedSameSizeButtonRightBefore = value; }
        }
        #region 外部公開プロパティ

        /// <summary> 合焦枠表示状態 </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AFFrameVisible
        {
            // Read straight from the checkbox, so the property and the control never disagree.
            get
            {
                return GetAFFrameState();
            }
            // Acts only when the state differs. Assigning an equal value raises no change
            // notification.
            set
            {
                if (GetAFFrameState() != value)
                {
                    SetAFFrameState(value);
                    this.OnAFFramePropertyChanged();
                }
            }
        }
        #endregion

        /// <summary> 表示している画像が "編集中画像" かを判断する </summary>
        protected override bool IsEditing
        {
            get
            {
                // 既存実装では、常に false が返ります。
                return false;
            }
        }

        /// <summary>
        /// プレビュー画像表示倍
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float PreviewImageScale
        {
            // Derived from which zoom button is selected rather than stored.
            get
            {
                return GetPreviewImageScale();
            }
            // Float equality decides whether anything happens. When the value changes, the buttons
            // are reselected and a property-changed notification is raised.
            set
            {
                if (GetPreviewImageScale() != value)
                {
                    SetPreviewImageScale(value);
                    this.OnImageScalePropertyChanged();
                }
            }
        }

        /// <summary> サムネイル画像ID検査オブジェクト </summary>
        private DCFValidation thumbnailIdValidator = new DCFValidation();
        
        /// <summary>
        /// コンストラクタ．
        /// </summary>
        /// <param name="mainController">DAPコントローラ</param>
        /// <param name="name">ビュー名</param>
        public DAPQctView(DAPController mainController, string name)
            : base(mainController, name)
        {
            // Must run first, because every later step reads or writes designer controls.
            InitializeComponent();

            BackColor = DAPConst.ControlBackColor;

            SetText();

            // Only acts if the checkbox is currently checked, because the setter skips equal
            // values.
            this.AFFrameVisible = false;

            // Handlers are attached before the first scale request below, so any notification that
            // request raises can reach this view.
            AddNotifyEventHadler();
            RegisterDisableControl();

            // Sets the starting zoom through the controller. SetRegistryScale then sets the zoom
            // that scaleButton will use and picks its images.
            ChangePreviewImageScale(DAPConst.DefaultPreviewImageScaleForQct);
            SetRegistryScale(DAPConst.DefaultPreviewRegistryScaleForQct);

            // QctScaleComboBox
            string[] toselectString = new string[]
            {
                    DAPStringResources.LOCAL1003,
                    DAPStringResources.LOCAL1004,
                    DAPStringResources.LOCAL1005,
                    DAPStringResources.LOCAL1293,
                    DAPStringResources.LOCAL1006,
                    DAPStringResources.LOCAL1007,
                    DAPStringResources.LOCAL1008
            };

            // BeginUpdate and EndUpdate bracket the item reload. The finally block ensures
            // EndUpdate still runs if measuring or filling throws.
            try
            {
                qcScaleComboBox.BeginUpdate();
                qcScaleComboBox.Items.Clear();
                qcScaleComboBox.Items.AddRange(toselectString);
                // Setting the index here runs before SelectionChangeCommitted is wired to anything
                // user-driven, and programmatic assignment does not raise that event, so no scale
                // request is sent.
                qcScaleComboBox.SelectedIndex = 0;
                // Sizes the list so all seven entries show without scrolling.
                // qcScaleComboBox_MeasureItem uses this count to compute DropDownHeight.
                qcScaleComboBox.MaxDropDownItems = toselectString.Length;
                Graphics g = qcScaleComboBox.CreateGraphics();
                int width = 0;
                foreach (string s in qcScaleComboBox.Items)
                {
                    // The widest item text in the UI font decides the list width.
                    width = (int)Math.Max(width, g.MeasureString(s, JALLETORFont.DefaultUIFont).Width);
                }
                // Adds room for the side margins that qcScaleComboBox_DrawItem reserves, one
                // scaleSelectButton width on each side. For example, with text 40 px wide and the
                // 18 px button: 40 + 3 + 36 = 79.
                qcScaleComboBox.DropDownWidth = width + 3 + scaleSelectButton.Width * 2;
                g.Dispose();
                qcScaleComboBox.BackColor = DAPConst.ControlBackColor;
            }
            finally
            {
                qcScaleComboBox.EndUpdate();
            }

            // QctScaleComboBoxの最小表示幅を確保
            if (qcScaleComboBox.DropDownWidth < scaleButton.Width + scaleSelectButton.Width)
            {
                // Keeps the list at least as wide as scaleButton plus scaleSelectButton, for
                // example 45 + 18 = 63 px.
                qcScaleComboBox.DropDownWidth = scaleButton.Width + scaleSelectButton.Width;
            }

            // Moves the hidden combo so its list's right edge lines up with scaleSelectButton's
            // right edge and its bottom matches scaleButton's bottom. For example, a DropDownWidth
            // of 79 gives X = 233 − 79 + 45 + 18 = 217, so 217 + 79 = 296, which is the button's
            // right edge.
            qcScaleComboBox.Location = new Point(
                    scaleButton.Location.X - qcScaleComboBox.DropDownWidth + scaleButton.Width + scaleSelectButton.Width,
                    scaleButton.Location.Y + scaleButton.Height - qcScaleComboBox.Height);
        }

        #region イベントハンドラ

        /// <summary>
        /// フルスクリーン ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void fullScreenButton_Click(object sender, EventArgs e)
        {
            // The full-screen state comes back through NotifyFullScreenChanged, which relabels
            // this button.
            DAPLayoutManager.Instance.ChangeFullScreen();
        }

        /// <summary>
        /// FiT ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void fitButton_Click(object sender, EventArgs e)
        {
            // Button selection is not set here. It follows from SetPreviewImageScale when the
            // scale notification returns.
            ChangePreviewImageScale(JALLETORPreviewRegistryScales.ScaleFit);
            OnImageScalePropertyChanged();
        }

        /// <summary>
        /// １／１ ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void sameSizeButton_Click(object sender, EventArgs e)
        {
            // The flag has to be true during the request, so that SetPreviewImageScale selects the
            // same-size button if the notification comes back synchronously. It is reset right
            // after.
            this.isPushedSameSizeButton = true;
            ChangePreviewImageScale(JALLETORPreviewRegistryScales.Scale100);
            this.isPushedSameSizeButton = false;
            // Left true so that later scale notifications that are not Fit keep the same-size
            // button selected. Scale button and combo choices clear it.
            this.isPushedSameSizeButtonPrevious = true;
            OnImageScalePropertyChanged();
        }

        /// <summary>
        /// 表示倍率ボタン(左下の小さなプレビューエリアのボタン)クリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scaleButton_Click(object sender, EventArgs e)
        {
            // Cleared first so that SetPreviewImageScale selects scaleButton rather than keeping
            // same-size selected.
            this.isPushedSameSizeButtonPrevious = false;
            // Reapplies the last registered zoom, not a fixed value.
            ChangePreviewImageScale(currentRegistryScale);
            OnImageScalePropertyChanged();
        }

        /// <summary>
        /// The combo box is hidden. This button only opens or closes its drop-down list, and the
        /// DropDown and DropDownClosed handlers mirror that state onto the button.
        /// </summary>
        private void scaleSelectButton_Click(object sender, EventArgs e)
        {
            qcScaleComboBox.DroppedDown = !qcScaleComboBox.DroppedDown;
        }

        /// <summary>
        /// Checkmark ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void checkmarkButton_Click(object sender, EventArgs e)
        {
            // The clear button shares this handler and falls through to 0, which requests that the
            // checkmark be removed.
            int checkmark =
                sender == checkmark1Button ? 1 :
                sender == checkmark2Button ? 2 :
                sender == checkmark3Button ? 3 :
                sender == checkmark4Button ? 4 :
                sender == checkmark5Button ? 5 : 0;

            // Only a request is sent here. The button highlight is updated later through
            // UpdateCheckmark when the controller notifies.
            mainController.EventChangeCheckmark.Request(checkmark, false);
        }

        /// <summary>
        /// Rating Rejectボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ratingRejectButton_Click(object sender, EventArgs e)
        {
            // Toggles between reject (−1) and no rating (0). Any rating from 1 upward also becomes
            // reject.
            ratingSlider.Stage = ratingSlider.Stage == -1 ? 0 : -1;
        }

        /// <summary>
        /// 移動系ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void moveToFocusButton_Click(object sender, EventArgs e)
        {
            // Only the four move buttons are wired here. Current is a fallback and never produces
            // a request.
            DAPClickedGo clickedGo
                = sender == moveToFirstButton ? DAPClickedGo.First
                : sender == moveToPrevButton ? DAPClickedGo.Prev
                : sender == moveToNextButton ? DAPClickedGo.Next
                : sender == moveToLastButton ? DAPClickedGo.Last
                : DAPClickedGo.Current;

            if (clickedGo != DAPClickedGo.Current)
            {
                mainController.EventClickedGo.Request(clickedGo, string.Empty, false);
            }
        }

        /// <summary>
        /// layoutRadioButton チェック変更 イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void layoutRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked.
            // Acting only on the checked one gives one layout update per switch.
            if ((sender == bottomLayoutRadioButton || sender == leftLayoutRadioButton) && ((RadioButton)sender).Checked)
            {
                // During keyboard navigation the change is deferred to the end of
                // ProcessDialogKey, so the layout request does not run in the middle of the base
                // key handling.
                if (doProcessDialogKey)
                {
                    this.afterUpdateLayout = true;
                }
                else
                {
                    // The current state of the bottom radio button decides the layout, whichever
                    // button raised the event.
                    UpdateLayout(bottomLayoutRadioButton.Checked);
                }
            }
        }

        /// <summary>
        /// 合焦枠表示 チェック変更 イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void afFrameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the checkbox's new state, read through the property, to the controller and
            // then raises the property notification.
            mainController.EventSetAFFrameVisible.Request(this.AFFrameVisible, true);
            this.OnAFFramePropertyChanged();
        }

        /// <summary>
        /// 情報を見る ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void metaInfoButton_Click(object sender, EventArgs e)
        {
            // Asks for the opposite of the saved window visibility, so repeated clicks toggle the
            // window.
            mainController.EventContextMenuShowImageInfoWindow.Request(!Settings.Default.ImageInfoWindowVisible);
        }

        /// <summary>
        /// 左回転 ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void leftRotateButton_Click(object sender, EventArgs e)
        {
            // false asks the controller for a left rotation; rightRotateButton_Click sends true.
            mainController.EventSetPropertyDataOrientation.Request(false);
        }

        /// <summary>
        /// 右回転 ボタン クリック
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rightRotateButton_Click(object sender, EventArgs e)
        {
            mainController.EventSetPropertyDataOrientation.Request(true);
        }
        #endregion

        /// <summary>
        /// 文字列設定
        /// </summary>
        private void SetText()
        {
            fullScreenButton.Text = DAPStringResources.LOCAL0373;
            thumbnailPositionLabel.Text = DAPStringResources.LOCAL0374;
            bottomLayoutRadioButton.Text = DAPStringResources.LOCAL0375;
            leftLayoutRadioButton.Text = DAPStringResources.LOCAL0376;
            checkmarkClearButton.Text = DAPStringResources.LOCAL0377;
            ratingRejectButton.Text = DAPStringResources.LOCAL0966;
            afFrameCheckBox.Text = DAPStringResources.LOCAL0997;
            metaInfoButton.Text = DAPStringResources.LOCAL0958;
            // The index label gets a 12 pt bold font in the control's family. The other controls
            // only get localized text.
            thumbnailIndexLabel.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
        }

        /// <summary> 制御対象のボタンを登録 </summary>
        private void RegisterDisableControl()
        {
            // 未対応ファイル、動画ファイル、無効ファイルの場合の制御対象を登録
            RegisterDisableTargetItem(DAPTargetDisableConditions.NotSupportedFile | DAPTargetDisableConditions.IsMovieFile | DAPTargetDisableConditions.IsInvalidFile,
                new Control[] { checkmark1Button, checkmark2Button, checkmark3Button, checkmark4Button, checkmark5Button, checkmarkClearButton, ratingSlider, ratingRejectButton, leftRotateButton, rightRotateButton });

            // フルスクリーンの場合の制御対象を登録
            RegisterDisableTargetItem(DAPTargetDisableConditions.FullScreen,
                new Control[] { thumbnailPositionLabel, bottomLayoutRadioButton, leftLayoutRadioButton });

            // 最初のサムネイルが合焦の場合の制御対象を登録
            RegisterDisableTargetItem(DAPTargetDisableConditions.FirstThumbnailFocus,
                new Control[] { moveToFirstButton, moveToPrevButton });

            // 最後のサムネイルが合焦の場合の制御対象を登録
            RegisterDisableTargetItem(DAPTargetDisableConditions.LastThumbnailFocus,
                new Control[] { moveToNextButton, moveToLastButton });
        }

        /// <summary> NotifyイベントにEventHandlerを登録していく </summary>
        private void AddNotifyEventHadler()
        {
            // Entering quick-check mode resets the zoom; leaving it hides the focus frame.
            mainController.EventChangeMode.Notify += NotifyChangeMode;

            mainController.EventChangeLayout.Notify += NotifyChangeLayout;
            mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;

            // ホスト側のイベント
            mainController.EventChangeCheckmark.Notify += UpdateCheckmark;
            mainController.EventChangeRating.Notify += UpdateRating;

            // Lets the controller read currentRegistryScale on demand.
            mainController.EventGetPreviewRegistryScaleForQct.Notify += NotifyGetPreviewRegistryScaleForQct;   //イベントを紐付け
            // Attached to NotifyQct rather than Notify, so this view receives the quick-check
            // scale notifications of this event.
            mainController.EventChangePreviewImageScale.NotifyQct += NotifyChangePreviewImageScale;   //イベントを紐付け

            mainController.EventFullScreenChanged.Notify += NotifyFullScreenChanged;
            mainController.EventGetQuickCheckPaletteRatio.Notify += NotifyGetQuickCheckPaletteRatio;

            // The index label is refreshed whenever the thumbnail list is rebuilt, because its
            // total and position may change.
            mainController.NotifyCompleteThumbnailList += NotifyCompleteThumbnailList;

            // Data I/F
            mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            // Both property callbacks are filtered through thumbnailIdValidator, so only updates
            // for the focused image reach the buttons.
            mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;

            // ユーザ操作
            ratingSlider.ChangeStageHandler += NotifyChangeStageHandler;
        }

        /// <summary>
        /// モード変更通知ハンドラ
        /// </summary>
        /// <param name="mode">モード</param>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            // Every entry into quick-check mode shows the image fitted and resets the scale button
            // to 50%, whatever was used before.
            if (mode == DAPLayoutMode.QuickCheck)
            {
                ChangePreviewImageScale(JALLETORPreviewRegistryScales.ScaleFit);
                SetRegistryScale(JALLETORPreviewRegistryScales.Scale50);
            }
            else
            {
                // The focus frame is turned off whenever another mode is entered.
                this.AFFrameVisible = false;
            }
        }

        /// <summary>
        /// レイアウト変更通知ハンドラ
        /// </summary>
        /// <param name="layoutType">レイアウトタイプ</param>
        private void NotifyChangeLayout(DAPLayoutType layoutType)
        {
            // Radio states are synced only in quick-check mode. Assigning Checked can re-enter
            // layoutRadioButton_CheckedChanged, which requests the same layout again.
            if (DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                if (layoutType == DAPLayoutType.QuickMultiBottom)
                {
                    bottomLayoutRadioButton.Checked = true;
                }
                else if (layoutType == DAPLayoutType.QuickMultiLeft)
                {
                    leftLayoutRadioButton.Checked = true;
                }
            }

            this.preLayoutMode = DAPLayoutManager.Instance.CurrentLayoutMode;
        }

        /// <summary>
        /// サムネイル選択変更通知ハンドラ
        /// </summary>
        /// <param name="image">フォーカス画像情報</param>
        /// <param name="images">選択画像情報一覧</param>
        /// <param name="args">引数</param>
        private void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] images, JALLETORThumbnailSelectChangedArgs args)
        {
            // Selection-only changes leave the display alone. Only a change of focus refreshes it.
            if (!args.IsFocusChanged)
            {
                return;
            }

            if (DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                DisplayThumbnailIndex(image);

                if (image != null && images != null)
                {
                    // With several images selected, checkmark and rating show 0, but the reject
                    // button still follows the focused image. For example, two images selected
                    // with focus rated −1 gives slider 0 and reject highlighted.
                    SetCheckmark(images.Length == 1 ? image.Checkmark : 0);
                    SetRating(images.Length == 1 ? image.Rating : 0, (image.Rating == -1));
                }
                else
                {
                    SetCheckmark(0);
                    SetRating(0, false);
                }
            }

            if (image != null)
            {
                // Remembers the focused image and its ID for the property callbacks. This happens
                // even outside quick-check mode.
                thumbnailIdValidator.Set(image, images, new ulong[] { image.ThumbnailID });
            }
            else
            {
                thumbnailIdValidator.Clear();
            }
        }

        /// <summary>
        /// QCT用プレビュー倍率の取得
        /// </summary>
        /// <returns>QCT用プレビュー倍率</returns>
        private float NotifyGetPreviewRegistryScaleForQct()
        {
            // Returns the scale button's zoom even when Fit or 100% is active.
            return currentRegistryScale;
        }

        /// <summary>
        /// プレビュー表示倍率変更通知
        /// </summary>
        /// <param name="scale">表示倍率</param>
        private void NotifyChangePreviewImageScale(float scale)
        {
            // The property setter updates only when the value differs. The direct call after it
            // reselects buttons even when the value is equal.
            this.PreviewImageScale = scale;
            SetPreviewImageScale(scale);
        }

        /// <summary>
        /// フルスクリーン変更通知ハンドラ
        /// </summary>
        /// <param name="isFullScreen">フルスクリーンかどうか</param>
        private void NotifyFullScreenChanged(bool isFullScreen)
        {
            // ボタンの表示切り替え
            fullScreenButton.Text = isFullScreen ? DAPStringResources.LOCAL1041 : DAPStringResources.LOCAL0373;
        }

        /// <summary>
        /// サムネイル一覧完了通知ハンドラ
        /// </summary>
        /// <param name="thumbnailList">サムネイルリスト</param>
        /// <param name="isCustomSorted">ソート有無</param>
        /// <param name="folderChanged">フォルダ変更有無</param>
        private void NotifyCompleteThumbnailList(List<DSFImage> thumbnailList, bool isCustomSorted, bool folderChanged)
        {
            // サムネイルのIndex表示
            DisplayThumbnailIndex(mainController.FocusThumbnail);
        }

        /// <summary>
        /// サムネイル プロパティ読み込み完了ハンドラ
        /// </summary>
        /// <param name="tid">サムネイルID</param>
        private void NotifyReadyPropertyThumbnail(ulong tid)
        {
            // Ignores thumbnail IDs the validator does not recognize.
            if (!thumbnailIdValidator.Check(tid))
            {
                return;
            }

            DSFImage image = thumbnailIdValidator.GetFocusImage();
            // Property load completions for other thumbnails are ignored. Only the focused one
            // updates the display.
            if (image == null || image.ThumbnailID != tid)
            {
                return;
            }

            // Checkmark and rating are read from the controller's focus values, not from the
            // loaded image.
            UpdateCheckmark();
            UpdateRating();
        }

        /// <summary>
        /// サムネイルのプロパティ情報変更ハンドラ
        /// </summary>
        /// <param name="image">対象画像</param>
        private void NotifyPropertyChangedThumbnail(DSFImage image)
        {
            DSFImage focusThumbnail = thumbnailIdValidator.GetFocusImage();
            // Compares by reference with the validator's focus image, so an equal but separate
            // instance is ignored.
            if (focusThumbnail == null || focusThumbnail != image)
            {
                // 対象画像ではないので処理しない
                return;
            }

            UpdateCheckmark();
            UpdateRating();
        }

        /// <summary>
        /// レーティング ステージ変更完了ハンドラ
        /// </summary>
        /// <param name="val">段階値</param>
        /// <param name="changing">変更中フラグ</param>
        private void NotifyChangeStageHandler(int val, bool changing)
        {
            // Intermediate slider positions during a drag are not sent. Only the final stage
            // becomes a rating request.
            if (!changing)
            {
                mainController.EventChangeRating.Request(val, changing);
            }
        }

        /// <summary>
        /// QCTパレットの縦横比取得通知
        /// </summary>
        /// <returns>パレットの表示倍率</returns>
        private float NotifyGetQuickCheckPaletteRatio()
        {
            // Fit wins, then the scale button's zoom. Every other case, including same size,
            // returns 100.
            return fitButton.Selected ? JALLETORPreviewRegistryScales.ScaleFit : scaleButton.Selected ? currentRegistryScale : JALLETORPreviewRegistryScales.Scale100;
        }

        /// <summary>
        /// レイアウト変更
        /// </summary>
        /// <param name="isBottomLayout">下ならTrue, 左ならFalse</param>
        private void UpdateLayout(bool isBottomLayout)
        {
            // The controller gets the layout request first, and only then are the context menu and
            // panel check states refreshed.
            if (isBottomLayout)
            {
                mainController.EventContextMenuLayoutChanged.Request(DAPLayoutType.QuickMultiBottom);
            }
            else
            {
                mainController.EventContextMenuLayoutChanged.Request(DAPLayoutType.QuickMultiLeft);
            }

            DAPLayoutManager.Instance.ContextMenuPaneChecked();
            mainController.EventContextMenuThumbnailControlPanelVisibleChecked.Request();
            mainController.EventContextMenuPreviewControlPanelVisibleChecked.Request();
        }

        /// <summary>
        /// プレビュー画像の表示倍率を変更する
        /// </summary>
        /// <param name="scale">プレビュー画像の表示倍率[%]</param>
        private void ChangePreviewImageScale(float scale)
        {
            // Only the controller is asked to change the zoom. Button selection changes later in
            // SetPreviewImageScale.
            mainController.EventChangePreviewImageScale.Request(scale, false, true);
        }

        /// <summary>
        /// プレビュー画像の表示倍率を取得する
        /// </summary>
        /// <returns>プレビュー画像の表示倍率[%]</returns>
        private float GetPreviewImageScale()
        {
            // Priority is Fit, then same size (100), then the scale button's zoom. If none is
            // selected, the quick-check default is returned.
            float scale = fitButton.Selected ? JALLETORPreviewRegistryScales.ScaleFit : sameSizeButton.Selected ? JALLETORPreviewRegistryScales.Scale100 : scaleButton.Selected ? currentRegistryScale : DAPConst.DefaultPreviewImageScaleForQct;

            return scale;
        }

        /// <summary>
        /// プレビュー画像の登録スケールを設定する
        /// </summary>
        /// <param name="scale">プレビュー画像の表示倍率[%]</param>
        private void SetPreviewImageScale(float scale)
        {
            bool isFitSelected = scale == (JALLETORPreviewRegistryScales.ScaleFit);
            // Same size counts as chosen either during sameSizeButton_Click's request or, for any
            // scale that is not Fit, while the same-size flag is set on the controller.
            bool isSameSizeSelected = isPushedSameSizeButton;

            fitButton.Selected = isFitSelected;
            sameSizeButton.Selected = isSameSizeSelected || (!isFitSelected && isPushedSameSizeButtonPrevious);
            // Exactly one of same size or scale is selected whenever Fit is not, so the three
            // toggle buttons act as a group.
            scaleButton.Selected = !isFitSelected && !sameSizeButton.Selected;
            this.Refresh();
            // The zoom is registered only when the scale button ends up selected. Fit and 100%
            // leave currentRegistryScale unchanged, so the scale button still returns the user's
            // last zoom.
            if (!isFitSelected && !sameSizeButton.Selected)
            {
                SetRegistryScale(scale);
            }
        }
        
        /// <summary>
        /// 現在のScaleを設定する
        /// </summary>
        /// <param name="newScale">表示倍率</param>
        private void SetRegistryScale(float newScale)
        {
            currentRegistryScale = newScale;

            ChangeBitmapButtonScale(newScale);

            // Skipped while the combo is still empty, as during the first call in the constructor,
            // before its items are added.
            if (qcScaleComboBox.Items.Count != 0)
            {
                // Selects the combo entry at the position of the matching value. Assigning
                // SelectedIndex does not raise SelectionChangeCommitted, so this sends no new
                // scale request. If nothing matches, the selection stays as it was.
                for (int i = 0; i < JALLETORPreviewRegistryScales.Values.Length; i++)
                {
                    if (JALLETORPreviewRegistryScales.Values[i] == newScale)
                    {
                        qcScaleComboBox.SelectedIndex = i;
                        break;
                    }
                }               
            }

        }
        /// <summary>
        /// プレビュー倍率に応じて、画像を差し替える
        /// </summary>
        /// <param name="newScale">プレビュー表示倍率</param>
        private void ChangeBitmapButtonScale(float newScale)
        {
            // The 50% images are the default, so a scale that matches none of the checks below
            // shows as 50.
            Bitmap disableImage = Resources.Palette_QCheck_50_D;
            Bitmap downImage = Resources.Palette_QCheck_50_C;
            Bitmap hoverImage = Resources.Palette_QCheck_50_R;
            Bitmap selectImage = Resources.Palette_QCheck_50_S;
            Bitmap normalImage = Resources.Palette_QCheck_50_N;

            // Each branch matches a fixed scale with CompareScale and picks that zoom's five state
            // images.
            if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale12_5))
            {
                disableImage = Resources.Palette_QCheck_12_5_D;
                downImage = Resources.Palette_QCheck_12_5_C;
                hoverImage = Resources.Palette_QCheck_12_5_R;
                selectImage = Resources.Palette_QCheck_12_5_S;
                normalImage = Resources.Palette_QCheck_12_5_N;

            }
            else if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale25))
            {
                disableImage = Resources.Palette_QCheck_25_D;
                downImage = Resources.Palette_QCheck_25_C;
                hoverImage = Resources.Palette_QCheck_25_R;
                selectImage = Resources.Palette_QCheck_25_S;
                normalImage = Resources.Palette_QCheck_25_N;

            }
            else if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale50))
            {
                disableImage = Resources.Palette_QCheck_50_D;
                downImage = Resources.Palette_QCheck_50_C;
                hoverImage = Resources.Palette_QCheck_50_R;
                selectImage = Resources.Palette_QCheck_50_S;
                normalImage = Resources.Palette_QCheck_50_N;
            }
            else if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale100))
            {
                disableImage = Resources.Palette_QCheck_100_D;
                downImage = Resources.Palette_QCheck_100_C;
                hoverImage = Resources.Palette_QCheck_100_R;
                selectImage = Resources.Palette_QCheck_100_S;
                normalImage = Resources.Palette_QCheck_100_N;
            }
            else if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale200))
            {
                disableImage = Resources.Palette_QCheck_200_D;
                downImage = Resources.Palette_QCheck_200_C;
                hoverImage = Resources.Palette_QCheck_200_R;
                selectImage = Resources.Palette_QCheck_200_S;
                normalImage = Resources.Palette_QCheck_200_N;

            }
            else if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale300))
            {
                disableImage = Resources.Palette_QCheck_300_D;
                downImage = Resources.Palette_QCheck_300_C;
                hoverImage = Resources.Palette_QCheck_300_R;
                selectImage = Resources.Palette_QCheck_300_S;
                normalImage = Resources.Palette_QCheck_300_N;
            }
            else if (newScale.CompareScale(JALLETORPreviewRegistryScales.Scale400))
            {
                disableImage = Resources.Palette_QCheck_400_D;
                downImage = Resources.Palette_QCheck_400_C;
                hoverImage = Resources.Palette_QCheck_400_R;
                selectImage = Resources.Palette_QCheck_400_S;
                normalImage = Resources.Palette_QCheck_400_N;
            }

            // Normal and selected states share the disabled and pressed images. Selected and
            // selected-hover use the S image, while normal hover uses R.
            scaleButton.NormalDisableImage = disableImage;
            scaleButton.NormalDownImage = downImage;
            scaleButton.NormalHoverImage = hoverImage;
            scaleButton.NormalImage = normalImage;
            scaleButton.SelectDisableImage = disableImage;
            scaleButton.SelectDownImage = downImage;
            scaleButton.SelectHoverImage = selectImage;
            scaleButton.SelectImage = selectImage;
            scaleButton.Refresh();
        }

        /// <summary>
        /// サムネイル上で何番目かを表示する
        /// </summary>
        /// <param name="image">画像情報</param>
        private void DisplayThumbnailIndex(DSFImage image)
        {
            // −1 means not found and shows as "-" before the total.
            int index = -1;
            // An empty list shows "-/-".
            if(mainController.ThumbnailList.Count <= 0)
            {
                thumbnailIndexLabel.Text = "-/-";
                return;
            }

            string numAllImage = "/" + mainController.ThumbnailList.Count;
            if(image != null)
            {
                // Searches the list by thumbnail ID, so a different instance of the same image is
                // still found.
                index = mainController.ThumbnailList.FindIndex(i => i.ThumbnailID == image.ThumbnailID);
            }
            // One-based display. For example, index 4 of 20 gives "5/20", and an image that is
            // missing or null gives "-/20".
            thumbnailIndexLabel.Text = index >= 0 ? (index + 1) + numAllImage : "-" + numAllImage;
        }

        /// <summary>
        /// Checkmark表示
        /// </summary>
        private void UpdateCheckmark()
        {
            SetCheckmark(mainController.FocusCheckmark);
        }

        /// <summary>
        /// Checkmark表示
        /// </summary>
        /// <param name="check">Checkmark値</param>
        private void SetCheckmark(int check)
        {
            // All five are cleared first, so a value outside 1 to 5, such as 0, leaves none
            // selected.
            checkmark1Button.Selected = false;
            checkmark2Button.Selected = false;
            checkmark3Button.Selected = false;
            checkmark4Button.Selected = false;
            checkmark5Button.Selected = false;
            switch (check)
            {
                case 1: checkmark1Button.Selected = true; break;
                case 2: checkmark2Button.Selected = true; break;
                case 3: checkmark3Button.Selected = true; break;
                case 4: checkmark4Button.Selected = true; break;
                case 5: checkmark5Button.Selected = true; break;
            }
            // Selected is changed without a repaint here, so each button is invalidated to show
            // the new state.
            checkmark1Button.Invalidate();
            checkmark2Button.Invalidate();
            checkmark3Button.Invalidate();
            checkmark4Button.Invalidate();
            checkmark5Button.Invalidate();
        }

        /// <summary>
        /// rating表示
        /// </summary>
        private void UpdateRating()
        {
            int rating = mainController.FocusRating;

            // A rating of −1 is shown as reject, with the reject button selected.
            SetRating(rating, rating == -1);
        }

        /// <summary>
        /// Rating表示
        /// </summary>
        /// <param name="rating">Rating値</param>
        /// <param name="selected">選択状態</param>
        private void SetRating(int rating, bool selected)
        {
            // The rating is written through StageInternal, while ratingRejectButton_Click writes
            // Stage.
            ratingSlider.StageInternal = rating;

            ratingRejectButton.Selected = selected;
            ratingRejectButton.Invalidate();
        }

        /// <summary>
        /// 合焦枠表示状態の取得
        /// </summary>
        /// <returns>合焦枠表示状態</returns>
        private bool GetAFFrameState()
        {
            return afFrameCheckBox.Checked;
        }

        /// <summary>
        /// 合焦枠表示状態の設定
        /// </summary>
        /// <param name="state">合焦枠表示状態</param>
        private void SetAFFrameState(bool state)
        {
            afFrameCheckBox.Checked = state;
            // Repaints the whole palette after the checkbox changes.
            this.Refresh();
        }

        /// <summary>
        /// Pumps pending messages, then opens a modal popup for the given view just under the
        /// clicked bitmap button. A sender that is not a DAPBitmapButton shows nothing.
        /// </summary>
        private void ShowPopupDialog(object sender, DAPView view)
        {
            Application.DoEvents();

            DAPBitmapButton senderBtn = sender as DAPBitmapButton;
            if (senderBtn == null)
            {
                return;
            }
            Point ddMenuPoint = new Point(senderBtn.Left, senderBtn.Bottom);
            // The popup's position is the button's bottom-left corner converted to screen
            // coordinates. The using block disposes the dialog after ShowDialog returns.
            using (DAPPopupDlg dialog = new DAPPopupDlg(mainController, view, FormStartPosition.Manual, senderBtn.Parent.PointToScreen(ddMenuPoint)))
            {
                dialog.ShowDialog();
            }
        }
        
        /// <summary>
        /// 指定したキーが処理されているかを処理する
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Marks the key-processing window, so a radio change caused by the key is only
            // recorded in afterUpdateLayout.
            this.doProcessDialogKey = true;

            // The base call still runs for every key, even when its result is replaced below.
            bool processed = base.ProcessDialogKey(keyData);

            // In this class the check always passes.
            if (this.EffectiveKeyLeftRight())
            {
                // Arrows, 0 to 5 and X are reported as not handled, and every other key as
                // handled, whatever the base returned.
                processed = !(keyData == (Keys.Left) ||
                    keyData == (Keys.Right) ||
                    keyData == (Keys.Up) ||
                    keyData == (Keys.Down) ||
                    keyData == (Keys.D0) ||
                    keyData == (Keys.D1) ||
                    keyData == (Keys.D2) ||
                    keyData == (Keys.D3) ||
                    keyData == (Keys.D4) ||
                    keyData == (Keys.D5) ||
                    keyData == (Keys.X));
            }

            // Applies any layout change that was deferred during the base call, exactly once,
            // after key handling ends.
            if (this.afterUpdateLayout)
            {
                UpdateLayout(bottomLayoutRadioButton.Checked);
                this.afterUpdateLayout = false;
            }

            this.doProcessDialogKey = false;

            return processed;
        }

        /// <summary> 左右キー操作が有効かどうか </summary>
        /// <returns>有効(true)/無効(false)</returns>
        protected override bool EffectiveKeyLeftRight()
        {
            // Always true here, so ProcessDialogKey always uses its own key list.
            return true;
        }
        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        private void OnAFFramePropertyChanged()
        {
            // Builds the expression this => this.AFFrameVisible from the getter's MethodInfo, so
            // GetMemberName can read the property name from it.
            ParameterExpression pe = Expression.Parameter(typeof(DAPQctView), "this");

            // プロパティ名を取得(プロパティ名を変更した場合に対応出来るように、このような処理にしています)
            var propertyName = JALLETORExtension.GetMemberName<DAPQctView, bool>(
                this, Expression.Lambda<Func<DAPQctView, bool>>(Expression.Property(pe, typeof(DAPQctView).GetMethod("get_AFFrameVisible")), pe));

            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Same pattern as OnAFFramePropertyChanged, but for PreviewImageScale with a float result.
        /// </summary>
        private void OnImageScalePropertyChanged()
        {
            ParameterExpression pe = Expression.Parameter(typeof(DAPQctView), "this");

            // プロパティ名を取得(プロパティ名を変更した場合に対応出来るように、このような処理にしています)
            var propertyName = JALLETORExtension.GetMemberName<DAPQctView, float>(
                this, Expression.Lambda<Func<DAPQctView, float>>(Expression.Property(pe, typeof(DAPQctView).GetMethod("get_PreviewImageScale")), pe));

            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Qct Scale Control Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qcScaleComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is −1 when there is no item to draw.
            if (e.Index == -1)
            {
                return;
            }
            e.DrawBackground();
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;

            ComboBox cmb = sender as ComboBox;
            // SelectedItemならばItem背景色を他と変える
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // The selected entry gets a gray (110, 110, 110) fill over the default background,
                // and its text is drawn in white.
                SolidBrush brush = new SolidBrush(Color.FromArgb(110, 110, 110));
                g.FillRectangle(brush, rect);
            }
            // 右寄せ指定
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;

            // 表示エリアを狭め右に余白を作る
            Rectangle scaleRect = new Rectangle(rect.X + scaleSelectButton.Width, rect.Y, rect.Width - scaleSelectButton.Width * 2, rect.Height);

            SolidBrush stringBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                g.DrawString(cmb.Items[e.Index].ToString(), 
                    JALLETORFont.DefaultUIFont, Brushes.White, scaleRect, format);
            }
            else
            {
                g.DrawString(cmb.Items[e.Index].ToString(), 
                    JALLETORFont.DefaultUIFont, stringBrush, scaleRect, format);
            }
            // The StringFormat and text brush are created on each draw, so they are disposed here.
            format.Dispose();
            stringBrush.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// ScaleSelectButton; Item selected event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qcScaleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the same-size flag before the request, so SetPreviewImageScale selects the
            // scale button for the chosen zoom.
            this.isPushedSameSizeButtonPrevious = false;
            // Wired to SelectionChangeCommitted, so this runs only for a user's choice, not for
            // SetRegistryScale's programmatic selection.
            DAPComboBox qcScaleComboBox = sender as DAPComboBox;
            float scale = GetScaleValueForIndex(qcScaleComboBox.SelectedIndex);
            // Unlike the button handlers, this sends true as the second argument.
            mainController.EventChangePreviewImageScale.Request(scale, true, true);

        }

        /// <summary>
        /// Maps list positions to zooms in the order the constructor added the items. 0 to 5 give
        /// 12.5, 25, 50, 100, 200 and 300; any other index, including −1 or 6, gives 400.
        /// </summary>
        private float GetScaleValueForIndex(int index)
        {
            float scale = JALLETORPreviewRegistryScales.Scale12_5;
            if (index == 0)
            {
                scale = JALLETORPreviewRegistryScales.Scale12_5;
            }
            else if (index == 1)
            {
                scale = JALLETORPreviewRegistryScales.Scale25;
            }
            else if (index == 2)
            {
                scale = JALLETORPreviewRegistryScales.Scale50;
            }
            else if (index == 3)
            {
                scale = JALLETORPreviewRegistryScales.Scale100;
            }
            else if (index == 4)
            {
                scale = JALLETORPreviewRegistryScales.Scale200;
            }
            else if (index == 5)
            {
                scale = JALLETORPreviewRegistryScales.Scale300;
            }
            else
            {
                scale = JALLETORPreviewRegistryScales.Scale400;
            }
            return scale;
        }
        /// <summary>
        /// Drop down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qcScaleComboBox_DropDown(object sender, EventArgs e)
        {
            // Shows scaleSelectButton as checked while the list is open, however it was opened.
            scaleSelectButton.IsChecked = true;
        }

        /// <summary>
        /// Drop down close event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qcScaleComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Clears the checked look when the list closes, whether or not an item was chosen.
            scaleSelectButton.IsChecked = false;
        }
        
        /// <summary>
        /// QCT Scale Control setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qcScaleComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Called because the combo uses OwnerDrawVariable. Each item is the UI font height
            // plus 2 px scaled for DPI.
            e.ItemHeight = JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, JALLETORConst.DefaultDPI);
            // The list height fits all items exactly. For example, if the item height is 17 and
            // MaxDropDownItems is 7, the height is 17 × 7 + 2 = 121.
            qcScaleComboBox.DropDownHeight = e.ItemHeight * qcScaleComboBox.MaxDropDownItems + 2;
        }

    }
}
