/*
 * A Windows Forms control bar for a movie: play and pause, single-frame steps, a frame-position
 * slider with in and out markers, mute, volume, a viewing-LUT toggle and a preview-ratio selector.
 * User actions only raise events such as RequestPlayMovie, HeadFrameChanged or SoundVolumeChanged
 * for the owner to act on, and the panel only reads controller state, never writes it. The other
 * way round, the DCFMovieController's Notify callbacks run the Update methods. These copy playing,
 * suspended, frame, frame count, mute, volume and LUT state into button images, enabled flags,
 * labels and slider values. Head and tail frames live in the position slider and are reloaded from
 * the assigned Image when the playable state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Controller;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using WinFormsResources = Jalletor4RawMovieTool.Properties.Resources;

namespace Jalletor4RawMovieTool.View
{
    public class MoviePlayerPanel : UserControl
    {
        /// <summary>
        /// Set once by the constructor and may be null; the Update methods that read the
        /// controller, and InitializeNotifyEvent, then return at once.
        /// </summary>
        private DCFMovieController movieController;
        private System.ComponentModel.IContainer components;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton useViewingLUTButton;
        private System.Windows.Forms.Panel separatorPanel;
        private System.Windows.Forms.GroupBox movieBarViewSeparator;
        private System.Windows.Forms.Label movieTimeLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton playMovieButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton stepBackwardMovieButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton muteSoundButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton stepForwardMovieButton;
        private System.Windows.Forms.Label moviePositionLabel;
        /// <summary>
        /// The single store for the current frame (Value) and the in and out points (HeadFrameNo,
        /// TailFrameNo); the panel's CurrentFrameNo, HeadFrameNo and TailFrameNo properties all
        /// read and write it.
        /// </summary>
        private FrameNoTrackBar moviePosotionSlider;
        /// <summary>
        /// Holds the volume in tenths as an integer; SoundVolume and UpdateSoundVolumeControls
        /// convert by a factor of 10.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar soundVolumeSlider;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton setAsHeadFrameButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton setAsTailFrameButton;
        /// <summary>
        /// Owns the preview-ratio selection; the ratio properties, SetPreviewRatio and
        /// PreviewRatioChanged all forward to it, and UpdatePlayMovieButton disables it while the
        /// movie plays or is suspended.
        /// </summary>
        private PreviewRatioPanel previewRatioPanel;
        private System.Windows.Forms.GroupBox verticalSeparator;

        /// <summary>
        /// Supplies the raw movie info read by UpdateRawMovieInfoControls and the log type checked
        /// by UpdateLUTEnabled; it may be left null.
        /// </summary>
        [Browsable(false)] public DSFImage Image { get; set; }
        [Browsable(false)] public bool IsPreviewRatio100 => previewRatioPanel.IsPreviewRatio100;
        [Browsable(false)] public JalletorPreviewRatio PreviewRatio => previewRatioPanel.PreviewRatio;

        /// <summary>
        /// Reads and writes go straight through to the inner preview ratio panel.
        /// </summary>
        [Browsable(false)]
        public JalletorPreviewRatio SelectedPreviewRatio
        {
            get => this.previewRatioPanel.SelectedPreviewRatio;
            set => this.previewRatioPanel.SelectedPreviewRatio = value;
        }

        /// <summary>
        /// Start marker of the frame range. The click handlers keep it no greater than TailFrameNo,
        /// but this setter itself does not compare it with the tail.
        /// </summary>
        [Browsable(false)]
        public ulong HeadFrameNo
        {
            get => this.moviePosotionSlider.HeadFrameNo;

            set
            {
                // Setting this from code raises no HeadFrameChanged; that event is raised only by
                // the button click.
                if (moviePosotionSlider.HeadFrameNo == value) return;
                moviePosotionSlider.HeadFrameNo = value;
            }
        }

        /// <summary>
        /// End marker, also stored in the slider; like HeadFrameNo, assigning it raises no
        /// TailFrameChanged and does not compare it with the head.
        /// </summary>
        [Browsable(false)]
        public ulong TailFrameNo
        {
            get => moviePosotionSlider.TailFrameNo;

            set
            {
                if (moviePosotionSlider.TailFrameNo == value) return;
                moviePosotionSlider.TailFrameNo = value;
            }
        }

        /// <summary>
        /// Mirrors the LUT button's Selected state; setting it from code raises no
        /// IsUseViewingLUTChanged, which only a click raises.
        /// </summary>
        [Browsable(false)]
        public bool IsUseViewingLUT
        {
            get => useViewingLUTButton.Selected;

            set
            {
                if (useViewingLUTButton.Selected == value) return;
                useViewingLUTButton.Selected = value;
            }
        }

        /// <summary>
        /// Mirrors only the mute button's Selected state; unlike UpdateSoundButton, this setter
        /// swaps no images and leaves the volume slider's enabled state alone.
        /// </summary>
        [Browsable(false)]
        public bool IsMuted
        {
            get => muteSoundButton.Selected;

            set
            {
                if (muteSoundButton.Selected == value) return;
                muteSoundButton.Selected = value;
            }
        }

        [Browsable(false)]
        public float SoundVolume
        {
            // Slider value 7 reads as 0.7.
            get => soundVolumeSlider.Value / 10.0f;

            set
            {
                // The slider holds tenths, and the cast truncates. For example, 0.57 becomes 5 and
                // reads back as 0.5.
                var t = (int) (value * 10.0f);
                if (soundVolumeSlider.Value == t) return;
                soundVolumeSlider.Value = t;
            }
        }

        /// <summary>
        /// Frame shown by the position slider. UpdateMoviePositionControls overwrites it from the
        /// controller's CurrentFrame on each frame notification, so a value set here lasts only
        /// until the next one.
        /// </summary>
        [Browsable(false)]
        public ulong CurrentFrameNo
        {
            get => moviePosotionSlider.Value;

            set
            {
                if (moviePosotionSlider.Value == value) return;
                moviePosotionSlider.Value = value;
            }
        }

        /// <summary>
        /// movieController may be null. The panel is then built, but no button or slider acts on
        /// the controller.
        /// </summary>
        public MoviePlayerPanel(DCFMovieController movieController)
        {
            // Must be stored before InitializeNotifyEvent and the Update calls below, which all
            // read this field.
            this.movieController = movieController;

            // Creates the child controls; every later step in the constructor uses them, so it
            // runs first.
            InitializeComponent();

            InitializeTooltip();
            InitializeNotifyEvent();

            // Pulls the initial state from the controller. Each of these returns early when the
            // controller is null.
            UpdateLUTControls();
            UpdateSoundButton();
            UpdateSoundVolumeControls();
            // With a controller that cannot play yet, this blanks the designer's sample captions
            // and puts the slider at frame 0. The enabled state of the play, step, mute and slider
            // controls is not pulled here; it comes from UpdateMovieAttributesControls on
            // NotifyCanPlayChanged.
            UpdateMoviePositionControls();

            // Only the in and out markers are drawn; the marked-frame marker is hidden.
            moviePosotionSlider.MarkedFrameNoImage = null;
            // The In and Out label bitmaps become the slider's head and tail marker images.
            var headFrameButtonImage = WinFormsResources.RawMovie_SliderLabel_In_N;
            // MakeTransparent() with no argument uses the bitmap's lower-left pixel colour as
            // transparent. The null check tolerates a missing resource.
            headFrameButtonImage?.MakeTransparent();
            moviePosotionSlider.HeadFrameNoImage = headFrameButtonImage;
            var tailFrameButtonImage = WinFormsResources.RawMovie_SliderLabel_Out_N;
            tailFrameButtonImage?.MakeTransparent();
            moviePosotionSlider.TailFrameNoImage = tailFrameButtonImage;
        }

        /// <summary>
        /// Custom accessors give this event no backing field in this class, so nothing here raises
        /// it.
        /// </summary>
        public event EventHandler PreviewRatioChanged
        {
            // Subscribers attach directly to the inner preview ratio panel, which is the one that
            // raises the event.
            add => this.previewRatioPanel.PreviewRatioChanged += value;
            remove => this.previewRatioPanel.PreviewRatioChanged -= value;
        }

        /// <summary>
        /// Raised only from the marker button handlers, after the property has already been
        /// updated, so subscribers can read HeadFrameNo or TailFrameNo.
        /// </summary>
        public event EventHandler HeadFrameChanged;
        public event EventHandler TailFrameChanged;
        public event EventHandler IsUseViewingLUTChanged;
        public event EventHandler IsMutedChanged;
        public event EventHandler SoundVolumeChanged;
        /// <summary>
        /// The Request events ask the owner to act. The panel changes no playback state itself and
        /// waits for the controller's notifications to refresh its controls.
        /// </summary>
        public event EventHandler RequestPlayMovie;
        public event EventHandler RequestPauseMovie;
        public event EventHandler RequestSuspendMovie;
        public event EventHandler RequestResumeMovie;
        /// <summary>
        /// Raised from slider scroll and press; subscribers read CurrentFrameNo for the target
        /// frame. The step buttons raise RequestStepBackward or RequestStepForward instead.
        /// </summary>
        public event EventHandler CurrentFrameChanged;
        public event EventHandler RequestStepBackward;
        public event EventHandler RequestStepForward;

        /// <summary>
        /// Marks the slider's current frame as the range start. With TailFrameNo 100, a click at
        /// frame 120 does nothing and one at frame 40 sets the head to 40.
        /// </summary>
        private void setAsHeadFrameButton_Click(object sender, EventArgs e)
        {
            var position = moviePosotionSlider.Value;
            // The head may not be placed after the tail; such a click is ignored. Equal head and
            // tail are allowed.
            if (this.TailFrameNo < position) return;
            this.HeadFrameNo = position;
            this.HeadFrameChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mirror of the head handler. With HeadFrameNo 40, a click at frame 30 is ignored and one
        /// at frame 40 or later sets the tail.
        /// </summary>
        private void setAsTailFrameButton_Click(object sender, EventArgs e)
        {
            var position = moviePosotionSlider.Value;
            // The tail may not be placed before the head; such a click is ignored.
            if (position < this.HeadFrameNo) return;
            this.TailFrameNo = position;
            this.TailFrameChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only notifies and writes nothing to the controller; UpdateLUTControls later resyncs the
        /// button from the controller's IsUseViewingLUT when NotifyIsUseViewingLUTChanged fires.
        /// </summary>
        private void useViewingLUTButton_Click(object sender, EventArgs e)
        {
            this.IsUseViewingLUTChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// As with the LUT button, only notifies; the icon set and the volume slider's enabled
        /// state change when UpdateSoundButton runs on the controller's mute notification.
        /// </summary>
        private void muteSoundButton_Click(object sender, EventArgs e)
        {
            this.IsMutedChanged?.Invoke(this, EventArgs.Empty);
        }

        private void soundVolumeSlider_ValueChanged(object sender, EventArgs e)
        {
            this.SoundVolumeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the volume straight from the click position. Clicks inside an end zone select
        /// Minimum or Maximum, and clicks between the zones map linearly across the range.
        /// </summary>
        private void soundVolumeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            var value = 0;

            // End-zone width: 8 pixels at the default DPI, passed through JALLETORUtility.ScaleX.
            var buttonSize = (int) JALLETORUtility.ScaleX(8, JALLETORConst.DefaultDPI);

            if (e.X < buttonSize)
            {
                value = soundVolumeSlider.Minimum;
            }
            else if (soundVolumeSlider.Width - buttonSize < e.X)
            {
                value = soundVolumeSlider.Maximum;
            }
            else
            {
                // Maps the click X onto the value range, excluding an end zone of buttonSize
                // pixels on each side. With width 70, buttonSize 8 and a range of 0..10, ratio is
                // 54 / 10 = 5.4, so a click at X = 35 gives (35 - 8) / 5.4 = 5, which is a volume
                // of 0.5.
                var ratio = (double) (soundVolumeSlider.Width - buttonSize * 2) / (soundVolumeSlider.Maximum - soundVolumeSlider.Minimum);
                value = (int) ((e.X - buttonSize) / ratio + soundVolumeSlider.Minimum);
            }

            this.SoundVolume = value / 10.0f;
            // Raised even when the clicked value equals the current one, since the SoundVolume
            // setter then leaves the slider unchanged.
            this.SoundVolumeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void playMovieButton_Click(object sender, EventArgs e)
        {
            // Without a controller there is no state to choose between play and pause from, so the
            // click does nothing.
            if (this.movieController == null) return;

            // Play or pause is chosen from the controller state, not from the button image.
            if (this.movieController.IsPlaying)
            {
                this.RequestPauseMovie?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                this.RequestPlayMovie?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised while the thumb is dragged; each scroll step wraps one frame report in its own
        /// suspend and resume pair.
        /// </summary>
        private void moviePosotionSlider_Scroll(object sender, EventArgs e)
        {
            // Playback is suspended while the frame changes and resumed afterwards.
            // CurrentFrameChanged must stay between the two requests.
            this.RequestSuspendMovie?.Invoke(this, EventArgs.Empty);
            CurrentFrameChanged?.Invoke(this, EventArgs.Empty);
            this.RequestResumeMovie?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pairs with MouseUp. Scroll events during the press add their own suspend and resume
        /// inside this pair, so the owner receives repeated requests while the button is held.
        /// </summary>
        private void moviePosotionSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // Suspends for the whole press. The matching resume comes only from MouseUp.
            this.RequestSuspendMovie?.Invoke(this, EventArgs.Empty);
            this.CurrentFrameChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ends the press begun in MouseDown and reports no frame of its own.
        /// </summary>
        private void moviePosotionSlider_MouseUp(object sender, MouseEventArgs e)
        {
            this.RequestResumeMovie?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// At frame 5 this moves the slider to 4 and then raises RequestStepBackward; at frame 0
        /// nothing happens.
        /// </summary>
        private void stepBackwardMovieButton_Click(object sender, EventArgs e)
        {
            var value = moviePosotionSlider.Value;
            // Value is a ulong, so subtracting from 0 would wrap around. Stepping back stops at
            // frame 0.
            if (value == 0) return;
            // The slider is moved before the event is raised, so handlers that read CurrentFrameNo
            // see the new frame.
            moviePosotionSlider.Value = value - 1;
            RequestStepBackward?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With Maximum 1234, taken from the frame count, frame 1233 steps to 1234 and a click at
        /// 1234 is ignored.
        /// </summary>
        private void stepForwardMovieButton_Click(object sender, EventArgs e)
        {
            var value = moviePosotionSlider.Value;
            // Stepping forward stops at the slider Maximum.
            if (value == moviePosotionSlider.Maximum) return;
            moviePosotionSlider.Value = value + 1;
            RequestStepForward?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Registers tooltips for the seven buttons with the shared DAPToolTipManager instance; the
        /// sliders, labels and preview panel get none here.
        /// </summary>
        private void InitializeTooltip()
        {
            // Controls and tooltip strings are paired by index, so the two lists must stay in the
            // same order.
            DAPToolTipManager.Instance.SetToolTip(this, new Control[]
            {
                setAsHeadFrameButton,
                setAsTailFrameButton,
                useViewingLUTButton,
                muteSoundButton,
                stepBackwardMovieButton,
                playMovieButton,
                stepForwardMovieButton,
            }, new[]
            {
                DAPStrings.Properties.Resources.LOCAL1436,
                DAPStrings.Properties.Resources.LOCAL1437,
                DAPStrings.Properties.Resources.LOCAL1377,
                DAPStrings.Properties.Resources.LOCAL1378,
                DAPStrings.Properties.Resources.LOCAL1557,
                DAPStrings.Properties.Resources.LOCAL1558,
                DAPStrings.Properties.Resources.LOCAL1559,
            });
        }

        /// <summary>
        /// Subscribes to six controller notifications. The LUT, mute and volume ones refresh
        /// inline, while the CanPlay, IsPlaying and current-frame ones post their work through
        /// JALLETORUtility.BeginInvokeIfRequired.
        /// </summary>
        private void InitializeNotifyEvent()
        {
            // With no controller, no notifications are wired, and the controls keep the disabled
            // state set by the designer.
            if (this.movieController == null) return;

            this.movieController.NotifyIsUseViewingLUTChanged += () =>
            {
                this.UpdateLUTControls();
            };

            this.movieController.NotifyIsMutedChanged += () =>
            {
                this.UpdateSoundButton();
            };

            this.movieController.NotifySoundVolumeChanged += () =>
            {
                this.UpdateSoundVolumeControls();
            };

            // The widest refresh: a change in playability reloads the markers from Image and
            // reruns every Update method.
            this.movieController.NotifyCanPlayChanged += () =>
            {
                // These handlers touch many controls, so the work is posted through
                // BeginInvokeIfRequired rather than run inline.
                JALLETORUtility.BeginInvokeIfRequired(this, () =>
                {
                    // Order matters here. Head and tail are read from the image before
                    // UpdateSetHeadTailFrameNoButton compares the current frame against them.
                    // UpdateMovieAttributesControls sets the slider Maximum before
                    // UpdateMoviePositionControls sets its Value.
                    UpdateRawMovieInfoControls();

                    this.UpdateMovieAttributesControls();
                    this.UpdateLUTEnabled();
                    this.UpdateLUTControls();
                    this.UpdateSoundButton();
                    this.UpdateSoundVolumeControls();
                    this.UpdatePlayMovieButton();
                    this.UpdateSetHeadTailFrameNoButton();
                    this.UpdateMoviePositionControls();
                });
            };

            // Play state affects the LUT enable, the play or pause icon with its preview-ratio
            // lock, and the marker buttons, so only these three are refreshed.
            this.movieController.NotifyIsPlayingChanged += () =>
            {
                JALLETORUtility.BeginInvokeIfRequired(this, () =>
                {
                    this.UpdateLUTEnabled();
                    this.UpdatePlayMovieButton();
                    this.UpdateSetHeadTailFrameNoButton();
                });
            };

            // Each frame change rechecks the marker buttons against the new frame, then rewrites
            // the labels and the slider position.
            this.movieController.NotifyCurrentFrameChanged += () =>
            {
                JALLETORUtility.BeginInvokeIfRequired(this, () =>
                {
                    this.UpdateSetHeadTailFrameNoButton();
                    this.UpdateMoviePositionControls();
                });
            };
        }

        /// <summary>
        /// Copies the clip's in and out points into the slider through the HeadFrameNo and
        /// TailFrameNo setters, so no HeadFrameChanged or TailFrameChanged is raised. Unlike the
        /// other Update methods, it reads Image rather than the controller.
        /// </summary>
        private void UpdateRawMovieInfoControls()
        {
            if (this.Image == null) return;

            JalletorRawMovieInfo rawMovieInfo;
            // If the property cannot be read, head and tail keep their current values.
            var err = this.Image.GetPropertyDataWithID<JalletorRawMovieInfo>(134210u,
                out rawMovieInfo);
            if (!err.IsOK()) return;

            HeadFrameNo = rawMovieInfo.pointIN;
            TailFrameNo = rawMovieInfo.pointOUT;
        }

        /// <summary>
        /// Besides being public, it runs on the CanPlay and IsPlaying notifications, so the toggle
        /// follows both the playback state and the current Image.
        /// </summary>
        public void UpdateLUTEnabled()
        {
            // The LUT toggle is enabled only while stopped and when the clip has a log type other
            // than LOG_DISABLE. A missing log type counts as LOG_DISABLE.
            if (this.movieController == null) return;
            var isActive = movieController.IsPlaying || movieController.IsSuspending;
            var selnevelLog = Image?.RawMovieSelnevelLog ?? JalletorSelnevelLogType.LOG_DISABLE;
            useViewingLUTButton.Enabled = (!isActive) && (selnevelLog != JalletorSelnevelLogType.LOG_DISABLE);
        }

        /// <summary>
        /// Pushes the controller's flag into the button. IsUseViewingLUTChanged is raised only from
        /// Click, so this resync does not report back to the owner.
        /// </summary>
        private void UpdateLUTControls()
        {
            if (this.movieController == null) return;
            
            var valueControlled = this.movieController.IsUseViewingLUT;
            if (valueControlled == this.useViewingLUTButton.Selected) return;
            this.useViewingLUTButton.Selected = valueControlled;
        }

        /// <summary>
        /// Runs in the constructor and on the mute notification. The volume slider's enabled state
        /// set here depends only on mute, not on CanPlay.
        /// </summary>
        private void UpdateSoundButton()
        {
            if (this.movieController == null) return;

            var valueControlled = this.movieController.IsMuted;

            // Volume cannot be changed while muted.
            this.soundVolumeSlider.Enabled = !valueControlled;

            // Both the normal and the selected image sets are swapped, so the icon follows the
            // mute state whatever Selected is.
            if (valueControlled)
            {
                this.muteSoundButton.NormalDisableImage = WinFormsResources.Movie_Mute_D;
                this.muteSoundButton.NormalDownImage = WinFormsResources.Movie_Mute_C;
                this.muteSoundButton.NormalHoverImage = WinFormsResources.Movie_Mute_R;
                this.muteSoundButton.NormalImage = WinFormsResources.Movie_Mute_N;
                this.muteSoundButton.SelectDisableImage = WinFormsResources.Movie_Mute_D;
                this.muteSoundButton.SelectDownImage = WinFormsResources.Movie_Mute_C;
                this.muteSoundButton.SelectHoverImage = WinFormsResources.Movie_Mute_S;
                this.muteSoundButton.SelectImage = WinFormsResources.Movie_Mute_S;
            }
            else
            {
                this.muteSoundButton.NormalDisableImage = WinFormsResources.Movie_Sound_D;
                this.muteSoundButton.NormalDownImage = WinFormsResources.Movie_Sound_C;
                this.muteSoundButton.NormalHoverImage = WinFormsResources.Movie_Sound_R;
                this.muteSoundButton.NormalImage = WinFormsResources.Movie_Sound_N;
                this.muteSoundButton.SelectDisableImage = WinFormsResources.Movie_Sound_D;
                this.muteSoundButton.SelectDownImage = WinFormsResources.Movie_Sound_C;
                this.muteSoundButton.SelectHoverImage = WinFormsResources.Movie_Sound_S;
                this.muteSoundButton.SelectImage = WinFormsResources.Movie_Sound_S;
            }

            if (valueControlled == this.muteSoundButton.Selected) return;
            this.muteSoundButton.Selected = valueControlled;
        }

        private void UpdateSoundVolumeControls()
        {
            if (this.movieController == null) return;

            // Truncates the same way as the SoundVolume setter, so 0.79 shows as 7.
            var valueControlled = (int) (this.movieController.SoundVolume * 10.0f);
            // Writes only when the tenths differ, so a controller change from 0.51 to 0.55 leaves
            // the slider at 5.
            if (valueControlled == this.soundVolumeSlider.Value) return;
            this.soundVolumeSlider.Value = valueControlled;
        }

        /// <summary>
        /// Enables play, step, slider and mute only while the controller reports CanPlay; the LUT
        /// button, volume slider and marker buttons follow their own rules in other Update methods.
        /// </summary>
        private void UpdateMovieAttributesControls()
        {
            if (this.movieController == null) return;

            var enabled = this.movieController.CanPlay;

            this.stepBackwardMovieButton.Enabled = enabled;
            this.playMovieButton.Enabled = enabled;
            this.stepForwardMovieButton.Enabled = enabled;

            // The frame count becomes the slider Maximum, which is also the limit for stepping
            // forward.
            this.moviePosotionSlider.Maximum = this.movieController.NumbefOfFrames;
            this.moviePosotionSlider.Enabled = enabled;

            this.muteSoundButton.Enabled = enabled;
        }

        private void UpdatePlayMovieButton()
        {
            if (this.movieController == null) return;

            // A suspended movie counts as playing, so the pause icon stays during a scrub. Preview
            // zoom is locked for as long as this holds.
            var valueControlled = this.movieController.IsPlaying || this.movieController.IsSuspending;
            if (valueControlled)
            {
                this.playMovieButton.NormalDisableImage = WinFormsResources.Movie_Pause_D;
                this.playMovieButton.NormalDownImage = WinFormsResources.Movie_Pause_C;
                this.playMovieButton.NormalHoverImage = WinFormsResources.Movie_Pause_R;
                this.playMovieButton.NormalImage = WinFormsResources.Movie_Pause_N;
                this.playMovieButton.SelectDisableImage = WinFormsResources.Movie_Pause_D;
                this.playMovieButton.SelectDownImage = WinFormsResources.Movie_Pause_C;
                this.playMovieButton.SelectHoverImage = WinFormsResources.Movie_Pause_S;
                this.playMovieButton.SelectImage = WinFormsResources.Movie_Pause_S;
            }
            else
            {
                this.playMovieButton.NormalDisableImage = WinFormsResources.Movie_Play_D;
                this.playMovieButton.NormalDownImage = WinFormsResources.Movie_Play_C;
                this.playMovieButton.NormalHoverImage = WinFormsResources.Movie_Play_R;
                this.playMovieButton.NormalImage = WinFormsResources.Movie_Play_N;
                this.playMovieButton.SelectDisableImage = WinFormsResources.Movie_Play_D;
                this.playMovieButton.SelectDownImage = WinFormsResources.Movie_Play_C;
                this.playMovieButton.SelectHoverImage = WinFormsResources.Movie_Play_S;
                this.playMovieButton.SelectImage = WinFormsResources.Movie_Play_S;
            }

            // Repaints at once so the swapped icon shows without waiting for another invalidation.
            this.playMovieButton.Refresh();

            // The preview ratio stays locked until a later IsPlaying or CanPlay notification finds
            // the movie neither playing nor suspended.
            this.previewRatioPanel.Enabled = !valueControlled;
        }

        /// <summary>
        /// Reads the frame from the controller, not the slider. With head 40, tail 100 and frame
        /// 120 while stopped, the head button is disabled (120 &gt; 100) and the tail button
        /// enabled (120 &gt;= 40).
        /// </summary>
        private void UpdateSetHeadTailFrameNoButton()
        {
            if (this.movieController == null) return;
            var isActive = movieController.IsPlaying || movieController.IsSuspending;
            var position = movieController.CurrentFrame;
            // Uses the same rule as the click handlers, head <= tail. Both buttons stay disabled
            // while playing or suspended.
            setAsHeadFrameButton.Enabled = (!isActive) && (position <= TailFrameNo);
            setAsTailFrameButton.Enabled = (!isActive) && (position >= HeadFrameNo);
        }

        private void UpdateMoviePositionControls()
        {
            if (this.movieController == null) return;

            var movieTimeCaption = string.Empty;
            var moviePositionCaption = string.Empty;
            var moviePositionValue = 0uL;

            // When the movie cannot play, both labels are blank and the slider returns to frame 0.
            if (this.movieController.CanPlay)
            {
                var currentTimeCaption = movieController.CurrentTimeCaption;
                var totalTimeCaption = movieController.TotalTimeCaption;
                // Joins the controller's two time captions with a slash; their format comes from
                // the controller.
                movieTimeCaption = $"{currentTimeCaption}/{totalTimeCaption}";

                var currentFrame = movieController.CurrentFrame;
                var numberOfFrame = movieController.NumbefOfFrames;
                var numberOfFrameCaption = numberOfFrame.ToString();
                // Pads the current frame with zeros to the width of the total. With 1234 frames
                // and frame 56 this builds the format "{0:D4}/1234", which gives "0056/1234". The
                // doubled braces in the interpolated string become literal braces in the format.
                moviePositionCaption = string.Format($@"{{0:D{numberOfFrameCaption.Length}}}/{numberOfFrameCaption}", currentFrame);
                moviePositionValue = currentFrame;
            }

            // Labels and slider are written on every call, even when unchanged, unlike the guarded
            // writes in the other Update methods.
            this.movieTimeLabel.Text = movieTimeCaption;
            this.moviePositionLabel.Text = moviePositionCaption;
            this.moviePosotionSlider.Value = moviePositionValue;
        }

        /// <summary>
        /// Forwards to the inner panel, which owns the ratio state read back through PreviewRatio
        /// and IsPreviewRatio100.
        /// </summary>
        public void SetPreviewRatio(JalletorPreviewRatio previewRatio, bool isPreviewRatio100Selected)
        {
            this.previewRatioPanel.SetPreviewRatio(previewRatio, isPreviewRatio100Selected);
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base control dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and handler wiring; the click, scroll, value and mouse
        /// handlers above are attached only here. Every interactive control starts disabled, and
        /// only the mute and LUT buttons have Toggle set to true.
        /// </summary>
        private void InitializeComponent()
        {
            this.separatorPanel = new System.Windows.Forms.Panel();
            this.movieBarViewSeparator = new System.Windows.Forms.GroupBox();
            this.movieTimeLabel = new System.Windows.Forms.Label();
            this.moviePositionLabel = new System.Windows.Forms.Label();
            this.soundVolumeSlider = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
            this.setAsTailFrameButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.setAsHeadFrameButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.playMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.stepBackwardMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.muteSoundButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.stepForwardMovieButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.useViewingLUTButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.previewRatioPanel = new Jalletor4RawMovieTool.View.PreviewRatioPanel();
            this.moviePosotionSlider = new Jalletor4RawMovieTool.View.FrameNoTrackBar();
            this.verticalSeparator = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // separatorPanel
            // 
            this.separatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.separatorPanel.Location = new System.Drawing.Point(212, 52);
            this.separatorPanel.Margin = new System.Windows.Forms.Padding(0);
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(1, 28);
            this.separatorPanel.TabIndex = 0;
            // 
            // movieBarViewSeparator
            // 
            this.movieBarViewSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movieBarViewSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.movieBarViewSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.movieBarViewSeparator.Location = new System.Drawing.Point(0, 0);
            this.movieBarViewSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.movieBarViewSeparator.Name = "movieBarViewSeparator";
            this.movieBarViewSeparator.Size = new System.Drawing.Size(800, 2);
            this.movieBarViewSeparator.TabIndex = 0;
            this.movieBarViewSeparator.TabStop = false;
            // 
            // movieTimeLabel
            // 
            this.movieTimeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.movieTimeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.movieTimeLabel.Location = new System.Drawing.Point(231, 6);
            this.movieTimeLabel.Name = "movieTimeLabel";
            this.movieTimeLabel.Size = new System.Drawing.Size(75, 38);
            this.movieTimeLabel.TabIndex = 0;
            this.movieTimeLabel.Text = "000:00/000:00";
            this.movieTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moviePositionLabel
            // 
            this.moviePositionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.moviePositionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.moviePositionLabel.Location = new System.Drawing.Point(519, 6);
            this.moviePositionLabel.Name = "moviePositionLabel";
            this.moviePositionLabel.Size = new System.Drawing.Size(107, 38);
            this.moviePositionLabel.TabIndex = 0;
            this.moviePositionLabel.Text = "12345678/12345678";
            this.moviePositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // soundVolumeSlider
            // 
            this.soundVolumeSlider.AutoSize = false;
            this.soundVolumeSlider.Enabled = false;
            this.soundVolumeSlider.LargeChange = 1;
            this.soundVolumeSlider.Location = new System.Drawing.Point(260, 57);
            this.soundVolumeSlider.Margin = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.soundVolumeSlider.Name = "soundVolumeSlider";
            this.soundVolumeSlider.Size = new System.Drawing.Size(70, 18);
            this.soundVolumeSlider.TabIndex = 8;
            this.soundVolumeSlider.Tag = "soundVolume";
            this.soundVolumeSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.soundVolumeSlider.ValueChanged += new System.EventHandler(this.soundVolumeSlider_ValueChanged);
            this.soundVolumeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.soundVolumeSlider_MouseDown);
            // 
            // setAsTailFrameButton
            // 
            this.setAsTailFrameButton.BorderColor = System.Drawing.Color.Empty;
            this.setAsTailFrameButton.Down = false;
            this.setAsTailFrameButton.DrawBorder = false;
            this.setAsTailFrameButton.Enabled = false;
            this.setAsTailFrameButton.IconDisable = null;
            this.setAsTailFrameButton.IconDown = null;
            this.setAsTailFrameButton.IconHover = null;
            this.setAsTailFrameButton.IconNormal = null;
            this.setAsTailFrameButton.IconOffest = -1;
            this.setAsTailFrameButton.IconTextMargin = 0;
            this.setAsTailFrameButton.IsChecked = false;
            this.setAsTailFrameButton.IsValiableWidth = false;
            this.setAsTailFrameButton.Location = new System.Drawing.Point(174, 12);
            this.setAsTailFrameButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.setAsTailFrameButton.Name = "setAsTailFrameButton";
            this.setAsTailFrameButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_Out_D;
            this.setAsTailFrameButton.NormalDisableImageLeft = null;
            this.setAsTailFrameButton.NormalDisableImageRight = null;
            this.setAsTailFrameButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_Out_C;
            this.setAsTailFrameButton.NormalDownImageLeft = null;
            this.setAsTailFrameButton.NormalDownImageRight = null;
            this.setAsTailFrameButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_Out_R;
            this.setAsTailFrameButton.NormalHoverImageLeft = null;
            this.setAsTailFrameButton.NormalHoverImageRight = null;
            this.setAsTailFrameButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_Out_N;
            this.setAsTailFrameButton.NormalImageLeft = null;
            this.setAsTailFrameButton.NormalImageRight = null;
            this.setAsTailFrameButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_Out_D;
            this.setAsTailFrameButton.SelectDisableImageLeft = null;
            this.setAsTailFrameButton.SelectDisableImageRight = null;
            this.setAsTailFrameButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_Out_C;
            this.setAsTailFrameButton.SelectDownImageLeft = null;
            this.setAsTailFrameButton.SelectDownImageRight = null;
            this.setAsTailFrameButton.Selected = false;
            this.setAsTailFrameButton.SelectHoverImage = null;
            this.setAsTailFrameButton.SelectHoverImageLeft = null;
            this.setAsTailFrameButton.SelectHoverImageRight = null;
            this.setAsTailFrameButton.SelectImage = null;
            this.setAsTailFrameButton.SelectImageLeft = null;
            this.setAsTailFrameButton.SelectImageRight = null;
            this.setAsTailFrameButton.Size = new System.Drawing.Size(48, 28);
            this.setAsTailFrameButton.TabIndex = 4;
            this.setAsTailFrameButton.Tag = "ClearDigitalExposure";
            this.setAsTailFrameButton.Toggle = false;
            this.setAsTailFrameButton.UseVisualStyleBackColor = true;
            this.setAsTailFrameButton.VisibleText = false;
            this.setAsTailFrameButton.Click += new System.EventHandler(this.setAsTailFrameButton_Click);
            // 
            // setAsHeadFrameButton
            // 
            this.setAsHeadFrameButton.BorderColor = System.Drawing.Color.Empty;
            this.setAsHeadFrameButton.Down = false;
            this.setAsHeadFrameButton.DrawBorder = false;
            this.setAsHeadFrameButton.Enabled = false;
            this.setAsHeadFrameButton.IconDisable = null;
            this.setAsHeadFrameButton.IconDown = null;
            this.setAsHeadFrameButton.IconHover = null;
            this.setAsHeadFrameButton.IconNormal = null;
            this.setAsHeadFrameButton.IconOffest = -1;
            this.setAsHeadFrameButton.IconTextMargin = 0;
            this.setAsHeadFrameButton.IsChecked = false;
            this.setAsHeadFrameButton.IsValiableWidth = false;
            this.setAsHeadFrameButton.Location = new System.Drawing.Point(4, 12);
            this.setAsHeadFrameButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.setAsHeadFrameButton.Name = "setAsHeadFrameButton";
            this.setAsHeadFrameButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_In_D;
            this.setAsHeadFrameButton.NormalDisableImageLeft = null;
            this.setAsHeadFrameButton.NormalDisableImageRight = null;
            this.setAsHeadFrameButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_In_C;
            this.setAsHeadFrameButton.NormalDownImageLeft = null;
            this.setAsHeadFrameButton.NormalDownImageRight = null;
            this.setAsHeadFrameButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_In_R;
            this.setAsHeadFrameButton.NormalHoverImageLeft = null;
            this.setAsHeadFrameButton.NormalHoverImageRight = null;
            this.setAsHeadFrameButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_In_N;
            this.setAsHeadFrameButton.NormalImageLeft = null;
            this.setAsHeadFrameButton.NormalImageRight = null;
            this.setAsHeadFrameButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_In_D;
            this.setAsHeadFrameButton.SelectDisableImageLeft = null;
            this.setAsHeadFrameButton.SelectDisableImageRight = null;
            this.setAsHeadFrameButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.RawMovie_Select_In_C;
            this.setAsHeadFrameButton.SelectDownImageLeft = null;
            this.setAsHeadFrameButton.SelectDownImageRight = null;
            this.setAsHeadFrameButton.Selected = false;
            this.setAsHeadFrameButton.SelectHoverImage = null;
            this.setAsHeadFrameButton.SelectHoverImageLeft = null;
            this.setAsHeadFrameButton.SelectHoverImageRight = null;
            this.setAsHeadFrameButton.SelectImage = null;
            this.setAsHeadFrameButton.SelectImageLeft = null;
            this.setAsHeadFrameButton.SelectImageRight = null;
            this.setAsHeadFrameButton.Size = new System.Drawing.Size(48, 28);
            this.setAsHeadFrameButton.TabIndex = 0;
            this.setAsHeadFrameButton.Tag = "ClearDigitalExposure";
            this.setAsHeadFrameButton.Toggle = false;
            this.setAsHeadFrameButton.UseVisualStyleBackColor = true;
            this.setAsHeadFrameButton.VisibleText = false;
            this.setAsHeadFrameButton.Click += new System.EventHandler(this.setAsHeadFrameButton_Click);
            // 
            // playMovieButton
            // 
            this.playMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.playMovieButton.Down = false;
            this.playMovieButton.DrawBorder = false;
            this.playMovieButton.Enabled = false;
            this.playMovieButton.IconDisable = null;
            this.playMovieButton.IconDown = null;
            this.playMovieButton.IconHover = null;
            this.playMovieButton.IconNormal = null;
            this.playMovieButton.IconOffest = -1;
            this.playMovieButton.IconTextMargin = 0;
            this.playMovieButton.IsChecked = false;
            this.playMovieButton.IsValiableWidth = false;
            this.playMovieButton.Location = new System.Drawing.Point(89, 12);
            this.playMovieButton.Name = "playMovieButton";
            this.playMovieButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_D;
            this.playMovieButton.NormalDisableImageLeft = null;
            this.playMovieButton.NormalDisableImageRight = null;
            this.playMovieButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_C;
            this.playMovieButton.NormalDownImageLeft = null;
            this.playMovieButton.NormalDownImageRight = null;
            this.playMovieButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_R;
            this.playMovieButton.NormalHoverImageLeft = null;
            this.playMovieButton.NormalHoverImageRight = null;
            this.playMovieButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_N;
            this.playMovieButton.NormalImageLeft = null;
            this.playMovieButton.NormalImageRight = null;
            this.playMovieButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_D;
            this.playMovieButton.SelectDisableImageLeft = null;
            this.playMovieButton.SelectDisableImageRight = null;
            this.playMovieButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_C;
            this.playMovieButton.SelectDownImageLeft = null;
            this.playMovieButton.SelectDownImageRight = null;
            this.playMovieButton.Selected = false;
            this.playMovieButton.SelectHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_S;
            this.playMovieButton.SelectHoverImageLeft = null;
            this.playMovieButton.SelectHoverImageRight = null;
            this.playMovieButton.SelectImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Play_S;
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
            // stepBackwardMovieButton
            // 
            this.stepBackwardMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.stepBackwardMovieButton.Down = false;
            this.stepBackwardMovieButton.DrawBorder = false;
            this.stepBackwardMovieButton.Enabled = false;
            this.stepBackwardMovieButton.IconDisable = null;
            this.stepBackwardMovieButton.IconDown = null;
            this.stepBackwardMovieButton.IconHover = null;
            this.stepBackwardMovieButton.IconNormal = null;
            this.stepBackwardMovieButton.IconOffest = -1;
            this.stepBackwardMovieButton.IconTextMargin = 0;
            this.stepBackwardMovieButton.IsChecked = false;
            this.stepBackwardMovieButton.IsValiableWidth = false;
            this.stepBackwardMovieButton.Location = new System.Drawing.Point(57, 12);
            this.stepBackwardMovieButton.Name = "stepBackwardMovieButton";
            this.stepBackwardMovieButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_D;
            this.stepBackwardMovieButton.NormalDisableImageLeft = null;
            this.stepBackwardMovieButton.NormalDisableImageRight = null;
            this.stepBackwardMovieButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_C;
            this.stepBackwardMovieButton.NormalDownImageLeft = null;
            this.stepBackwardMovieButton.NormalDownImageRight = null;
            this.stepBackwardMovieButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_R;
            this.stepBackwardMovieButton.NormalHoverImageLeft = null;
            this.stepBackwardMovieButton.NormalHoverImageRight = null;
            this.stepBackwardMovieButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_N;
            this.stepBackwardMovieButton.NormalImageLeft = null;
            this.stepBackwardMovieButton.NormalImageRight = null;
            this.stepBackwardMovieButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_D;
            this.stepBackwardMovieButton.SelectDisableImageLeft = null;
            this.stepBackwardMovieButton.SelectDisableImageRight = null;
            this.stepBackwardMovieButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_C;
            this.stepBackwardMovieButton.SelectDownImageLeft = null;
            this.stepBackwardMovieButton.SelectDownImageRight = null;
            this.stepBackwardMovieButton.Selected = false;
            this.stepBackwardMovieButton.SelectHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_S;
            this.stepBackwardMovieButton.SelectHoverImageLeft = null;
            this.stepBackwardMovieButton.SelectHoverImageRight = null;
            this.stepBackwardMovieButton.SelectImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Backward_S;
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
            // muteSoundButton
            // 
            this.muteSoundButton.BorderColor = System.Drawing.Color.Empty;
            this.muteSoundButton.Down = false;
            this.muteSoundButton.DrawBorder = false;
            this.muteSoundButton.Enabled = false;
            this.muteSoundButton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.muteSoundButton.IconDisable = null;
            this.muteSoundButton.IconDown = null;
            this.muteSoundButton.IconHover = null;
            this.muteSoundButton.IconNormal = null;
            this.muteSoundButton.IconOffest = -1;
            this.muteSoundButton.IconTextMargin = 0;
            this.muteSoundButton.IsChecked = false;
            this.muteSoundButton.IsValiableWidth = false;
            this.muteSoundButton.Location = new System.Drawing.Point(220, 52);
            this.muteSoundButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.muteSoundButton.Name = "muteSoundButton";
            this.muteSoundButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_D;
            this.muteSoundButton.NormalDisableImageLeft = null;
            this.muteSoundButton.NormalDisableImageRight = null;
            this.muteSoundButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_C;
            this.muteSoundButton.NormalDownImageLeft = null;
            this.muteSoundButton.NormalDownImageRight = null;
            this.muteSoundButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_R;
            this.muteSoundButton.NormalHoverImageLeft = null;
            this.muteSoundButton.NormalHoverImageRight = null;
            this.muteSoundButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_N;
            this.muteSoundButton.NormalImageLeft = null;
            this.muteSoundButton.NormalImageRight = null;
            this.muteSoundButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_D;
            this.muteSoundButton.SelectDisableImageLeft = null;
            this.muteSoundButton.SelectDisableImageRight = null;
            this.muteSoundButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_C;
            this.muteSoundButton.SelectDownImageLeft = null;
            this.muteSoundButton.SelectDownImageRight = null;
            this.muteSoundButton.Selected = false;
            this.muteSoundButton.SelectHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_S;
            this.muteSoundButton.SelectHoverImageLeft = null;
            this.muteSoundButton.SelectHoverImageRight = null;
            this.muteSoundButton.SelectImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Sound_S;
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
            // stepForwardMovieButton
            // 
            this.stepForwardMovieButton.BorderColor = System.Drawing.Color.Empty;
            this.stepForwardMovieButton.Down = false;
            this.stepForwardMovieButton.DrawBorder = false;
            this.stepForwardMovieButton.Enabled = false;
            this.stepForwardMovieButton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.stepForwardMovieButton.IconDisable = null;
            this.stepForwardMovieButton.IconDown = null;
            this.stepForwardMovieButton.IconHover = null;
            this.stepForwardMovieButton.IconNormal = null;
            this.stepForwardMovieButton.IconOffest = -1;
            this.stepForwardMovieButton.IconTextMargin = 0;
            this.stepForwardMovieButton.IsChecked = false;
            this.stepForwardMovieButton.IsValiableWidth = false;
            this.stepForwardMovieButton.Location = new System.Drawing.Point(137, 12);
            this.stepForwardMovieButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.stepForwardMovieButton.Name = "stepForwardMovieButton";
            this.stepForwardMovieButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_D;
            this.stepForwardMovieButton.NormalDisableImageLeft = null;
            this.stepForwardMovieButton.NormalDisableImageRight = null;
            this.stepForwardMovieButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_C;
            this.stepForwardMovieButton.NormalDownImageLeft = null;
            this.stepForwardMovieButton.NormalDownImageRight = null;
            this.stepForwardMovieButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_R;
            this.stepForwardMovieButton.NormalHoverImageLeft = null;
            this.stepForwardMovieButton.NormalHoverImageRight = null;
            this.stepForwardMovieButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_N;
            this.stepForwardMovieButton.NormalImageLeft = null;
            this.stepForwardMovieButton.NormalImageRight = null;
            this.stepForwardMovieButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_D;
            this.stepForwardMovieButton.SelectDisableImageLeft = null;
            this.stepForwardMovieButton.SelectDisableImageRight = null;
            this.stepForwardMovieButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_C;
            this.stepForwardMovieButton.SelectDownImageLeft = null;
            this.stepForwardMovieButton.SelectDownImageRight = null;
            this.stepForwardMovieButton.Selected = false;
            this.stepForwardMovieButton.SelectHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_S;
            this.stepForwardMovieButton.SelectHoverImageLeft = null;
            this.stepForwardMovieButton.SelectHoverImageRight = null;
            this.stepForwardMovieButton.SelectImage = Jalletor4RawMovieTool.Properties.Resources.Movie_Forward_S;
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
            this.useViewingLUTButton.Enabled = false;
            this.useViewingLUTButton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.useViewingLUTButton.IconDisable = null;
            this.useViewingLUTButton.IconDown = null;
            this.useViewingLUTButton.IconHover = null;
            this.useViewingLUTButton.IconNormal = null;
            this.useViewingLUTButton.IconOffest = -1;
            this.useViewingLUTButton.IconTextMargin = 0;
            this.useViewingLUTButton.IsChecked = false;
            this.useViewingLUTButton.IsValiableWidth = false;
            this.useViewingLUTButton.Location = new System.Drawing.Point(338, 52);
            this.useViewingLUTButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.useViewingLUTButton.Name = "useViewingLUTButton";
            this.useViewingLUTButton.NormalDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_D;
            this.useViewingLUTButton.NormalDisableImageLeft = null;
            this.useViewingLUTButton.NormalDisableImageRight = null;
            this.useViewingLUTButton.NormalDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_C;
            this.useViewingLUTButton.NormalDownImageLeft = null;
            this.useViewingLUTButton.NormalDownImageRight = null;
            this.useViewingLUTButton.NormalHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_R;
            this.useViewingLUTButton.NormalHoverImageLeft = null;
            this.useViewingLUTButton.NormalHoverImageRight = null;
            this.useViewingLUTButton.NormalImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_N;
            this.useViewingLUTButton.NormalImageLeft = null;
            this.useViewingLUTButton.NormalImageRight = null;
            this.useViewingLUTButton.SelectDisableImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_D;
            this.useViewingLUTButton.SelectDisableImageLeft = null;
            this.useViewingLUTButton.SelectDisableImageRight = null;
            this.useViewingLUTButton.SelectDownImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_C;
            this.useViewingLUTButton.SelectDownImageLeft = null;
            this.useViewingLUTButton.SelectDownImageRight = null;
            this.useViewingLUTButton.Selected = false;
            this.useViewingLUTButton.SelectHoverImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_S;
            this.useViewingLUTButton.SelectHoverImageLeft = null;
            this.useViewingLUTButton.SelectHoverImageRight = null;
            this.useViewingLUTButton.SelectImage = Jalletor4RawMovieTool.Properties.Resources.Movie_LUT_S;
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
            // previewRatioPanel
            // 
            this.previewRatioPanel.Enabled = false;
            this.previewRatioPanel.Location = new System.Drawing.Point(5, 52);
            this.previewRatioPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.previewRatioPanel.Name = "previewRatioPanel";
            this.previewRatioPanel.SelectedPreviewRatio = ((Selnevel.Jalletor.Dsf.DPPMWare.JalletorPreviewRatio)(6));
            this.previewRatioPanel.Size = new System.Drawing.Size(200, 28);
            this.previewRatioPanel.TabIndex = 6;
            // 
            // moviePosotionSlider
            // 
            this.moviePosotionSlider.Enabled = false;
            this.moviePosotionSlider.HeadFrameNo = ((ulong)(0uL));
            this.moviePosotionSlider.HeadFrameNoImage = null;
            this.moviePosotionSlider.Location = new System.Drawing.Point(311, 5);
            this.moviePosotionSlider.Margin = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.moviePosotionSlider.MarkedFrameNo = ((ulong)(0uL));
            this.moviePosotionSlider.MarkedFrameNoImage = null;
            this.moviePosotionSlider.Maximum = ((ulong)(100uL));
            this.moviePosotionSlider.Minimum = ((ulong)(0uL));
            this.moviePosotionSlider.Name = "moviePosotionSlider";
            this.moviePosotionSlider.Size = new System.Drawing.Size(200, 30);
            this.moviePosotionSlider.TabIndex = 5;
            this.moviePosotionSlider.Tag = "moviePosition";
            this.moviePosotionSlider.TailFrameNo = ((ulong)(0uL));
            this.moviePosotionSlider.TailFrameNoImage = null;
            this.moviePosotionSlider.Value = ((ulong)(0uL));
            this.moviePosotionSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.moviePosotionSlider_MouseUp);
            this.moviePosotionSlider.Scroll += new System.EventHandler(this.moviePosotionSlider_Scroll);
            this.moviePosotionSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.moviePosotionSlider_MouseDown);
            // 
            // verticalSeparator
            // 
            this.verticalSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.verticalSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.verticalSeparator.Location = new System.Drawing.Point(0, 44);
            this.verticalSeparator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.verticalSeparator.Name = "verticalSeparator";
            this.verticalSeparator.Size = new System.Drawing.Size(800, 2);
            this.verticalSeparator.TabIndex = 0;
            this.verticalSeparator.TabStop = false;
            // 
            // MoviePlayerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.verticalSeparator);
            this.Controls.Add(this.previewRatioPanel);
            this.Controls.Add(this.setAsTailFrameButton);
            this.Controls.Add(this.setAsHeadFrameButton);
            this.Controls.Add(this.separatorPanel);
            this.Controls.Add(this.movieBarViewSeparator);
            this.Controls.Add(this.movieTimeLabel);
            this.Controls.Add(this.playMovieButton);
            this.Controls.Add(this.stepBackwardMovieButton);
            this.Controls.Add(this.muteSoundButton);
            this.Controls.Add(this.stepForwardMovieButton);
            this.Controls.Add(this.moviePositionLabel);
            this.Controls.Add(this.moviePosotionSlider);
            this.Controls.Add(this.soundVolumeSlider);
            this.Controls.Add(this.useViewingLUTButton);
            this.Name = "MoviePlayerPanel";
            this.Size = new System.Drawing.Size(800, 80);
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeSlider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
