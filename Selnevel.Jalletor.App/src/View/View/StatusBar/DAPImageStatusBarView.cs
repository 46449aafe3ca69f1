/*
 * A fixed 406x31 status bar strip holding a checkmark slider, a rating slider, two rotate buttons
 * and first/prev/next/last navigation buttons. User actions go out as requests to the main
 * controller: slider values once a change completes, rotation direction, and which navigation
 * button was pressed. Controller notifications come back in to set slider stages, and the
 * thumbnailIdValidator holds the current focus so later property notifications apply only to that
 * image. Handlers and tooltips are set up in the constructor and removed in OnDisposed. Enable
 * rules are registered per control group from condition flags, and the navigation flags swap
 * between focus-based and candidate-based sets when pin focus changes.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.View.StatusBar
{
    /// <summary>
    /// ステータスバーの画像操作部分のView
    /// </summary>
    public partial class DAPImageStatusBarView : DAPView
    {
        #region フィールド

        /// <summary>
        /// Combined with OR, these conditions disable goFirstButton and goPrevButton when there are
        /// no thumbnail items, when the preview selection is a single display, or when the focus is
        /// already on the first thumbnail.
        /// </summary>
        private static readonly JALLETORFlag PrevFocusFlags = DAPTargetDisableConditions.NoThumbnailItem |
                                                         DAPTargetDisableConditions.SelectPreviewIsSingleDisplay |
                                                         DAPTargetDisableConditions.FirstThumbnailFocus;

        /// <summary>
        /// Same as PrevFocusFlags, but the last-focus condition replaces the first-focus one; it
        /// applies to goNextButton and goLastButton.
        /// </summary>
        private static readonly JALLETORFlag NextFocusFlags = DAPTargetDisableConditions.NoThumbnailItem |
                                                         DAPTargetDisableConditions.SelectPreviewIsSingleDisplay |
                                                         DAPTargetDisableConditions.LastThumbnailFocus;

        /// <summary>
        /// Candidate counterpart of PrevFocusFlags: the first-candidate condition replaces
        /// first-focus. NotifyIsPinImageFocusChanged swaps it in while pin image focus is on.
        /// </summary>
        private static readonly JALLETORFlag PrevCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem |
                                                             DAPTargetDisableConditions.SelectPreviewIsSingleDisplay |
                                                             DAPTargetDisableConditions.FirstThumbnailCandidate;

        /// <summary>
        /// Candidate counterpart of NextFocusFlags, using the last-candidate condition; swapped in
        /// and out together with PrevCandidateFlags.
        /// </summary>
        private static readonly JALLETORFlag NextCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem |
                                                             DAPTargetDisableConditions.SelectPreviewIsSingleDisplay |
                                                             DAPTargetDisableConditions.LastThumbnailCandidate;

        /// <summary>
        /// サムネイルIDチェッカ
        /// </summary>
        private DCFValidation thumbnailIdValidator = new DCFValidation();

        #endregion

        #region プロパティ

        /// <summary>
        /// チェックマークが有効か
        /// </summary>
        public bool CheckmarkEnabled
        {
            // Reads the slider's Enabled state directly, so the value follows the disable rules
            // registered in RegisterDisableControl rather than being stored separately.
            get { return checkmarkSlider.Enabled; }
        }

        /// <summary>
        /// レーティングが有効か
        /// </summary>
        public bool RatingEnabled
        {
            get { return ratingSlider.Enabled; }
        }

        /// <summary>
        /// goFirstButtonが有効か
        /// </summary>
        public bool GoFirstEnabled
        {
            // The four Go*Enabled getters reflect whichever flag set, focus or candidate, is
            // currently registered for the navigation buttons.
            get { return goFirstButton.Enabled; }
        }

        /// <summary>
        /// goPrevButtonが有効か
        /// </summary>
        public bool GoPrevEnabled
        {
            get { return goPrevButton.Enabled; }
        }

        /// <summary>
        /// goNextButtonが有効か
        /// </summary>
        public bool GoNextEnabled
        {
            get { return goNextButton.Enabled; }
        }

        /// <summary>
        /// goLastButtonが有効か
        /// </summary>
        public bool GoLastEnabled
        {
            get { return goLastButton.Enabled; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAPImageStatusBarView(DAPController mainController) : base(mainController)
        {
            // Must run first: the slider handlers, disable registrations and tooltip setup below
            // all refer to controls created here.
            InitializeComponent();

            //スライダーコントロールの変更イベントハンドラ登録
            this.ratingSlider.ChangeStageHandler += delegate(
                int val,
                bool changing)
            {
                // The slider also reports intermediate stages with changing set to true; only the
                // final value reaches the controller, so the changing argument passed on is always
                // false.
                if (!changing)
                {
                    this.mainController.EventChangeRating.Request(val, changing);
                }
            };
            // Same pattern as the rating slider, but routed to the checkmark event.
            this.checkmarkSlider.ChangeStageHandler += delegate(
                int val,
                bool changing)
            {
                if (!changing)
                {
                    this.mainController.EventChangeCheckmark.Request(val, changing);
                }
            };

            // Every controller notification subscribed by name here is detached in OnDisposed
            // through RemoveNotifyEventHadler.
            this.AddNotifyEventHadler();
            // Registers which conditions disable each group of controls; the tooltip registration
            // that follows pairs each button with the string at the same array index.
            this.RegisterDisableControl();

            //ツールチップの登録
            DAPToolTipManager.Instance.SetToolTip(
                this,
                new Control[]
                {
                    this.leftRotateButton,
                    this.rightRotateButton,
                    this.goFirstButton,
                    this.goPrevButton,
                    this.goNextButton,
                    this.goLastButton
                },
                new string[]
                {
                    Resources.LOCAL0732,
                    Resources.LOCAL0733,
                    Resources.LOCAL0728,
                    Resources.LOCAL0729,
                    Resources.LOCAL0730,
                    Resources.LOCAL0731
                }
            );
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// DisposeイベントHandler
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // After the base handler runs, the controller subscriptions and the tooltips
            // registered in the constructor are removed so the controller no longer calls into a
            // disposed view.
            base.OnDisposed(sender, e);

            //イベントハンドラ解除
            this.RemoveNotifyEventHadler();

            DAPToolTipManager.Instance.RemoveToolTip(this);
        }

        /// <summary>
        /// フォーカス画像移動イベントの発行（各トリガの移動、左右キー、確認モード、ビューモードのトグル）
        /// DAPControllerでRequestResponseし、通知はない
        /// </summary>
        private void goFocusImageButton_Click(object sender, EventArgs e)
        {
            // The initial value is always overwritten. The final else covers goLastButton, the
            // only other control wired to this handler in the designer.
            DAPClickedGo clickedGo = DAPClickedGo.First;
            if (sender == this.goFirstButton)
            {
                clickedGo = DAPClickedGo.First;
            }
            else if (sender == this.goPrevButton)
            {
                clickedGo = DAPClickedGo.Prev;
            }
            else if (sender == this.goNextButton)
            {
                clickedGo = DAPClickedGo.Next;
            }
            else
            {
                clickedGo = DAPClickedGo.Last;
            }

            // Per the summary, the controller handles this as a request with no notification back.
            // Button enablement comes from the registered disable flags, not from this handler.
            this.mainController.EventClickedGo.Request(clickedGo, string.Empty, false);
        }

        /// <summary>
        /// 回転イベントHandler
        /// </summary>
        private void rotateButton_Click(object sender, EventArgs e)
        {
            // Direction is a bool: true when the right button raised the click, false for the left
            // one. The orientation request goes first, then a movie controller, if one exists, is
            // rotated in the same direction.
            this.mainController.EventSetPropertyDataOrientation.Request(sender == rightRotateButton);

            DAPMovieController movieController = this.mainController.movieController;
            if (movieController != null)
            {
                movieController.SetRotateMovie(sender == rightRotateButton);
            }
        }

        #endregion

        #region イベント登録


        /// <summary>
        /// Disable制御を登録
        /// </summary>
        private void RegisterDisableControl()
        {
            // Rotate buttons are disabled when nothing is focused or the focused file is
            // unsupported or invalid. Movie files are not excluded, so rotation stays available
            // for them.
            this.RegisterDisableTargetItem(DAPTargetDisableConditions.NoThumbnailFocus |
                                           DAPTargetDisableConditions.NotSupportedFile |
                                           DAPTargetDisableConditions.IsInvalidFile,
                                           this.leftRotateButton,
                                           this.rightRotateButton);

            // The sliders share the rotate conditions plus IsMovieFile, so checkmark and rating
            // cannot be edited while a movie is focused.
            this.RegisterDisableTargetItem(DAPTargetDisableConditions.NoThumbnailFocus |
                                           DAPTargetDisableConditions.NotSupportedFile |
                                           DAPTargetDisableConditions.IsMovieFile |
                                           DAPTargetDisableConditions.IsInvalidFile,
                                           this.checkmarkSlider,
                                           this.ratingSlider);

            // Registered with the focus-based flags at start; NotifyIsPinImageFocusChanged later
            // replaces them with the candidate flags.
            this.RegisterDisableTargetItem(PrevFocusFlags,
                                           this.goFirstButton,
                                           this.goPrevButton);

            this.RegisterDisableTargetItem(NextFocusFlags,
                                           this.goNextButton,
                                           this.goLastButton);

        }

        /// <summary>
        /// イベント登録
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // These three notifications keep the validator and the slider stages in step with the
            // focused thumbnail and its loaded properties.
            this.mainController.EventThumbnailSelectChanged.Notify += this.NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail += this.NotifyReadyProperty;
            this.mainController.NotifyPropertyChangedThumbnail += this.NotifyPropertyChanged;

            this.mainController.EventChangeCheckmark.Notify += this.NotifyChangeCheckmark;
            this.mainController.EventChangeRating.Notify += this.NotifyChangeRating;
            this.mainController.EventRotateCheckmark.Notify += this.NotifyRotateCheckmark;
            this.mainController.EventRotateRating.Notify += this.NotifyRotateRating;

            this.mainController.EventIsPinImageFocusChanged.Notify += this.NotifyIsPinImageFocusChanged;
            // Only a false first argument matters here: it resets navigation to focus-based flags.
            // A true value leaves the flags as they are.
            this.mainController.EventChangePreviewImagePinCandidate.Notify +=
                delegate(bool param1, DAPPreviewPinCandidateType param2, bool param3)
                {
                    if (!param1)
                    {
                        this.NotifyIsPinImageFocusChanged(false);
                    }

                    return;
                };
        }

        /// <summary>
        /// イベント解除
        /// </summary>
        private void RemoveNotifyEventHadler()
        {
            this.mainController.EventThumbnailSelectChanged.Notify -= this.NotifyThumbnailSelectChanged;
            this.mainController.NotifyReadyPropertyThumbnail -= this.NotifyReadyProperty;
            this.mainController.NotifyPropertyChangedThumbnail -= this.NotifyPropertyChanged;

            this.mainController.EventChangeCheckmark.Notify -= this.NotifyChangeCheckmark;
            this.mainController.EventChangeRating.Notify -= this.NotifyChangeRating;
            this.mainController.EventRotateCheckmark.Notify -= this.NotifyRotateCheckmark;
            this.mainController.EventRotateRating.Notify -= this.NotifyRotateRating;

            this.mainController.EventIsPinImageFocusChanged.Notify -= this.NotifyIsPinImageFocusChanged;
        }


        /// <summary>
        /// サムネイルの選択対象が変更された場合の通知
        /// </summary>
        private void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] images, JALLETORThumbnailSelectChangedArgs args)
        {
            // フォーカス変更以外のときは抜ける
            if (!args.IsFocusChanged)
            {
                // Selection changes that keep the same focus leave the sliders and the validator
                // untouched.
                return;
            }

            if (image != null)
            {
                // Stores the focused image, the image set and its ID so NotifyReadyProperty and
                // NotifyPropertyChanged can reject notifications for other images.
                this.thumbnailIdValidator.Set(image, images, image.ThumbnailID);
                // Stages are shown only when exactly one image is passed. For example, with three
                // images, or a null array, both sliders reset to 0.
                if (images != null && images.Length == 1)
                {
                    this.SetSliderStage(image.Checkmark, image.Rating);
                }
                else
                {
                    this.ResetSliderStage();
                }
            }
            else
            {
                this.thumbnailIdValidator.Clear();
                this.ResetSliderStage();
            }
        }

        /// <summary>
        /// 画像プロパティ読み込み完了通知
        /// </summary>
        private void NotifyReadyProperty(ulong thumbnailID)
        {
            // IDが持つThumbnailIDと異なる場合は抜ける
            if (!this.thumbnailIdValidator.Check(thumbnailID))
            {
                // First filter: the ID must match what the validator stored at the last focus
                // change.
                return;
            }

            // フォーカス画像を選択してない場合は、抜ける
            DSFImage image = this.thumbnailIdValidator.GetFocusImage();

            // Second filter on the focused image itself, so a late property load for an earlier
            // focus does not overwrite the sliders.
            if (image == null || image.ThumbnailID != thumbnailID)
            {
                return;
            }

            // Values come from the controller's FocusCheckmark and FocusRating, not from the
            // image's own fields.
            this.UpdateSliderStage();
        }

        /// <summary>
        /// 流し込み対象画像プロパティ変更
        /// </summary>
        private void NotifyPropertyChanged(DSFImage image)
        {
            DSFImage target = this.thumbnailIdValidator.GetFocusImage();
            // Reference comparison: a different DSFImage instance is ignored even if it describes
            // the same file.
            if (target == null || target != image)
            {
                return;
            }

            this.UpdateSliderStage();
        }

        /// <summary>
        /// チェックマーク変更通知
        /// </summary>
        private void NotifyChangeCheckmark()
        {
            // Written through StageInternal, as are the other notification-driven updates; the
            // rotate handlers below write Stage instead.
            this.checkmarkSlider.StageInternal = this.mainController.FocusCheckmark;
        }

        /// <summary>
        /// レーティング変更通知
        /// </summary>
        private void NotifyChangeRating()
        {
            this.ratingSlider.StageInternal = this.mainController.FocusRating;
        }

        /// <summary>
        /// チェックマーク回転
        /// </summary>
        private void NotifyRotateCheckmark()
        {
            // Advances one stage and wraps from 5 back to 0; for example 3 becomes 4 and 5 becomes
            // 0.
            int stage = this.checkmarkSlider.StageInternal;

            if (stage == 5)
            {
                stage = 0;
            }
            else
            {
                stage++;
            }

            // Unlike the other notification handlers, this writes Stage rather than StageInternal.
            this.checkmarkSlider.Stage = stage;
        }

        /// <summary>
        /// レーティング回転
        /// </summary>
        private void NotifyRotateRating()
        {
            // Same cycle as the checkmark: 4 becomes 5, and 5 wraps to 0.
            int stage = this.ratingSlider.StageInternal;

            if (stage == 5)
            {
                stage = 0;
            }
            else
            {
                stage++;
            }

            this.ratingSlider.Stage = stage;
        }

        /// <summary>
        /// Preview候補onoffのイベント処理
        /// </summary>
        private void NotifyIsPinImageFocusChanged(bool isPinImageFocus)
        {
            // Both branches update the same two button pairs and pass the focus and candidate flag
            // sets in opposite order, so switching pin focus off restores exactly the registration
            // that switching it on replaced.
            if (isPinImageFocus)
            {
                this.UpdateDisableTargetItem(PrevFocusFlags,
                                             PrevCandidateFlags,
                                             this.goFirstButton,
                                             this.goPrevButton);

                this.UpdateDisableTargetItem(NextFocusFlags,
                                             NextCandidateFlags,
                                             this.goNextButton,
                                             this.goLastButton);
            }
            else
            {
                this.UpdateDisableTargetItem(PrevCandidateFlags,
                                             PrevFocusFlags,
                                             this.goFirstButton,
                                             this.goPrevButton);

                this.UpdateDisableTargetItem(NextCandidateFlags,
                                             NextFocusFlags,
                                             this.goNextButton,
                                             this.goLastButton);
            }
        }

        /// <summary>
        /// チェックマーク・レーティングの更新
        /// </summary>
        private void UpdateSliderStage()
        {
            // Shared by both property notifications, so slider values always come from the
            // controller's focus values.
            this.SetSliderStage(this.mainController.FocusCheckmark, this.mainController.FocusRating);
        }

        /// <summary>
        /// 指定した値を、チェックマーク・レーティングの表示に反映
        /// </summary>
        private void SetSliderStage(int check, int rating)
        {
            this.checkmarkSlider.StageInternal = check;
            this.ratingSlider.StageInternal = rating;
        }

        /// <summary>
        /// チェックマーク・レーティングの表示を初期化
        /// </summary>
        private void ResetSliderStage()
        {
            // Zero is the cleared stage, used when there is no single focused image.
            this.checkmarkSlider.StageInternal = 0;
            this.ratingSlider.StageInternal = 0;
        }


        #endregion

        #region 親クラスメソッドの上書き

        /// <summary>
        /// 十字キーによるフォーカス移動を有効にする事を通知してください。
        /// </summary>
        protected override bool EffectiveKeyLeftRight()
        {
            // Returning true opts this view into left/right key focus movement handled by the base
            // DAPView.
            return true;
        }

        /// <summary>
        /// HOME ENDキーによるフォーカス移動を有効にする事を通知してください。
        /// </summary>
        protected override bool EffectiveKeyHomeEnd()
        {
            // Likewise opts into Home/End focus movement.
            return true;
        }

        /// <summary>
        /// オブジェクトが不要になったことを通知するDisposeメソッドのオーバーライド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base class
            // cleans up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
