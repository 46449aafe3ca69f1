/*
 * A WinForms user control that provides the movie playback bar: save, step back, play/pause and
 * step forward buttons, time and frame labels, a position slider, a mute toggle, a volume slider
 * and a LUT toggle. User actions go to mainController.movieController, and to persisted settings
 * for LUT, mute and volume, only when that controller is not null. The Update* methods then read
 * the controller back to set icons, labels and slider positions. Controller notifications for
 * position, playback completion, thumbnail readiness and playability are subscribed in the
 * constructor and marshalled onto the UI thread before they touch any control. The position slider
 * shows frame numbers for movies of up to 100 frames and a percentage for longer ones, so
 * numberOfFrames, cached by UpdateMovieAttributesControls, must be current before positions are
 * mapped.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.MoviePreviewBar
{
    /// <summary>
    /// Movie playback bar. Each click handler pushes its change to mainController.movieController,
    /// then redraws from the controller's state. A thumbnailID of 0 means a multi-preview bar; any
    /// other value means a bar tied to one thumbnail.
    /// </summary>
    public class DAPMovieBarView : DAPView
    {
        #region member variable

        /// <summary>
        /// サムネイルID
        /// </summary>
        private ulong thumbnailID = 0;

        /// <summary>
        /// One画像表示の場合はfalse、それ以外はtrue
        /// </summary>
        private bool isMultiPreviewMode;

        /// <summary>
        /// 無効化管理クラス
        /// </summary>
        private DAPPreviewTargetDisableManager<Control> previewDisableManager = null;

        /// <summary>
        /// 動画の再生時間
        /// </summary>
        private ulong numberOfFrames = 0;

        /// <summary>
        /// 動画を再生もしくは更新処理(変更)中かどうか
        /// </summary>
        private bool IsPlaying = false;

        #endregion // member variable

        #region property

        /// <summary>
        /// UIThreadで呼び出す必要があります
        /// </summary>
        public bool IsActiveParentWindow
        {
            // Write-only: the value is passed straight to the per-thumbnail disable manager and is
            // not kept here. In multi-preview mode there is no manager, so setting it has no
            // effect.
            set
            {
                if (previewDisableManager != null)
                {
                    previewDisableManager.IsActiveParentWindow = value;
                }
            }
        }
        #endregion // property

        /// <summary>
        /// DAPMovieBarViewクラスのコンストラクター
        /// </summary>
        /// <param name="mainController">DAPController</param>
        /// <param name="name">タブ名</param>
        public DAPMovieBarView(DAPController mainController, string name)
            : this (mainController, name, 0)
        {
        }

        /// <summary>
        /// Holds the controls given to the per-thumbnail manager by RegisterDisableTargetItem.
        /// Dispose passes them to base.DeregisterDisableItem and then clears the list.
        /// Multi-preview bars never add to it, because that branch returns before the AddRange.
        /// </summary>
        private List<Control> registeredDisableItemList = new List<Control>();

        /// <summary>
        /// DAPMovieBarViewクラスのコンストラクター
        /// </summary>
        /// <param name="mainController">DAPController</param>
        /// <param name="name">タブ名</param>
        /// <param name="thumbnailID">サムネイルID</param>
        public DAPMovieBarView(DAPController mainController, string name, ulong thumbnailID)
            : base(mainController, name)
        {

            // The child controls are created here. They must exist before the tooltip array and
            // the handlers below reference them.
            this.InitializeComponent();

            this.thumbnailID = thumbnailID;
            // Zero is the multi-preview marker. Every later branch between the base-class disable
            // handling and the per-preview manager depends on this flag.
            this.isMultiPreviewMode = thumbnailID == 0;

            // Only a single-thumbnail bar gets its own disable manager. In multi-preview mode
            // previewDisableManager stays null, so every use of it must check for null first.
            if (!isMultiPreviewMode)
            {
                // The delegate tells the manager how to apply a decision: it sets Enabled on
                // whichever control it is handed to the value it is given.
                this.previewDisableManager = new DAPPreviewTargetDisableManager<Control>(
                    mainController,
                    (Control c, bool e) => { c.Enabled = e; });
            }
            // This is set after InitializeComponent, so this color replaces the one the designer
            // code assigns to the bar itself.
            BackColor = DAPConst.ControlBackColor;
            //各種設定イベントハンドラの登録
            this.AddNotifyEventHandler();

            if (isMultiPreviewMode)
            {
                // Multi-preview bars register here. Single-preview bars wait until Load, so that
                // the thumbnail selection is in place first.
                RegisterDisableControl();
            }

            //ツールチップ
            Control[] tabPageButtons = new Control[] { this.useViewingLUTButton, this.muteSoundButton, this.stepBackwardMovieButton, this.playMovieButton, this.stepForwardMovieButton, this.saveMovieButton };
          
            // Each string here pairs by index with the button in tabPageButtons. Keep both arrays
            // in the same order and the same length.
            string[] toolTipStrings = new string[] { 
                DAPStrings.Properties.Resources.LOCAL1377,//LUTトグルボタン
                DAPStrings.Properties.Resources.LOCAL1378,//ミュートボタン
                DAPStrings.Properties.Resources.LOCAL1374,//一つ前に戻る
                DAPStrings.Properties.Resources.LOCAL1389,//動画の再生/一時停止ボタン
                DAPStrings.Properties.Resources.LOCAL1391,//一つ先にすすむ                
                DAPStrings.Properties.Resources.LOCAL1382, // 選択動画の保存
            };
            // Each button is registered with its string on the shared tooltip manager, keyed by
            // this view. Dispose removes the tooltips again with RemoveToolTip(this).
            DAPToolTipManager.Instance.SetToolTip(this, tabPageButtons, toolTipStrings);
        }

        /// <summary>
        /// ロード時のイベントを処理します
        /// </summary>
        private void DAPMovieBarView_Load(object sender, EventArgs e)
        {
            // 起動時，選択ファイルによっては，Thumbnailの選択が登録されない為
            if (!isMultiPreviewMode)
            {
                // This is deferred to Load because, at startup, the thumbnail selection may not
                // yet be registered for some selected files.
                RegisterDisableControl();
            }
        }

        /// <summary>
        /// ViewingLUTボタンクリック時のイベントを処理します
        /// </summary>
        private void useViewingLUTButton_Click(object sender, EventArgs e)
        {
            // The controller is read fresh in every handler rather than cached, so each click
            // copes with movieController being null at that moment.
            var controller = mainController.movieController;
            if (controller != null)
            {
                // The persisted setting and the controller are written together, so the next
                // session starts with the same LUT state.
                Properties.Settings.Default.MovieLUTEnabled = useViewingLUTButton.Selected;
                controller.IsUseViewingLUT = useViewingLUTButton.Selected;
            }
            // This runs even without a controller, so the button falls back to unselected and
            // disabled.
            this.UpdateLUTControls();
        }

        /// <summary>
        /// ミュートボタンクリック時のイベントを処理します
        /// </summary>
        private void muteSoundButton_Click(object sender, EventArgs e)
        {
            // With no controller the click changes only the toggle's own Selected state. Neither
            // the setting nor the icons are updated.
            var controller = mainController.movieController;
            if (controller != null)
            {
                Properties.Settings.Default.MovieSoundMute = muteSoundButton.Selected;
                controller.IsMuted = muteSoundButton.Selected;
                // The icons follow the controller's mute state after it is set, not the raw button
                // state. Muting also disables the volume slider.
                this.UpdateSoundButton(controller.IsMuted);
            }
        }

        /// <summary>
        /// ミュートボタンの表示を更新します
        /// </summary>
        /// <param name="isMuted">ミュートのオンオフ</param>
        private void UpdateSoundButton(Boolean isMuted)
        {
            // Each branch assigns all eight image slots, normal and selected, so the glyph matches
            // the mute state whatever the toggle's Selected value, and no slot keeps an image from
            // the other state.
            if (isMuted)
            {
                this.muteSoundButton.NormalDisableImage = Resources.Movie_Mute_D;
                this.muteSoundButton.NormalDownImage = Resources.Movie_Mute_C;
                this.muteSoundButton.NormalHoverImage = Resources.Movie_Mute_R;
                this.muteSoundButton.NormalImage = Resources.Movie_Mute_N;
                this.muteSoundButton.SelectDisableImage = Resources.Movie_Mute_D;
                this.muteSoundButton.SelectDownImage = Resources.Movie_Mute_C;
                this.muteSoundButton.SelectHoverImage = Resources.Movie_Mute_S;
                this.muteSoundButton.SelectImage = Resources.Movie_Mute_S;
                this.soundVolumeSlider.Enabled = false;
            }
            else
            {
                this.muteSoundButton.NormalDisableImage = Resources.Movie_Sound_D;
                this.muteSoundButton.NormalDownImage = Resources.Movie_Sound_C;
                this.muteSoundButton.NormalHoverImage = Resources.Movie_Sound_R;
                this.muteSoundButton.NormalImage = Resources.Movie_Sound_N;
                this.muteSoundButton.SelectDisableImage = Resources.Movie_Sound_D;
                this.muteSoundButton.SelectDownImage = Resources.Movie_Sound_C;
                this.muteSoundButton.SelectHoverImage = Resources.Movie_Sound_S;
                this.muteSoundButton.SelectImage = Resources.Movie_Sound_S;
                this.soundVolumeSlider.Enabled = true;
            }
        }

        /// <summary>
        /// 音量のトラックバー値変更時のイベントを処理します
        /// </summary>
        private void soundVolumeSlider_ValueChanged(object sender, EventArgs e)
        {
            // This runs for every Value change, including changes made in code by both MouseDown
            // and UpdateSoundVolumeControls, not only for user drags.
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                // The slider holds tenths of volume. For example, a slider value of 7 stores and
                // applies 0.7. UpdateSoundVolumeControls does the reverse by multiplying by 10.
                Properties.Settings.Default.MovieSoundVolume = (float)soundVolumeSlider.Value / 10f;
                controller.SoundVolume = (float)soundVolumeSlider.Value / 10f;
            }
        }

        /// <summary>
        /// 音量のトラックバーでマウスが押下されたときのイベントを処理します
        /// </summary>
        private void soundVolumeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // 先端から少し内側で止まるように
            int tailMargin = (int)JALLETORUtility.ScaleX(8, 96);
            // Clicks inside the margin at either end snap to Minimum or Maximum. This keeps the
            // thumb from resting right at the track's edge. The margin is 8 px at 96 dpi, scaled
            // to the current DPI.
            if (e.X < tailMargin)
            {
                // Assigning Value here raises ValueChanged when the value actually changes, so the
                // volume is applied once there and once more below.
                soundVolumeSlider.Value = soundVolumeSlider.Minimum;
            }
            else if (e.X > soundVolumeSlider.Width - tailMargin)
            {
                soundVolumeSlider.Value = soundVolumeSlider.Maximum;
            }
            else
            {
                // This maps the click onto the track between the two margins. For example, with
                // width 200, margin 8 and range 0..10: the step is 184 / 10 = 18.4 px per unit, so
                // a click at X=100 gives (100 - 8) / 18.4 = 5.
                Double pixiel = (Double)(soundVolumeSlider.Width - tailMargin * 2) / (Double)(soundVolumeSlider.Maximum - soundVolumeSlider.Minimum);
                Double value = (e.X - tailMargin) / pixiel + soundVolumeSlider.Minimum;
                // The cast truncates toward zero, so a click short of the next step stays on the
                // lower value. For example, X=108 gives (108 - 8) / 18.4 = 5.43, which is stored
                // as 5.
                soundVolumeSlider.Value = (Int32)value;
            }
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                // Setting Value above may already have raised ValueChanged with the same volume.
                // Writing it again here leaves the same result.
                Properties.Settings.Default.MovieSoundVolume = (float)soundVolumeSlider.Value / 10f;
                controller.SoundVolume = (float)soundVolumeSlider.Value / 10f;
            }
        }

        /// <summary>
        /// ステップバックボタンクリック時のイベントを処理します
        /// </summary>
        private void stepBackwardMovieButton_Click(object sender, EventArgs e)
        {
            // StepBackward is called only when there is a controller. The two updates below still
            // run, and without a controller they show the defaults: the Play icon, and blank or
            // zero position text.
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                controller.StepBackward();
            }
            // The button and position are refreshed after a step, because stepping can change both
            // the play state and the frame.
            this.UpdatePlayMovieButton();
            this.UpdateMoviePositionControls();
        }

        /// <summary>
        /// 再生停止ボタンクリック時のイベントを処理します
        /// </summary>
        private void playMovieButton_Click(object sender, EventArgs e)
        {
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                // The toggle decision uses the controller's own IsPlaying, not the button's icon,
                // so the click does the opposite of the real playback state even if the icon is
                // stale.
                if (controller.IsPlaying)
                {
                    // Every Pause call in this view passes false. The meaning of the argument is
                    // defined by the controller.
                    controller.Pause(false);
                }
                else
                {
                    controller.Play();
                }
            }
            // Redrawing from the controller after the change makes the icon and the save button's
            // Enabled state follow what Play or Pause actually did.
            this.UpdatePlayMovieButton();
            this.UpdateMoviePositionControls();
        }

        /// <summary>
        /// ステップフォワードボタンクリック時のイベントを処理します
        /// </summary>
        private void stepForwardMovieButton_Click(object sender, EventArgs e)
        {
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                // This mirrors the step backward handler. The updates below run even when there is
                // no controller.
                controller.StepForward();
            }
            this.UpdatePlayMovieButton();
            this.UpdateMoviePositionControls();
        }

        /// <summary>
        /// 動画位置トラックバースクロール時のイベントを処理します
        /// </summary>
        private void moviePosotionSlider_Scroll(object sender, EventArgs e)
        {
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                // Up to 100 frames, the slider value is the frame number. Beyond that, it is a
                // percentage. For example, with 250 frames at slider 40, the frame is 250 * 40 /
                // 100 = 100. UpdateMovieAttributesControls and UpdateMoviePositionControls use the
                // same split.
                if (numberOfFrames <= 100)
                {
                    // In this mode the slider range is 0..numberOfFrames, so Value is already a
                    // frame index.
                    controller.CurrentFrame = (ulong)moviePosotionSlider.Value;
                }
                else
                {
                    // Integer division truncates. For example, 250 * 33 / 100 = 82.5 becomes frame
                    // 82.
                    controller.CurrentFrame = (ulong)((Int32)numberOfFrames * moviePosotionSlider.Value / 100);
                }
            }
            // Reading the frame back moves the slider to the rounded position of the frame
            // actually chosen. For example, frame 82 of 250 gives 32.8, which shows as 33.
            this.UpdateMoviePositionControls();
        }

        /// <summary>
        /// 動画位置トラックバーでマウスが押下されたときのイベントを処理します
        /// </summary>
        private void moviePosotionSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // 先端から少し内側で止まるように
            int tailMargin = (int)JALLETORUtility.ScaleX(8, 96);
            // This uses the same edge snapping as the volume slider. Clicks within the scaled
            // margin jump to the ends, and other clicks map linearly along the track.
            if (e.X < tailMargin)
            {
                moviePosotionSlider.Value = moviePosotionSlider.Minimum;
            }
            else if (e.X > moviePosotionSlider.Width - tailMargin)
            {
                moviePosotionSlider.Value = moviePosotionSlider.Maximum;
            }
            else
            {
                Double pixiel = (Double)(moviePosotionSlider.Width - tailMargin * 2) / (Double)(moviePosotionSlider.Maximum - moviePosotionSlider.Minimum);
                Double value = (e.X - tailMargin) / pixiel + moviePosotionSlider.Minimum;
                // The value is truncated to a whole step. With width 200 and range 0..100 the step
                // is 184 / 100 = 1.84 px, so X=50 gives (50 - 8) / 1.84 = 22.8, which is stored as
                // 22.
                moviePosotionSlider.Value = (Int32)value;
            }
            DAPMovieController controller = mainController.movieController;
            // Without a controller the slider keeps the value set above, IsPlaying is left
            // unchanged, and no frame is sought.
            if (controller != null)
            {
                // This remembers whether playback was running before the drag, so MouseUp can
                // resume it. Playback is paused while seeking.
                this.IsPlaying = false;
                if (controller.IsPlaying)
                {
                    // Pausing before the seek stops playback from moving the position while the
                    // user is dragging.
                    controller.Pause(false);
                    this.IsPlaying = true;
                }
                // Uses the same frame or percent mapping as in the Scroll handler.
                if (numberOfFrames <= 100)
                {
                    controller.CurrentFrame = (ulong)moviePosotionSlider.Value;
                }
                else
                {
                    controller.CurrentFrame = (ulong)((Int32)numberOfFrames * moviePosotionSlider.Value / 100);
                }
                // This is called only when a controller exists. The position label and time text
                // then match the frame just set.
                this.UpdateMoviePositionControls();
            }
        }

        /// <summary>
        /// 動画位置トラックバーでマウスアップした時のイベントを処理します
        /// </summary>
        private void moviePosotionSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // No controller means nothing is resumed, and the IsPlaying flag from MouseDown stays
            // as it was.
            var controller = this.mainController.movieController;
            if(controller != null)
            {
                //MouseDownイベントでも処理しているが、Picker操作中にここのイベントから再生を再開してしまう
                this.UpdateMoviePositionControls();
                // A drag released on the last frame stays paused instead of resuming, and the
                // button is switched back to the Play icon.
                if (controller.CurrentFrame == controller.NumbefOfFrames)
                {
                    // Pause is called here even if playback has already stopped at the end, and
                    // then the icon is redrawn from the paused state.
                    controller.Pause(false);
                    this.UpdatePlayMovieButton();
                }                
                else if (IsPlaying)
                {
                    // Playback resumes only if MouseDown recorded that it was running. IsPlaying
                    // is not cleared here, so it keeps its value until the next MouseDown resets
                    // it.
                    controller.Play();
                }
            }
        }

        /// <summary>
        /// 動画保存ボタンクリック時の処理を行います。
        /// </summary>
        private void saveMovieButton_Click(object sender, EventArgs e)
        {
            // Saving is only requested here. The save button is disabled while playing (see
            // UpdatePlayMovieButton).
            mainController.EventSaveConvertFromMovie.Request();
        }

        /// <summary>
        /// タイマーイベントを処理します
        /// </summary>
        private void moviePositionTimer_Tick(object Sender, EventArgs e)
        {

        }

        /// <summary>
        /// ViewingLUTコントロールの表示を更新します
        /// </summary>
        public void UpdateLUTControls()
        {

            // With no controller the button ends up unselected, and the Enabled test below also
            // fails.
            Boolean isUseViewingLUT = false;
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                isUseViewingLUT = controller.IsUseViewingLUT;
            }
            // Selected takes the controller's value, not the saved setting, so the button shows
            // what the controller now reports.
            this.useViewingLUTButton.Selected = isUseViewingLUT;

            // ログガンマが無効の場合はViewingLUTを押せないようにする
            useViewingLUTButton.Enabled = controller != null && controller.GetSelnevelLogEnabled();
        }

        /// <summary>
        /// 音量調節コントロールを更新します
        /// </summary>
        public void UpdateSoundVolumeControls()
        {
            // These defaults apply without a controller: unmuted and volume 0, so the slider goes
            // to 0 and stays enabled.
            Boolean isMuted = false;
            float soundVolume = 0;
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                isMuted = controller.IsMuted;
                soundVolume = controller.SoundVolume;
            }
            this.muteSoundButton.Selected = isMuted;
            // Converts volume back to slider tenths. For example, 0.7 becomes 7. Setting Value
            // raises ValueChanged, which writes the volume back to the settings and the
            // controller.
            this.soundVolumeSlider.Value = (int)(soundVolume * 10);
            // Icons and the slider's Enabled state are set after Value, so a muted state ends with
            // the slider disabled even though ValueChanged ran first.
            this.UpdateSoundButton(isMuted);
        }

        /// <summary>
        /// 再生停止ボタンの表示を更新します
        /// </summary>
        public void UpdatePlayMovieButton()
        {
            // Without a controller this falls to the Play icon, and the save button is enabled.
            Boolean isPlaying = false;
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                isPlaying = controller.IsPlaying;
            }
            // Both the normal and the selected image sets are replaced, so the Play/Pause glyph is
            // right whatever the button's Selected state.
            if (isPlaying)
            {
                this.playMovieButton.NormalDisableImage = Resources.Movie_Pause_D;
                this.playMovieButton.NormalDownImage = Resources.Movie_Pause_C;
                this.playMovieButton.NormalHoverImage = Resources.Movie_Pause_R;
                this.playMovieButton.NormalImage = Resources.Movie_Pause_N;
                this.playMovieButton.SelectDisableImage = Resources.Movie_Pause_D;
                this.playMovieButton.SelectDownImage = Resources.Movie_Pause_C;
                this.playMovieButton.SelectHoverImage = Resources.Movie_Pause_S;
                this.playMovieButton.SelectImage = Resources.Movie_Pause_S;
            }
            else
            {
                this.playMovieButton.NormalDisableImage = Resources.Movie_Play_D;
                this.playMovieButton.NormalDownImage = Resources.Movie_Play_C;
                this.playMovieButton.NormalHoverImage = Resources.Movie_Play_R;
                this.playMovieButton.NormalImage = Resources.Movie_Play_N;
                this.playMovieButton.SelectDisableImage = Resources.Movie_Play_D;
                this.playMovieButton.SelectDownImage = Resources.Movie_Play_C;
                this.playMovieButton.SelectHoverImage = Resources.Movie_Play_S;
                this.playMovieButton.SelectImage = Resources.Movie_Play_S;
            }
            // Refresh forces the new icon to draw at once, not at the next paint.
            this.playMovieButton.Refresh();

            //保存ボタンの可不可を制御
            this.saveMovieButton.Enabled = !isPlaying;
        }

        /// <summary>
        /// 動画の属性コントロールを更新します
        /// </summary>
        public void UpdateMovieAttributesControls()
        {
            // The spelling numbefOfFrames matches the controller property it is read from.
            ulong numbefOfFrames = 0;
            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                numbefOfFrames = controller.NumbefOfFrames;
            }
            // This cached count drives the slider mapping elsewhere, so it must be refreshed
            // before positions are computed for a new movie. With no controller it becomes 0, and
            // the range becomes 0..0.
            this.numberOfFrames = numbefOfFrames;
            // This threshold is the same one the Scroll, MouseDown and position code use. 100
            // frames gives a 0..100 range of frame numbers, and 101 frames gives a 0..100 range of
            // percentages.
            if (numbefOfFrames <= 100)
            {
                // For example, 40 frames gives a range of 0..40, with one slider step per frame.
                this.moviePosotionSlider.SetRange(0, (Int32)numbefOfFrames);
            }
            else
            {
                // Longer movies always get 0..100, whatever the frame count, so each slider step
                // covers about numberOfFrames / 100 frames.
                this.moviePosotionSlider.SetRange(0, 100);
            }
        }

        /// <summary>
        /// 動画位置コントロールを更新します
        /// </summary>
        public void UpdateMoviePositionControls()
        {
            // A disabled bar shows blank labels and a slider at 0, whatever the controller
            // reports.
            if (!this.Enabled)
            {
                movieTimeLabel.Text = String.Empty;
                moviePositionLabel.Text = String.Empty;
                moviePosotionSlider.Value = 0;
                return;
            }
            // These are the no-controller defaults: frame 0 and null captions.
            ulong currentFrame = 0;
            string currentTimeCaption  = null;
            string totalTimeCaption = null;

            var controller = mainController.movieController;
            if (controller != null)
            {
                currentFrame = controller.CurrentFrame;
                currentTimeCaption = controller.CurrentTimeCaption;
                totalTimeCaption = controller.TotalTimeCaption;
            }
            // Without a controller both captions are null, and the label reads just "/".
            this.movieTimeLabel.Text = currentTimeCaption + "/" + totalTimeCaption;

            Double sliderPos = 0;
            if (numberOfFrames <= 100)
            {
                // Frame mode still goes through the clamp below, in case the controller reports a
                // frame beyond the cached range.
                sliderPos = currentFrame;
            }
            else
            {
                // This is the percentage mode. For example, frame 100 of 250 gives 40. The result
                // is rounded away from zero and clamped, so Value stays inside the slider's range.
                sliderPos = (Double)currentFrame / (Double)numberOfFrames * 100;
            }
            // Midpoint values round up. For example, 32.5 becomes 33, where the default to-even
            // rounding would give 32.
            sliderPos = Math.Round(sliderPos, MidpointRounding.AwayFromZero);
            if (moviePosotionSlider.Maximum < sliderPos) sliderPos = moviePosotionSlider.Maximum;
            else if(moviePosotionSlider.Minimum > sliderPos) sliderPos = moviePosotionSlider.Minimum;
            // After clamping, the value always lies within Minimum..Maximum, so assigning it
            // cannot go out of the slider's range.
            this.moviePosotionSlider.Value = (Int32)(sliderPos);

            // 総フレーム数の桁数でゼロ埋めして動画位置を表示する
            string framesStr = this.numberOfFrames.ToString();
            // The current frame is zero-padded to the width of the total. For example, with 250
            // frames, frame 7 shows as "007/250".
            var format = "{0:D" + framesStr.Length + "}/" + framesStr;
            // With 0 frames the format is {0:D1}/0, so the label reads "0/0". With 1000 frames,
            // frame 42 reads "0042/1000".
            this.moviePositionLabel.Text = String.Format(format, currentFrame);
        }

        /// <summary>
        /// プレビューに関するイベントハンドラの登録を行います。
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // These four subscriptions are removed by name in RemoveNotifyEventHandler. Any new
            // subscription added here needs a matching removal there.
            mainController.EventChangeMode.Notify += NotifyChangeMode;
            mainController.EventChangeLayout.Notify += NotifyChangeLayout;
            mainController.NotifyReadyPropertyThumbnail += NotifyReadyPropertyThumbnail;
            mainController.EventMovieCallBack.Notify += NotifyMovieCallBack;
            var controller = mainController.movieController;
            if (controller != null)
            {
                // This hook is attached only if a controller exists at construction time. It
                // re-reads the frame count when playability changes.
                controller.NotifyCanPlayChangedToMovieBar += () => { this.UpdateMovieAttributesControls(); };
            }
        }

        /// <summary>
        /// プレビューに関するイベントハンドラの削除を行います。
        /// </summary>
        private void RemoveNotifyEventHandler()
        {
            // This undoes the four subscriptions made in AddNotifyEventHandler, so that the
            // controller does not keep calling into a disposed view.
            mainController.EventChangeMode.Notify -= NotifyChangeMode;
            mainController.EventChangeLayout.Notify -= NotifyChangeLayout;
            mainController.NotifyReadyPropertyThumbnail -= NotifyReadyPropertyThumbnail;
            mainController.EventMovieCallBack.Notify -= NotifyMovieCallBack;
        }

        #region JALLETORSystemStateHandle

        private void RegisterDisableControl()
        {

        }

        /// <summary>
        /// Calls to this override come from base-class or caller code that is not in this class.
        /// </summary>
        protected override void RegisterDisableTargetItem(
            JALLETORFlag targetDisableCondition, params Control[] targetItems)
        {
            // Multi-preview bars use the base class's disable handling. Single-preview bars route
            // through their own manager and remember the controls, so Dispose can deregister them.
            if (isMultiPreviewMode)
            {
                base.RegisterDisableTargetItem(targetDisableCondition, targetItems);
                return;
            }
            // The manager receives the condition, the current value of its flag from
            // GetCurrentTargetDisableFlag, and the controls together.
            this.previewDisableManager.RegisterDisableTargetItem(targetDisableCondition,
                                                                 GetCurrentTargetDisableFlag(
                                                                     targetDisableCondition),
                                                                 targetItems);
            // List.AddRange keeps duplicates, so a control registered twice appears twice and is
            // passed twice to DeregisterDisableItem.
            registeredDisableItemList.AddRange(targetItems);
        }
        #endregion // JALLETORSystemStateHandle

        #region NotifyEventHandler

        /// <summary>
        /// モード変更のイベントを処理します。
        /// </summary>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
        }

        /// <summary>
        /// 動画コールバック通知のイベントを処理します。
        /// </summary>
        public void NotifyMovieCallBack(VPPEvent vppEvent, uint wParam, int lParam)
        {
            // The callback can arrive off the UI thread. The work is queued onto the UI thread
            // with BeginInvoke, or run directly when already on it.
            Action action = () =>
            {
                // Events other than the two cases below fall through the switch and are ignored.
                switch (vppEvent)
                {
                    case VPPEvent.VPP_EVENT_NOTIFY_POS: // 動画再生位置通知
                        // Position notifications only move the slider and labels. The Play/Pause
                        // icon is left as it is.
                        this.UpdateMoviePositionControls();
                        break;
                    // When playback completes, both the position and the Play/Pause icon are
                    // refreshed.
                    case VPPEvent.VPP_EVENT_COMPLETE_PLAY: // 動画再生完了通知
                        this.UpdateMoviePositionControls();
                        this.UpdatePlayMovieButton();
                        break;
                 }
            };
            if (this.InvokeRequired)
            {
                // BeginInvoke returns at once without waiting, so the update runs later, on the UI
                // thread.
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 表示レイアウト変更のイベントを処理します。
        /// </summary>
        private void NotifyChangeLayout(DAPLayoutType type)
        {
        }

        /// <summary>
        /// 取得完了のサムネイルを処理します。
        /// </summary>
        private void NotifyReadyPropertyThumbnail(ulong thumbnailID)
        {
            // The checks run inside the action, so the controller state and Enabled are read on
            // the UI thread at the time the action runs.
            Action act = () =>
            {
                var controller = mainController.movieController;
                // The bar is re-enabled only when the ready thumbnail is the focused image, while
                // moviePreview is 2. It never disables the bar here. If controller is null,
                // nothing is done.
                if (controller != null &&
                    controller.FocusedImage != null &&
                    mainController.moviePreview == 2 &&
                    thumbnailID == controller.FocusedImage.ThumbnailID &&
                    !this.Enabled)
                {
                    // This raises EnabledChanged, which does nothing when enabling. The labels are
                    // filled again only by a later UpdateMoviePositionControls call.
                    this.Enabled = true;
                }
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(act);
            }
            else
            {
                act();
            }
        }
        #endregion // NotifyEventHandler

        /// <summary>
        /// 有効状態が変わったときのイベントを処理します。
        /// </summary>
        private void DAPMovieBarView_EnabledChanged(object sender, EventArgs e)
        {
            // This clears the labels as soon as the bar is disabled. UpdateMoviePositionControls
            // leaves them blank while disabled.
            if (!Enabled)
            {
                movieTimeLabel.Text = String.Empty;
                moviePositionLabel.Text = String.Empty;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The controls registered through RegisterDisableTargetItem are released before base
            // disposal, and the list is emptied so they are not released twice.
            base.DeregisterDisableItem(registeredDisableItemList.ToArray());
            registeredDisableItemList.Clear();
            base.Dispose(disposing);
            // This is null in multi-preview mode, and also after an earlier Dispose, because it is
            // set to null below, so a repeated call skips the block.
            if (this.previewDisableManager != null)
            {
                this.previewDisableManager.Dispose();
                this.previewDisableManager = null;
            }
            // Event handlers and the tooltip are removed last, after the disable manager is
            // disposed and set to null.
            this.RemoveNotifyEventHandler();
            // ツールチップ削除
            DAPToolTipManager.Instance.RemoveToolTip(this);
        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Volume slider. Its Value holds tenths of the volume, as converted in ValueChanged and
        /// UpdateSoundVolumeControls.
        /// </summary>
        private DAPTrackBar soundVolumeSlider;
        /// <summary>
        /// Position slider. The designer range of 0..100 is replaced by
        /// UpdateMovieAttributesControls once the frame count is known.
        /// </summary>
        private DAPTrackBarEx moviePosotionSlider;
        /// <summary>
        /// Shows the zero-padded current and total frame counts. Its designer text is placeholder
        /// sizing text until the first update.
        /// </summary>
        private Label moviePositionLabel;
        private DAPBitmapButton stepForwardMovieButton;
        private DAPBitmapButton useViewingLUTButton;
        private DAPBitmapButton muteSoundButton;
        private DAPBitmapButton stepBackwardMovieButton;
        private DAPBitmapButton playMovieButton;
        private Label movieTimeLabel;
        private DAPBitmapButton saveMovieButton;
        private GroupBox movieBarViewSeparator;
        private Panel separatorPanel;
        /// <summary>
        /// Creates, places and styles the child controls and wires every event handler used above,
        /// including Load and EnabledChanged. The constructor calls it before anything else touches
        /// the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.soundVolumeSlider = new DAPTrackBar();
            this.moviePosotionSlider = new DAPTrackBarEx();
            this.moviePositionLabel = new System.Windows.Forms.Label();
            this.stepForwardMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.useViewingLUTButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.muteSoundButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.stepBackwardMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.playMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.movieTimeLabel = new System.Windows.Forms.Label();
            this.saveMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.movieBarViewSeparator = new System.Windows.Forms.GroupBox();
            this.separatorPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moviePosotionSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // soundVolumeSlider
            // 
            this.soundVolumeSlider.AutoSize = false;
            this.soundVolumeSlider.LargeChange = 1;
            this.soundVolumeSlider.Location = new System.Drawing.Point(630, 11);
            this.soundVolumeSlider.Margin = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.soundVolumeSlider.Name = "soundVolumeSlider";
            this.soundVolumeSlider.Size = new System.Drawing.Size(70, 18);
            this.soundVolumeSlider.TabIndex = 8;
            this.soundVolumeSlider.Tag = "soundVolume";
            this.soundVolumeSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.soundVolumeSlider.ValueChanged += new System.EventHandler(this.soundVolumeSlider_ValueChanged);
            this.soundVolumeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.soundVolumeSlider_MouseDown);
            // 
            // moviePosotionSlider
            // 
            this.moviePosotionSlider.AutoSize = false;
            this.moviePosotionSlider.LargeChange = 2;
            this.moviePosotionSlider.Location = new System.Drawing.Point(258, 11);
            this.moviePosotionSlider.Margin = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.moviePosotionSlider.Maximum = 100;
            this.moviePosotionSlider.Name = "moviePosotionSlider";
            this.moviePosotionSlider.Size = new System.Drawing.Size(200, 18);
            this.moviePosotionSlider.TabIndex = 5;
            this.moviePosotionSlider.Tag = "moviePosition";
            this.moviePosotionSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.moviePosotionSlider.Scroll += new System.EventHandler(this.moviePosotionSlider_Scroll);
            this.moviePosotionSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.moviePosotionSlider_MouseDown);
            this.moviePosotionSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.moviePosotionSlider_MouseUp);
            // 
            // moviePositionLabel
            // 
            this.moviePositionLabel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.moviePositionLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.moviePositionLabel.Location = new System.Drawing.Point(466, 0);
            this.moviePositionLabel.Name = "moviePositionLabel";
            this.moviePositionLabel.Size = new System.Drawing.Size(107, 38);
            this.moviePositionLabel.TabIndex = 6;
            this.moviePositionLabel.Text = "12345678/12345678";
            this.moviePositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stepForwardMovieButton
            // 
            this.stepForwardMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.stepForwardMovieButton.Down = false;
            this.stepForwardMovieButton.DrawBorder = false;
            this.stepForwardMovieButton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.stepForwardMovieButton.IconDisable = null;
            this.stepForwardMovieButton.IconDown = null;
            this.stepForwardMovieButton.IconHover = null;
            this.stepForwardMovieButton.IconNormal = null;
            this.stepForwardMovieButton.IconOffest = -1;
            this.stepForwardMovieButton.IconTextMargin = 0;
            this.stepForwardMovieButton.IsChecked = false;
            this.stepForwardMovieButton.IsValiableWidth = false;
            this.stepForwardMovieButton.Location = new System.Drawing.Point(137, 6);
            this.stepForwardMovieButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.stepForwardMovieButton.Name = "stepForwardMovieButton";
            this.stepForwardMovieButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_D;
            this.stepForwardMovieButton.NormalDisableImageLeft = null;
            this.stepForwardMovieButton.NormalDisableImageRight = null;
            this.stepForwardMovieButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_C;
            this.stepForwardMovieButton.NormalDownImageLeft = null;
            this.stepForwardMovieButton.NormalDownImageRight = null;
            this.stepForwardMovieButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_R;
            this.stepForwardMovieButton.NormalHoverImageLeft = null;
            this.stepForwardMovieButton.NormalHoverImageRight = null;
            this.stepForwardMovieButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_N;
            this.stepForwardMovieButton.NormalImageLeft = null;
            this.stepForwardMovieButton.NormalImageRight = null;
            this.stepForwardMovieButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_D;
            this.stepForwardMovieButton.SelectDisableImageLeft = null;
            this.stepForwardMovieButton.SelectDisableImageRight = null;
            this.stepForwardMovieButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_C;
            this.stepForwardMovieButton.SelectDownImageLeft = null;
            this.stepForwardMovieButton.SelectDownImageRight = null;
            this.stepForwardMovieButton.Selected = false;
            this.stepForwardMovieButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_S;
            this.stepForwardMovieButton.SelectHoverImageLeft = null;
            this.stepForwardMovieButton.SelectHoverImageRight = null;
            this.stepForwardMovieButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Forward_S;
            this.stepForwardMovieButton.SelectImageLeft = null;
            this.stepForwardMovieButton.SelectImageRight = null;
            this.stepForwardMovieButton.Size = new System.Drawing.Size(32, 28);
            this.stepForwardMovieButton.TabIndex = 3;
            this.stepForwardMovieButton.Tag = "";
            this.stepForwardMovieButton.Text = ">>";
            this.stepForwardMovieButton.Toggle = false;
            this.stepForwardMovieButton.UseVisualStyleBackColor = true;
            this.stepForwardMovieButton.VisibleText = false;
            this.stepForwardMovieButton.Click += new System.EventHandler(this.stepForwardMovieButton_Click);
            // 
            // useViewingLUTButton
            // 
            this.useViewingLUTButton.BorderColor = System.Drawing.Color.Empty;
            this.useViewingLUTButton.Down = false;
            this.useViewingLUTButton.DrawBorder = false;
            this.useViewingLUTButton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.useViewingLUTButton.IconDisable = null;
            this.useViewingLUTButton.IconDown = null;
            this.useViewingLUTButton.IconHover = null;
            this.useViewingLUTButton.IconNormal = null;
            this.useViewingLUTButton.IconOffest = -1;
            this.useViewingLUTButton.IconTextMargin = 0;
            this.useViewingLUTButton.IsChecked = false;
            this.useViewingLUTButton.IsValiableWidth = false;
            this.useViewingLUTButton.Location = new System.Drawing.Point(708, 6);
            this.useViewingLUTButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.useViewingLUTButton.Name = "useViewingLUTButton";
            this.useViewingLUTButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_D;
            this.useViewingLUTButton.NormalDisableImageLeft = null;
            this.useViewingLUTButton.NormalDisableImageRight = null;
            this.useViewingLUTButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_C;
            this.useViewingLUTButton.NormalDownImageLeft = null;
            this.useViewingLUTButton.NormalDownImageRight = null;
            this.useViewingLUTButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_R;
            this.useViewingLUTButton.NormalHoverImageLeft = null;
            this.useViewingLUTButton.NormalHoverImageRight = null;
            this.useViewingLUTButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_N;
            this.useViewingLUTButton.NormalImageLeft = null;
            this.useViewingLUTButton.NormalImageRight = null;
            this.useViewingLUTButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_D;
            this.useViewingLUTButton.SelectDisableImageLeft = null;
            this.useViewingLUTButton.SelectDisableImageRight = null;
            this.useViewingLUTButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_C;
            this.useViewingLUTButton.SelectDownImageLeft = null;
            this.useViewingLUTButton.SelectDownImageRight = null;
            this.useViewingLUTButton.Selected = false;
            this.useViewingLUTButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_S;
            this.useViewingLUTButton.SelectHoverImageLeft = null;
            this.useViewingLUTButton.SelectHoverImageRight = null;
            this.useViewingLUTButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_LUT_S;
            this.useViewingLUTButton.SelectImageLeft = null;
            this.useViewingLUTButton.SelectImageRight = null;
            this.useViewingLUTButton.Size = new System.Drawing.Size(48, 28);
            this.useViewingLUTButton.TabIndex = 9;
            this.useViewingLUTButton.Tag = "";
            this.useViewingLUTButton.Text = "LUT";
            this.useViewingLUTButton.Toggle = true;
            this.useViewingLUTButton.UseVisualStyleBackColor = true;
            this.useViewingLUTButton.VisibleText = false;
            this.useViewingLUTButton.Click += new System.EventHandler(this.useViewingLUTButton_Click);
            // 
            // muteSoundButton
            // 
            this.muteSoundButton.BorderColor = System.Drawing.Color.Empty;
            this.muteSoundButton.Down = false;
            this.muteSoundButton.DrawBorder = false;
            this.muteSoundButton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.muteSoundButton.IconDisable = null;
            this.muteSoundButton.IconDown = null;
            this.muteSoundButton.IconHover = null;
            this.muteSoundButton.IconNormal = null;
            this.muteSoundButton.IconOffest = -1;
            this.muteSoundButton.IconTextMargin = 0;
            this.muteSoundButton.IsChecked = false;
            this.muteSoundButton.IsValiableWidth = false;
            this.muteSoundButton.Location = new System.Drawing.Point(590, 6);
            this.muteSoundButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.muteSoundButton.Name = "muteSoundButton";
            this.muteSoundButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_D;
            this.muteSoundButton.NormalDisableImageLeft = null;
            this.muteSoundButton.NormalDisableImageRight = null;
            this.muteSoundButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_C;
            this.muteSoundButton.NormalDownImageLeft = null;
            this.muteSoundButton.NormalDownImageRight = null;
            this.muteSoundButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_R;
            this.muteSoundButton.NormalHoverImageLeft = null;
            this.muteSoundButton.NormalHoverImageRight = null;
            this.muteSoundButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_N;
            this.muteSoundButton.NormalImageLeft = null;
            this.muteSoundButton.NormalImageRight = null;
            this.muteSoundButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_D;
            this.muteSoundButton.SelectDisableImageLeft = null;
            this.muteSoundButton.SelectDisableImageRight = null;
            this.muteSoundButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_C;
            this.muteSoundButton.SelectDownImageLeft = null;
            this.muteSoundButton.SelectDownImageRight = null;
            this.muteSoundButton.Selected = false;
            this.muteSoundButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_S;
            this.muteSoundButton.SelectHoverImageLeft = null;
            this.muteSoundButton.SelectHoverImageRight = null;
            this.muteSoundButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Sound_S;
            this.muteSoundButton.SelectImageLeft = null;
            this.muteSoundButton.SelectImageRight = null;
            this.muteSoundButton.Size = new System.Drawing.Size(32, 28);
            this.muteSoundButton.TabIndex = 7;
            this.muteSoundButton.Tag = "";
            this.muteSoundButton.Text = "Mute";
            this.muteSoundButton.Toggle = true;
            this.muteSoundButton.UseVisualStyleBackColor = true;
            this.muteSoundButton.VisibleText = false;
            this.muteSoundButton.Click += new System.EventHandler(this.muteSoundButton_Click);
            // 
            // stepBackwardMovieButton
            // 
            this.stepBackwardMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.stepBackwardMovieButton.Down = false;
            this.stepBackwardMovieButton.DrawBorder = false;
            this.stepBackwardMovieButton.IconDisable = null;
            this.stepBackwardMovieButton.IconDown = null;
            this.stepBackwardMovieButton.IconHover = null;
            this.stepBackwardMovieButton.IconNormal = null;
            this.stepBackwardMovieButton.IconOffest = -1;
            this.stepBackwardMovieButton.IconTextMargin = 0;
            this.stepBackwardMovieButton.IsChecked = false;
            this.stepBackwardMovieButton.IsValiableWidth = false;
            this.stepBackwardMovieButton.Location = new System.Drawing.Point(57, 6);
            this.stepBackwardMovieButton.Name = "stepBackwardMovieButton";
            this.stepBackwardMovieButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_D;
            this.stepBackwardMovieButton.NormalDisableImageLeft = null;
            this.stepBackwardMovieButton.NormalDisableImageRight = null;
            this.stepBackwardMovieButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_C;
            this.stepBackwardMovieButton.NormalDownImageLeft = null;
            this.stepBackwardMovieButton.NormalDownImageRight = null;
            this.stepBackwardMovieButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_R;
            this.stepBackwardMovieButton.NormalHoverImageLeft = null;
            this.stepBackwardMovieButton.NormalHoverImageRight = null;
            this.stepBackwardMovieButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_N;
            this.stepBackwardMovieButton.NormalImageLeft = null;
            this.stepBackwardMovieButton.NormalImageRight = null;
            this.stepBackwardMovieButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_D;
            this.stepBackwardMovieButton.SelectDisableImageLeft = null;
            this.stepBackwardMovieButton.SelectDisableImageRight = null;
            this.stepBackwardMovieButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_C;
            this.stepBackwardMovieButton.SelectDownImageLeft = null;
            this.stepBackwardMovieButton.SelectDownImageRight = null;
            this.stepBackwardMovieButton.Selected = false;
            this.stepBackwardMovieButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_S;
            this.stepBackwardMovieButton.SelectHoverImageLeft = null;
            this.stepBackwardMovieButton.SelectHoverImageRight = null;
            this.stepBackwardMovieButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Backward_S;
            this.stepBackwardMovieButton.SelectImageLeft = null;
            this.stepBackwardMovieButton.SelectImageRight = null;
            this.stepBackwardMovieButton.Size = new System.Drawing.Size(32, 28);
            this.stepBackwardMovieButton.TabIndex = 1;
            this.stepBackwardMovieButton.Tag = "";
            this.stepBackwardMovieButton.Text = "<<";
            this.stepBackwardMovieButton.Toggle = false;
            this.stepBackwardMovieButton.UseVisualStyleBackColor = true;
            this.stepBackwardMovieButton.VisibleText = false;
            this.stepBackwardMovieButton.Click += new System.EventHandler(this.stepBackwardMovieButton_Click);
            // 
            // playMovieButton
            // 
            this.playMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.playMovieButton.Down = false;
            this.playMovieButton.DrawBorder = false;
            this.playMovieButton.IconDisable = null;
            this.playMovieButton.IconDown = null;
            this.playMovieButton.IconHover = null;
            this.playMovieButton.IconNormal = null;
            this.playMovieButton.IconOffest = -1;
            this.playMovieButton.IconTextMargin = 0;
            this.playMovieButton.IsChecked = false;
            this.playMovieButton.IsValiableWidth = false;
            this.playMovieButton.Location = new System.Drawing.Point(89, 6);
            this.playMovieButton.Name = "playMovieButton";
            this.playMovieButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_D;
            this.playMovieButton.NormalDisableImageLeft = null;
            this.playMovieButton.NormalDisableImageRight = null;
            this.playMovieButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_C;
            this.playMovieButton.NormalDownImageLeft = null;
            this.playMovieButton.NormalDownImageRight = null;
            this.playMovieButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_R;
            this.playMovieButton.NormalHoverImageLeft = null;
            this.playMovieButton.NormalHoverImageRight = null;
            this.playMovieButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_N;
            this.playMovieButton.NormalImageLeft = null;
            this.playMovieButton.NormalImageRight = null;
            this.playMovieButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_D;
            this.playMovieButton.SelectDisableImageLeft = null;
            this.playMovieButton.SelectDisableImageRight = null;
            this.playMovieButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_C;
            this.playMovieButton.SelectDownImageLeft = null;
            this.playMovieButton.SelectDownImageRight = null;
            this.playMovieButton.Selected = false;
            this.playMovieButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_S;
            this.playMovieButton.SelectHoverImageLeft = null;
            this.playMovieButton.SelectHoverImageRight = null;
            this.playMovieButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Play_S;
            this.playMovieButton.SelectImageLeft = null;
            this.playMovieButton.SelectImageRight = null;
            this.playMovieButton.Size = new System.Drawing.Size(48, 28);
            this.playMovieButton.TabIndex = 2;
            this.playMovieButton.Tag = "";
            this.playMovieButton.Text = "Play";
            this.playMovieButton.Toggle = false;
            this.playMovieButton.UseVisualStyleBackColor = true;
            this.playMovieButton.VisibleText = false;
            this.playMovieButton.Click += new System.EventHandler(this.playMovieButton_Click);
            // 
            // movieTimeLabel
            // 
            this.movieTimeLabel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.movieTimeLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.movieTimeLabel.Location = new System.Drawing.Point(178, 0);
            this.movieTimeLabel.Name = "movieTimeLabel";
            this.movieTimeLabel.Size = new System.Drawing.Size(75, 38);
            this.movieTimeLabel.TabIndex = 4;
            this.movieTimeLabel.Text = "000:00/000:00";
            this.movieTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // saveMovieButton
            // 
            this.saveMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.saveMovieButton.Down = false;
            this.saveMovieButton.DrawBorder = false;
            this.saveMovieButton.IconDisable = null;
            this.saveMovieButton.IconDown = null;
            this.saveMovieButton.IconHover = null;
            this.saveMovieButton.IconNormal = null;
            this.saveMovieButton.IconOffest = -1;
            this.saveMovieButton.IconTextMargin = 0;
            this.saveMovieButton.IsChecked = false;
            this.saveMovieButton.IsValiableWidth = false;
            this.saveMovieButton.Location = new System.Drawing.Point(4, 6);
            this.saveMovieButton.Name = "saveMovieButton";
            this.saveMovieButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_D;
            this.saveMovieButton.NormalDisableImageLeft = null;
            this.saveMovieButton.NormalDisableImageRight = null;
            this.saveMovieButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_C;
            this.saveMovieButton.NormalDownImageLeft = null;
            this.saveMovieButton.NormalDownImageRight = null;
            this.saveMovieButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_R;
            this.saveMovieButton.NormalHoverImageLeft = null;
            this.saveMovieButton.NormalHoverImageRight = null;
            this.saveMovieButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_N;
            this.saveMovieButton.NormalImageLeft = null;
            this.saveMovieButton.NormalImageRight = null;
            this.saveMovieButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_D;
            this.saveMovieButton.SelectDisableImageLeft = null;
            this.saveMovieButton.SelectDisableImageRight = null;
            this.saveMovieButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_C;
            this.saveMovieButton.SelectDownImageLeft = null;
            this.saveMovieButton.SelectDownImageRight = null;
            this.saveMovieButton.Selected = false;
            this.saveMovieButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_S;
            this.saveMovieButton.SelectHoverImageLeft = null;
            this.saveMovieButton.SelectHoverImageRight = null;
            this.saveMovieButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Movie_Save_S;
            this.saveMovieButton.SelectImageLeft = null;
            this.saveMovieButton.SelectImageRight = null;
            this.saveMovieButton.Size = new System.Drawing.Size(48, 28);
            this.saveMovieButton.TabIndex = 0;
            this.saveMovieButton.Tag = "0.0";
            this.saveMovieButton.Text = "Save";
            this.saveMovieButton.Toggle = false;
            this.saveMovieButton.UseVisualStyleBackColor = true;
            this.saveMovieButton.VisibleText = false;
            this.saveMovieButton.Click += new System.EventHandler(this.saveMovieButton_Click);
            // 
            // movieBarViewSeparator
            // 
            this.movieBarViewSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movieBarViewSeparator.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.movieBarViewSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.movieBarViewSeparator.Location = new System.Drawing.Point(0, 0);
            this.movieBarViewSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.movieBarViewSeparator.Name = "movieBarViewSeparator";
            this.movieBarViewSeparator.Size = new System.Drawing.Size(759, 2);
            this.movieBarViewSeparator.TabIndex = 27;
            this.movieBarViewSeparator.TabStop = false;
            // 
            // separatorPanel
            // 
            this.separatorPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.separatorPanel.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.separatorPanel.Location = new System.Drawing.Point(581, 0);
            this.separatorPanel.Margin = new System.Windows.Forms.Padding(0);
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(1, 38);
            this.separatorPanel.TabIndex = 28;
            // 
            // DAPMovieBarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.separatorPanel);
            this.Controls.Add(this.movieBarViewSeparator);
            this.Controls.Add(this.saveMovieButton);
            this.Controls.Add(this.movieTimeLabel);
            this.Controls.Add(this.playMovieButton);
            this.Controls.Add(this.stepBackwardMovieButton);
            this.Controls.Add(this.muteSoundButton);
            this.Controls.Add(this.useViewingLUTButton);
            this.Controls.Add(this.stepForwardMovieButton);
            this.Controls.Add(this.moviePositionLabel);
            this.Controls.Add(this.moviePosotionSlider);
            this.Controls.Add(this.soundVolumeSlider);
            this.MinimumSize = new System.Drawing.Size(300, 38);
            this.Name = "DAPMovieBarView";
            this.Size = new System.Drawing.Size(759, 40);
            this.Tag = "動画プレビューバー";
            this.Load += new System.EventHandler(this.DAPMovieBarView_Load);
            this.EnabledChanged += new System.EventHandler(this.DAPMovieBarView_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moviePosotionSlider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
