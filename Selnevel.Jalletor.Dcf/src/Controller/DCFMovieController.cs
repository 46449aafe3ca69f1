/*
 * Drives movie playback in a Windows Forms control through native VPPKit handles: a factory, a
 * movie parser, a controller and one parsed movie. Initialize creates the factory, parser and
 * controller in that order. Setting FocusedImage parses the image's file chain into a movie
 * handle, swapped in under vppMovieLock. Setting MovieView runs InitVppControler, which binds the
 * controller to that movie and the control's window handle, with callbacks, orientation, color
 * mode and view assist. Native callbacks update currentTime and raise events, posting completion
 * work through the Dispatcher. Terminate releases every handle in reverse order of creation.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

#region VPP対応
using Selnevel.Jalletor.Dcf.Utility.VPP;

#endregion VPP対応

namespace Selnevel.Jalletor.Dcf.Controller {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Selnevel.Jalletor.Dcf.Model;
    using Selnevel.Jalletor.Dsf;
    using static Selnevel.Jalletor.Dsf.DPPMWare;
    using Selnevel.Jalletor.Dsf.Image;
    using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;
    using Selnevel.Jalletor.Common.Resource;
    using Selnevel.Jalletor.Common.Utility;

    /// <summary>
    /// Derives from DSFDispatcherObject, whose Dispatcher is used to post work from the native
    /// playback callbacks back onto the dispatcher thread.
    /// </summary>
    public class DCFMovieController : DSFDispatcherObject {
        /// <summary>
        /// The colour is always cached, so InitVppControler can later build its background from it.
        /// It is pushed to the native controller only once Initialize has created one.
        /// </summary>
        public Color BackgroundColor {
            get { return this.backgroundColor; }

            set {
                this.backgroundColor = value;
                if (IntPtr.Zero == this.vppController) {
                    return;
                }

                // Only the R, G and B channels are copied; the alpha of the Color is dropped.
                VPPRGBColor bgColor = new VPPRGBColor() {
                    r = value.R,
                    g = value.G,
                    b = value.B
                };
                VPPKit.VPPController_SetBackgroundColor(this.vppController, bgColor);
            }
        }

        /// <summary>
        /// プレビューレス再生オプションをオンにする
        /// </summary>
        /// <value>The is preview less mode.</value>
        public bool IsPreviewLessMode { get; set; }

        /// <summary>
        /// Parses the new image into a movie handle and recomputes CanPlay. It does not rebind the
        /// controller: InitVppControler reads vppMovie when it next runs.
        /// </summary>
        public DSFImage FocusedImage {
            get {
                return this.focusedImage;
            }
            set {
                this.focusedImage = value;
                // Stays false for a null image and for any image that is neither a movie nor an
                // accepted raw movie.
                var canPlay = false;
                if (null != this.focusedImage) {
                    if (this.focusedImage.IsMovieFile || (this.AcceptRawMovieFile && this.focusedImage.IsRawMovieFile)) {
                        //分割動画の場合も考慮して、必要データを作っておく
                        uint partNum = 0;
                        {
                            DSFImage part = this.focusedImage;
                            while (part != null) {
                                part = part.NextMovie;
                                ++partNum;
                            }
                        }

                        // Copied here so that the next InitVppControler call can force the Type3
                        // view assist for this image.
                        this.ViewAssistTypeForce = this.focusedImage.ViewAssistType;
                        DSFImage _FocusedImage = this.focusedImage;
                        string[] FullName = null;
                        // A single .mov file with a sibling .thm file is parsed as a two-path
                        // list. For example, "clip/A.mov" becomes ["clip/A.mov", "clip/A.thm"] and
                        // partNum becomes 2.
                        if (partNum == 1 && HasTHMFile(_FocusedImage.GetFullName())) {
                            FullName = new string[2];
                            FullName[0] = _FocusedImage.GetFullName();
                            FullName[1] = System.IO.Path.ChangeExtension(_FocusedImage.GetFullName(), "thm");
                            partNum = 2;
                        }
                        else {
                            // Otherwise the path list holds the chain's full names in NextMovie
                            // order, one slot per counted part.
                            FullName = new string[partNum];
                            _FocusedImage = this.focusedImage;
                            for (int j = 0; j < partNum; ++j) {
                                if (_FocusedImage != null) {
                                    FullName[j] = _FocusedImage.GetFullName();
                                    _FocusedImage = _FocusedImage.NextMovie;
                                }
                            }
                        }

                        // If the file is not parsed, error stays Ok but parsedMovie stays Zero.
                        // The Zero check below then keeps canPlay false.
                        var error = VPPError.kVPPError_Ok;
                        IntPtr parsedMovie = IntPtr.Zero;
                        {
                            var isSelnevelSuprt = this.focusedImage.IsSupportedSelnevelMovieFile;
                            var isRaw = this.focusedImage.IsRawMovieFile;
                            // Only supported movies, or raw movies when raw is accepted, are
                            // parsed. Anything else leaves error at Ok and no parsed movie.
                            if (isSelnevelSuprt || (this.AcceptRawMovieFile && isRaw)) {
                                error = VPPKit.VPPMovieParser_ParseFromPathList(this.vppMovieParser, FullName, partNum, out parsedMovie);
                            }
                        }
                        // The old handle is released and replaced inside the lock, so the
                        // attribute and frame readers that take the same lock never use a released
                        // handle. The old movie is released even when parsing failed, which leaves
                        // vppMovie at Zero.
                        lock (this.vppMovieLock) {
                            if (IntPtr.Zero != this.vppMovie) {
                                VPPKit.VPPMovie_Release(this.vppMovie);
                            }
                            this.vppMovie = parsedMovie;
                        }

                        // These listeners run after the new movie is stored but before CanPlay is
                        // assigned below, so they still see the previous CanPlay value.
                        this.NotifyCanPlayChangedToMovieBar?.Invoke();
                        canPlay = (VPPError.kVPPError_Ok == error && IntPtr.Zero != this.vppMovie);
                    }
                } else {
                    // A null image pauses playback and rewinds the controller to its start
                    // position.
                    this.SetBeginPos();
                }

                // Clearing isCanPlayNotified lets the first Preview_Update callback after this
                // change raise NotifyCanPlayChanged once more.
                this.CanPlay = canPlay;
                this.isCanPlayNotified = false;
            }
        }

        /// <summary>
        /// 指定画像の動画を解析した vppMovie を返す（解放は呼び出し側で行う）
        /// </summary>
        public nint GetVppMovie(DSFImage imageEx) {
            // Builds the same path list as the FocusedImage setter, but for any image and without
            // touching vppMovie. The returned handle belongs to the caller, who must release it.
            // It is Zero for a null image, for a non-movie, and for a file that is not a supported
            // Selnevel movie; raw-only files are never parsed here. The parse result code is not
            // checked, so callers see only the handle.
            var image       = imageEx;
            IntPtr vppMovie = IntPtr.Zero;

            if (null != image && image.IsMovieFile) {

                //分割動画の場合も考慮して、必要データを作っておく
                uint partNum = 0;
                {
                    DSFImage part = image;
                    while (part != null) {
                        part = part.NextMovie;
                        ++partNum;
                    }
                }

                DSFImage _FocusedImage = image;
                string[] FullName = null;
                // Same rule as the setter: a lone .mov with a .thm sibling is parsed as the pair
                // [movie, thm].
                if (partNum == 1 && HasTHMFile(_FocusedImage.GetFullName())) {
                    FullName = new string[2];
                    FullName[0] = _FocusedImage.GetFullName();
                    FullName[1] = System.IO.Path.ChangeExtension(_FocusedImage.GetFullName(), "thm");
                    partNum = 2;
                } else {
                    FullName = new string[partNum];
                    _FocusedImage = image;
                    for (int j = 0; j < partNum; ++j) {
                        if (_FocusedImage != null) {
                            FullName[j] = _FocusedImage.GetFullName();
                            _FocusedImage = _FocusedImage.NextMovie;
                        }
                    }
                }
                // Only supported Selnevel movies are handed to the parser. Any other file leaves
                // vppMovie at Zero.
                if (null != image && image.IsSupportedSelnevelMovieFile) {
                     VPPKit.VPPMovieParser_ParseFromPathList(this.vppMovieParser, FullName, partNum, out vppMovie);
                }
            }

            return vppMovie;
        }

        /// <summary>
        /// Replacing the view detaches the handlers from the old control first, so the old control
        /// no longer forwards Paint or SizeChanged here.
        /// </summary>
        public Control MovieView {
            get {
                return this.movieView;
            }

            set {
                if (this.movieView != null) {
                    this.movieView.Paint -= this.movieView_Paint;
                    this.movieView.SizeChanged -= this.movieView_SizeChanged;
                }

                this.movieView = value;
                // InitVppControler runs before the null check, so assigning null still tears down
                // the controller's current window binding.
                this.InitVppControler();

                if (this.movieView == null) {
                    return;
                }

                this.movieView.Paint += this.movieView_Paint;
                this.movieView.SizeChanged += this.movieView_SizeChanged;
            }
        }

        public event Action NotifyIsUseViewingLUTChanged;
        public event Action NotifyIsMutedChanged;
        public event Action NotifySoundVolumeChanged;
        public event Action NotifyCanPlayChanged;
        public event Action NotifyIsPlayingChanged;
        public event Action NotifyCurrentFrameChanged;

        /// <summary>
        /// The tuple carries the meta pointer, the developing-param pointer, wParam and lParam
        /// exactly as the frame-param callback received them.
        /// </summary>
        public event EventHandler<JALLETOREventArgs<(IntPtr, IntPtr, uint, int)>> RequestCreateRawMovieParam = null;
        public event EventHandler<JALLETOREventArgs<(IntPtr, IntPtr, uint, int)>> RequestReleaseRawMovieParam = null;
        /// <summary>
        /// Raised from the FocusedImage setter once a new movie handle (or Zero) has been stored.
        /// </summary>
        public event Action NotifyCanPlayChangedToMovieBar;
        public event Action NotifyFocusedImageChangedToMainController;
        /// <summary>
        /// Forwards the native event code with its wParam and lParam. The Preview_Complete case is
        /// posted through the Dispatcher.
        /// </summary>
        public event Action<VPPEvent, uint, int> NotifyCallbackToMainController;
        /// <summary>
        /// The argument is the rotation step in degrees: 90 for clockwise and 270 for
        /// counter-clockwise.
        /// </summary>
        public event Action<uint> NotifyRotatedToMainController;

        /// <summary>
        /// Lets the native controller draw the current frame into the control's device context.
        /// </summary>
        private void movieView_Paint(object sender, PaintEventArgs e) {
            this.RepaintVideo(e.Graphics);
        }

        /// <summary>
        /// ウィンドウ描画位置、サイズが変わる場合も呼び出します
        /// </summary>
        private void movieView_SizeChanged(object sender, EventArgs e) {
            // A Zero coordinate with autoResizeScale true lets the library fit the video to the
            // resized window. Invalidate then triggers Paint, which repaints the frame.
            this.ResizeVideoWindow(IntPtr.Zero, true);
            this.MovieView.Invalidate();
        }

        /// <summary>
        /// Each native creation or setting step runs only if every earlier one returned Ok. On a
        /// failure the later handles stay Zero, and no exception is raised. Volume, mute and LUT
        /// come from the cached fields, so values set before Initialize reach the new controller.
        /// </summary>
        public void Initialize() {
            VPPKit.Instance.Initialize();

            VPPError error = VPPKit.VPPFactory_Create(out this.vppFactory);
            if (VPPError.kVPPError_Ok == error)
                error = VPPKit.VPPFactory_CreateMovieParser(this.vppFactory, out this.vppMovieParser);
            if (VPPError.kVPPError_Ok == error)
                error = VPPKit.VPPFactory_CreateController(this.vppFactory, out this.vppController);

            if (VPPError.kVPPError_Ok == error)
                error = VPPKit.VPPController_SetVolume(this.vppController, this.SoundVolume);
            if (VPPError.kVPPError_Ok == error)
                error = VPPKit.VPPController_SetMuted(this.vppController, this.IsMuted);
            if (VPPError.kVPPError_Ok == error)
                error = VPPKit.VPPController_SetLutMode(this.vppController, this.IsUseViewingLUT);
        }

        /// <summary>
        /// Handles are released child-first: the movie under its lock, then the parser and the
        /// controller, then the factory that created them. Each handle is reset to Zero, so a
        /// repeated call skips them. The library-wide Terminate runs last, after every handle is
        /// gone.
        /// </summary>
        public void Terminate() {
            #region メモリリーク対応 2015.06.23

            lock (this.vppMovieLock) {
                if (IntPtr.Zero != this.vppMovie) {
                    VPPKit.VPPMovie_Release(this.vppMovie);
                    this.vppMovie = IntPtr.Zero;
                }
            }

            if (this.vppMovieParser != IntPtr.Zero) {
                VPPKit.VPPMovieParser_Release(this.vppMovieParser);
                this.vppMovieParser = IntPtr.Zero;
            }
            if (this.vppController != IntPtr.Zero) {
                VPPKit.VPPController_Release(this.vppController);
                this.vppController = IntPtr.Zero;
            }
            if (this.vppFactory != IntPtr.Zero) {
                VPPKit.VPPFactory_Release(this.vppFactory);
                this.vppFactory = IntPtr.Zero;
            }

            #endregion メモリリーク対応 2015.06.23

            VPPKit.Instance.Terminate();
        }

        /// <summary>
        /// Does nothing while already playing or when no image is focused. IsPlaying is set before
        /// the native play call and then corrected from that call's result.
        /// </summary>
        public void Play() {
            if (this.IsPlaying) {
                return;
            }

            if (null == this.FocusedImage) {
                return;
            }

            this.IsPlaying = true;

            // override FullScaleQuality（AutoResizeScaleMode）
            if (this.AllowLowQuality) {
                VPPKit.VPPController_SetResizeScale(this.vppController,
                    VPPResize.kVPPResize_Quarter);
            }

            // When the position is already on the last frame, the controller rewinds first so that
            // playback restarts. For example, 300 of 300 frames goes back to the beginning.
            if (this.CurrentFrame == this.NumbefOfFrames) {
                VPPKit.VPPController_SetBeginPos(this.vppController);
            }

            VPPError error;
            // For accepted raw movies a default VPPDevelopingParam is marshalled into unmanaged
            // memory and passed through a create and release pair on the image. The develop type
            // is then matched to the image before playback.
            if (this.AcceptRawMovieFile && this.FocusedImage.IsRawMovieFile) {
                var param = new VPPDevelopingParam();
                int size = Marshal.SizeOf(param.GetType());
                IntPtr hParam = IntPtr.Zero;

                try {
                    // The block is sized from the managed struct layout. StructureToPtr uses false
                    // because the fresh memory holds no earlier structure to free, and the finally
                    // block frees the memory even if the calls throw.
                    hParam = Marshal.AllocCoTaskMem(size);
                    Marshal.StructureToPtr(param, hParam, false);

                    var ret = this.FocusedImage.CreateRawMovieParam(IntPtr.Zero, hParam, 0, 0);
                    if (DPPMWare.IsOK(ret)) {
                        this.FocusedImage.ReleaseRawMovieParam(IntPtr.Zero, hParam, 0, 0);
                    }
                }
                finally {
                    if (IntPtr.Zero != hParam) {
                        Marshal.FreeCoTaskMem(hParam);
                    }
                }

                this.ApplyRawDevelopMode(this.FocusedImage);
            }

            // IsPlaying ends up true only when PlayEx returns Ok. NotifyIsPlayingChanged fires
            // either way.
            error = VPPKit.VPPController_PlayEx(this.vppController, VPPCustomPreview.kVPPCustomPreview_DownRate_Auto);
            this.IsPlaying = (VPPError.kVPPError_Ok == error);

            this.NotifyIsPlayingChanged?.Invoke();
        }

        /// <summary>
        /// isForced lets the pause run even when IsPlaying is already false. The Preview_Complete
        /// callback relies on this, because it clears IsPlaying before posting its pause.
        /// </summary>
        public void Pause(bool isForced = false) {
            if (!this.IsPlaying && !isForced) {
                return;
            }

            this.IsPlaying = false;
            VPPKit.VPPController_Pause(this.vppController);

            // リサイズのスケールは元に戻す
            // 高速再生からスライドバー移動の間に解像度が戻る
            // そのためスクラブ中や一時停止時,再生終了時に解像度を元に戻す対応
            if(!IsSuspending && this.AllowLowQuality) {
                VPPKit.VPPController_SetResizeScale(this.vppController,
                   VPPResize.kVPPResize_FULL);
            }

            
            this.NotifyIsPlayingChanged?.Invoke();
        }

        /// <summary>
        /// VPPKito controller
        /// </summary>
        public void InitVppControler() {
            // 表示中の動画とはいったんストップ
            this.Pause(isForced: false);// ちらつき対策

            // Term and both callback resets run even when no view is set. A null view therefore
            // leaves the controller unbound, with no callbacks and no window.
            VPPKit.VPPController_Term(this.vppController);
            VPPKit.VPPController_ResetCallback(this.vppController);
            VPPKit.VPPController_ResetFrameParamCallback(this.vppController);

            if (null != this.movieView) {
                var bgColor = new VPPRGBColor {
                    r = this.BackgroundColor.R,
                    g = this.BackgroundColor.G,
                    b = this.BackgroundColor.B
                };

                // The delegates are stored in fields so they stay reachable while native code
                // holds their function pointers. A delegate held only in a local could be
                // collected while the library still calls it.
                this.movieCallBack = this.VppCallBackFunc;
                {
                    var callBack = IntPtr.Zero;
                    VPPKit.VPPController_SetCallback(this.vppController, this.movieCallBack, callBack);
                }
                this.frameParamCallBack = new VPP_FRAME_PARAM_CALLBACK_POINTER(this.VppFrameParamCallBackFunc);

                VPPKit.VPPController_SetFrameParamCallback(this.vppController,
                    this.frameParamCallBack,
                    IntPtr.Zero);

                // The orientation comes from the focused image's metadata. Auto-resize scale is
                // always on, and previewless mode follows IsPreviewLessMode.
                var orientation = this.GetOrientationFromImage();
                var ctrlDefaultParam = new VPPControlDefaultParam() {
                    videoOrientation = (int)orientation,
                    autoResizeScale = true,
                    previewlessMode = this.IsPreviewLessMode,
                };

                // SDR is the default; HDR priority is used only when IsHDRDisplayEnabled is set.
                var colorMode = VPPDisplayColorSpaceMode.SDR;
                if (this.IsHDRDisplayEnabled) {
                    colorMode = VPPDisplayColorSpaceMode.HDR_Priority;
                }
                VPPKit.VPPController_SetColorSpaceMode(this.vppController, colorMode);

                // Mode2 gives Type2, while Mode1 and Mode3 both keep Type1. A forced Type3 from
                // the image then overrides both, and any other forced value leaves the mode-based
                // choice unchanged.
                VPPViewAssistType vppViewAssist = VPPViewAssistType.Type1;
                if (this.ViewAssistMode == ViewAssist.Mode2) {
                    vppViewAssist = VPPViewAssistType.Type2;
                }

                //UI表示を別にする要求があるので直接呼び出し対応を追加しておく
                if (JalletorViewAssistType.None != this.ViewAssistTypeForce) {
                    switch (this.ViewAssistTypeForce) {
                        case JalletorViewAssistType.Type3:
                            vppViewAssist = VPPViewAssistType.Type3;
                            break;
                    }
                }

                VPPKit.VPPController_SetViewAssistType(this.vppController, vppViewAssist);
                // The overlay icons are loaded before the overlay is switched on.
                // SetOverlayIconImage silently does nothing unless both icons are set.
                this.SetOverlayIconImage();
                VPPKit.VPPController_SetOverlayDisplayed(this.vppController, this.IsHDRIconRequired);

                VPPError error = VPPError.kVPPError_Ok;
                // Raw movies also need the develop type applied and the full image size passed in.
                // This applies only when a focused image is set.
                if (this.AcceptRawMovieFile && null != this.FocusedImage && this.FocusedImage.IsRawMovieFile) {//k20200609-01
                    // The develop type is matched before init, and the focused image's full size
                    // is cast to uint for the raw-resolution overload.
                    this.ApplyRawDevelopMode(this.FocusedImage);
                    var imageSize = this.FocusedImage.GetImageFullSize();
                    var rawImageSize = new VPPSize {
                        width = (uint)imageSize.Width,
                        height = (uint)imageSize.Height
                    };

                    error = VPPKit.VPPController_InitWithRawResolution(
                        this.vppController, this.vppMovie, this.movieView.Handle, bgColor, ctrlDefaultParam, rawImageSize);
                } else {

                    #region スレッド呼び出しによる例外回避 2022.09.26
                    error = VPPKit.VPPController_Init(
                        this.vppController, this.vppMovie, this.movieView.Handle, bgColor, ctrlDefaultParam);
                    #endregion
                }
                // On a successful init the cached volume, mute and LUT settings are sent again,
                // and the video is fitted to the window. In previewless mode, CanPlay listeners
                // are told here instead of waiting for the first Preview_Update callback.
                if (VPPError.kVPPError_Ok == error) {
                    this.NotifyFocusedImageChangedToMainController?.Invoke();

                    VPPKit.VPPController_SetVolume(this.vppController, this.SoundVolume);
                    VPPKit.VPPController_SetMuted(this.vppController, this.IsMuted);
                    VPPKit.VPPController_SetLutMode(this.vppController, this.IsUseViewingLUT);
                    this.ResizeVideoWindow(IntPtr.Zero, true);

                    if (this.IsPreviewLessMode) this.NotifyCanPlayChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Performs only the teardown half of InitVppControler: pause, Term and both callback
        /// resets. The controller is left with no window and no callbacks.
        /// </summary>
        public void InitVppControlerForImage() {
            this.Pause(isForced: false);
            VPPKit.VPPController_Term(this.vppController);
            VPPKit.VPPController_ResetCallback(this.vppController);
            VPPKit.VPPController_ResetFrameParamCallback(this.vppController);
        }

        /// <summary>
        /// VPPKito controller
        /// </summary>
        public void TermVppControler() {
            // Acts only when the focused image is a supported Selnevel movie. Unlike
            // InitVppControlerForImage, it leaves both callbacks registered.
            if (null != this.FocusedImage && this.FocusedImage.IsSupportedSelnevelMovieFile) {
                this.Pause(isForced: false);
                VPPKit.VPPController_Term(this.vppController);
            }
        }

        #region VPPKit対応
        /// <summary>
        /// Called by the native library through movieCallBack. For preview events, wParam and
        /// lParam carry a time value and a time scale: 3003 over 30000, for example, is about 0.1
        /// s. They are stored in currentTime, which CurrentFrameEx reads.
        /// </summary>
        public void VppCallBackFunc(ref VPPEvent vppEvent,
                                    uint wParam,
                                    int lParam,
                                    ref IntPtr pParam) {
            switch (vppEvent) {
                case VPPEvent.Preview_Update:

                    this.currentTime.timeValue = wParam;
                    this.currentTime.timeScale = (uint)lParam;
                    this.NotifyCallbackToMainController?.Invoke(vppEvent, wParam, lParam);

                    // Raises NotifyCanPlayChanged only on the first update after each FocusedImage
                    // change.
                    if (!isCanPlayNotified) {
                        isCanPlayNotified = true;
                        this.NotifyCanPlayChanged?.Invoke();
                    }

                    this.NotifyCurrentFrameChanged?.Invoke();
                    break;

                // IsPlaying is cleared at once inside the callback. The forced pause and the
                // completion notice are posted through the Dispatcher, and the pause must be
                // forced because IsPlaying is already false when it runs.
                case VPPEvent.Preview_Complete:
                    this.currentTime.timeValue = wParam;
                    this.currentTime.timeScale = (uint)lParam;

                    //this.CurrentFrame = this.NumbefOfFrames にならないケースがある
                    //       → this.IsPlaying = false; 前では this.CurrentFrame == this.NumbefOfFrames を外部でやっていたので、タイミングで差がでた可能かも。
                    this.IsPlaying = false;
                    base.Dispatcher.BeginInvoke(new Action(() => {
                        this.Pause(isForced: true);
                        
                        this.NotifyCallbackToMainController?.Invoke(VPPEvent.Preview_Complete, wParam, lParam); }));
                    break;

                // Posts a re-attachment of the video to the current view's window handle. The step
                // is skipped if the view has been cleared by the time the posted action runs.
                case VPPEvent.Abort_Unknown://k20210308-50
                    base.Dispatcher.BeginInvoke(new Action(() => {
                        if (this.movieView == null) {
                            return;
                        }
                        VPPKit.VPPController_ChangeVideoWindow(this.vppController, this.movieView.Handle);

                    }));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Forwards Create and Free frame-param jobs to the raw movie param events, passing the
        /// native pointers through unchanged. Any other job is only logged.
        /// </summary>
        public void VppFrameParamCallBackFunc(VPPFrameParamJob frameParamJob,
                                              IntPtr meta,
                                              IntPtr developingParam,
                                              uint wParam,
                                              int lParam,
                                              IntPtr pParam) {
            VPPKit.WriteLogForDebug(VPPDebugLogFlag.RawMovieParam, $"FrameParamCallback,IN,{frameParamJob}");
            if (frameParamJob == VPPFrameParamJob.kVPPFrameParamJob_Create) {
                this.RequestCreateRawMovieParam?.Invoke(this, new JALLETOREventArgs<(IntPtr, IntPtr, uint, int)>((meta, developingParam, wParam, lParam)));
            }
            else if (frameParamJob == VPPFrameParamJob.kVPPFrameParamJob_Free) {
                this.RequestReleaseRawMovieParam?.Invoke(this, new JALLETOREventArgs<(IntPtr, IntPtr, uint, int)>((meta, developingParam, wParam, lParam)));
            }
            VPPKit.WriteLogForDebug(VPPDebugLogFlag.RawMovieParam, $"FrameParamCallback,OUT,{frameParamJob}");
        }

        /// <summary>
        /// 90, 180 and 270 map to the matching rotations, and any other stored value, including 0,
        /// maps to Normal. FileOriginal is returned only when no image is focused.
        /// </summary>
        public VPPVideoOrientation GetOrientationFromImage() {
            var dsfImage = this.FocusedImage;
            var ret = VPPVideoOrientation.kVPPVideoTIFFOrientation_FileOriginal;
            if (dsfImage != null) {
                if (90u == dsfImage.Orientation) {
                    ret = VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedClockwise90;
                }
                else if (180u == dsfImage.Orientation) {
                    ret = VPPVideoOrientation.kVPPVideoTIFFOrientation_Rotated180;
                }
                else if (270u == dsfImage.Orientation) {
                    ret = VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedCounterClockwise90;
                }
                else {
                    ret = VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal;
                }
            }
            return ret;
        }

        /// <summary>
        /// The setter writes through to the controller and raises the event on every assignment,
        /// even when the value is unchanged. IsMuted and SoundVolume follow the same pattern.
        /// </summary>
        public bool IsUseViewingLUT {
            get {
                return this.isUseViewingLUT;
            }

            set {
                this.isUseViewingLUT = value;

                VPPKit.VPPController_SetLutMode(this.vppController, value);
                this.NotifyIsUseViewingLUTChanged?.Invoke();
            }
        }

        public bool IsMuted {
            get {
                return this.isMuted;
            }

            set {
                this.isMuted = value;

                VPPKit.VPPController_SetMuted(this.vppController, value);
                this.NotifyIsMutedChanged?.Invoke();
            }
        }

        public float SoundVolume {
            get {
                return this.soundVolume;
            }

            set {
                this.soundVolume = value;

                VPPKit.VPPController_SetVolume(this.vppController, value);
                this.NotifySoundVolumeChanged?.Invoke();
            }
        }

        /// <summary>
        /// Set only by the FocusedImage setter: it is true when parsing returned Ok and a movie
        /// handle exists.
        /// </summary>
        public bool CanPlay { get; private set; }

        public bool IsPlaying { get; private set; }

        /// <summary>
        /// Converts the controller's current time to a frame number using the parsed movie. It
        /// returns 0 when the position query fails or no movie is loaded.
        /// </summary>
        public ulong CurrentFrame {
            get {
                var ret = 0UL;
                var mVPPTime = new VPPTime();
                var error = VPPKit.VPPController_GetCurrentPos(this.vppController, out mVPPTime);
                if (VPPError.kVPPError_Ok == error) {
                    lock (this.vppMovieLock) {
                        if (IntPtr.Zero != this.vppMovie) {
                            VPPKit.VPPMovie_VideoFrameNoFromTime(vppMovie, mVPPTime, out ret);
                        }
                    }
                }

                return ret;
            }

            // The frame is converted to a time under the lock. A raw focused image gets its
            // develop type matched before the seek, and the seek happens only if the conversion
            // succeeded.
            set {
                var time = new VPPTime();

                var error = VPPError.kVPPError_Ok;
                lock (this.vppMovieLock) {
                    if (IntPtr.Zero != vppMovie) {
                        error = VPPKit.VPPMovie_VideoTimeFromFrameNo(this.vppMovie, value, out time);
                    } else {
                        error = VPPError.kVPPError_NullArgument;
                    }
                }

                if (AcceptRawMovieFile && this.FocusedImage.IsRawMovieFile) {
                    this.ApplyRawDevelopMode(this.FocusedImage);
                }
                if (VPPError.kVPPError_Ok == error) {
                    VPPKit.VPPController_SetCurrentPos(this.vppController, time);
                }
            }
        }

        /// <summary>
        /// Unlike CurrentFrame, this does not query the controller. It converts the last time
        /// reported by the Preview_Update or Preview_Complete callback.
        /// </summary>
        public ulong CurrentFrameEx {
            get {
                ulong ret = 0UL;
                lock (this.vppMovieLock) {
                    VPPKit.VPPMovie_VideoFrameNoFromTime(this.vppMovie, this.currentTime, out ret);
                }
                return ret;
            }
        }

        /// <summary>
        /// Reads the sample-count attribute and releases the variant after copying its ulong. The
        /// result is 0 when no movie is loaded or the read fails.
        /// </summary>
        public ulong NumbefOfFrames {
            get {
                var ret = 0UL;
                var variant = new VPPVariant();
                var key = "VPPMovieVideoSampleCountAttributeKey";
                var error = VPPError.kVPPError_Ok;
                lock (this.vppMovieLock) {
                    if (IntPtr.Zero != this.vppMovie) {
                        error = VPPKit.VPPMovie_GetAttributeForKey(this.vppMovie, key, out variant);
                    } else {
                        error = VPPError.kVPPError_NullArgument;
                    }
                }

                if (VPPError.kVPPError_Ok == error) {
                    ret = variant.v.ulongValue;
                    VPPKit.VPPReleaseVariant(variant);
                }

                return ret;
            }
        }

        /// <summary>
        /// Converts frame NumbefOfFrames to a time. NumbefOfFrames takes vppMovieLock again, which
        /// works because C# locks are re-entrant on the same thread. Seconds are truncated and
        /// formatted as m:ss, with minutes not capped at 60: 9009000 over 30000 gives 300 s, shown
        /// as "5:00", and 3725 s gives "62:05". The result is null with no movie.
        /// </summary>
        public string TotalTimeCaption {
            get {
                string ret = null;
                var time = new VPPTime();

                var error = VPPError.kVPPError_Ok;
                lock (this.vppMovieLock) {
                    if (IntPtr.Zero != this.vppMovie) {
                        error = VPPKit.VPPMovie_VideoTimeFromFrameNo(this.vppMovie, this.NumbefOfFrames, out time);
                    } else {
                        error = VPPError.kVPPError_NullArgument;
                    }
                }

                if (VPPError.kVPPError_Ok == error) {
                    var sec = 0L;
                    // A zero time scale yields 0 seconds, and so "0:00", rather than a division by
                    // zero.
                    if (0 != time.timeScale) {
                        sec = (long)time.timeValue / (long)time.timeScale;
                    }

                    var min = sec / 60;
                    var rSec = sec % 60;
                    ret = string.Format("{0:D}:{1:D2}", min, rSec);
                }

                return ret;
            }
        }

        /// <summary>
        /// Same m:ss formatting as TotalTimeCaption, but taken from the controller's current
        /// position. The result is null when the query fails.
        /// </summary>
        public string CurrentTimeCaption {
            get {
                string ret = null;
                var time = new VPPTime();

                var error = VPPKit.VPPController_GetCurrentPos(this.vppController, out time);
                if (VPPError.kVPPError_Ok == error) {
                    var sec = 0L;
                    if (0 != time.timeScale) {
                        sec = (long)time.timeValue / (long)time.timeScale;
                    }

                    var min = sec / 60;
                    var rSec = sec % 60;
                    ret = string.Format("{0:D}:{1:D2}", min, rSec);
                }

                return ret;
            }
        }
        #endregion VPPKit対応

        /// <summary>
        /// 再生系を軽量化
        /// </summary>
        public bool AllowLowQuality { get; set; }

        /// <summary>
        /// RAW動画ファイルに対応
        /// </summary>
        public bool AcceptRawMovieFile { get; set; }

        /// <summary>
        /// 音声理切り替えを対応する
        /// </summary>
        public bool HasAudio {
            // Any non-zero uint in the has-audio attribute counts as audio present. The result is
            // false with no movie or on a failed read.
            get {
                var bRet = false;
                var variant = new VPPVariant();
                var key = "VPPMovieHasAudioAttributeKey";
                var error = VPPError.kVPPError_Ok;
                lock (this.vppMovieLock) {
                    if (this.vppMovie != IntPtr.Zero) {
                        error = VPPKit.VPPMovie_GetAttributeForKey(this.vppMovie, key, out variant);
                    } else {
                        error = VPPError.kVPPError_NullArgument;
                    }
                }

                if (VPPError.kVPPError_Ok == error) {
                    bRet = 0 != variant.v.uintValue;
                    VPPKit.VPPReleaseVariant(variant);
                }

                return bRet;
            }
        }

        /// <summary>
        /// The track count comes from the attribute; it is 0 with no movie or when the read fails.
        /// </summary>
        public uint AudioTrackNum {
            get {
                var ret = 0u;
                var variant = new VPPVariant();
                var key = "VPPMovieAudioTrackCountAttributeKey";
                var error = VPPError.kVPPError_Ok;
                lock (this.vppMovieLock) {
                    if (this.vppMovie != IntPtr.Zero) {
                        error = VPPKit.VPPMovie_GetAttributeForKey(this.vppMovie, key, out variant);
                    } else {
                        error = VPPError.kVPPError_NullArgument;
                    }
                }

                if (VPPError.kVPPError_Ok == error) {
                    ret = variant.v.uintValue;
                    VPPKit.VPPReleaseVariant(variant);
                }

                return ret;
            }
        }

        /// <summary>
        /// Maps to the static mask on VPPKit, so it is a process-wide setting rather than one for
        /// each controller.
        /// </summary>
        public uint DebugLogMask {
            get => (uint)VPPKit.DebugLogMask;
            set => VPPKit.DebugLogMask = (VPPDebugLogFlag)value;
        }

        /// <summary>
        /// Zero means not created yet or already released. Initialize creates the parser and the
        /// controller from the factory, and Terminate clears them all again.
        /// </summary>
        private IntPtr vppFactory = IntPtr.Zero;
        private IntPtr vppMovieParser = IntPtr.Zero;
        private IntPtr vppController = IntPtr.Zero;
        /// <summary>
        /// The FocusedImage setter swaps this handle under vppMovieLock, and the frame and
        /// attribute queries read it under the same lock.
        /// </summary>
        private IntPtr vppMovie = IntPtr.Zero;
        /// <summary>
        /// スレッドを切り替え過ぎてできてしまうゴミの予防対策 2022.09.21
        /// </summary>
        private object vppMovieLock = new object();

        /// <summary>
        /// Passed to the native image generators as the IHL module. Callers set it; it defaults to
        /// Zero.
        /// </summary>
        public IntPtr IHLModuleHandle = IntPtr.Zero;
        /// <summary>
        /// Written by VppCallBackFunc on each preview update and completion, and read by
        /// CurrentFrameEx.
        /// </summary>
        private VPPTime currentTime;

        private VPPKit.VPP_CALLBACK_POINTER_Delegate movieCallBack;
        private VPP_FRAME_PARAM_CALLBACK_POINTER frameParamCallBack;
        /// <summary>
        /// Ensures NotifyCanPlayChanged fires once per focused image, on the first preview update.
        /// </summary>
        private bool isCanPlayNotified;

        private DSFImage focusedImage;
        private Control movieView;
        private bool isUseViewingLUT;
        private bool isMuted;
        private float soundVolume;
        // 背景色 2017.03.23
        private Color backgroundColor = Color.Black;
        /// <summary>
        /// Starts at FitToWindow, so a first zoom request with FitToWindow is ignored as unchanged.
        /// </summary>
        private JalletorPreviewRatio previousPreviewRatio = JalletorPreviewRatio.FitToWindow;

        /// <summary>
        /// The device context is borrowed from the Graphics only for the native repaint and handed
        /// back afterwards. Nothing is drawn if GetHdc yields Zero.
        /// </summary>
        public void RepaintVideo(Graphics g) {
            IntPtr hdc = g.GetHdc();
            if (IntPtr.Zero != hdc) {
                VPPKit.VPPController_RepaintVideo(this.vppController, hdc);
                g.ReleaseHdc(hdc);
            }
        }

        public void ResizeVideoWindow(IntPtr coordinate, bool autoResizeScale) {
            VPPKit.VPPController_ResizeVideoWindow(this.vppController, coordinate, autoResizeScale);
        }

        /// <summary>
        /// Both step methods pause first, so stepping always leaves playback stopped.
        /// </summary>
        public void StepBackward() {
            this.Pause(isForced: false);
            VPPKit.VPPController_StepBackward(this.vppController);
        }

        public void StepForward() {
            this.Pause(isForced: false);
            VPPKit.VPPController_StepForward(this.vppController);
        }

        // 再生位置を先頭に設定 2019.04.17
        public void SetBeginPos() {
            this.Pause(isForced: false);
            VPPKit.VPPController_SetBeginPos(this.vppController);
        }

        // 動画回転処理
        public void RotateRight() {
            // The native rotation is applied first, then the main controller is notified with the
            // step in clockwise degrees. RotateLeft reports 270.
            VPPKit.VPPController_RotateClockwise90(this.vppController);
            this.NotifyRotatedToMainController?.Invoke(90);
        }

        public void RotateLeft() {
            VPPKit.VPPController_RotateCounterClockwise90(this.vppController);
            this.NotifyRotatedToMainController?.Invoke(270);
        }

        public void SetRotateMovie(bool rotateRight) {
            if (rotateRight) {
                this.RotateRight();
            } else {
                this.RotateLeft();
            }
        }

        // 動画回転度取得処理
        public uint GetRotateFromVpp() {
            var orientation = VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal;
            var error = VPPKit.VPPController_GetRotation(this.vppController, out orientation);
            uint ret = 0;
            if (VPPError.kVPPError_Ok == error) {
                if (orientation == VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal) {
                    ret = 0;
                } else if (orientation == VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedClockwise90) {
                    ret = 90;
                } else if (orientation == VPPVideoOrientation.kVPPVideoTIFFOrientation_Rotated180) {
                    ret = 180;
                } else {
                    ret = 270;
                }
            }
            return ret;
        }

        /// <summary>
        /// Parses a temporary movie for the image, asks the controller whether it can be played,
        /// and releases the handle afterwards.
        /// </summary>
        public bool IsMovieSupported(DSFImage image) {
            var movie = this.GetVppMovie(image);
            var ret = false;
            if (VPPError.kVPPError_Ok == VPPKit.VPPController_CheckMovieSupported(this.vppController, movie)) {
                ret = true;
            }
            if (IntPtr.Zero != movie) VPPKit.VPPMovie_Release(movie);
            return ret;
        }

        /// <summary>
        /// With isParse set, the image's property reads run in its synchronous mode, and Enter and
        /// Leave are paired around the checks. Both the Selnevel-support flag and the controller
        /// check must pass.
        /// </summary>
        public bool IsSelnevelSupportMovie(DSFImage image, bool isParse = false) {
            var ret = false;
            if (null != image && image.IsMovieFile) {
                if (isParse) image.EnterGetPropertySyncMode();
                if (image.IsSupportedSelnevelMovieFile) {
                    if (this.IsMovieSupported(image)) {
                        ret = true;
                    }
                }
                if (isParse) image.LeaveGetPropertySyncMode();
            }
            return ret;
        }

        // 指定色でクリア
        public void SetBackgroundColor(IntPtr controller, VPPRGBColor bgColoer) {
            VPPKit.VPPController_SetBackgroundColor(controller, bgColoer);
        }

        /// <summary>
        /// CLOG判定に流用できるのか？ attributeKey を使う方法
        /// </summary>
        public bool GetSelnevelLogEnabled() {
            // True only when the Selnevel log attribute is non-zero. No movie or a failed read
            // gives false.
            var variant = new VPPVariant();
            var key = "VPPMovieVideoSelnevelLogAttributeKey";
            var error = VPPError.kVPPError_Ok;
            lock (this.vppMovieLock) {
                if (IntPtr.Zero != vppMovie) {
                    error = VPPKit.VPPMovie_GetAttributeForKey(this.vppMovie, key, out variant);
                } else {
                    error = VPPError.kVPPError_NullArgument;
                }
            }

            if (VPPError.kVPPError_Ok == error) {
                if (0 != variant.v.uintValue) {
                    return true;
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }

        /// <summary>
        /// Parses a separate temporary movie for the image and reads its TIFF orientation code.
        /// Code 1 maps to 0, 6 to 90 and 3 to 180, and any other code maps to 270. A failed read
        /// returns 0, and the temporary movie is released before returning.
        /// </summary>
        public uint GetOrientationFromAttributeKey(DSFImage image) {
            uint ret = 0;
            uint val = 0;
            var variant = new VPPVariant();
            var key = "VPPMovieVideoTIFFOrientationAttributeKey";
            IntPtr vppMovie = this.GetVppMovie(image);
            var error = VPPKit.VPPMovie_GetAttributeForKey(vppMovie, key, out variant);
            if (VPPError.kVPPError_Ok == error) {
                val = variant.v.uintValue;
                if (1 == val) {
                    ret = 0;
                } else if (6 == val) {
                    ret = 90;
                } else if (3 == val) {
                    ret = 180;
                } else {
                    ret = 270;
                }
            }
            VPPKit.VPPReleaseVariant(variant);
            if (IntPtr.Zero != vppMovie) VPPKit.VPPMovie_Release(vppMovie);
            return ret;
        }
        #region RAW動画対応

        /// <summary>
        /// The extension is lower-cased first, so "clip/A.MOV" matches as well. It returns true
        /// only when "clip/A.thm" exists beside the movie.
        /// </summary>
        private bool HasTHMFile(string filepath) {
            var bRet = false;
            var extension = System.IO.Path.GetExtension(filepath).ToLower();
            if (".mov" == extension && System.IO.File.Exists(System.IO.Path.ChangeExtension(filepath, "thm"))) {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 動画フレームの画像データとExifデータを生成する
        /// 失敗時は生成済みのデータを解放する
        /// </summary>
        public bool CreateImageData(JalletorImageType imageType,
                                    out IntPtr vppImageGenerator,
                                    out IntPtr vppRGBData,
                                    out IntPtr vppExifData) {
            // Maps the image type to a VPP file type; any other type stays Unknown and is passed
            // on as such. On success the caller owns the three outputs and gives them to
            // ReleaseImageData. result is set to true only at the very end, so every early return
            // or exception triggers the cleanup in the outer finally block.
            var result = false;
            vppImageGenerator = IntPtr.Zero;
            vppRGBData = IntPtr.Zero;
            vppExifData = IntPtr.Zero;

            try {
                VPPUseFileType fileType = VPPUseFileType.Unknown;

                switch (imageType) {
                    case JalletorImageType.JPEG:
                        fileType = VPPUseFileType.JPEG;
                        break;

                    case JalletorImageType.TIFF:
                        fileType = VPPUseFileType.TIFF_8bit;
                        break;

                    case JalletorImageType.TIFF_16BIT:
                        fileType = VPPUseFileType.TIFF_16bit;
                        break;

                    case JalletorImageType.HEIF:
                        fileType = VPPUseFileType.HEIF;
                        break;

                    case JalletorImageType.DPX:
                        fileType = VPPUseFileType.DPX;
                        break;
                }

                IntPtr vppImageInfo = IntPtr.Zero;
                VPPError error = VPPKit.VPPFactory_CreateImageInfo(this.vppFactory, fileType, out vppImageInfo);
                if (VPPError.kVPPError_Ok != error) {
                    return false;
                }

                // The inner finally releases the image info whether or not generator creation
                // succeeds. The generator does not depend on it staying alive here.
                try {
                    error = VPPKit.VPPController_CreateImageGeneratorWithImageInfo(vppController, this.IHLModuleHandle, vppImageInfo, out vppImageGenerator);
                    if (VPPError.kVPPError_Ok != error) {
                        return false;
                    }
                }
                finally {
                    VPPKit.VPPImageInfo_Release(vppImageInfo);
                    vppImageInfo = IntPtr.Zero;
                }

                // The RGB frame data is taken from the generator after the generator has been
                // created from the controller's current state.
                error = VPPKit.VPPImageGenerator_GetFrameImageData(vppImageGenerator, out vppRGBData);
                if (VPPError.kVPPError_Ok != error) {
                    return false;
                }

                // A fixed application name is written into the Exif data as the software name.
                string appName = "Digital Photo Professional";
                vppExifData = VPPKit.VPPImageGenerator_CreateExifDataExWithSoftwareName(vppImageGenerator, appName);
                result = true;
                return result;
            }
            finally {
                // On failure, whatever was created is released and every out parameter is reset to
                // Zero, so the caller never holds handles that have been freed.
                if (!result) {
                    this.ReleaseImageData(vppImageGenerator, vppRGBData, vppExifData);
                    vppImageGenerator = IntPtr.Zero;
                    vppRGBData = IntPtr.Zero;
                    vppExifData = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// The Exif data is released before the generator that produced it. Zero handles are
        /// skipped, so results that were only partly filled can be passed in.
        /// </summary>
        public void ReleaseImageData(IntPtr vppImageGenerator,
                                     IntPtr vppRGBData,
                                     IntPtr vppExifData) {
            if (vppExifData != IntPtr.Zero) {
                VPPKit.VPPImageGenerator_VPPIHLExifDataEx_Release(vppExifData);
            }
            if (vppImageGenerator != IntPtr.Zero) {
                VPPKit.VPPImageGenerator_Release(vppImageGenerator);
            }
        }

        /// <summary>
        /// The frame range is converted to times under the lock. A missing movie or a failed
        /// conversion returns null. The generator is then built outside the lock from the factory
        /// and controller handles.
        /// </summary>
        public DCFMovieImageSequenceGenerator CreateImageSequenceGenerator(
            JalletorImageType imageType,
            ulong inFrameNo,
            ulong outFrameNo) {
            VPPTime inTime = new VPPTime();
            VPPTime outTime = new VPPTime();

            lock (this.vppMovieLock) {
                if (this.vppMovie == IntPtr.Zero) {
                    return null;
                }
                VPPError error = VPPKit.VPPMovie_VideoTimeFromFrameNo(this.vppMovie, inFrameNo, out inTime);
                if (VPPError.kVPPError_Ok != error) {
                    return null;
                }
                error = VPPKit.VPPMovie_VideoTimeFromFrameNo(this.vppMovie, outFrameNo, out outTime);
                if (VPPError.kVPPError_Ok != error) {
                    return null;
                }
            }
            return DCFMovieImageSequenceGenerator.Create(
                this.vppFactory, this.vppController, this.IHLModuleHandle, imageType, ref inTime, ref outTime);
        }

        /// <summary>
        /// Same frame-to-time conversion as the image sequence generator. The export uses the
        /// controller handle and the given audio track index.
        /// </summary>
        public DCFMovieWaveFileExporter CreateWaveFileExporter(ulong inFrameNo, ulong outFrameNo, uint nAudioTrackIdx) {
            VPPTime inTime = new VPPTime();
            VPPTime outTime = new VPPTime();

            lock (this.vppMovieLock) {
                if (this.vppMovie == IntPtr.Zero) {
                    return null;
                }
                VPPError error = VPPKit.VPPMovie_VideoTimeFromFrameNo(this.vppMovie, inFrameNo, out inTime);
                if (VPPError.kVPPError_Ok != error) {
                    return null;
                }
                error = VPPKit.VPPMovie_VideoTimeFromFrameNo(this.vppMovie, outFrameNo, out outTime);
                if (VPPError.kVPPError_Ok != error) {
                    return null;
                }
            }
            return DCFMovieWaveFileExporter.Create(this.vppController, ref inTime, ref outTime, nAudioTrackIdx);
        }

        /// <summary>
        /// No movie is parsed. It only asks the library whether the raw develop engine supports the
        /// image's full resolution; a null image gives false.
        /// </summary>
        public bool CanPlayCrm(DSFImage dsfImage) {
            if (null == dsfImage) {
                return false;
            }
            var imageSize = dsfImage.GetImageFullSize();
            var vppSize = new VPPSize() {
                width = (uint)imageSize.Width,
                height = (uint)imageSize.Height
            };

            var err = VPPKit.VPPUtility_CheckSupportCRMDevelopEngineWithResolution(vppSize);
            return VPPError.kVPPError_Ok == err;
        }
        #endregion
        #region VPPviewAss
        /// <summary>
        /// In InitVppControler only Mode2 changes the native view assist type; Mode1 and Mode3 both
        /// map to Type1.
        /// </summary>
        public enum ViewAssist : uint {
            Mode1,
            Mode2,
            Mode3
        }

        public ViewAssist ViewAssistMode { get; set; }
        #endregion VPPviewAss

        #region HDR Tone
        /// <summary>
        /// Set from the image in the FocusedImage setter. In InitVppControler only Type3 has an
        /// effect.
        /// </summary>
        public JalletorViewAssistType ViewAssistTypeForce { get; set; }
        public bool IsHDRDisplayEnabled { get; set; }
        /// <summary>
        /// Both icons must be set before SetOverlayIconImage loads either of them.
        /// </summary>
        public Bitmap HDRIcon { get; set; }
        public Bitmap SDRIcon { get; set; }
        private bool isHDRIconRequired;
        /// <summary>
        /// Written through to the controller at once, and sent again each time InitVppControler
        /// binds a view.
        /// </summary>
        public bool IsHDRIconRequired {
            get {
                return isHDRIconRequired;
            }
            set {
                isHDRIconRequired = value;
                VPPKit.VPPController_SetOverlayDisplayed(this.vppController, value);
            }
        }

        /// <summary>
        /// Checks a temporary movie parsed for the image. It is HDR only when the
        /// transfer-characteristic attribute equals 5, and the finally block releases the movie on
        /// every path.
        /// </summary>
        public bool IsHDRMovie(DSFImage dsfImage) {
            IntPtr vppMovie = this.GetVppMovie(dsfImage);
            if (IntPtr.Zero == vppMovie) {
                return false;
            }
            try {
                var variant = new VPPVariant();
                var key = "VPPMovieTransferCharacteristicAttributeKey";
                if (VPPError.kVPPError_Ok != VPPKit.VPPMovie_GetAttributeForKey(vppMovie, key, out variant)) {
                    return false;
                }
                var bRet = (5 == variant.v.intValue);
                VPPKit.VPPReleaseVariant(variant);
                return bRet;
            }
            finally {
                VPPKit.VPPMovie_Release(vppMovie);
            }
        }
        /// <summary>
        /// The ushort attribute is widened to uint. The result is 0 when nothing was parsed or the
        /// read fails, and the temporary movie is always released.
        /// </summary>
        public uint GetMaxDRL(DSFImage dsfImage) {
            IntPtr vppMovie = this.GetVppMovie(dsfImage);
            if (IntPtr.Zero == vppMovie) {
                return 0;
            }
            try {
                var variant = new VPPVariant();
                var key = "VPPMovieVideoMaxDRLAttributeKey";
                if (VPPError.kVPPError_Ok != VPPKit.VPPMovie_GetAttributeForKey(vppMovie, key, out variant)) {
                    return 0;
                }
                var dRet = variant.v.ushortValue;
                VPPKit.VPPReleaseVariant(variant);
                return dRet;
            }
            finally {
                VPPKit.VPPMovie_Release(vppMovie);
            }
        }
        /// <summary>
        /// Does nothing unless both icons are set. Both bitmaps are locked in their own pixel
        /// formats, so their Scan0 pointers stay valid for the native call. The nested finally
        /// blocks unlock the SDR bitmap first, then the HDR one.
        /// </summary>
        private void SetOverlayIconImage() {
            if (null == this.HDRIcon) {
                return;
            }
            if (null == this.SDRIcon) {
                return;
            }
            var hdrSize = new VPPSize() { width = (uint)this.HDRIcon.Width, height = (uint)this.HDRIcon.Height };
            var sdrSize = new VPPSize() { width = (uint)this.SDRIcon.Width, height = (uint)this.SDRIcon.Height };
            // The icons are laid out with the RB_Margin layout and a blank size of 34 by 8.
            var info = new VPPOverlayIconInfo() { layout = VPPOverlayIconLayout.RB_Margin, blankSize = new VPPSize() { width = 34, height = 8 } };



            var rectangle = new Rectangle(0 /* ビットマップの左上端 x 座標*/,
                                          0 /* ビットマップの左上端 y 座標 */,
                                          this.HDRIcon.Width /* ビットマップの幅 */,
                                          this.HDRIcon.Height/* ビットマップの高さ */);
            var sdrRect = new Rectangle(0 /* ビットマップの左上端 x 座標*/,
                                        0 /* ビットマップの左上端 y 座標 */,
                                        this.SDRIcon.Width /* ビットマップの幅 */,
                                        this.SDRIcon.Height/* ビットマップの高さ */);
            var bitmapData = this.HDRIcon.LockBits(rectangle, ImageLockMode.ReadWrite, this.HDRIcon.PixelFormat);
            if (null == bitmapData) {
                return;
            }
            try {
                var sdrData = this.SDRIcon.LockBits(sdrRect, ImageLockMode.ReadWrite, this.SDRIcon.PixelFormat);
                if (null == sdrData) {
                    return;
                }
                try {
                    VPPKit.VPPController_SetOverlayIconImage(this.vppController, sdrSize, sdrData.Scan0, hdrSize, bitmapData.Scan0, info);
                    return;
                }
                finally {
                    this.SDRIcon.UnlockBits(sdrData);
                }
            }
            finally {
                this.HDRIcon.UnlockBits(bitmapData);
            }
        }
        #endregion HDR Tone

        #region raw video
        /// <summary>
        /// Derives a target develop type from the image and sets it only when it differs from the
        /// controller's current type. Callers in this class discard the returned error. If the
        /// current type cannot be read, that error is returned and nothing is set.
        /// </summary>
        private VPPError ApplyRawDevelopMode(DSFImage dsfImage) {
            VPPCrmDevelopType retMovieType = VPPCrmDevelopType.Unknown;
            VPPError retError = VPPKit.VPPController_GetRawDevelopType(this.vppController, out retMovieType);
            if (VPPError.kVPPError_Ok != retError) {
                return retError;
            }

            var curCrm = VPPCrmDevelopType.Unknown;
            // A Log3 image picks BT2020, BT709 or, for any other colour space, CinemaGamut.
            // Another log type picks BT2020, and otherwise BT709. With no log, HDRProcessMode 1
            // gives HDR_PQ; everything else, including a null image, gives SDR.
            if (dsfImage?.RawMovieSelnevelLog != null && dsfImage?.RawMovieSelnevelLog != JalletorSelnevelLogType.NONE) {
                if (dsfImage?.RawMovieSelnevelLog == JalletorSelnevelLogType.LOG3) {
                    if (dsfImage?.SelnevelLogColorSpace == JalletorColorSpace.BT_2020) {
                        curCrm = VPPCrmDevelopType.SelnevelLog3_BT2020;
                    } else if (dsfImage?.SelnevelLogColorSpace == JalletorColorSpace.BT_709) {
                        curCrm = VPPCrmDevelopType.SelnevelLog3_BT709;
                    } else {
                        curCrm = VPPCrmDevelopType.SelnevelLog3_CinemaGamut;
                    }
                } else {
                    if (dsfImage?.SelnevelLogColorSpace == JalletorColorSpace.BT_2020) {
                        curCrm = VPPCrmDevelopType.SelnevelLog_BT2020;
                    } else {
                        curCrm = VPPCrmDevelopType.SelnevelLog_BT709;
                    }
                }
            } else if (dsfImage?.HDRProcessMode != null && dsfImage?.HDRProcessMode == 0x00000001) {
                curCrm = VPPCrmDevelopType.HDR_PQ;
            } else {
                curCrm = VPPCrmDevelopType.SDR;
            }

            if (curCrm == retMovieType) {
                return VPPError.kVPPError_Ok;
            }
            return VPPKit.VPPController_SetRawDevelopType(this.vppController, curCrm);

        }
        #endregion
        /// <summary>
        /// Returns the controller's preview image pointer, or Zero when the query fails.
        /// </summary>
        public IntPtr GetPreviewImageData() {
            IntPtr RawRGB = IntPtr.Zero;
            var retError = VPPKit.VPPController_GetPreviewImageData(this.vppController, out RawRGB);
            if (VPPError.kVPPError_Ok != retError) {
                return IntPtr.Zero;
            }
            return RawRGB;
        }

        /// <summary>
        /// True between a Suspend that interrupted playback and the next Resume.
        /// </summary>
        public bool IsSuspending {
            get { return this.wasPlaying; }
        }

        /// <summary>
        /// 高速再生で中断いるものの中断をするとき用
        /// ここでは再生状態の保存処理
        /// </summary>
        public void Suspend() {
            // Acts only while playing: it records the state and pauses. Because wasPlaying is set
            // first, that Pause sees IsSuspending and keeps the reduced scale.
            var isPlaying = this.IsPlaying;
            if (!isPlaying) {
                return;
            }

            this.wasPlaying = isPlaying;
            if (this.wasPlaying) {
                this.Pause();
            }
        }

        private bool wasPlaying = false;
        /// <summary>
        /// 中断解除時の再開処理
        /// </summary>
        public void Resume() {
            // Clears the suspended state. If playback had reached the last frame, it restores full
            // scale and notifies instead of playing, because Play would rewind to the start.
            // Otherwise playback restarts.
            if (!this.wasPlaying) {
                return;
            }

            this.wasPlaying = false;
            if (this.CurrentFrame == this.NumbefOfFrames) {
                // override FullScaleQuality（AutoResizeScaleMode）
                if (this.AllowLowQuality) {
                    VPPKit.VPPController_SetResizeScale(this.vppController,
                        VPPResize.kVPPResize_FULL);
                }

                this.NotifyIsPlayingChanged?.Invoke();
            } else {
                this.Play();
            }
        }
        /// <summary>
        /// プレビュー倍率と中心位置を指定して表示を拡大縮小
        /// </summary>
        /// <param name="previewRatio"></param>
        public void ZoomWithCenterPoint(JalletorPreviewRatio previewRatio, Point centerPoint) {
            // Repeated requests for the same ratio are ignored, and the new ratio is stored before
            // it is looked up.
            if (previousPreviewRatio == previewRatio)
                return;
            previousPreviewRatio = previewRatio;
            // Indexed by the JalletorPreviewRatio value. The first six ratios turn zoom off, and the
            // last four map to 100 through 400. A ratio past the last entry would index out of
            // range.
            var vppPreviewRatio = new VPPVideoZoom[]
                {
                    //(7) プレビューS … 超等倍
                    VPPVideoZoom.kVPPVideoZoom_Off,
                    //(6) プレビューM … 等倍
                    VPPVideoZoom.kVPPVideoZoom_Off,
                    //(5) プレビューL … ウィンドウに合わせる
                    VPPVideoZoom.kVPPVideoZoom_Off,

                    VPPVideoZoom.kVPPVideoZoom_Off,

                    VPPVideoZoom.kVPPVideoZoom_Off,

                    VPPVideoZoom.kVPPVideoZoom_Off,

                    VPPVideoZoom.kVPPVideoZoom_100,

                    VPPVideoZoom.kVPPVideoZoom_200,

                    VPPVideoZoom.kVPPVideoZoom_300,

                    VPPVideoZoom.kVPPVideoZoom_400

                };
            var vppCenterPoint = new VPPPoint() { x = centerPoint.X, y = centerPoint.Y };
            // The ratio's integer value indexes the table, so a value of 7 selects
            // kVPPVideoZoom_200.
            VPPKit.VPPController_VideoZoom(this.vppController, vppPreviewRatio[(int)previewRatio], vppCenterPoint);

            // Invalidate makes the view raise Paint, which redraws through RepaintVideo.
            this.MovieView.Invalidate();
        }

        /// <summary>
        /// プレビュー場所調整（VPPKit 6.0で実装された機能）
        /// </summary>
        /// <param name="location"></param>
        public void ScrollToLocation(Point location) {
            // The WinForms point is copied into a VPPPoint, and the view is invalidated so the
            // scrolled video is repainted.
            var vppLocation = new VPPPoint() { x = location.X, y = location.Y };
            VPPKit.VPPController_ScrollVideoView(this.vppController, vppLocation);

            this.MovieView.Invalidate();
        }
    }
}
