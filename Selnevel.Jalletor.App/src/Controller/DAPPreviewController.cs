/*
 * Routes preview notifications between the main controller and one DAPImageViewController per
 * registered DAPImageView. The constructor subscribes to main controller events. Registering a
 * view builds its controller, wires that controller's requests back to this class or straight to
 * main controller events, and stores it in a dictionary keyed by view; deregistering removes,
 * disposes and unhooks it. Handlers choose their targets through selector helpers that filter the
 * dictionary by window type, layout state, focus or the active flag. A shared DAPImageBarInfo is
 * the fallback answer when no active preview controller exists, and selection, mode and layout
 * changes also dock, show or hide the movie views.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using Selnevel.Jalletor.App.View.View.MoviePreview;
using Selnevel.Jalletor.App.View.View.MoviePreviewBar;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// DAPプレビューコントローラ
    /// </summary>
    public partial class DAPPreviewController
    {
        #region private
        /// <summary>
        /// メインコントローラー
        /// </summary>
        private DAPController mainController;
        /// <summary>
        /// イメージビューコントローラーディクショナリ
        /// </summary>
        private Dictionary<DAPImageView, DAPImageViewController> imageViewControllerDic = new Dictionary<DAPImageView, DAPImageViewController>();
        /// <summary>
        /// バー情報
        /// </summary>
        private DAPImageBarInfo imageBarInfo = new DAPImageBarInfo();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラー</param>
        public DAPPreviewController(DAPController mainController)
        {
            // Stored first because the two registration calls below, and every handler they
            // attach, dereference mainController; a null argument would fail inside those calls
            // with a NullReferenceException rather than here.
            this.mainController = mainController;

            // バー情報初期化
            imageBarInfo.GridInterval = JALLETORConst.PreviewGridIntervalDefault;
            // The bar settings start from the JALLETORConst defaults. These fields are what the
            // getter handlers return whenever no active preview controller exists, and the same
            // instance is handed to image view controllers that ask for bar info through
            // NotifyGetImageBarInfo.
            imageBarInfo.ShadowEnable = JALLETORConst.PreviewShadowEnableDefault;
            imageBarInfo.ShadowThreshold = JALLETORConst.PreviewShadowThresholdDefault;
            imageBarInfo.ShadowColor = JALLETORConst.PreviewShadowColorDefault;
            imageBarInfo.HighlightEnable = JALLETORConst.PreviewHighlightEnableDefault;
            imageBarInfo.HighlightThreshold = JALLETORConst.PreviewHighlightThresholdDefault;
            imageBarInfo.HighlightColor = JALLETORConst.PreviewHighlightColorDefault;

            //メインコントローラーからのイベントを追加する
            AddMainControllerNotifyEventHandler();
            // Called once per instance, after the main controller handlers are attached, so each
            // instance subscribes to these notifications exactly once.
            AddThumbnailContextMenuNotifyEventHandler();
        }

        /// <summary>
        /// ImageView登録イベント
        /// </summary>
        /// <param name="imageView">イメージビュー</param>
        /// <param name="imageBarView">イメージバービュー</param>
        /// <param name="windowMenuList">ウインドウメニューリスト</param>
        /// <param name="windowType">ウインドウ種別</param>
        private void MainControllerNotifyRegisterImageView(DAPImageView imageView, DAPImageBarView imageBarView, DAPContextMenu[] windowMenuList, DAPWindowType windowType)
        {
            // One controller per view. The window type passed here later decides which selector
            // helpers include it: PreviewMulti, PreviewSingle or SecondWindow.
            var ivc = new DAPImageViewController(imageView, imageBarView, windowMenuList, windowType);

            // Second windows start with position and ratio sync off and keep it, because the
            // sync-change handlers below only update controllers outside the second window; every
            // other window copies the main controller's current sync flags.
            ivc.IsSyncPosition = windowType == DAPWindowType.SecondWindow ? false : mainController.PreviewSyncPosition;
            ivc.IsSyncRatio = windowType == DAPWindowType.SecondWindow ? false : mainController.PreviewSyncRatio;

            // Handlers are attached before the controller enters the dictionary, so any request it
            // raises from here on already has a listener in this class or in the main controller.
            AddImageViewControllerNotifyEventHandler(ivc);

            //バーの状態設定
            var isSmallWindowMode = mainController.EventGetSmallWindowModeState.Request();
            // Small-window state is read from the main controller once, at registration; later
            // changes arrive through MainControllerNotifySmallWindowModeChanged.
            ivc.InitSmallWindowEnabled(isSmallWindowMode);

            // Dictionary.Add throws ArgumentException if the same view is registered twice without
            // an intervening deregistration.
            imageViewControllerDic.Add(imageView, ivc);
        }

        /// <summary>
        /// ImageView登録解除イベント
        /// </summary>
        /// <param name="imageView">イメージビュー</param>
        private void MainControllerNotifyDeregisterImageView(DAPImageView imageView)
        {
            // GetValueOrDefault yields null for a view that was never registered or was already
            // removed, so a repeated deregistration returns without touching anything.
            var ivc = imageViewControllerDic.GetValueOrDefault(imageView);
            if (ivc == null)
            {
                return;
            }

            // Removal sits in try so the finally block still disposes and unhooks the controller
            // even if Remove throws. The controller is disposed before its handlers are detached,
            // so events it raises while disposing still reach this class.
            try
            {
                this.imageViewControllerDic.Remove(imageView);
            }
            finally
            {
                if (ivc != null)
                {
                    ivc.Dispose();

                    RemoveImageViewControllerNotifyEventHandler(ivc);
                }
            }
        }

        /// <summary>
        /// 動画ビュー登録イベント
        /// </summary>
        /// <param name="movieView">動画ビュー</param>
        /// <param name="movieBarView">動画バービュー</param>
        /// <param name="windowMenuList">ウインドウメニューリスト</param>
        /// <param name="windowType">ウインドウ種別</param>
        private void MainControllerNotifyRegisterMovieView(DAPMovieView movieView, DAPMovieBarView movieBarView, DAPContextMenu[] windowMenuList, DAPWindowType windowType)
        {
        }

        /// <summary>
        /// 動画ビュー登録解除イベント
        /// </summary>
        /// <param name="movieView">動画ビュー</param>
        private void MainControllerNotifyDeregisterMovieView(DAPMovieView movieView)
        {
        }

        /// <summary>
        /// プレビュー画像表示イベント
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="originPoint">プレビュー画像表示起点座標</param>
        /// <param name="imageView">イメージビュー</param>
        private void MainControllerNotifyShowPreviewImage(ulong thumbnailID, Point? originPoint, DAPImageView imageView)
        {
            // List.Find returns null when no thumbnail has this ID, and the request is then
            // dropped without touching any view.
            var image = mainController.ThumbnailList.Find(t => t.ThumbnailID.Equals(thumbnailID));
            if (image == null)
            {
                return;
            }

            // イメージビューがない場合はフォーカスウィンドウを対象とする
            var ivc = imageView != null
                ? GetImageViewControllerForImageView(imageView)
                : GetImageViewControllerForActiveWindow();
            // No controller is found either when the given view is unregistered or, without a
            // view, when no controller has IsActiveWindow set; in both cases nothing is shown.
            if (ivc == null)
            {
                return;
            }

            // 1画像ずつのプレビューウィンドウは表示したときの大きさでシングル表示・全体表示を始める
            if (ivc.WindowType == DAPWindowType.PreviewSingle)
            {
                // A single-image preview window resets its layout type and scale every time an
                // image is shown there, before the image itself is handed over.
                ivc.InitPreviewLayoutTypeAndScale();
            }

            // Only second windows receive originPoint; the preview path does not take it, so its
            // value only matters for second windows.
            if (ivc.WindowType == DAPWindowType.SecondWindow)
            {
                ivc.ShowPreviewImageForSecondWindow(image, originPoint);
            }
            else
            {
                ivc.ShowPreviewImageForPreview(image);
            }
        }

        /// <summary>
        /// サムネイル選択イベント
        /// </summary>
        /// <param name="image">サムネイル画像</param>
        /// <param name="list">サムネイル画像リスト</param>
        /// <param name="args">引数情報</param>
        private void MainControllerNotifyThumbnailSelectChanged(DSFImage image, DSFImage[] list, JALLETORThumbnailSelectChangedArgs args)
        {
            // The currently selected special mode is re-requested through the main controller's
            // change event. This class is itself subscribed to that event, so focused preview
            // controllers get ChangePreviewSpecialMode(mode, true) before the selection is
            // processed.
            if (mainController != null)
            {
                DAPPreviewSpecialMode mode = mainController.EventGetSelectedSpecialMode.Request();
                mainController.EventChangePreviewSpecialMode.Request(mode);
            }

            // Targets for the focus-icon refresh further down: the preview controllers, for the
            // current layout, that hold the focus image. The early-return branches replace this
            // array and skip that refresh.
            var imageViewControllers = GetImageViewControllersForHasFocus();

            // Layout state is read once up front; the branches below decide from these snapshots
            // whether the movie area is touched at all.
            var selectLayoutType = DAPLayoutManager.Instance.CurrentLayoutType;
            var previewWindowCount = DAPLayoutManager.Instance.PreviewWindowList.Count;
            var isPreviewWindowDisplayed = DAPLayoutManager.Instance.IsPreviewWindowDisplayed;

            // With a thumbnail selected, three cases only forward the selection and return: in a
            // thumbnail-single layout with preview windows, a movie other than PreviewMovieImage,
            // or any still image; and, when no preview window is displayed, the four thumbnail
            // layouts. E.g. MainThumbnailSingle with one preview window and a still image takes
            // the second branch and returns.
            if (image != null)//サムネイル選択
            {
                // In thumbnail-single layouts with preview windows, the movie setup below is
                // reached only when the selected movie is already the main controller's
                // PreviewMovieImage.
                if ((previewWindowCount > 0) &&
                    ((selectLayoutType == DAPLayoutType.MainThumbnailSingle) ||
                     (selectLayoutType == DAPLayoutType.TetherThumbnailSingle)) &&
                     ((image.IsMovieFile == true) && (mainController.PreviewMovieImage != image)))
                {
                    //動画ファイルを移動・再生時はプレビューを更新しない
                    imageViewControllers = GetImageViewControllersForPreviewAndSecondWindow();
                    // Preview controllers for the current layout plus every second window get the
                    // selection, then the method ends without touching the movie views.
                    Array.ForEach(imageViewControllers, ivc => ivc.ThumbnailSelectChanged(image, list, args));
                    return;
                }
                else if ((previewWindowCount > 0) &&
                    ((selectLayoutType == DAPLayoutType.MainThumbnailSingle) ||
                     (selectLayoutType == DAPLayoutType.TetherThumbnailSingle)) &&
                     (image.IsMovieFile == false))
                {
                    //動画ではない場合はプレビューを更新しない
                    imageViewControllers = GetImageViewControllersForPreviewAndSecondWindow();
                    // Same forwarding as the movie branch; for a still image in these layouts the
                    // movie views keep their current state.
                    Array.ForEach(imageViewControllers, ivc => ivc.ThumbnailSelectChanged(image, list, args));
                    return;
                }
                else if (!isPreviewWindowDisplayed)
                {
                    // Only the four thumbnail layouts stop here. Any other layout with a hidden
                    // preview window falls out of the switch and continues to the common path
                    // below.
                    switch (selectLayoutType)
                    {
                        case DAPLayoutType.MainThumbnailSingle:
                        case DAPLayoutType.TetherThumbnailSingle:
                        case DAPLayoutType.MainThumbnailMulti:
                        case DAPLayoutType.TetherThumbnailMulti:
                            //プレビュー画面が非表示の時は更新しない
                            if (mainController.movieController != null)
                            {
                                // Clearing PreFocusedImage before reinitialising the movie
                                // resources means the next movie selection compares unequal to it
                                // further down and is treated as new.
                                mainController.PreFocusedImage = null;
                                mainController.movieController.InitVppControlerForImage();
                            }
                            imageViewControllers = GetImageViewControllersForPreviewAndSecondWindow();
                            Array.ForEach(imageViewControllers, ivc => ivc.ThumbnailSelectChanged(image, list, args));
                            return;
                    }
                }
            }
            else
            {
                //サムネイル以外の選択 シングル表示のみなんでもありの状態なのを更新する
                if (previewWindowCount > 0)
                {
                    // With nothing selected, thumbnail-single layouts with preview windows only
                    // forward the null selection; other layouts continue to the common path, which
                    // hides the movie views when the movie block runs.
                    if ((selectLayoutType == DAPLayoutType.MainThumbnailSingle) ||
                        (selectLayoutType == DAPLayoutType.TetherThumbnailSingle))
                    {
                        imageViewControllers = GetImageViewControllersForPreviewAndSecondWindow();
                        Array.ForEach(imageViewControllers, ivc => ivc.ThumbnailSelectChanged(image, list, args));
                        return;
                    }
                }
            }

            // フォーカスの有無で変わるアイコン更新
            Array.ForEach(imageViewControllers, ivc => ivc.PreviewFocusChanged());

            //動画のビューリソースの状態初期化
            if (mainController.movieController != null)
            {
                // A non-movie or empty selection resets the movie resources and forgets
                // PreFocusedImage, so selecting a movie afterwards counts as a new focus.
                if (image == null || image.IsMovieFile == false)
                {
                    mainController.PreFocusedImage = null;
                    mainController.movieController.InitVppControlerForImage();
                }
            }

            //動画
            var movieController = mainController.movieController;
            // The main layout's movie view and bar are the default pair.
            var movieView = DAPLayoutManager.Instance.MovieView;
            var movieBarView = DAPLayoutManager.Instance.MovieBarView;

            // マルチ比較表示の場合、マルチ比較表示の動画コントロールを使う
            var movieViewPreview = DAPLayoutManager.Instance.MovieViewPreview;
            var movieBarViewPreview = DAPLayoutManager.Instance.MovieBarViewPreview;

            var isOpenPreviewWindow = DAPLayoutManager.Instance.IsOpenPreviewWindow;

            // The preview-window pair replaces it only when both of its views exist and the
            // preview window is open, so a view from one pair is never combined with the bar of
            // the other.
            if (movieViewPreview != null && movieBarViewPreview != null)
            {
                if (isOpenPreviewWindow)
                {
                    movieView = movieViewPreview;
                    movieBarView = movieBarViewPreview;
                }
            }


            //イメージバー
            var imageBarView = DAPLayoutManager.Instance.ImageBarView;
            //プレビューのタイプ チェックボックス
            var previewDisplayType = DAPPreviewDisplayType.Single;

            //マルチ比較の可能性（メインウィンドウやセカンドウィンドウは除外）
            var viewController = GetImageViewControllerForActivePreviewWindow();

            // Without an active preview-window controller the display type stays Single, so the
            // movie block still runs; a multi comparison type reported by the active controller
            // skips it entirely.
            if (viewController != null)
            {
                //プレビュータイプ取得
                previewDisplayType = viewController.NotifyGetPreviewDisplayType();
            }

            // All three movie objects must exist and the display must be single; otherwise the
            // method goes straight to forwarding the selection.
            if (movieController != null && movieView != null && movieBarView != null &&
                    previewDisplayType == DAPPreviewDisplayType.Single)//マルチ比較以外
            {
                if (image != null)
                {
                    var previewImageView = DAPLayoutManager.Instance.ImageView;
                    // The overlay is arranged only when the layout manager's image view is a
                    // PreviewMulti window; for other window types nothing is done here and control
                    // falls through to the final forwarding.
                    if (previewImageView.windowType == DAPWindowType.PreviewMulti)
                    {
                        if(image.IsMovieFile == true)
                        {
                            //イメージ領域にバービューを表示
                            movieBarView.Location = new Point(0, 0);
                            // Sizing the movie bar to the image bar and docking it Fill lays it
                            // over the image bar's area; BringToFront keeps it above the image
                            // bar's other children.
                            movieBarView.Size = imageBarView.Size;
                            movieBarView.Dock = DockStyle.Fill;
                            // Window updates are locked on the movie bar's handle while the views
                            // are rearranged; both branches below end at the IntPtr.Zero call,
                            // which releases the lock.
                            JALLETORLockWindowUpdate.LockWindowUpdate(movieBarView.Handle);
                            movieBarView.Visible = true;
                            movieBarView.BringToFront();

                            // When moviePreview is 2 the movie view is laid over the preview
                            // image; any other value leaves only the bar, disabled.
                            if (mainController.moviePreview == 2)
                            {
                                //プレビュー画像をオーバーラップするように表示
                                movieView.Location = previewImageView.Location;
                                movieView.Margin = previewImageView.Margin;
                                movieView.Dock = DockStyle.Fill;

                                // An unsupported movie hides the movie view and rewinds through
                                // SetBeginPos, leaving the preview image visible underneath.
                                if (movieController.IsSelnevelSupportMovie(image, false) == true)
                                {
                                    movieView.Visible = true;
                                }
                                else
                                {
                                    movieController.SetBeginPos();
                                    movieView.Visible = false;
                                }
                                movieView.BringToFront();

                                //ビューリソースの状態設定
                                if ((movieController.IsSelnevelSupportMovie(image, false) == true) &&
                                    (image != mainController.PreFocusedImage))
                                {
                                    movieController.FocusedImage = image;
                                    movieController.MovieView = movieView;
                                }

                                // Both bars follow the support check: enabled for a supported
                                // movie and disabled otherwise, so neither bar accepts input while
                                // an unsupported movie is shown.
                                if(movieController.IsSelnevelSupportMovie(image, false) == true)
                                { 
                                    imageBarView.Enabled = true;
                                    movieBarView.Enabled = true;
                                }
                                else
                                {
                                    movieBarView.Enabled = false;
                                    imageBarView.Enabled = false;
                                }


                                // コントロールの状態設定
                                if (movieBarView.Enabled)
                                {
                                    // The movie bar's LUT, volume, play, attribute and position
                                    // controls are refreshed only while it is enabled, which in
                                    // this path means only for a supported movie.
                                    movieBarView.UpdateLUTControls();
                                    movieBarView.UpdateSoundVolumeControls();
                                    movieBarView.UpdatePlayMovieButton();
                                    movieBarView.UpdateMovieAttributesControls();
                                    movieBarView.UpdateMoviePositionControls();
                                }
                                // Tab stops on the image bar are switched off while the movie bar
                                // covers it; every path that hides or disables the overlay
                                // switches them back on.
                                imageBarView.TabStopEnableChange(false);
                            }
                            else
                            {
                                // For other moviePreview values the movie bar stays visible but
                                // disabled together with the image bar, and the playback position
                                // is reset.
                                movieBarView.Enabled = false;
                                imageBarView.Enabled = false;
                                movieController.SetBeginPos();
                                imageBarView.TabStopEnableChange(true);
                            }
                            JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
                        }
                        else
                        {
                            // A still image hides the movie bar, refreshes and re-enables the
                            // image bar and restores its tab stops; the movie view's visibility is
                            // not changed in this branch.
                            movieBarView.Visible = false;
                            imageBarView.Refresh();
                            movieController.SetBeginPos();
                            imageBarView.Enabled = true;
                            imageBarView.TabStopEnableChange(true);
                        }
                    }
                    
                }
                else
                {
                    // No selection: both movie views are hidden and the image bar is restored,
                    // with the playback position reset.
                    movieView.Visible = false;
                    movieBarView.Visible = false;
                    //イメージ領域にバービューを非表示
                    imageBarView.Refresh();
                    movieController.SetBeginPos();
                    imageBarView.Enabled = true;
                    imageBarView.TabStopEnableChange(true);
                }
            }

            // Every path that reaches this point ends by forwarding the selection to the preview
            // and second-window controllers, the same call the early returns make.
            imageViewControllers = GetImageViewControllersForPreviewAndSecondWindow();
            Array.ForEach(imageViewControllers, ivc => ivc.ThumbnailSelectChanged(image, list, args));
        }

        /// <summary>
        /// ウインドウアクティブ変更イベント
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="activeWindow">アクティブウインドウ種別</param>
        /// <param name="isToolPaletteHandling">ToolPaletteハンドリング中か</param>
        /// <param name="imageView">イメージビュー</param>
        private void MainControllerNotifyWindowActivated(ulong thumbnailID, DAPWindowType activeWindow, bool isToolPaletteHandling, DAPImageView imageView)
        {
            // Activation without a view is ignored, so the previous active flags stay as they
            // were.
            if (imageView == null)
            {
                return;
            }

            // All controllers are cleared before the one for this view is set, so this handler
            // leaves at most one controller marked active; if the view is unregistered, none is.
            Array.ForEach(this.GetAllImageViewControllers(), ivc => ivc.SetActiveWindow(false));

            var ivc = GetImageViewControllerForImageView(imageView);
            if (ivc != null)
            {
                ivc.SetActiveWindow(true);
            }
        }

        /// <summary>
        /// プレビューが付随するウインドウ　表示対象がサムネイルかプレビュー画像かどうととデータ取得
        /// </summary>
        /// <param name="imageView">イメージビュー</param>
        /// <returns>表示対象がプレビューの場合はtrue、サムネイル以外はtrue</returns>
        private bool MainControllerNotifyGetShowFocusPreviewImageState(DAPImageView imageView)
        {
            // An unregistered view reports true, the same answer as a controller that shows the
            // focused preview image.
            var ivc = GetImageViewControllerForImageView(imageView);
            return ivc == null || ivc.ShowFocusPreviewImage;
        }

        /// <summary>
        /// プレビューイメージビュー・コントローラーからプレビュー画像のサムネイルIDを取得する
        /// </summary>
        /// <param name="imageView">イメージビュー</param>
        /// <returns>サムネイルID</returns>
        private ulong MainControllerNotifyGetImageViewThumbnailID(DAPImageView imageView)
        {
            // Expects imageView to be registered, since the looked-up controller is used directly.
            var ivc = GetImageViewControllerForImageView(imageView);
            return ivc.ThumbnailID;
        }

        /// <summary>
        /// モード変更通知処理
        /// </summary>
        /// <param name="mode">モード情報</param>
        private void MainControllerNotifyChangeMode(DAPLayoutMode mode)
        {
            // SelectEdit attaches the movie views to the main preview area, QuickCheck
            // reinitialises movie resources when the focused thumbnail is a movie, and both then
            // hand the mode to the multi preview controller only. MainEdit and Tether go to the
            // focused preview controllers; other modes are not forwarded, though the rewind below
            // still runs for every mode.
            switch (mode)
            {
                case DAPLayoutMode.SelectEdit:
                case DAPLayoutMode.QuickCheck:
                    if (mode == DAPLayoutMode.SelectEdit)
                    {
                        //マルチ比較の場合、イメージビューとバービューの切り替えが行われないので、メインのみ処理を行う
                        //モード変更から反応するのはマルチ比較、もしくはサムネイルシングル表示の場合のみ
                        AddMovieViewToImageView();
                        AddMovieBarViewToImageBarView();
                    }

                    if (mode == DAPLayoutMode.QuickCheck)
                    {
                        var targetImage = mainController.FocusThumbnail;
                        var targetMovieController = mainController.movieController;
                        // All three conditions are needed; a still image or a missing movie
                        // controller leaves the movie resources alone.
                        if (targetImage != null && targetImage.IsMovieFile && targetMovieController != null)
                        {
                            targetMovieController.InitVppControlerForImage();
                        }
                    }
                    var imageViewController = GetImageViewControllerForMultiPreview();
                    if (imageViewController != null)
                    {
                        imageViewController.ChangeMode(mode);
                    }

                    break;
                case DAPLayoutMode.MainEdit:
                case DAPLayoutMode.Tether:
                    Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.ChangeMode(mode));
                    break;
            }

            //シングル表示、縦横回転を行うと再生ポジションが先頭に戻るので、動画の再生ポジションを初期化
            DAPMovieController movieController = mainController.movieController;
            // Runs after every mode change, whichever case was taken, so the movie restarts from
            // its beginning position whenever a movie controller exists.
            if (movieController != null)
            {
                movieController.SetBeginPos();
            }
        }

        /// <summary>
        /// プレビューレイアウト変更通知
        /// </summary>
        /// <param name="type">レイアウトタイプ</param>
        private void MainControllerNotifyChangeLayout(DAPLayoutType type)
        {
            //横配置、縦配置の場合、イメージビューの下にバービューが表示される処理がない。
            //そのため、このタイミングで動的に追加する。
            if ((type == DAPLayoutType.MainMultiBottom) || (type == DAPLayoutType.MainMultiLeft) ||
                (type == DAPLayoutType.TetherMultiBottom) || (type == DAPLayoutType.TetherMultiLeft))
            {
                // PreFocusedImage is kept only when switching directly between MainMultiLeft and
                // MainMultiBottom. E.g. current MainMultiLeft and new MainMultiBottom: the first
                // clause is false, the test fails, and it is kept. TetherMultiLeft to
                // TetherMultiBottom makes both clauses true and clears it.
                var currentType = DAPLayoutManager.Instance.CurrentLayoutType;
                if ((currentType != DAPLayoutType.MainMultiLeft || type != DAPLayoutType.MainMultiBottom) &&
                    (currentType != DAPLayoutType.MainMultiBottom || type != DAPLayoutType.MainMultiLeft))
                {
                    mainController.PreFocusedImage = null;
                }
                // The bottom and left multi layouts get the movie view and bar attached on every
                // such change; the add helpers skip views already present, so repeating this is
                // harmless to the child order.
                AddMovieViewToImageView();
                AddMovieBarViewToImageBarView();
            }

            // Thumbnail layouts reset every current preview controller's layout and scale, then
            // drop preview images from all windows except second windows.
            if ((type == DAPLayoutType.MainThumbnailMulti) ||
                (type == DAPLayoutType.MainThumbnailSingle) ||
                (type == DAPLayoutType.TetherThumbnailMulti) ||
                (type == DAPLayoutType.TetherThumbnailSingle))
            {
                //レイアウトにプレビューが表示される可能性がある
                //プレビューはセカンドウインドウ以外を表示中の場合は消しておく
                SetPreviewModeOnThumbnailLayout();
                DisposePreviewImageWithoutSecondWindow();
            }
            else
            {
                // resetPreview is true when the layout manager reports a thumbnail layout, or when
                // its CurrentLayoutMode differs from the mode derived from CurrentLayoutType.
                var prevMode = DAPLayoutManager.Instance.GetLayoutMode(DAPLayoutManager.Instance.CurrentLayoutType);
                var resetPreview = DAPLayoutManager.Instance.IsThumbnailLayout || DAPLayoutManager.Instance.CurrentLayoutMode != prevMode;

                // 表示中のプレビュー画像に合わせて更新
                Array.ForEach(GetImageViewControllersWithoutSecondWindow(), ivc =>
                {
                    // Preview windows re-apply the selected special mode with the second argument
                    // false, whereas the special-mode change handler passes true.
                    if (ivc.WindowType == DAPWindowType.PreviewMulti ||
                        ivc.WindowType == DAPWindowType.PreviewSingle)
                    {
                        var mode = mainController.EventGetSelectedSpecialMode.Request();
                        ivc.ChangePreviewSpecialMode(mode, false);
                    }
                    // スケール調整
                    if (resetPreview)
                    {
                        // When resetting, every non-second-window controller, preview window or
                        // not, has its layout type and scale reinitialised.
                        ivc.InitPreviewLayoutTypeAndScale();
                    }
                });

                // These requests go through main controller events that this class also handles;
                // those handlers switch pin-candidate and select-preview off on the active preview
                // controller and then run PreviewTypeChange(false).
                if (resetPreview)
                {
                    // 比較モードやピンを解除
                    mainController.EventChangePreviewImagePinCandidate.Request(false);
                    mainController.EventChangePreviewImageSelectPreview.Request(false);
                }
            }
        }

        /// <summary>
        /// MovieViewをイメージビューに表示する
        /// </summary>
        private void AddMovieViewToImageView()
        {
            // Both the layout manager's preview image view and its main movie view must exist; the
            // preview-window movie view is not attached here.
            Control previewImageView = DAPLayoutManager.Instance.ImageView;
            DAPMovieView movieView = DAPLayoutManager.Instance.MovieView;
            if((previewImageView != null) && (movieView != null))
            {
                bool addMovieView = true;
                // Scanning the children first keeps a repeated call from adding the movie view
                // again and reshuffling the order when it is already attached.
                foreach (Control ctrl in previewImageView.Controls)
                {
                    if (ctrl.Equals(movieView) == true)
                    {
                        addMovieView = false;
                        break;
                    }
                }
                if(addMovieView == true)
                {
                    // Adding a WinForms control makes the image view its parent; moving it to
                    // child index 0 places it at the front of the z-order, so it draws above the
                    // image view's other children.
                    previewImageView.Controls.Add(movieView);
                    //常に動画コントローラが優先的に表示されるように順番を変更する
                    previewImageView.Controls.SetChildIndex(movieView, 0);
                }
            }
        }

        /// <summary>
        /// MovieBarViewをImageBarViewに表示する
        /// </summary>
        private void AddMovieBarViewToImageBarView()
        {
            // Same pattern for the bar pair: the movie bar is added only when missing, and index 0
            // puts it in front of the image bar's own controls.
            Control imageBarView = DAPLayoutManager.Instance.ImageBarView;
            DAPMovieBarView movieBarView = DAPLayoutManager.Instance.MovieBarView;
            if ((imageBarView != null) && (movieBarView != null))
            {
                bool addMovieBarView = true;
                foreach (Control ctrl in imageBarView.Controls)
                {
                    if (ctrl.Equals(movieBarView) == true)
                    {
                        addMovieBarView = false;
                        break;
                    }
                }
                if(addMovieBarView == true)
                {
                    imageBarView.Controls.Add(movieBarView);
                    //常に動画コントローラが優先的に表示されるように順番を変更する
                    imageBarView.Controls.SetChildIndex(movieBarView, 0);
                }
            }
        }

        /// <summary>
        /// ナビ画面の枠を移動
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        /// <param name="isChanging">位置と比率が変更中か</param>
        private void MainControllerNotifyNavigatorToPreview(float x, float y, bool isChanging)
        {
            // Navigator frame moves go only to focused preview controllers; with no preview
            // displayed that set is empty and nothing moves.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.NavigatorToPreview(x, y, isChanging));
        }

        /// <summary>
        /// マルチ比較表示終了通知
        /// </summary>
        private void MainControllerNotifyMultiPreviewClosed()
        {
            // Preview images are dropped from every window except second windows before the main
            // movie view is reset.
            DisposePreviewImageWithoutSecondWindow();

            // マルチ比較表示の動画初期化
            var movieView = DAPLayoutManager.Instance.MovieView;
            if (movieView != null)
            {
                // The bar is reinitialised and PreFocusedImage cleared before InitVppControler, so
                // the next movie focus is treated as new.
                movieView.InitMovieBarView();
                mainController.PreFocusedImage = null;
                movieView.InitVppControler();
            }
        }

        /// <summary>
        /// マルチ比較表示のコンテキストメニューリスト変更通知
        /// </summary>
        /// <param name="contextMenuList">コンテキストメニューリスト</param>
        /// <param name="isMainWindowMenu">メインウインドウメニューの設定か</param>
        private void MainControllerNotifyChangeMultiPreviewMenuList(DAPContextMenu[] contextMenuList, bool isMainWindowMenu)
        {
            // Menu lists go only to the first PreviewMulti controller found, whatever the current
            // layout.
            var ivc = GetImageViewControllerForMultiPreview();
            if (ivc != null)
            {
                ivc.ChangeMultiPreviewMenuList(contextMenuList, isMainWindowMenu);
            }
        }

        /// <summary>
        /// プレビューコントロールパネルの表示状態取得通知
        /// </summary>
        /// <returns>表示状態</returns>
        private bool MainControllerNotifyGetPreviewControlPanelVisible()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Reports false when no preview controller is active.
            return ivc == null ? false : ivc.GetPreviewControlPanelVisible();
        }

        /// <summary>
        /// プレビューコントロールパネルの表示状態設定通知
        /// </summary>
        /// <param name="isMultiPreview">マルチ比較表示が対象か</param>
        /// <param name="visible">表示状態</param>
        private void MainControllerNotifySetPreviewControlPanelVisible(bool isMultiPreview, bool visible)
        {
            // Ignored when no preview controller is active; isMultiPreview is passed through for
            // the controller to interpret.
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                ivc.SetPreviewControlPanelVisible(isMultiPreview, visible);
            }
        }

        /// <summary>
        /// バー情報取得通知
        /// </summary>
        /// <returns>バー情報</returns>
        private DAPImageBarInfo MainControllerNotifyGetImageBarInfo()
        {
            // Returns the field itself, not a copy, so a caller that changes its properties
            // changes the settings this class falls back on.
            return imageBarInfo;
        }

        /// <summary>
        /// バー情報設定通知
        /// </summary>
        /// <param name="info">バー情報</param>
        private void MainControllerNotifySetImageBarInfo(DAPImageBarInfo info)
        {
            // A null request keeps the existing settings; otherwise the caller's object replaces
            // the shared instance as a whole, and later setters here write into it.
            if (info == null)
            {
                return;
            }

            imageBarInfo = info;
        }

        /// <summary>
        /// プレビューのレイアウト取得通知
        /// </summary>
        /// <returns>プレビューレイアウト情報</returns>
        private DAPPreviewLayoutType MainControllerNotifyGetPreviewLayout()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to DAPConst.DefaultPreviewLayoutType when no preview controller is
            // active.
            return ivc?.PreviewLayoutType ?? DAPConst.DefaultPreviewLayoutType;
        }

        /// <summary>
        /// プレビューのレイアウト設定通知
        /// </summary>
        /// <param name="layoutType">プレビューレイアウト情報</param>
        private void MainControllerNotifySetPreviewLayout(DAPPreviewLayoutType layoutType)
        {
            // The layout goes to focused preview controllers first. If there were none and the
            // active preview controller reports a pin-candidate layout, the multi preview
            // controller is set directly. E.g. no focused controller and an active layout of
            // PinCandidateVertical: the multi preview controller receives layoutType.
            var imageViewControllers = GetImageViewControllersForHasFocus();
            Array.ForEach(imageViewControllers, ivc => ivc.SetPreviewLayout(layoutType));

            var viewType = MainControllerNotifyGetPreviewLayout();
            if (imageViewControllers.Length == 0)
            {
                if (viewType == DAPPreviewLayoutType.PinCandidateHorizontal ||
                    viewType == DAPPreviewLayoutType.PinCandidateVertical)
                {
                    var imageViewController = GetImageViewControllerForMultiPreview();
                    if (imageViewController != null)
                    {
                        imageViewController.SetPreviewLayout(layoutType);
                    }
                }
            }

        }

        /// <summary>
        /// プレビューの倍率取得通知
        /// </summary>
        /// <returns>プレビュー倍率</returns>
        private float MainControllerNotifyGetPreviewRegistryScale()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Without an active preview controller the scale comes from the saved
            // PreviewRegistryScale setting.
            return ivc == null ? Settings.Default.PreviewRegistryScale : ivc.PreviewRegistryScale;
        }

        /// <summary>
        /// プレビューの倍率変更通知
        /// </summary>
        /// <param name="scale">プレビュー倍率</param>
        private void MainControllerNotifyChangePreviewImageScale(float scale)
        {
            // Nothing changes when no preview controller is active.
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc == null)
            {
                return;
            }

            ivc.ChangePreviewImageScale(scale);

            // When the active controller is a single preview, the multi preview controller gets
            // the same scale, so both stay in step.
            if (ivc.WindowType == DAPWindowType.PreviewSingle)
            {
                ivc = GetImageViewControllerForMultiPreview();
                if (ivc != null)
                {
                    ivc.ChangePreviewImageScale(scale);
                }
            }
        }

        /// <summary>
        /// プレビューの変倍率変更通知
        /// </summary>
        /// <param name="ratio">プレビュー倍率</param>
        /// <param name="syncRatio">倍率同期の可否の指定（true：同期可能、false：同期禁止）</param>
        private void MainControllerNotifyChangeImageRatio(float ratio, bool syncRatio)
        {
            // Focused preview controllers always take the ratio; the list is kept so the sync pass
            // below can skip them.
            var targets = GetImageViewControllersForHasFocus();
            Array.ForEach(targets, ivc => ivc.ChangeImageRatio(ratio));

            // Sync needs both the global setting and the caller's permission. E.g. preview
            // controllers A (focused), B (IsSyncRatio set) and C (sync off): A changes first, B
            // changes in the sync pass, and C keeps its ratio.
            if (mainController.PreviewSyncRatio && syncRatio)
            {
                // 倍率を同期
                Array.ForEach(GetImageViewControllersForPreview(), ivc =>
                {
                    if (ivc.IsSyncRatio && !targets.Contains(ivc))
                    {
                        ivc.ChangeImageRatio(ratio);
                    }
                });
            }
        }

        /// <summary>
        /// AF前後表示取得通知
        /// </summary>
        /// <returns>AF前後表示</returns>
        private DAPPreviewSingleType MainControllerNotifyGetPreviewImageSingleBeforeOrAfter()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to DAPConst.DefaultPreviewSingleType when no preview controller is
            // active.
            return ivc?.PreviewSingleType ?? DAPConst.DefaultPreviewSingleType;
        }

        /// <summary>
        /// AF前後表示設定通知
        /// </summary>
        /// <param name="previewSingleType">AF前後表示情報</param>
        private void MainControllerNotifyChangePreviewImageSingle(DAPPreviewSingleType previewSingleType)
        {
            // Before-and-after display is set on focused controllers, then PreviewTypeChange(true)
            // runs; this is the only caller that lets PreviewTypeChange lay out the movie overlay.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.ChangePreviewImageSingle(previewSingleType));

            PreviewTypeChange(true);
        }

        /// <summary>
        /// ピン＆候補比較種別取得通知
        /// </summary>
        /// <returns>ピンアンド候補比較種別情報</returns>
        private DAPPreviewCompareType MainControllerNotifyGetPreviewImageCompareType()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the saved PreviewCompareType setting.
            return ivc == null ? Settings.Default.PreviewCompareType : ivc.PreviewCompareType;
        }

        /// <summary>
        /// ピン＆候補比較種別設定通知
        /// </summary>
        /// <param name="previewCompareType">ピンアンド候補比較種別情報</param>
        private void MainControllerNotifyChangePreviewImageCompare(DAPPreviewCompareType previewCompareType)
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc == null)
            {
                return;
            }

            ivc.ChangePreviewImageCompare(previewCompareType);

            // Same mirroring as the scale handler: a single preview's compare type is copied to
            // the multi preview controller.
            if (ivc.WindowType == DAPWindowType.PreviewSingle)
            {
                ivc = GetImageViewControllerForMultiPreview();
                if (ivc != null)
                {
                    ivc.ChangePreviewImageCompare(previewCompareType);
                }
            }

            // With false, when PreviewTypeChange reaches its movie block, a focused movie is
            // treated like a still image and the movie views are hidden.
            PreviewTypeChange(false);
        }

        /// <summary>
        /// ピン＆候補の比較方向取得通知
        /// </summary>
        /// <returns>ピンアンド候補比較方向</returns>
        private DAPPreviewPinCandidateType MainControllerNotifyGetPreviewImagePinCandidateDirection()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the saved PreviewPinCandidateType setting.
            return ivc == null ? Settings.Default.PreviewPinCandidateType : ivc.PreviewPinCandidateType;
        }

        /// <summary>
        /// ピン＆候補の比較方向設定通知
        /// </summary>
        /// <param name="enablePin">ピン＆候補表示を行うか</param>
        /// <param name="previewPinCandidateType"></param>
        /// <param name="changePinCandidateType"></param>
        private void MainControllerNotifyChangePreviewImagePinCandidate(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType, bool changePinCandidateType)
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // The pin setting is applied to the active controller only; PreviewTypeChange runs
                // whether or not one exists.
                ivc.ChangePreviewImagePinCandidate(enablePin, previewPinCandidateType);
            }

            PreviewTypeChange(false);
        }

        /// <summary>
        /// 選択状態情報による比較表示種別取得通知　のちにベストショットを追加の可能性
        /// </summary>
        /// <returns>選択状態情報表示ならtrue</returns>
        private bool MainControllerNotifyGetPreviewImageIsSelectPreview()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Reports false when no preview controller is active.
            return ivc == null ? false : ivc.IsSelectPreview;
        }

        /// <summary>
        /// 選択状態情報による比較表示種別取得通知　のちにベストショットを追加の可能性
        /// </summary>
        /// <returns>選択状態情報モード状態</returns>
        private DAPSelectPreviewMode MainControllerNotifyGetPreviewImageSelectPreviewMode()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to DAPConst.DefaultSelectPreviewMode.
            return ivc?.SelectPreviewMode ?? DAPConst.DefaultSelectPreviewMode;
        }

        /// <summary>
        /// 選択状態情報による比較の設定通知
        /// </summary>
        /// <param name="isSelectPreview">選択状態情報表示を行うかどうか</param>
        /// <param name="selectPreviewMode">選択状態情報モード状態</param>
        private void MainControllerNotifyChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode selectPreviewMode)
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // Only the active preview controller changes; the movie views are then rearranged
                // through PreviewTypeChange(false) in every case.
                ivc.ChangePreviewImageSelectPreview(isSelectPreview, selectPreviewMode);
            }

            PreviewTypeChange(false);
        }

        /// <summary>
        /// 比較の変更通知
        /// </summary>
        /// <param name="selectPreviewMode">選択状態情報モード状態</param>
        private void MainControllerNotifyChangeSelectPreviewMode(DAPSelectPreviewMode selectPreviewMode)
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // Same pattern as the select-preview handler: active controller only, then
                // PreviewTypeChange(false).
                ivc.ChangePreviewImageSelectPreviewMode(selectPreviewMode);
            }

            PreviewTypeChange(false);
        }

        /// <summary>
        /// グリッド表示状態取得通知
        /// </summary>
        /// <returns>グリッド表示状態</returns>
        private bool MainControllerNotifyGetGridVisible()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the shared bar setting, which the setter below keeps current.
            return ivc == null ? imageBarInfo.GridVisible : ivc.GetGridVisible();
        }

        /// <summary>
        /// グリッド基本間隔取得通知
        /// </summary>
        /// <returns>グリッド基本間隔</returns>
        private int MainControllerNotifyGetGridInterval()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the shared interval, initialised from JALLETORConst in the
            // constructor.
            return ivc == null ? imageBarInfo.GridInterval : ivc.GridInterval;
        }

        /// <summary>
        /// グリッド表示状態設定通知
        /// </summary>
        /// <param name="visible">表示状態</param>
        private void MainControllerNotifySetGridVisible(bool visible)
        {
            // The shared setting is updated first, even without an active preview controller, so
            // the fallback getter reports the new value.
            imageBarInfo.GridVisible = visible;

            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // Only the active preview controller shows the change, and it is given the shared
                // interval rather than its own GridInterval.
                ivc.SetGridState(visible, imageBarInfo.GridInterval);
            }
        }

        /// <summary>
        /// グリッド基本間隔設定通知
        /// </summary>
        /// <param name="interval">グリッド基本間隔</param>
        private void MainControllerNotifySetGridInterval(int interval)
        {
            // Unlike visibility, the interval is applied to all focused preview controllers, each
            // combined with the shared visibility flag.
            imageBarInfo.GridInterval = interval;

            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.SetGridState(imageBarInfo.GridVisible, interval));
        }

        /// <summary>
        /// 測距枠表示状態取得通知
        /// </summary>
        /// <returns>測距枠表示状態</returns>
        private bool MainControllerNotifyGetAFFrameVisible()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            return ivc == null ? imageBarInfo.AFFrameVisible : ivc.GetAFFrameVisible();
        }

        /// <summary>
        /// 点表示状態取得通知
        /// </summary>
        /// <returns>点表示状態</returns>
        private bool MainControllerNotifyGetAFFrameFocusOnly()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            return ivc == null ? imageBarInfo.AFFrameFocusOnly : ivc.AFFrameFocusOnly;
        }

        /// <summary>
        /// 測距枠表示状態設定通知
        /// </summary>
        /// <param name="visible">表示状態</param>
        /// <param name="isQuickCheck">QCTの操作か</param>
        private void MainControllerNotifySetAFFrameVisible(bool visible, bool isQuickCheck)
        {
            // Quick-check operations change only what the active preview shows, leaving the shared
            // visibility setting untouched.
            if (!isQuickCheck)
            {
                imageBarInfo.AFFrameVisible = visible;
            }

            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // The shared focus-only flag goes along with the requested visibility.
                ivc.SetAFFrameState(visible, imageBarInfo.AFFrameFocusOnly);
            }
        }

        /// <summary>
        /// 測距枠の点表示状態
        /// </summary>
        /// <param name="displayFocusOnly">表示状態</param>
        private void MainControllerNotifySetAFFrameFocusOnly(bool displayFocusOnly)
        {
            // Stored first, then every focused controller gets it together with the shared
            // visibility flag.
            imageBarInfo.AFFrameFocusOnly = displayFocusOnly;

            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.SetAFFrameState(imageBarInfo.AFFrameVisible, displayFocusOnly));
        }

        /// <summary>
        /// ハイライトシャドウ警告表示状態取得通知
        /// </summary>
        /// <returns>ハイライトシャドウ警告表示状態</returns>
        private bool MainControllerNotifyGetWarningHighlightShadowVisible()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the shared alert visibility.
            return ivc == null ? imageBarInfo.HighlightShadowAlertVisible : ivc.GetWarningHighlightShadowVisible();
        }

        /// <summary>
        /// ハイライトシャドウ警告情報取得通知
        /// </summary>
        /// <returns>ハイライトシャドウ警告情報</returns>
        private DSFPreviewWarningHighlightShadowInfo MainControllerNotifyGetWarningHighlightShadowInfo()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Takes the active controller's own warning info when present; otherwise, or when it
            // returns null, builds one from the shared bar settings.
            var wh = ivc?.WarningHighlightShadowInfo;
            if (wh == null)
            {
                wh = DAPPreviewUtility.ConvertToWarningHighlightShadowInfo(imageBarInfo);
            }
            return wh;
        }

        /// <summary>
        /// ハイライトシャドウ警告表示状態設定通知
        /// </summary>
        /// <param name="visible">表示状態</param>
        private void MainControllerNotifySetWarningHighlightShadowVisible(bool visible)
        {
            imageBarInfo.HighlightShadowAlertVisible = visible;

            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // A fresh info object is built from the shared settings, including the visibility
                // just stored, each time the active controller is updated.
                var info = DAPPreviewUtility.ConvertToWarningHighlightShadowInfo(imageBarInfo);
                ivc.SetWarningHighlightShadowInfo(info, false, true);
            }
        }

        /// <summary>
        /// ハイライトシャドウ警告情報変更通知
        /// </summary>
        /// <param name="highlightShadowInfo">ハイライトシャドウ警告情報</param>
        private void MainControllerNotifySetWarningHighlightShadowInfo(DSFPreviewWarningHighlightShadowInfo highlightShadowInfo)
        {
            // imageBarInfo is passed by ref, so the conversion writes the incoming values into the
            // shared settings, and may replace the instance, before focused controllers receive
            // the same info.
            DAPPreviewUtility.ConvertFromWarningHighlightShadowInfo(highlightShadowInfo, ref imageBarInfo);

            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.SetWarningHighlightShadowInfo(highlightShadowInfo, false, true));
        }

        /// <summary>
        /// プレビュープロパティ表示状態取得通知
        /// </summary>
        /// <returns>プレビュープロパティ表示状態</returns>
        private bool MainControllerNotifyGetPreviewPropertyVisible()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the shared property visibility.
            return ivc == null ? imageBarInfo.PreviewPropertyVisible : ivc.GetPreviewPropertyVisible();
        }

        /// <summary>
        /// プレビューコントロールパネルのプロパティ表示種別取得通知
        /// </summary>
        /// <returns></returns>
        private DAPPreviewPropertyType MainControllerNotifyGetPreviewPropertyType()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the saved PreviewPropertyType setting.
            return ivc == null ? Settings.Default.PreviewPropertyType : ivc.PreviewPropertyType;
        }

        /// <summary>
        /// 撮影レシピ仕様の文字列取得通知
        /// </summary>
        /// <returns>撮影レシピ仕様</returns>
        private string MainControllerNotifyGetPreviewPropertyRecipe()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the saved recipe display setting.
            return ivc == null ? Settings.Default.PreviewPropatyShowItemPreview : ivc.PreviewPropertyRecipe;
        }

        /// <summary>
        /// EXIF表示仕様の文字列取得通知
        /// </summary>
        /// <returns>EXIF表示仕様</returns>
        private string MainControllerNotifyGetPreviewPropertyExif()
        {
            var ivc = GetImageViewControllerForActivePreviewWindow();
            // Falls back to the saved ExifIdList setting.
            return ivc == null ? Settings.Default.ExifIdList : ivc.PreviewPropertyExif;
        }

        /// <summary>
        /// プレビュープロパティ表示状態設定通知
        /// </summary>
        /// <param name="visible">表示状態</param>
        private void MainControllerNotifySetPreviewPropertyVisible(bool visible)
        {
            imageBarInfo.PreviewPropertyVisible = visible;

            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // Only visibility changes: the controller's own property type is kept and the
                // recipe and EXIF strings are passed as null.
                ivc.SetPreviewPropertyState(visible, ivc.PreviewPropertyType, null, null, true);
            }
        }

        /// <summary>
        /// プレビュープロパティ情報設定通知
        /// </summary>
        /// <param name="previewPropertyType">プロパティ表示種別</param>
        /// <param name="previewPropertyRecipe">撮影レシピ表示仕様</param>
        /// <param name="previewPropertyExif">EXIF表示仕様</param>
        /// <param name="updatePreview">プレビューを更新するか</param>
        private void MainControllerNotifySetPreviewPropertyInfo(DAPPreviewPropertyType previewPropertyType, string previewPropertyRecipe, string previewPropertyExif, bool updatePreview)
        {
            // Property type and strings come from the caller; visibility comes from the shared
            // setting.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.SetPreviewPropertyState(imageBarInfo.PreviewPropertyVisible, previewPropertyType, previewPropertyRecipe, previewPropertyExif, updatePreview));
        }

        /// <summary>
        /// コントロールパネルのリペイントを実施を実施
        /// </summary>
        private void MainControllerNotifySetPreviewPropertyHDRIcon()
        {
            // Every current preview controller repaints its HDR icon; second windows are not
            // included.
            Array.ForEach(GetImageViewControllersForPreview(), (ivc) =>
            {
                ivc.SetPreviewPropertyHDRIcon();
            });
        }

        /// <summary>
        /// プレビュー画像のイメージビューディレクションにFocusedIndexを設定する
        /// </summary>
        /// <param name="thumbnailID"></param>
        private void MainControllerSetFocusedIndex(ulong thumbnailID)
        {
            Array.ForEach(GetImageViewControllersForPreview(), (ivc) =>
            {
                // Every controller currently showing this thumbnail ID updates its focused index,
                // not just the first match.
                if (ivc.ThumbnailID == thumbnailID)
                {
                    ivc.SetFocusedIndex();
                }
            });
        }

        /// <summary>
        /// HDRアイコンの表示切り替え処理
        /// </summary>
        /// <param name="thumbnailID"></param>
        private void MainControllerUpdateCanHDRImageDisplay(ulong thumbnailID)
        {
            Array.ForEach(GetImageViewControllersForPreview(), (ivc) =>
            {
                // Same ID filter as the focused-index handler; controllers showing other images
                // are not refreshed.
                if (ivc.ThumbnailID == thumbnailID)
                {
                    ivc.UpdateCanHDRImageDisplay();
                }
            });
        }

        /// <summary>
        /// HDRアイコンの表示切り替え処理
        /// </summary>
        private void MainControllerUpdateCanHDRImageDisplayAllPreviewWindow()
        {
            Array.ForEach(GetImageViewControllersForPreview(), (ivc) =>
            {
                // No ID filter: every current preview controller refreshes, which is empty when no
                // preview window is displayed.
                ivc.UpdateCanHDRImageDisplay();
            });
        }

        /// <summary>
        /// マルチ比較表示起動通知
        /// </summary>
        private void MainControllerNotifyOpenPreviewWindow()
        {
            var ivc = GetImageViewControllerForMultiPreview();
            // Only when a multi preview controller exists and the layout manager is in a multi
            // preview layout does the window reset its layout and scale and gain the movie views.
            if (ivc != null && DAPLayoutManager.Instance.IsMultiPreviewLayout)
            {
                ivc.InitPreviewLayoutTypeAndScale();
                AddMovieViewToImageView();
                AddMovieBarViewToImageBarView();
            }
            // The movie rewind runs regardless of the branch above.
            DAPMovieController movieController = mainController.movieController;
            if (movieController != null)
            {
                movieController.SetBeginPos();
            }
        }

        /// <summary>
        /// 動画プロセスの開始通知
        /// </summary>
        /// <param name="movieFilePath">動画ファイルのフォルダパス・ファイル名</param>
        private void MainControllerNotifyMovieProcessStart(string movieFilePath)
        {
            // resultMovieStart stays false unless the external utility is tried and reports
            // success, which otherwise triggers the fallback below.
            bool resultMovieStart = false;
            // The utility is tried only when moviePreview is 1.
            if(mainController.moviePreview == 1)
            {
                // Preview caches are released before the launch attempt, so they are dropped even
                // if the utility then fails to start.
                if (DSFUtility.ConfirmEOSMovieUtilityInstalled() == true)
                {
                    //EOSMovieUtilityが開始される場合、保持する動画のキャッシュをリリースしてプロセスを開始
                    mainController.EventReleaseImageCache.Request(DAPReleaseCacheType.Previews);

                    //指定ファイルをEOSMovieUtilityで開く
                    resultMovieStart = DSFUtility.StartEOSMovieUtility(movieFilePath);
                }
            }
            // Reached whenever the utility was not tried or failed to start; the path is handed to
            // Process.Start unchanged.
            if((resultMovieStart == false))
            {
                //対象ファイルに紐づける起動アプリケーションで指定ファイルを開く
                Process.Start(movieFilePath);
            }
        }

        /// <summary>
        /// ツリー選択変更通知
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="reason">理由</param>
        /// <param name="folderChanged">フォルダ変更時基準</param>
        private void MainControllerNotifySelectedTreeNodeChanged(TreeNode node, DAPReasonForChangedTreeNode reason, bool folderChanged)
        {
            // フォルダの変更か
            if (folderChanged)
            {
                // Only a folder change drops the preview images; tree changes that keep the folder
                // leave them alone.
                this.DisposeAllPreviewImage();
            }
        }

        /// <summary>
        /// コレクションを選択した時に呼ばれる
        /// </summary>
        /// <param name="collectionName"></param>
        private void MainControllerNotifyCollectionSelected(string collectionName)
        {
            // 表示にかかわらずプレビューの画像を破棄する
            this.DisposeAllPreviewImage();
        }

        /// <summary>
        /// プレビューフォーカス変更通知
        /// </summary>
        /// <param name="image">プレビュー画像</param>
        /// <param name="ensureVisible">明示的に移動ボタンを押したか</param>
        private void MainControllerNotifyPreviewFocusChanged(DSFImage image, bool ensureVisible)
        {
            // Only the active preview controller refreshes; nothing happens when none is active.
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                // プレビュー画像を表示
                ivc.PreviewFocusChanged();
            }
        }

        /// <summary>
        /// プレビューウィンドウのスクロールバーの表示状態が変化
        /// </summary>
        /// <param name="visible"></param>
        private void MainControllerNotifyChangeVisibleScrollBar(bool visible)
        {
            // The setting is persisted before anything else, so it is kept even when no preview
            // controller is active.
            Settings.Default.VisiblePreviewScrollBars = visible;
            Settings.Default.Save();

            DAPImageViewController ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                ivc.SetVisibleScrollBar(visible);
            }
        }

        /// <summary>
        /// 指定されたプレビュー画像の倍率取得通知
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <returns>プレビュー倍率</returns>
        private float MainControllerNotifyGetSyncPreviewImageScale(ulong thumbnailID)
        {
            // 処理対象を絞る
            var targets = Array.FindAll <DAPImageViewController>(GetImageViewControllersForPreview(), ivc => !ivc.HasPreviewImage(thumbnailID));

            // Candidates are preview controllers that do not already hold this thumbnail's
            // preview; the first that reports a scale wins. E.g. A holds the image and B reports
            // 1.0: the result is 1.0. If none reports, ScaleFit is returned.
            var found = false;
            var ratio = JALLETORPreviewRegistryScales.ScaleFit;
            foreach (var ivc in targets)
            {
                // ratio is overwritten by every call, but it is only returned when found is true.
                found = ivc.GetSyncPreviewImageScale(out ratio);
                if (found)
                {
                    break;
                }
            }

            return found ? ratio : JALLETORPreviewRegistryScales.ScaleFit;
        }

        /// <summary>
        /// プレビュー表示時にスクリーンが切り替わる通知
        /// </summary>
        /// <param name="isFullScreen">フルスクリーンの場合はtrue</param>
        private void MainControllerNotifyFullScreenChanged(bool isFullScreen)
        {
            // Only the active preview controller reacts to the screen switch.
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc != null)
            {
                ivc.FullScreenChanged(isFullScreen);
            }
        }

        /// <summary>
        /// 部分補正の注意喚起を通知
        /// </summary>
        private void MainControllerNotifyParAdjustmentCaution()
        {
            // Each focused preview controller shows the caution; with no preview displayed,
            // nothing is shown.
            var imageViewControllers = GetImageViewControllersForHasFocus();
            foreach (var ivc in imageViewControllers)
            {
                ivc.PartAdjustmentCautionNotify();
            }
        }

        /// <summary>
        /// HDRアイコンの表示切り替え処理
        /// </summary>
        private void MainControllerUpdateVisibleHDRView(bool visibleHDRView)
        {
            // The HDR view flag goes to focused controllers only, while the icon flag below goes
            // to all current preview controllers.
            var imageViewControllers = GetImageViewControllersForHasFocus();
            foreach (var ivc in imageViewControllers)
            {
                ivc.UpdateVisibleHDRView(visibleHDRView);
            }
        }

        /// <summary>
        /// HDRアイコンの表示切り替え処理
        /// </summary>
        private void MainControllerUpdateVisibleHDRIcon(bool visibleHDRIcon)
        {
            var imageViewControllers = GetImageViewControllersForPreview();
            foreach (var ivc in imageViewControllers)
            {
                ivc.UpdateVisibleHDRIcon(visibleHDRIcon);
            }
        }

        /// <summary>
        /// ナビゲーターフレームへの更新が必要かを問い合わせ
        /// </summary>
        private bool MainControllerNotifyNeedNavigatorFrame()
        {
            DAPImageViewController[] ivcs = GetImageViewControllersForHasFocus();
            // Only the first focused controller is asked; an empty list answers false.
            return ivcs.Length > 0 && ivcs[0].NeedNavigatorFrame();
        }

        /// <summary>
        /// ナビゲーターフレームへの更新
        /// </summary>
        private void MainControllerNotifyUpdateNavigatorFrame()
        {
            var ivcs = GetImageViewControllersForHasFocus();
            // Each focused controller redraws its navigator frame; none does when no preview is
            // displayed.
            Array.ForEach(ivcs, ivc => ivc.UpdateNavigatorFrame());
        }

        /// <summary>
        /// 小窓表示による拡大表示を通知
        /// </summary>
        /// <param name="enable">拡大表示を行うかどうか</param>
        private void MainControllerNotifySmallWindowModeChanged(bool enable)
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), (imageViewController) =>
            {
                imageViewController.SmallWindowModeChanged(enable);
            });

            // In a single preview layout the preview selector returns only PreviewSingle
            // controllers, so the multi preview controller is never among the focused targets; it
            // is updated separately here and receives the change exactly once.
            if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
            {
                var ivc = GetImageViewControllerForMultiPreview();
                if (ivc != null)
                {
                    ivc.SmallWindowModeChanged(enable);
                }
            }
        }

        /// <summary>
        /// ﾎﾜｲﾄﾊﾞﾗﾝｽRGBﾊｲﾗｲﾄﾒｲﾝｼｬﾄﾞｳの表示設定を通知
        /// </summary>
        private void MainControllerNotifyClickWBRGBGammaModeChanged(DSFClickType clickType)
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), (imageViewController) =>
            {
                imageViewController.ClickWBRGBGammaModeChanged(clickType);
            });

            // Same single-layout rule as the small-window handler: the multi preview controller is
            // updated separately.
            if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
            {
                var ivc = GetImageViewControllerForMultiPreview();
                if (ivc != null)
                {
                    ivc.ClickWBRGBGammaModeChanged(clickType);
                }
            }
        }

        /// <summary>
        /// プレビュー特殊モード変更通知
        /// </summary>
        /// <param name="mode">プレビュー特殊モード</param>
        private void MainControllerNotifyChangePreviewSpecialMode(DAPPreviewSpecialMode mode)
        {
            // Passes true, where the layout handler passes false for the same call.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.ChangePreviewSpecialMode(mode, true));
        }

        /// <summary>
        /// トリミング情報に関する項目の有効状態変更
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="enabled">有効状態</param>
        private void MainControllerNotifyCropRotateControlEnableChanged(ulong thumbnailID, bool enabled)
        {
            // Each focused controller receives the ID and decides for itself whether the change
            // applies.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CropRotateControlEnableChanged(thumbnailID, enabled));
        }

        /// <summary>
        /// トリミング情報のクリア処理を通知
        /// </summary>
        /// <param name="clearCropInfo">トリミングをクリアするならtrue、回転をクリアするならfalse</param>
        private void MainControllerNotifyCropRotateClearCropInfo(bool clearCropInfo)
        {
            // Clearing the crop also clears it on every selected thumbnail, skipping null entries,
            // before the preview controllers are told; clearing the rotation only notifies the
            // controllers.
            if (clearCropInfo == true)
            {
                DSFImage[] imageList = mainController.EventGetSelectedThumbnailList.Request();
                Array.ForEach(imageList, i =>
                {
                    if (i != null)
                    {
                        i.CropRotateClearCropInfo();
                    }
                });
            }
            Array.ForEach(GetImageViewControllersForProperty(), ivc => ivc.CropRotateClearCropInfo());
        }

        /// <summary>
        /// トリミング情報の比率を通知
        /// </summary>
        /// <param name="x">軸x</param>
        /// <param name="y">軸y</param>
        /// <param name="isChanging">位置変化中ならtrue</param>
        private void MainControllerNotifyCropRotateSetRatio(uint cropRatioList, double x, double y, bool isChanging, bool updateCropRatioList)
        {
            // Property targets are the focused preview controllers; all receive the same ratio,
            // position and flags.
            Array.ForEach(GetImageViewControllersForProperty(), ivc => ivc.CropRotateSetRatio(cropRatioList, x, y, isChanging, updateCropRatioList));
        }

        /// <summary>
        /// トリミング情報の座標点を通知
        /// </summary>
        /// <param name="setPoint">新しい座標点</param>
        /// <param name="newCropRect">新しいトリミング情報</param>
        /// <param name="isChanging">位置変化中ならtrue</param>
        private void MainControllerNotifyCropRotateSetCropRect(bool setPoint, Rectangle newCropRect, bool isChanging)
        {
            // Same targets as the ratio handler.
            Array.ForEach(GetImageViewControllersForProperty(), ivc => ivc.CropRotateSetCropRect(setPoint, newCropRect, isChanging));
        }

        /// <summary>
        /// トリミングの状態を確認する
        /// </summary>
        /// <returns>ユーザーが手動でトリミング済みならtrue</returns>
        private bool MainControllerNotifyCropRotateIsUserCrop()
        {
            var imageViewControllers = GetImageViewControllersForHasFocus();
            // Only the first focused controller is asked; with none focused the answer is false.
            if (imageViewControllers.Length == 0) return false;
            return imageViewControllers[0].CropRotateIsUserCrop();
        }

        /// <summary>
        /// 任意角度の変更を通知
        /// </summary>
        /// <param name="arbitraryAngle">任意角度</param>
        /// <param name="isChanging">任意角度が変更中かどうか</param>
        /// <param name="isUpdateValue">値変更されているかどうか</param>
        private void MainControllerNotifyCropRotateChangeArbitraryAngleChange(double arbitraryAngle, bool isChanging, bool isUpdateValue)
        {
            // Every focused controller receives the angle and both flags unchanged.
            Array.ForEach(GetImageViewControllersForProperty(), ivc => ivc.CropRotateChangeArbitraryAngle(arbitraryAngle, isChanging, isUpdateValue));
        }

        /// <summary>
        /// トリミング外側枠の境界線表示の変更を通知
        /// </summary>
        /// <param name="enable">境界線表示を行うかどうか</param>
        private void MainControllerNotifyCropRotateEnableBorderLine(bool enable)
        {
            // Targets are current preview controllers whose special mode is CropRotate;
            // controllers in any other mode do not receive border changes.
            Array.ForEach(GetImageViewControllersForNotProperty(DAPPreviewSpecialMode.CropRotate), ivc => ivc.CropRotateEnableBorderLine(enable));
        }

        /// <summary>
        /// トリミング外側枠の不透明度の変更を通知
        /// </summary>
        /// <param name="opacity">不透明度</param>
        private void MainControllerNotifyCropRotateOuterCropRectOpacity(int opacity)
        {
            // Same CropRotate filter as the border-line handler.
            Array.ForEach(GetImageViewControllersForNotProperty(DAPPreviewSpecialMode.CropRotate), ivc => ivc.CropRotateOuterCropRectOpacity(opacity));
        }

        /// <summary>
        /// グリッド表示の変更を通知
        /// </summary>
        /// <param name="enable">グリッド表示を行うかどうか</param>
        private void MainControllerNotifyCropRotateEnableGrid(bool enable)
        {
            // Same CropRotate filter as the border-line handler.
            Array.ForEach(GetImageViewControllersForNotProperty(DAPPreviewSpecialMode.CropRotate), ivc => ivc.CropRotateEnableGrid(enable));
        }

        /// <summary>
        /// 分割数の変更を通知
        /// </summary>
        /// <param name="distance">分割数</param>
        private void MainControllerNotifyCropRotateGridDistance(int distance)
        {
            // Same CropRotate filter; the division count is passed unchanged.
            Array.ForEach(GetImageViewControllersForNotProperty(DAPPreviewSpecialMode.CropRotate), ivc => ivc.CropRotateGridDistance(distance));
        }

        /// <summary>
        /// トリミングのセンタークルーを表示することを通知
        /// </summary>
        private void MainControllerNotifyShowCropAreaCenter()
        {
            // Narrowed further to CropRotate controllers that hold a selected image.
            Array.ForEach(GetImageViewControllersForNotPropertyAndSelectImage(DAPPreviewSpecialMode.CropRotate), ivc => ivc.ShowCropAreaCenter());
        }

        /// <summary>
        /// トリミング情報の初期化処理を通知
        /// </summary>
        private void MainControllerNotifyInitCropRotateInfo()
        {
            // Reinitialises crop information on every current preview controller in CropRotate
            // mode.
            Array.ForEach(GetImageViewControllersForNotProperty(DAPPreviewSpecialMode.CropRotate), ivc => ivc.InitCropRotateInfo());
        }

        /// <summary>
        /// DDD調整を反映処理を通知
        /// </summary>
        private void MainControllerNotifyCopyStampApplyDDD()
        {
            // Falls back to the multi preview controller when no preview is active; nothing
            // happens when neither exists.
            var ivc = GetImageViewControllerForActivePreviewWindow();
            if (ivc == null)
            {
                ivc = GetImageViewControllerForMultiPreview();
            }
            if (ivc != null)
            {
                ivc.CopyStampApplyDDD(mainController);
            }
        }

        /// <summary>
        /// コピースタンプモード変更通知
        /// </summary>
        /// <param name="copyStampMode">コピースタンプモード情報</param>
        private void MainControllerNotifyCopyStampModeChanged(DAPCopyStampMode copyStampMode)
        {
            uint tabType = 0;
            // The tone curve tab type is read from system properties once and passed to every
            // recipient.
            mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.TONE_CURVE_GAMMA_TAB_TYPE, out tabType);
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampModeChanged(copyStampMode, tabType));
            // Then the multi preview controller, if one exists, gets the same call.
            var ivc2 = GetImageViewControllerForMultiPreview();
            if (ivc2 != null)
            {
                ivc2.CopyStampModeChanged(copyStampMode, tabType);
            }
        }

        /// <summary>
        /// 残像除去固定位置通知
        /// </summary>
        /// <param name="isFixedPosition">固定位置の情報は取得できるか</param>
        private void MainControllerNotifyCopyStampFixedPosition(bool isFixedPosition)
        {
            // Each focused controller receives the flag; none does while no preview is displayed.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampFixedPosition(isFixedPosition));
        }

        /// <summary>
        /// 残像除去タイプ変更通知
        /// </summary>
        /// <param name="useBrush">ブラシを使用するか</param>
        private void MainControllerNotifyCopyStampSetType(bool useBrush)
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampSetType(useBrush));
        }

        /// <summary>
        /// 残像除去ブラシ半径変更通知
        /// </summary>
        /// <param name="radius">ブラシ半径</param>
        private void MainControllerNotifyCopyStampSetRadius(int radius)
        {
            // The radius is passed unchanged to each focused controller.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampSetRadius(radius));
        }

        /// <summary>
        /// 残像ブラシ半径変更通知
        /// </summary>
        /// <param name="radius">ブラシ半径</param>
        private void MainControllerNotifyBrushSetRadius(int radius)
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.BrushSetRadius(radius));
        }

        /// <summary>
        /// 部分補正ブラシ強度変更通知
        /// </summary>
        /// <param name="feather">ブラシ強度</param>
        private void MainControllerNotifyBrushSetFeather(int feather)
        {
            // The feather value is passed unchanged to each focused controller.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.BrushSetFeather(feather));
        }

        /// <summary>
        /// 部分補正グループ情報取得通知
        /// </summary>
        private void MainControllerNotifyPartAdjustmentGetGroupState()
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.PartAdjustmentGetGroupState());
        }

        /// <summary>
        /// 部分補正グループ情報得設定通知
        /// </summary>
        /// <param name="groupNumber">部分補正番号</param>
        /// <param name="isApplied">状態</param>
        private void MainControllerNotifyPartAdjustmentSetGroupState(int groupNumber, bool isApplied)
        {
            // Group number and state go unchanged to each focused controller.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.PartAdjustmentSetGroupState(groupNumber, isApplied));
        }

        /// <summary>
        /// 部分補正選択通知
        /// </summary>
        private void MainControllerNotifyPartAdjustmentSetLayoutNo(int layoutNo)
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.PartAdjustmentSetLayoutNo(layoutNo));
        }

        /// <summary>
        /// 残像除去撮影時に戻す通知
        /// </summary>
        private void MainControllerNotifyCopyStampRevert()
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampRevert());
        }

        /// <summary>
        /// 残像除去アンドゥ通知
        /// </summary>
        private void MainControllerNotifyCopyStampUndo()
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampUndo());
        }

        /// <summary>
        /// 残像除去リードゥ通知
        /// </summary>
        private void MainControllerNotifyCopyStampRedo()
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampRedo());
        }

        /// <summary>
        /// 残像除去全適用通知
        /// </summary>
        private void MainControllerNotifyCopyStampApplyAll()
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampApplyAll());
        }

        /// <summary>
        /// プレビュー画像の現像情報の取得通知
        /// </summary>
        private void MainControllerNotifyGetCopyStampCapability()
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.CopyStampCapability());
        }

        /// <summary>
        /// レイヤー選択通知
        /// </summary>
        private void MainControllerNotifySelectLayer(UInt32 index)
        {
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.SelectLayer(index));
        }

        /// <summary>
        /// 縮小表示にするプレビュー画像のレイヤーIndexの通知
        /// </summary>
        private void MainControllerNotifyGetLayerIndex(IntPtr count)
        {
            // The same count pointer is handed to each focused controller in turn.
            Array.ForEach(GetImageViewControllersForHasFocus(), ivc => ivc.GetLayerCount(count));
        }

        /// <summary>
        /// 画像全体をPFIT表示で表示
        /// </summary>
        /// <param name="isSingleClick">1回クリックによる表示方法か</param>
        private void MainControllerNotifyChangeFitZoom(bool isSingleClick)
        {
            // Fit zoom reaches every registered controller, second windows included, regardless of
            // layout.
            Array.ForEach(GetAllImageViewControllers(), ivc =>
            {
                ivc.ChangeFitZoom(isSingleClick);
            });
        }

        /// <summary>
        /// プレビューの背景色が変化
        /// </summary>
        /// <param name="color">背景色</param>
        private void MainControllerNotifyChangeImageBackgroundColor(Color color)
        {
            // Preview and second-window controllers take the colour first.
            Array.ForEach(GetImageViewControllersForPreviewAndSecondWindow(), ivc =>
            {
                ivc.ChangeImageBackgroundColor(color);
            });

            // In a thumbnail layout where the multi preview layout isn't both active and
            // displayed, the multi preview controller also takes the colour.
            if (DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                // サムネイル表示なら非表示項目の更新を行う
                if (!DAPLayoutManager.Instance.IsMultiPreviewLayout || !DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
                {
                    var ivc = GetImageViewControllerForMultiPreview();
                    {
                        if (ivc != null)
                        {
                            ivc.ChangeImageBackgroundColor(color);
                        }
                    }
                }
            }

            //動画背景色
            var movieView = DAPLayoutManager.Instance.MovieView;
            // Only the preview-window movie view must exist for the swap here; the bar is not
            // involved.
            var movieViewPreview = DAPLayoutManager.Instance.MovieViewPreview;
            var isOpenPreviewWindow = DAPLayoutManager.Instance.IsOpenPreviewWindow;

            if (movieViewPreview != null)
            {
                if (isOpenPreviewWindow)
                {
                    movieView = movieViewPreview;
                }
            }

            if (movieView != null)
            {
                // The chosen movie view takes the same background colour as the images.
                movieView.BackColor = color;
            }
        }

        /// <summary>
        /// モニタープロファイル情報取得＆コントロールに通知
        /// </summary>
        /// <param name="imageView"></param>
        /// <param name="monitorProfilePath"></param>
        /// <param name="developImage"></param>
        private void MainControllerNotifySetSystemMonitorProfile(DAPImageView imageView, string monitorProfilePath, bool developImage)
        {
            DAPImageViewController imageViewController = GetImageViewControllerForImageView(imageView);
            // Nothing happens for an unregistered view.
            if (imageViewController != null)
            {
                imageViewController.SetSystemMonitorProfile(monitorProfilePath, developImage);
            }
        }

        /// <summary>
        /// コンテキストメニューの同期表示の状態通知
        /// </summary>
        /// <param name="sync"></param>
        private void MainControllerNotifyContextMenuSyncPositionChanged(bool sync)
        {
            // Every non-second-window controller takes the new flag and resyncs itself, then the
            // class-level resync below runs.
            Array.ForEach(GetImageViewControllersWithoutSecondWindow(), ivc =>
            {
                ivc.IsSyncPosition = sync;
                ivc.SyncPositionRatioChanged();
            });
            this.SyncPositionRatioChanged();
        }

        /// <summary>
        /// コンテキストメニューの比率同期の状態通知
        /// </summary>
        /// <param name="sync"></param>
        private void MainControllerNotifyContextMenuSyncRatioChanged(bool sync)
        {
            // Same as the position handler, for the ratio flag.
            Array.ForEach(GetImageViewControllersWithoutSecondWindow(), ivc =>
            {
                ivc.IsSyncRatio = sync;
                ivc.SyncPositionRatioChanged();
            });
            this.SyncPositionRatioChanged();
        }

        /// <summary>
        /// 表示位置や画像比率を同期する
        /// </summary>
        private void SyncPositionRatioChanged()
        {
            // Resync only happens in a single preview layout with the preview window shown.
            if (DAPLayoutManager.Instance.IsSinglePreviewLayout && DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
            {
                // 対象の ImageViewController を取得する
                var imageControllers = this.GetImageViewControllersForPreview();
                // Prefers the first controller holding the focus image and falls back to the first
                // preview controller; the target is null when there are none.
                var filterdImageControllers = Array.FindAll(imageControllers, ivc => ivc.HasFocusImage);

                // フォーカス画像が見つかった場合 見つからなければ 表示しているプレビューのみ使われる
                var targetImageController = (0 < filterdImageControllers.Length)
                    ? filterdImageControllers.First() : ((0 < imageControllers.Length) ? imageControllers.First() : null);

                // 先に同期リセット
                if (targetImageController != null)
                {
                    // Its first image controller becomes the reference that
                    // NotifyPositionRatioChanged pushes to every other preview controller.
                    this.NotifyPositionRatioChanged(targetImageController, targetImageController.GetFirstImageController());
                }
            }
        }

        /// <summary>
        /// メインウインドウのピン指定状態を変更を知らせる
        /// </summary>
        /// <param name="showFocusPreviewImage">表示対象がプレビューならtrue、サムネイル以外はtrue</param>
        private void MainControllerNotifyContextMenuFocusChangedInSecondWindow(bool showFocusPreviewImage)
        {
            // セカンドウインドウが対象

            // ViewController のリストをセカンドウインドウだけにする
            var ivc = GetImageViewControllerForActiveSecondWindow();
            // Only the active second window is changed; nothing happens when none is active.
            if (ivc != null)
            {
                // セカンドウインドウ用のメニューにするメソッドを呼び出す
                ivc.SetShowFocusPreviewImage(showFocusPreviewImage);
            }
        }

        /// <summary>
        /// ファイル名の変更がキャンセルされたことを通知
        /// </summary>
        private void MainControllerNotifyRenameCanceled()
        {
            // Every registered controller is told, second windows included.
            Array.ForEach(GetAllImageViewControllers(), (ivc) =>
            {
                ivc.RenameCanceled();
            });
        }

        /// <summary>
        /// CR2,JPEGファイルのファイル名が変更されたことを通知
        /// </summary>
        private void MainControllerNotifyRenameCompleted()
        {
            // Every registered controller refreshes its property display after a rename.
            Array.ForEach(GetAllImageViewControllers(), (ivc) =>
            {
                ivc.UpdatePreviewPropertyState();
            });
        }

        /// <summary>
        /// フォーカスされたサムネイルIDの取得を通知
        /// </summary>
        /// <returns></returns>
        private ulong NotifyGetFocusThumbnailID()
        {
            var focusThumbnail = mainController.FocusThumbnail;
            // Returns 0 when no thumbnail is focused.
            return focusThumbnail == null ? 0 : focusThumbnail.ThumbnailID;
        }

        /// <summary>
        /// フォーカスされたサムネイルの取得を通知
        /// </summary>
        /// <returns>サムネイル情報</returns>
        private DSFImage NotifyGetFocusThumbnail()
        {
            return mainController.FocusThumbnail;
        }

        /// <summary>
        /// フォーカスされたサムネイルIDのインデックスの取得を通知
        /// </summary>
        /// <returns></returns>
        private int NotifyGetFocusThumbnailIndex()
        {
            // List.IndexOf yields -1 when nothing is focused or the focused thumbnail is not in
            // the list.
            return mainController.ThumbnailList.IndexOf(mainController.FocusThumbnail);
        }

        /// <summary>
        /// サムネイル数の取得を通知
        /// </summary>
        /// <returns></returns>
        private int NotifyGetThumbnailCount()
        {
            return mainController.ThumbnailList.Count;
        }

        /// <summary>
        /// 適用対象画像のリストの取得を通知
        /// </summary>
        /// <param name="selectMovie">選択された動画を適用対象にする場合はtrue、選択された動画を適用対象にしない場合はfalse</param>
        /// <returns></returns>
        private DSFImage[] NotifyGetApplyTargetImageList(bool selectMovie)
        {
            // The two trailing arguments are always true here; only selectMovie varies.
            return mainController.EventGetApplyTargetImageList.Request(selectMovie, true, true);
        }

        /// <summary>
        /// 通常表示のコンテキストメニューの取得を通知
        /// </summary>
        /// <param name="windowType">ウインドウタイプ</param>
        /// <param name="showFocusPreviewImage">表示対象がプレビューならtrue、サムネイル以外はtrue</param>
        /// <returns>コンテキストメニュー</returns>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> NotifyGetContextMenuStripNomal(DAPWindowType windowType, bool showFocusPreviewImage)
        {
            // A new strip is built on each request; the caller receives both the strip and the
            // items recorded for later updates.
            var contextMenuStrip = new ContextMenuStrip();

            // コンテキストメニューの項目とインスタンスを保持したTupleを作成
            DAPContextMenu[] list = null;
            // Other window types get an empty strip and a null item array.
            if (windowType == DAPWindowType.PreviewMulti || windowType == DAPWindowType.PreviewSingle)
            {
                list = this.SetContextMenuStripPreview(contextMenuStrip, windowType);
            }
            else if (windowType == DAPWindowType.SecondWindow)
            {
                list = this.SetContextMenuStripSecondWindow(contextMenuStrip, showFocusPreviewImage);
            }
            return new Tuple<ContextMenuStrip, DAPContextMenu[]>(contextMenuStrip, list);
        }

        /// <summary>
        /// プレビュー用のコンテキストメニューの項目を設定する
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        /// <param name="windowType"></param>
        private DAPContextMenu[] SetContextMenuStripPreview(ContextMenuStrip contextMenuStrip, DAPWindowType windowType)
        {
            // Only items whose instances are needed later go into the returned array; separators,
            // the pin item and the select-out item are added to the strip but not recorded.
            var list = new List<DAPContextMenu>();

            // フルスクリーン表示は JobSettings の設定値で初期化して登録しているのでここでは処理なし
            bool isSinglepreview = windowType == DAPWindowType.PreviewSingle;

            // セカンドウィンドウ表示
            // 32Bit版は非表示
            if (!JALLETORUtility.Is32BitProcess())
            {
                // The second-window item and its separator appear only in a 64-bit process.
                list.Add(DAPContextMenuOpenSecondWindow.Create(mainController, contextMenuStrip, false));
                DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            }

            // プレビュー画面を表示
            list.Add(DAPContextMenuVisiblePreviewControlPanel.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // ピンを解除
            DAPContextMenuPinSetting.Create(mainController, contextMenuStrip);
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            //比較選択解除
            // 32Bit版は非表示
            if (!JALLETORUtility.Is32BitProcess())
            {
                DAPContextMenuPreviewSelectOut.Create(mainController, contextMenuStrip);
                DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            }

            // プレビューイメージサイズ操作
            list.Add(DAPContextMenuPreviewImageSize.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 簡易的な回転
            list.Add(DAPContextMenuRotate.Create(mainController, contextMenuStrip, false));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // レートとチェックマーク
            var labelContext = DAPContextMenuLabel.Create(mainController, contextMenuStrip);
            // The label menu contributes two recorded items, checkmark first, then rating.
            list.Add(labelContext.CheckmarkMenu);
            list.Add(labelContext.RatingMenu);
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // レシピ
            list.Add(DAPContextMenuRecipe.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            // The recipe set item is told whether this is a single preview window.
            list.Add(DAPContextMenuRecipeSet.Create(mainController, contextMenuStrip, isSinglepreview));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 追加表示
            list.Add(DAPContextMenuPreviewExtraOption.Create(mainController, contextMenuStrip, false, isSinglepreview));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 画像情報ウインドウ
            list.Add(DAPContextMenuImageInfo.Create(mainController, contextMenuStrip, Settings.Default.ImageInfoWindowVisible));

            return list.ToArray();
        }

        /// <summary>
        /// セカンドウインドウ用のコンテキストメニューの項目を設定する
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        /// <param name="showFocusPreviewImage"></param>
        private DAPContextMenu[] SetContextMenuStripSecondWindow(ContextMenuStrip contextMenuStrip, bool showFocusPreviewImage)
        {
            // Second windows get only an unrecorded show-focus item and the recorded scale item.
            var list = new List<DAPContextMenu>();

            // 表示対象の選択
            DAPContextMenuShowFocusImage.Create(mainController, contextMenuStrip, showFocusPreviewImage);
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // セカンドウインドウではプレビュー画像指定を行わせない
            var scaleContext = DAPContextMenuSecondWindowScale.Create(mainController, contextMenuStrip);
            list.Add(scaleContext);

            return list.ToArray();
        }

        /// <summary>
        /// QCTメニュー表示を通知
        /// </summary>
        /// <returns>コンテキストメニュー</returns>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> NotifyGetContextMenuStripQCT()
        {
            var contextMenuStrip = new ContextMenuStrip();

            // コンテキストメニューの項目とインスタンスを保持したTupleを作成
            var list = this.SetContextMenuStripQCT(contextMenuStrip);

            // Same tuple shape as the normal menu: strip plus recorded items.
            return new Tuple<ContextMenuStrip, DAPContextMenu[]>(contextMenuStrip, list);
        }

        /// <summary>
        /// QCT用のコンテキストメニューの項目を設定する
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        private DAPContextMenu[] SetContextMenuStripQCT(ContextMenuStrip contextMenuStrip)
        {
            // The full-screen item and separators are not recorded; the second-window item is
            // again limited to 64-bit processes.
            var list = new List<DAPContextMenu>();

            // フルスクリーン表示
            DAPContextMenuFullScreen.Create(mainController, contextMenuStrip);
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // セカンドウィンドウ表示
            // 32Bit版は非表示
            if (!JALLETORUtility.Is32BitProcess())
            {
                list.Add(DAPContextMenuOpenSecondWindow.Create(mainController, contextMenuStrip, false));
                DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            }

            // QCT用 パレットの表示切り替え
            list.Add(DAPContextMenuQuickCheckPaletteShowHide.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // レートとチェックマーク
            list.Add(DAPContextMenuCheckmark.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            list.Add(DAPContextMenuRating.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // プレビューイメージサイズ操作
            list.Add(DAPContextMenuPreviewImageSize.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 追加表示
            list.Add(DAPContextMenuPreviewExtraOption.Create(mainController, contextMenuStrip, true, false));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 画像情報ウインドウ
            list.Add(DAPContextMenuImageInfo.Create(mainController, contextMenuStrip, Settings.Default.ImageInfoWindowVisible));

            return list.ToArray();
        }

        /// <summary>
        /// トリミングメニュー表示を通知
        /// </summary>
        /// <returns>コンテキストメニュー</returns>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> NotifyGetContextMenuStripTrimming()
        {
            var contextMenuStrip = new ContextMenuStrip();

            // コンテキストメニューの項目とインスタンスを保持したTupleを作成
            var list = this.SetContextMenuStripTrimming(contextMenuStrip);

            return new Tuple<ContextMenuStrip, DAPContextMenu[]>(contextMenuStrip, list);
        }

        /// <summary>
        /// トリミング用のコンテキストメニューの項目を設定する
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        private DAPContextMenu[] SetContextMenuStripTrimming(ContextMenuStrip contextMenuStrip)
        {
            // Trimming menu: the second-window item is limited to 64-bit processes, and the rotate
            // item is created with true, unlike the preview menu.
            var list = new List<DAPContextMenu>();

            // セカンドウィンドウ表示
            // 32Bit版は非表示
            if (!JALLETORUtility.Is32BitProcess())
            {
                list.Add(DAPContextMenuOpenSecondWindow.Create(mainController, contextMenuStrip, false));
                DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            }

            // カメラの向き・回転
            list.Add(DAPContextMenuTrimming.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 回転
            list.Add(DAPContextMenuRotate.Create(mainController, contextMenuStrip, true));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 画像情報ウインドウ
            list.Add(DAPContextMenuImageInfo.Create(mainController, contextMenuStrip, Settings.Default.ImageInfoWindowVisible));

            return list.ToArray();
        }

        /// <summary>
        /// プレビュー画像のフォーカス変更を通知
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="ensureVisible">明示的に移動ボタンを押したか</param>
        private void NotifyPreviewFocusChanged(ulong thumbnailID, bool ensureVisible)
        {
            // Handed to the main controller with both arguments unchanged.
            mainController.EventPreviewFocusChanged.Request(thumbnailID, ensureVisible);
        }

        /// <summary>
        /// バー情報の取得を通知
        /// </summary>
        /// <returns>バー情報</returns>
        private DAPImageBarInfo NotifyGetImageBarInfo()
        {
            // Returns the same shared instance as the main controller getter, not a copy.
            return imageBarInfo;
        }

        /// <summary>
        /// プレビュー画像の位置決めを通知
        /// </summary>
        /// <param name="ivcSync">同期化を行うイメージビューコントローラー</param>
        /// <param name="ic">イメージコントローラー</param>
        private void NotifyPositionRatioChanged(DAPImageViewController ivcSync, DAPImageController ic)
        {
            // Every current preview controller except the one that moved is brought into line with
            // ic using the main controller's sync flags.
            Array.ForEach(GetImageViewControllersForPreview(), ivc =>
            {
                if (ivcSync != ivc)
                {
                    // This handler is detached from the target while it syncs, so a position event
                    // raised by SetSyncPositionRatio does not re-enter here and bounce between
                    // controllers; finally reattaches it even if syncing throws, keeping one
                    // subscription per registered controller.
                    try
                    {
                        // 無限ループを防ぐ
                        ivc.EventPositionRatioChanged.Notify -= NotifyPositionRatioChanged;
                        ivc.SetSyncPositionRatio(ic, this.mainController.PreviewSyncPosition, this.mainController.PreviewSyncRatio);
                    }
                    finally
                    {
                        ivc.EventPositionRatioChanged.Notify += NotifyPositionRatioChanged;
                    }
                }
            });
        }

        /// <summary>
        /// コンテキストメニューでの回転処理を知らせて対象の画像に回転情報を設定する
        /// 動画も対象なので 画像処理としての DSFImage を対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="rightRotate">右回転ならtrue</param>
        private void NotifyContextMenuRotateImage(ulong thumbnailID, bool rightRotate)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            // Nothing happens when no thumbnail with this ID exists.
            if (targertImageProcess == null) return;

            // 回転
            this.mainController.EventSetPropertyDataOrientation.Request(targertImageProcess, rightRotate);

            // 動画
            var movieController = mainController.movieController;
            // The movie controller is rotated whenever one exists, in the same direction as the
            // image property.
            if (movieController != null)
            {
                movieController.SetRotateMovie(rightRotate);
            }
        }

        /// <summary>
        /// コンテキストメニューでのチェックマーク指定を知らせて対象の画像にチェックマーク情報を設定する
        /// 動画も対象
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="checkmark">新しいチェックマーク</param>
        private void NotifyContextMenuSetCheckmark(ulong thumbnailID, int checkmark)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            if (targertImageProcess == null) return;

            // 対象の画像にチェックマーク設定
            var targertImage = targertImageProcess;
            // The second argument is false; the thumbnail list is then refreshed through the main
            // controller.
            targertImage.SetCheckmark(checkmark, false);

            mainController.EventUpdateThumbnail.Request();
        }

        /// <summary>
        /// コンテキストメニューでのレーティング指定を知らせて対象の画像にレーティング情報を設定する
        /// 動画も対象
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="rating">新しいレーティング</param>
        private void NotifyContextMenuSetRating(ulong thumbnailID, int rating)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            if (targertImageProcess == null) return;

            // 対象の画像にレーティング設定
            var targertImage = targertImageProcess;
            // Same pattern as the checkmark handler: set with false, then refresh the thumbnails.
            targertImage.SetRating(rating, false);

            mainController.EventUpdateThumbnail.Request();
        }

        /// <summary>
        /// コンテキストメニューでのレシピ全項目コピーを知らせて対象の画像にレシピ情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyContextMenuRecipeFullCopy(ulong thumbnailID)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            // Full copy passes false; the select-copy handler below passes true plus the dialog
            // flag.
            if (targertImageProcess == null) return;

            // 対象のコピー元画像がある場合
            mainController.EventCopyRecipe.Request(targertImageProcess, false);
        }

        /// <summary>
        /// コンテキストメニューでのレシピ一部コピーを知らせて対象の画像にレシピ情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="selectCopyWithDialog">選択式ならtrue</param>
        private void NotifyContextMenuRecipeSelectCopy(ulong thumbnailID, bool selectCopyWithDialog)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            // Partial copy; the dialog flag decides how items are chosen.
            if (targertImageProcess == null) return;

            // 対象の画像
            mainController.EventCopyRecipe.Request(targertImageProcess, true, selectCopyWithDialog);
        }

        /// <summary>
        /// コンテキストメニューでのレシピ貼り付けを知らせて対象の画像にレシピ情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyContextMenuRecipePaste(ulong thumbnailID)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            // Pastes into the image found for this ID; an unknown ID does nothing.
            if (targertImageProcess == null) return;

            // 対象のコピー元画像がある場合
            this.mainController.EventPasteRecipe.Request(targertImageProcess);
        }

        /// <summary>
        /// コンテキストメニューでのレシピ書き出しを知らせて対象の画像にレシピ情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyContextMenuRecipeSave(ulong thumbnailID)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            // Writes the recipe of the image found for this ID; an unknown ID does nothing.
            if (targertImageProcess == null) return;

            // 対象のコピー元画像がある場合
            mainController.EventCopyRecipeToFile.Request(targertImageProcess);
        }

        /// <summary>
        /// コンテキストメニューでのレシピ読み込みを知らせて対象の画像にレシピ情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyContextMenuRecipeRead(ulong thumbnailID)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            // Reads a recipe into the image found for this ID; an unknown ID does nothing.
            if (targertImageProcess == null) return;

            // 対象のコピー元画像がある場合
            mainController.EventPasteRecipeFromFile.Request(targertImageProcess);
        }

        /// <summary>
        /// コンテキストメニューでのクリア処理を知らせて対象の画像に回転情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyContextMenuClearCropInfo(ulong thumbnailID)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            if (targertImageProcess == null) return;

            // The crop is cleared on the image itself first; the main controller is then notified
            // with false.
            targertImageProcess.CropRotateClearCropInfo();
            mainController.EventCropRotateMenuItemClearCropInfo.Request(false);
        }

        /// <summary>
        /// コンテキストメニューでのもとに戻す処理を知らせて対象の画像に回転情報を設定する
        /// 動画では不可能なので DSFImage ではなく DSFProcessObject で対象にする
        /// トリミング初期化で 回転は常にもとに戻す状態で使用することになった
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyContextMenuRevertCropInfo(ulong thumbnailID)
        {
            // 対象の画像を取得する
            var targertImageProcess = this.GetTargetImage(thumbnailID);
            if (targertImageProcess == null) return;

            // 撮影レシピの呼び出し処理を呼び出す
            uint[] ids = mainController.EventGetCropRotateRevertPropIDs.Request();
            // Property IDs to revert come from the main controller, and the image restores those
            // items to their captured values.
            targertImageProcess.RevertRecipeItemsToCaptured(ids);
        }
        
        /// <summary>
        /// フォーカス画像かの確認
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <returns>フォーカス画像か</returns>
        private bool NotifyHasFocusImage(ulong thumbnailID)
        {
            // Compares with the main controller's focused ID, whereas NotifyIsFocusImage searches
            // the list for a thumbnail whose Focused flag is set.
            return thumbnailID == mainController.FocusThumbnailID;
        }

        /// <summary>
        /// フォーカス画像かの確認
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <returns>フォーカス画像か</returns>
        private bool NotifyIsFocusImage(ulong thumbnailID)
        {
            // True only when a thumbnail with this ID exists and is flagged Focused.
            return mainController.ThumbnailList.Find(t => t.Focused && t.ThumbnailID == thumbnailID) != null;
        }

        /// <summary>
        /// 選択画像かの確認
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <returns>選択画像か</returns>
        private bool NotifyIsSelectImage(ulong thumbnailID)
        {
            // True only when a thumbnail with this ID exists and is flagged Selected.
            return mainController.ThumbnailList.Find(t => t.Selected && t.ThumbnailID == thumbnailID) != null;
        }

        /// <summary>
        /// プレビュー画像倍率の変更を通知
        /// </summary>
        /// <param name="scale">倍率</param>
        private void NotifyChangePreviewImageScale(float scale)
        {
            // Handed to the main controller with fixed flags true and false.
            mainController.EventChangePreviewImageScale.Request(scale, true, false);
        }

        /// <summary>
        /// プレビュー画像位置の同期を通知
        /// </summary>
        /// <param name="ivcSync">同期化を行うイメージビューコントローラー</param>
        /// <returns>プレビュー画像位置</returns>
        private PointF NotifyGetSyncPreviewPositionRatio(DAPImageViewController ivcSync)
        {
            // 処理対象を絞る
            var targets = Array.FindAll<DAPImageViewController>(GetImageViewControllersForPreview(), ivc => ivc != ivcSync);

            // Candidates exclude the asking controller; the first that reports a position wins,
            // and the centre (0.5, 0.5) is the fallback.
            var found = false;
            var ratio = new PointF();
            foreach (var ivc in targets)
            {
                // ratio is overwritten by every call but only returned when found is true.
                found = ivc.GetSyncPreviewPositionRatio(out ratio);
                if (found)
                {
                    break;
                }
            }

            return found ? ratio : new PointF(0.5f, 0.5f);
        }

        /// <summary>
        /// システムプロパティからHEVCデコーダーの取得を通知する
        /// </summary>
        /// <returns>HEVCデコーダーがあるか</returns>
        private bool NotifyGetSystemPropertyDataHasHEVCDecoder()
        {
            // Answered directly from the main controller's system property.
            return mainController.EventGetSystemPropertyData.Request(JalletorSystemPropertyID.HAS_HEVC_DECODER);
        }

        /// <summary>
        /// HDR画像表示可否の変更を通知する
        /// </summary>
        private void NotifyUpdateCanHDRImageDisplayChanged()
        {
            // Every current preview controller re-evaluates its HDR display state.
            Array.ForEach(GetImageViewControllersForPreview(), (ivc) =>
            {
                ivc.UpdateCanHDRImageDisplayChanged();
            });
        }

        /// <summary>
        /// メインコントローラーからのイベントを追加する
        /// </summary>
        private void AddMainControllerNotifyEventHandler()
        {
            // ImageView登録イベント(プレビュー画像を表示する)
            mainController.EventRegisterImageView.Notify += MainControllerNotifyRegisterImageView;
            // ImageView登録解除イベント(プレビュー画像の表示を止める)
            mainController.EventDeregisterImageView.Notify += MainControllerNotifyDeregisterImageView;

            // 動画ビュー登録イベント
            mainController.EventRegisterMovieView.Notify += MainControllerNotifyRegisterMovieView;
            // 動画ビュー登録解除イベント
            mainController.EventDeregisterMovieView.Notify += MainControllerNotifyDeregisterMovieView;

            // プレビュー画像レイアウト変更イベント
            mainController.EventSetPreviewLayout.Notify += MainControllerNotifySetPreviewLayout;
            // プレビュー画像レイアウト取得イベント
            mainController.EventGetPreviewLayout.Notify += MainControllerNotifyGetPreviewLayout;

            // サムネイル選択変化による通知
            mainController.EventThumbnailSelectChanged.Notify += MainControllerNotifyThumbnailSelectChanged;

            // プレビュー画像拡大倍率変更イベント
            mainController.EventChangeImageRatio.Notify += MainControllerNotifyChangeImageRatio;

            // プレビュー特殊モード変更イベント
            mainController.EventChangePreviewSpecialMode.Notify += MainControllerNotifyChangePreviewSpecialMode;

            // 残像除去のDDD調整反映処理の開始通知
            mainController.EventCopyStampApplyDDD.Notify += MainControllerNotifyCopyStampApplyDDD;

            // 残像除去モード変更イベント
            mainController.EventCopyStampModeChanged.Notify += MainControllerNotifyCopyStampModeChanged;
            // 残像除去固定位置変更イベント
            mainController.EventCopyStampFixedPosition.Notify += MainControllerNotifyCopyStampFixedPosition;
            // 残像除去タイプ変更イベント
            mainController.EventCopyStampSetType.Notify += MainControllerNotifyCopyStampSetType;
            // 残像除去ブラシ半径変更イベント
            mainController.EventCopyStampSetRadius.Notify += MainControllerNotifyCopyStampSetRadius;
            // 残像ブラシ半径変更イベント
            mainController.EventBrushSetRadius.Notify += MainControllerNotifyBrushSetRadius;
            // 残像ブラシ強度変更イベント
            mainController.EventBrushSetFeather.Notify += MainControllerNotifyBrushSetFeather;
            // 部分補正グループ情報取得イベント
            mainController.EventPartAdjustmentGetGroupState.Notify += MainControllerNotifyPartAdjustmentGetGroupState;
            // 部分補正グループ情報設定イベント
            mainController.EventPartAdjustmentSetGroupState.Notify += MainControllerNotifyPartAdjustmentSetGroupState;
            // 部分補正選択イベント
            mainController.EventPartAdjustmentSetLayoutNo.Notify += MainControllerNotifyPartAdjustmentSetLayoutNo;
            // 残像除去撮影時に戻すイベント
            mainController.EventCopyStampRevert.Notify += MainControllerNotifyCopyStampRevert;
            // 残像除去アンドゥイベント
            mainController.EventCopyStampUndo.Notify += MainControllerNotifyCopyStampUndo;
            // 残像除去リードゥイベント
            mainController.EventCopyStampRedo.Notify += MainControllerNotifyCopyStampRedo;
            // 残像除去全適用イベント 
            mainController.EventCopyStampApplyAll.Notify += MainControllerNotifyCopyStampApplyAll;

            // トリミング情報に関する項目の有効状態変更イベント
            mainController.EventCropRotateControlEnableChanged.Notify += MainControllerNotifyCropRotateControlEnableChanged;
            // トリミング情報のクリア処理イベント
            mainController.EventCropRotateClearCropInfo.Notify += MainControllerNotifyCropRotateClearCropInfo;
            // トリミング情報の比率設定イベント
            mainController.EventCropRotateSetRatio.Notify += MainControllerNotifyCropRotateSetRatio;
            // トリミング情報の座標点設定イベント
            mainController.EventCropRotateSetCropRect.Notify += MainControllerNotifyCropRotateSetCropRect;
            // 任意角度の値を設定して角度調整するイベント
            mainController.EventCropRotateChangeArbitraryAngleChange.Notify += MainControllerNotifyCropRotateChangeArbitraryAngleChange;
            // トリミング外側枠の境界線表示の変更イベント
            mainController.EventCropRotateEnableBorderLine.Notify += MainControllerNotifyCropRotateEnableBorderLine;
            // トリミング外側枠の不透明度の変更イベント
            mainController.EventCropRotateOuterCropRectOpacity.Notify += MainControllerNotifyCropRotateOuterCropRectOpacity;
            // トリミングのグリッド表示の変更イベント
            mainController.EventCropRotateEnableGrid.Notify += MainControllerNotifyCropRotateEnableGrid;
            // トリミングのグリッド表示の分割数変更イベント
            mainController.EventCropRotateGridDistance.Notify += MainControllerNotifyCropRotateGridDistance;
            // トリミングのセンタークルーを表示
            mainController.EventShowCropAreaCenter.Notify += MainControllerNotifyShowCropAreaCenter;

            // 小窓表示による拡大表示イベント
            mainController.EventSmallWindowModeChanged.Notify += MainControllerNotifySmallWindowModeChanged;
            // ﾎﾜｲﾄﾊﾞﾗﾝｽRGBﾊｲﾗｲﾄﾒｲﾝｼｬﾄﾞｳの表示設定イベント
            mainController.EventClickWBRGBGammaModeChanged.Notify += MainControllerNotifyClickWBRGBGammaModeChanged;

            // 画像全体をPFIT表示で表示
            mainController.EventChangeFitZoom.Notify += MainControllerNotifyChangeFitZoom;

            //プレビューの背景色が変更
            mainController.EventChangeImageBackgroundColor.Notify += MainControllerNotifyChangeImageBackgroundColor;

            // 指定されたサムネイルのプレビュー画像表示イベント
            mainController.EventShowPreviewImageForWindow.Notify += MainControllerNotifyShowPreviewImage;

            // メインウインドウのピン指定状態を変更
            mainController.EventContextMenuFocusChangedInSecondWindow.Notify += MainControllerNotifyContextMenuFocusChangedInSecondWindow;

            // ファイル名変更完了イベント
            mainController.EventRenameCompleted.Notify += MainControllerNotifyRenameCompleted;

            // イメージビューがプレビューかどうかのデータ取得イベント
            mainController.EventGetShowFocusPreviewImageState.Notify += MainControllerNotifyGetShowFocusPreviewImageState;

            // イメージビューIDイベント
            mainController.EventGetImageViewThumbnailID.Notify += MainControllerNotifyGetImageViewThumbnailID;

            // 表示モード変更イベント
            mainController.EventChangeMode.Notify += MainControllerNotifyChangeMode;

            // ウィンドウアクティブイベント
            mainController.EventWindowActivated.Notify += MainControllerNotifyWindowActivated;

            // レイアウト変更イベント
            mainController.EventChangeLayout.Notify += MainControllerNotifyChangeLayout;

            // ナビゲーション画像の枠表示位置の設定イベント
            mainController.EventNavigatorToPreview.Notify += MainControllerNotifyNavigatorToPreview;

            // マルチ比較表示終了イベント
            mainController.EventMultiPreviewClosed.Notify += MainControllerNotifyMultiPreviewClosed;

            // マルチ比較表示のコンテキストメニューリスト変更イベント
            mainController.EventChangeMultiPreviewMenuList.Notify += MainControllerNotifyChangeMultiPreviewMenuList;

            // プレビューの倍率変更イベント
            mainController.EventChangePreviewImageScale.Notify += MainControllerNotifyChangePreviewImageScale;
            // プレビューの倍率取得イベント
            mainController.EventGetPreviewRegistryScale.Notify += MainControllerNotifyGetPreviewRegistryScale;

            // コンテキストメニューの同期状態変化通知
            mainController.EventPreviewSyncPosition.Notify += MainControllerNotifyContextMenuSyncPositionChanged;
            // Position and ratio sync each have their own handler; both reset all
            // non-second-window controllers and then resync the single preview.
            mainController.EventPreviewSyncRatio.Notify += MainControllerNotifyContextMenuSyncRatioChanged;

            // グリッド表示状態取得イベント
            mainController.EventGetGridVisible.Notify += MainControllerNotifyGetGridVisible;
            // グリッド基本間隔取得イベント
            mainController.EventGetGridInterval.Notify += MainControllerNotifyGetGridInterval;

            // グリッド表示状態設定イベント
            mainController.EventSetGridVisible.Notify += MainControllerNotifySetGridVisible;
            // グリッド基本間隔設定イベント
            mainController.EventSetGridInterval.Notify += MainControllerNotifySetGridInterval;

            // 測距枠表示状態取得イベント
            mainController.EventGetAFFrameVisible.Notify += MainControllerNotifyGetAFFrameVisible;
            // 測距枠表示状態取得イベント
            mainController.EventGetAFFrameFocusOnly.Notify += MainControllerNotifyGetAFFrameFocusOnly;

            // 測距枠表示状態設定イベント
            mainController.EventSetAFFrameVisible.Notify += MainControllerNotifySetAFFrameVisible;
            // 測距枠の点表示状態設定イベント
            mainController.EventSetAFFrameFocusOnly.Notify += MainControllerNotifySetAFFrameFocusOnly;

            // ハイライトシャドウ警告表示状態取得イベント
            mainController.EventGetWarningHighlightShadowVisible.Notify += MainControllerNotifyGetWarningHighlightShadowVisible;
            // ハイライトシャドウ警告情報取得イベント
            mainController.EventGetWarningHighlightShadowInfo.Notify += MainControllerNotifyGetWarningHighlightShadowInfo;

            // ハイライトシャドウ警告表示状態設定イベント
            mainController.EventSetWarningHighlightShadowVisible.Notify += MainControllerNotifySetWarningHighlightShadowVisible;
            // ハイライトシャドウ警告情報設定イベント
            mainController.EventSetWarningHighlightShadowInfo.Notify += MainControllerNotifySetWarningHighlightShadowInfo;

            // プレビュープロパティ表示状態取得イベント
            mainController.EventGetPreviewPropertyVisible.Notify += MainControllerNotifyGetPreviewPropertyVisible;

            // プレビュープロパティ表示状態設定イベント
            mainController.EventSetPreviewPropertyVisible.Notify += MainControllerNotifySetPreviewPropertyVisible;

            // ツールパレットのコントロールパネルの表示状態取得通知
            mainController.EventGetPreviewControlPanelVisible.Notify += MainControllerNotifyGetPreviewControlPanelVisible;

            // ツールパレットのコントロールパネルの表示状態設定通知
            mainController.EventSetPreviewControlPanelVisible.Notify += MainControllerNotifySetPreviewControlPanelVisible;

            // バー情報取得イベント
            mainController.EventGetImageBarInfo.Notify += MainControllerNotifyGetImageBarInfo;

            // バー情報設定イベント
            mainController.EventSetImageBarInfo.Notify += MainControllerNotifySetImageBarInfo;

            // プレビューのプロパティ表示種別取得通知
            mainController.EventGetPreviewPropertyType.Notify += MainControllerNotifyGetPreviewPropertyType;

            // 撮影レシピ表示仕様文字列取得通知
            mainController.EventGetPreviewPropertyRecipe.Notify += MainControllerNotifyGetPreviewPropertyRecipe;

            // EXIF表示仕様文字列
            mainController.EventGetPreviewPropertyExif.Notify += MainControllerNotifyGetPreviewPropertyExif;

            // プレビュープロパティ情報設定イベント
            mainController.EventSetPreviewPropertyInfo.Notify += MainControllerNotifySetPreviewPropertyInfo;
            // プレビュープロパティのHDRアイコン設定イベント
            mainController.EventSetPreviewPropertyHDRIcon.Notify += MainControllerNotifySetPreviewPropertyHDRIcon;

            // プレビュー画像のフォーカスindexの変更通知
            mainController.EventSetFocusedIndex.Notify += MainControllerSetFocusedIndex;

            // HDRの表示を更新
            mainController.EventUpdateUpdateCanHDRImageDisplay.Notify += MainControllerUpdateCanHDRImageDisplay;

            // 全プレビューウィンドウにHDRの表示を更新
            mainController.EventUpdateUpdateCanHDRImageDisplayAllPreviewWindow.Notify += MainControllerUpdateCanHDRImageDisplayAllPreviewWindow;

            // マルチ比較表示の起動通知
            mainController.EventOpenPreviewWindow.Notify += MainControllerNotifyOpenPreviewWindow;

            // 動画プロセスの開始通知
            mainController.EventMovieProcessStart.Notify += MainControllerNotifyMovieProcessStart;

            // 選択状態情報による比較の通知
            mainController.EventGetPreviewImageIsSelectPreview.Notify += MainControllerNotifyGetPreviewImageIsSelectPreview;

            // AF前後の通知
            mainController.EventGetPreviewImageSingleType.Notify += MainControllerNotifyGetPreviewImageSingleBeforeOrAfter;

            // ピン＆候補比較種別の通知
            mainController.EventGetPreviewImageCompareType.Notify += MainControllerNotifyGetPreviewImageCompareType;

            // ピン＆候補の比較方向の通知
            mainController.EventGetPreviewImagePinCandidateType.Notify += MainControllerNotifyGetPreviewImagePinCandidateDirection;

            // 選択状態情報モードの通知
            mainController.EventGetPreviewImageSelectPreviewMode.Notify += MainControllerNotifyGetPreviewImageSelectPreviewMode;

            // AF前後の表示設定通知
            mainController.EventChangePreviewImageSingle.Notify += MainControllerNotifyChangePreviewImageSingle;

            // ピン＆候補比較種別の設定通知
            mainController.EventChangePreviewImageCompare.Notify += MainControllerNotifyChangePreviewImageCompare;

            // ピン＆候補の比較方向の設定通知
            mainController.EventChangePreviewImagePinCandidate.Notify += MainControllerNotifyChangePreviewImagePinCandidate;

            // 選択状態情報の設定通知
            mainController.EventChangePreviewImageSelectPreview.Notify += MainControllerNotifyChangePreviewImageSelectPreview;

            // 選択状態情報モードの通知
            mainController.EventChangePreviewImageSelectPreviewMode.Notify += MainControllerNotifyChangeSelectPreviewMode;

            // ツリーで別のデータを開いた時に呼ばれる
            mainController.EventSelectedTreeNodeChanged.Notify += MainControllerNotifySelectedTreeNodeChanged;

            // コレクション選択変更通知
            mainController.EventCollectionSelected.Notify += MainControllerNotifyCollectionSelected;

            // プレビューフォーカス変更通知
            mainController.EventPreviewFocusChanged.Notify += MainControllerNotifyPreviewFocusChanged;

            // プレビュー画像のコピースタンプ設定応答
            mainController.EventGetCopyStampCapability.Notify += MainControllerNotifyGetCopyStampCapability;

            // プレビュー画像が手動でトリミング済みかどうか
            mainController.EventCropRotateIsUserCrop.Notify += MainControllerNotifyCropRotateIsUserCrop;

            // プレビューウィンドウのスクロールバーの表示状態設定
            mainController.EventChangeVisibleScrollBar.Notify += MainControllerNotifyChangeVisibleScrollBar;

            // 更新が必要かどうか
            mainController.EventNeedNavigatorFrame.Notify += MainControllerNotifyNeedNavigatorFrame;

            // トリミング情報の初期化処理を通知
            mainController.EventInitCropRotateInfo.Notify += MainControllerNotifyInitCropRotateInfo;

            // プレビューウィンドウのナビゲーターフレームの更新
            mainController.EventUpdateNavigatorFrame.Notify += MainControllerNotifyUpdateNavigatorFrame;

            // モニタープロファイル情報取得＆コントロールに通知
            mainController.EventSetSystemMonitorProfile.NotifyToPreview += MainControllerNotifySetSystemMonitorProfile;

            // 指定されたプレビュー画像の倍率取得
            mainController.EventGetSyncPreviewImageScale.Notify += MainControllerNotifyGetSyncPreviewImageScale;

            // プレビュー表示時にスクリーンが切り替わる通知
            mainController.EventFullScreenChanged.Notify += MainControllerNotifyFullScreenChanged;

            // 部分補正ができない状態のワーニング
            mainController.EventPartAdjuntmentCaution.Notify += MainControllerNotifyParAdjustmentCaution;

            // HDRアイコンの表示切替
            mainController.EventUpdateVisibleHDRView.Notify += MainControllerUpdateVisibleHDRView;
            // The view flag and the icon flag are handled separately: focused controllers versus
            // all current preview controllers.
            mainController.EventUpdateVisibleHDRIcon.Notify += MainControllerUpdateVisibleHDRIcon;

            // This handler restores image focus on every focused preview controller.
            mainController.EventSetImageFocus.Notify += this.MainControllerNotifySetImageFocus;

            mainController.EventSelectLayer.Notify += this.MainControllerNotifySelectLayer;

            // On application closing, every controller drops its preview images, second windows
            // included.
            mainController.NotifyAppClosing += DisposeAllPreviewImage;
        }

        /// <summary>
        /// イメージビューコントローラーからのイベントを追加する
        /// </summary>
        /// <param name="imageViewController">イメージコントローラ</param>
        private void AddImageViewControllerNotifyEventHandler(DAPImageViewController imageViewController)
        {
            // DAPImageViewControllerで使用する値の取得を通知する
            // フォーカスされたサムネイルIDの取得イベント
            imageViewController.EventGetFocusThumbnailID.Notify += NotifyGetFocusThumbnailID;
            // フォーカスされたサムネイルの取得イベント
            imageViewController.EventGetFocusThumbnail.Notify += NotifyGetFocusThumbnail;
            // フォーカスされたサムネイルIDのインデックスの取得イベント
            imageViewController.EventGetFocusThumbnailIndex.Notify += NotifyGetFocusThumbnailIndex;
            // サムネイル数の取得イベント
            imageViewController.EventGetThumbnailCount.Notify += NotifyGetThumbnailCount;
            // 通常表示のコンテキストメニューの取得イベント
            imageViewController.EventGetContextMenuNomal.Notify += NotifyGetContextMenuStripNomal;
            // QCTメニューの取得を通知
            imageViewController.EventGetContextMenuQct.Notify += NotifyGetContextMenuStripQCT;
            // トリミングメニューの取得を通知
            imageViewController.EventGetContextMenuTrimming.Notify += NotifyGetContextMenuStripTrimming;
            // 適用対象画像のリストの取得を通知
            imageViewController.EventGetApplyTargetImageList.Notify += NotifyGetApplyTargetImageList;
            // バー情報の取得を通知
            imageViewController.EventGetImageBarInfo.Notify += NotifyGetImageBarInfo;
            // プレビュー画像の位置の取得を通知
            imageViewController.EventPositionRatioChanged.Notify += NotifyPositionRatioChanged;
            // コンテキストメニューでの回転処理を知らせて対象の画像に回転情報を設定する
            imageViewController.EventContextMenuRotateImage.Notify += NotifyContextMenuRotateImage;
            // コンテキストメニューでのチェックマーク指定を知らせて対象の画像にチェックマーク情報を設定する
            imageViewController.EventContextMenuSetCheckmark.Notify += NotifyContextMenuSetCheckmark;
            // コンテキストメニューでのレーティング指定を知らせて対象の画像にレーティング情報を設定する
            imageViewController.EventContextMenuSetRating.Notify += NotifyContextMenuSetRating;
            // コンテキストメニューでのレシピ全項目コピーを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeFullCopy.Notify += NotifyContextMenuRecipeFullCopy;
            // コンテキストメニューでのレシピ一部コピーを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeSelectCopy.Notify += NotifyContextMenuRecipeSelectCopy;
            // コンテキストメニューでのレシピ貼り付けを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipePaste.Notify += NotifyContextMenuRecipePaste;
            // コンテキストメニューでのレシピ書き出しを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeSave.Notify += NotifyContextMenuRecipeSave;
            // コンテキストメニューでのレシピ読み込みを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeRead.Notify += NotifyContextMenuRecipeRead;
            // コンテキストメニューでのクリア処理を知らせて対象の画像に回転情報を設定する
            imageViewController.EventContextMenuClearCropInfo.Notify += NotifyContextMenuClearCropInfo;
            // コンテキストメニューでのもとに戻す処理を知らせて対象の画像に回転情報を設定する
            imageViewController.EventContextMenuRevertCropInfo.Notify += NotifyContextMenuRevertCropInfo;
            // フォーカス画像かの確認
            imageViewController.EventHasFocusImage.Notify += NotifyHasFocusImage;
            // プレビュー画像のフォーカス変更通知
            imageViewController.EventPreviewFocusChanged.Notify += NotifyPreviewFocusChanged;
            // フォーカス画像かの確認
            imageViewController.EventIsFocusImage.Notify += NotifyIsFocusImage;
            // 選択画像かの確認
            imageViewController.EventIsSelectImage.Notify += NotifyIsSelectImage;
            // プレビュー画像倍率の変更を通知
            imageViewController.EventChangePreviewImageScale.Notify += NotifyChangePreviewImageScale;
            // プレビュー画像の位置の取得を通知
            imageViewController.EventGetSyncPreviewPositionRatio.Notify += NotifyGetSyncPreviewPositionRatio;

            // フォーカスされたサムネイルが判定する必要があると通知
            imageViewController.EventShowFocusPreviewImageStateEnabled.Notify += mainController.EventShowFocusPreviewImageStateEnabled.Request;
            // 小窓表示状態の取得
            imageViewController.EventGetSmallWindowModeState.Notify += mainController.EventGetSmallWindowModeState.Request;
            // 選択されたサムネイルのリストの取得
            imageViewController.EventGetSelectedThumbnailIDList.Notify += mainController.EventGetSelectedThumbnailIDList.Request;
            // 選択されたサムネイルのリストの取得
            imageViewController.EventGetSelectedThumbnailList.Notify += mainController.EventGetSelectedThumbnailList.Request;
            // 表示中プレビュー画像のピン＆候補取得
            imageViewController.EventGetPinAndCandidateThumbnail.Notify += mainController.EventGetPinAndCandidateImage.Request;
            // プレビュー画像の位置の変更を通知
            imageViewController.EventPreviewToNavigator.Notify += mainController.EventPreviewToNavigator.Request;
            // コピースタンプモードの変更を通知
            imageViewController.EventCopyStampSetMode.Notify += mainController.EventCopyStampSetMode.Request;
            // 残像除去ブラシ半径変更通知
            imageViewController.EventCopyStampRadiusChanged.Notify += mainController.EventCopyStampRadiusChanged.Request;
            // 部分補正ブラシ強度変更通知
            imageViewController.EventPartAdjustmentFeatherChanged.Notify += mainController.EventPartAdjustmentFeatherChanged.Request;
            // 部分補正グループ情報変更通知
            imageViewController.EventPartAdjustmentGroupState.Notify += mainController.EventPartAdjustmentGroupState.Request;
            // プレビュー画像のコピースタンプ設定状態の通知
            imageViewController.EventCopyStampCapability.Notify += mainController.EventCopyStampCapability.Request;
            // プレビューウィンドウのトリミング情報を通知
            imageViewController.EventSetImageCropAreaRaitoProperty.Notify += mainController.EventCropRotateSetCropRectToToolPalette.Request;
            // プレビューウィンドウのトリミング情報を通知
            imageViewController.EventCropRotateChangeArbitraryAngle.Notify += mainController.EventCropRotateChangeArbitraryAngleToToolPalette.Request;
            // 小窓表示による拡大表示を通知
            imageViewController.EventSmallWindowButtonSelectChanged.Notify += mainController.EventSmallWindowModeChanged.Request;
            // プレビュー画像上のマウス移動を通知する
            imageViewController.EventPreviewMouseMove.Notify += mainController.EventPreviewMouseMove.Request;
            // ﾎﾜｲﾄﾊﾞﾗﾝｽRGBﾊｲﾗｲﾄﾒｲﾝｼｬﾄﾞｳ表示項目を知らせる
            imageViewController.EventClickWhiteBalanceRGBGammaModeChanged.Notify += mainController.EventClickWBRGBGammaModeChanged.Request;
            // クリック設定の値を取得
            imageViewController.EventGetClickWhiteBalanceRGBGammaMode.Notify += mainController.EventGetClickWhiteBalanceRGBGammaMode.Request;
            // クリックによるﾎﾜｲﾄﾊﾞﾗﾝｽ・RGB・ﾊｲﾗｲﾄﾒｲﾝｼｬﾄﾞｳ・評価画像ｺﾝﾄﾛｰﾙの設定を依頼
            imageViewController.EventSetClickWhiteBalanceRGBGamma.Notify += mainController.EventSetClickWhiteBalanceRGBGamma.Request;
            // マウスカーソルの座標位置・RGB値をﾂｰﾙﾊﾟﾚｯﾄに通知
            imageViewController.EventSetMousePointXYRGB.Notify += mainController.EventSetMousePointXYRGB.Request;

            // プレビュー画像のフォーカスのタイプ変更の依頼
            imageViewController.EventChangePreviewFocusImage.Notify += mainController.EventChangePreviewFocusImage.Request;
            // 現在のセレクトのモードを返す
            imageViewController.EventGetSelectedSpecialMode.Notify += mainController.EventGetSelectedSpecialMode.Request;
            // 現在のセレクトのモードを変更を通知
            imageViewController.EventChangeSelectPreviewMode.Notify += mainController.EventChangePreviewImageSelectPreviewMode.Request;
            // プレビューセットアップ完了を通知
            imageViewController.EventPreviewSetupCompleted.Notify += mainController.EventPreviewSetupCompleted.Request;
            // プレビューのプロセスが終了
            imageViewController.EventPreviewProcessDisposed.Notify += mainController.EventPreviewProcessDisposed.Request;
            // プレビュー特殊モード変更通知
            imageViewController.EventChangePreviewSpecialMode.Notify += mainController.EventChangePreviewSpecialMode.Request;
            // AF前後表示の変更を通知
            imageViewController.EventChangePreviewImageSingle.Notify += mainController.EventChangePreviewImageSingle.Request;
            // プレビュー表示サイズの変更を通知
            imageViewController.EventPreviewLayoutChanged.Notify += mainController.EventPreviewLayoutChanged.Request;
            // プレビュー表示レシオを取得するリクエスト
            imageViewController.EventGetQuickCheckPaletteRatio.Notify += mainController.EventGetQuickCheckPaletteRatio.Request;
            // サムネイル表示を更新
            imageViewController.EventRefreshThumbnail.Notify += mainController.EventRefreshThumbnail.Request;
            // 画像カラー情報のプロファイル変更の依頼
            imageViewController.EventChangeSystemMonitorProfile.Notify += mainController.EventChangeSystemMonitorProfile.Request;
            // システムプロパティからHEVCデコーダーの取得
            imageViewController.EventGetSystemPropertyDataHasHEVCDecoder.Notify += NotifyGetSystemPropertyDataHasHEVCDecoder;

        }

        /// <summary>
        /// イメージビューコントローラーからのイベントを削除する
        /// </summary>
        /// <param name="imageViewController">イメージコントローラ</param>
        private void RemoveImageViewControllerNotifyEventHandler(DAPImageViewController imageViewController)
        {
            // フォーカスされたサムネイルIDの取得イベント
            imageViewController.EventGetFocusThumbnailID.Notify -= NotifyGetFocusThumbnailID;
            // フォーカスされたサムネイルの取得イベント
            imageViewController.EventGetFocusThumbnail.Notify -= NotifyGetFocusThumbnail;
            // フォーカスされたサムネイルIDのインデックスの取得イベント
            imageViewController.EventGetFocusThumbnailIndex.Notify -= NotifyGetFocusThumbnailIndex;
            // サムネイル数の取得イベント
            imageViewController.EventGetThumbnailCount.Notify -= NotifyGetThumbnailCount;
            // 通常表示のコンテキストメニューの取得イベント
            imageViewController.EventGetContextMenuNomal.Notify -= NotifyGetContextMenuStripNomal;
            // QCTメニューの取得を通知
            imageViewController.EventGetContextMenuQct.Notify -= NotifyGetContextMenuStripQCT;
            // トリミングメニューの取得を通知
            imageViewController.EventGetContextMenuTrimming.Notify -= NotifyGetContextMenuStripTrimming;
            // 適用対象画像のリストの取得を通知
            imageViewController.EventGetApplyTargetImageList.Notify -= NotifyGetApplyTargetImageList;
            // バー情報の取得を通知
            imageViewController.EventGetImageBarInfo.Notify -= NotifyGetImageBarInfo;
            // プレビュー画像の位置の取得を通知
            imageViewController.EventPositionRatioChanged.Notify -= NotifyPositionRatioChanged;
            // コンテキストメニューでの回転処理を知らせて対象の画像に回転情報を設定する
            imageViewController.EventContextMenuRotateImage.Notify -= NotifyContextMenuRotateImage;
            // コンテキストメニューでのチェックマーク指定を知らせて対象の画像にチェックマーク情報を設定する
            imageViewController.EventContextMenuSetCheckmark.Notify -= NotifyContextMenuSetCheckmark;
            // コンテキストメニューでのレーティング指定を知らせて対象の画像にレーティング情報を設定する
            imageViewController.EventContextMenuSetRating.Notify -= NotifyContextMenuSetRating;
            // コンテキストメニューでのレシピ全項目コピーを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeFullCopy.Notify -= NotifyContextMenuRecipeFullCopy;
            // コンテキストメニューでのレシピ一部コピーを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeSelectCopy.Notify -= NotifyContextMenuRecipeSelectCopy;
            // コンテキストメニューでのレシピ貼り付けを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipePaste.Notify -= NotifyContextMenuRecipePaste;
            // コンテキストメニューでのレシピ書き出しを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeSave.Notify -= NotifyContextMenuRecipeSave;
            // コンテキストメニューでのレシピ読み込みを知らせて対象の画像にレシピ情報を設定する
            imageViewController.EventContextMenuRecipeRead.Notify -= NotifyContextMenuRecipeRead;
            // コンテキストメニューでのクリア処理を知らせて対象の画像に回転情報を設定する
            imageViewController.EventContextMenuClearCropInfo.Notify -= NotifyContextMenuClearCropInfo;
            // コンテキストメニューでのもとに戻す処理を知らせて対象の画像に回転情報を設定する
            imageViewController.EventContextMenuRevertCropInfo.Notify -= NotifyContextMenuRevertCropInfo;
            // フォーカス画像かの確認
            imageViewController.EventHasFocusImage.Notify -= NotifyHasFocusImage;
            // プレビュー画像のフォーカス変更通知
            imageViewController.EventPreviewFocusChanged.Notify -= NotifyPreviewFocusChanged;
            // フォーカス画像かの確認
            imageViewController.EventIsFocusImage.Notify -= NotifyIsFocusImage;
            // 選択画像かの確認
            imageViewController.EventIsSelectImage.Notify -= NotifyIsSelectImage;
            // プレビュー画像倍率の変更を通知
            imageViewController.EventChangePreviewImageScale.Notify -= NotifyChangePreviewImageScale;
            // プレビュー画像の位置の取得を通知
            imageViewController.EventGetSyncPreviewPositionRatio.Notify -= NotifyGetSyncPreviewPositionRatio;

            // フォーカスされたサムネイルが判定する必要があると通知
            imageViewController.EventShowFocusPreviewImageStateEnabled.Notify -= mainController.EventShowFocusPreviewImageStateEnabled.Request;
            // 小窓表示状態の取得
            imageViewController.EventGetSmallWindowModeState.Notify -= mainController.EventGetSmallWindowModeState.Request;
            // 選択されたサムネイルのリストの取得
            imageViewController.EventGetSelectedThumbnailIDList.Notify -= mainController.EventGetSelectedThumbnailIDList.Request;
            // 選択されたサムネイルのリストの取得
            imageViewController.EventGetSelectedThumbnailList.Notify -= mainController.EventGetSelectedThumbnailList.Request;
            // 表示中プレビュー画像のピン＆候補取得
            imageViewController.EventGetPinAndCandidateThumbnail.Notify -= mainController.EventGetPinAndCandidateImage.Request;
            // プレビュー画像の位置の変更を通知
            imageViewController.EventPreviewToNavigator.Notify -= mainController.EventPreviewToNavigator.Request;
            // コピースタンプモードの変更を通知
            imageViewController.EventCopyStampSetMode.Notify -= mainController.EventCopyStampSetMode.Request;
            // 残像除去ブラシ半径変更通知
            imageViewController.EventCopyStampRadiusChanged.Notify -= mainController.EventCopyStampRadiusChanged.Request;
            // 部分補正ブラシ強度変更通知
            imageViewController.EventPartAdjustmentFeatherChanged.Notify -= mainController.EventPartAdjustmentFeatherChanged.Request;
            // 部分補正グループ情報変更通知
            imageViewController.EventPartAdjustmentGroupState.Notify -= mainController.EventPartAdjustmentGroupState.Request;
            // プレビュー画像のコピースタンプ設定状態の通知
            imageViewController.EventCopyStampCapability.Notify -= mainController.EventCopyStampCapability.Request;
            // プレビューウィンドウのトリミング情報を通知
            imageViewController.EventSetImageCropAreaRaitoProperty.Notify -= mainController.EventCropRotateSetCropRectToToolPalette.Request;
            // プレビューウィンドウのトリミング情報を通知
            imageViewController.EventCropRotateChangeArbitraryAngle.Notify -= mainController.EventCropRotateChangeArbitraryAngleToToolPalette.Request;
            // 小窓表示による拡大表示を通知
            imageViewController.EventSmallWindowButtonSelectChanged.Notify -= mainController.EventSmallWindowModeChanged.Request;
            // プレビュー画像上のマウス移動を通知する
            imageViewController.EventPreviewMouseMove.Notify -= mainController.EventPreviewMouseMove.Request;
            // ﾎﾜｲﾄﾊﾞﾗﾝｽRGBﾊｲﾗｲﾄﾒｲﾝｼｬﾄﾞｳ表示項目を知らせる
            imageViewController.EventClickWhiteBalanceRGBGammaModeChanged.Notify -= mainController.EventClickWBRGBGammaModeChanged.Request;
            // クリック設定の値を取得
            imageViewController.EventGetClickWhiteBalanceRGBGammaMode.Notify -= mainController.EventGetClickWhiteBalanceRGBGammaMode.Request;
            // クリックによるﾎﾜｲﾄﾊﾞﾗﾝｽ・RGB・ﾊｲﾗｲﾄﾒｲﾝｼｬﾄﾞｳ・評価画像ｺﾝﾄﾛｰﾙの設定を依頼
            imageViewController.EventSetClickWhiteBalanceRGBGamma.Notify -= mainController.EventSetClickWhiteBalanceRGBGamma.Request;
            // マウスカーソルの座標位置・RGB値をﾂｰﾙﾊﾟﾚｯﾄに通知
            imageViewController.EventSetMousePointXYRGB.Notify -= mainController.EventSetMousePointXYRGB.Request;

            // プレビュー画像のフォーカスのタイプ変更の依頼
            imageViewController.EventChangePreviewFocusImage.Notify -= mainController.EventChangePreviewFocusImage.Request;
            // 現在のセレクトのモードを返す
            imageViewController.EventGetSelectedSpecialMode.Notify -= mainController.EventGetSelectedSpecialMode.Request;
            // 現在のセレクトのモードを変更を通知
            imageViewController.EventChangeSelectPreviewMode.Notify -= mainController.EventChangePreviewImageSelectPreviewMode.Request;
            // プレビューセットアップ完了を通知
            imageViewController.EventPreviewSetupCompleted.Notify -= mainController.EventPreviewSetupCompleted.Request;
            // プレビューのプロセスが終了
            imageViewController.EventPreviewProcessDisposed.Notify -= mainController.EventPreviewProcessDisposed.Request;
            // プレビュー特殊モード変更通知
            imageViewController.EventChangePreviewSpecialMode.Notify -= mainController.EventChangePreviewSpecialMode.Request;
            // AF前後表示の変更を通知
            imageViewController.EventChangePreviewImageSingle.Notify -= mainController.EventChangePreviewImageSingle.Request;
            // プレビュー表示サイズの変更を通知
            imageViewController.EventPreviewLayoutChanged.Notify -= mainController.EventPreviewLayoutChanged.Request;
            // プレビュー表示レシオを取得するリクエスト
            imageViewController.EventGetQuickCheckPaletteRatio.Notify -= mainController.EventGetQuickCheckPaletteRatio.Request;
            // サムネイル表示を更新
            imageViewController.EventRefreshThumbnail.Notify -= mainController.EventRefreshThumbnail.Request;
            // 画像カラー情報のプロファイル変更の依頼
            imageViewController.EventChangeSystemMonitorProfile.Notify -= mainController.EventChangeSystemMonitorProfile.Request;
            // システムプロパティからHEVCデコーダーの取得
            imageViewController.EventGetSystemPropertyDataHasHEVCDecoder.Notify -= NotifyGetSystemPropertyDataHasHEVCDecoder;
        }

        /// <summary>
        /// すべてプレビュー画像を破棄する
        /// </summary>
        private void DisposeAllPreviewImage()
        {
            // Covers every registered controller regardless of layout or window type.
            Array.ForEach(GetAllImageViewControllers(), (ivc) =>
            {
                // プレビュー画像を破棄
                ivc.DisposeAllPreviewImage();
            });
        }

        /// <summary>
        /// セカンドウィンドウ以外のプレビュー画像を破棄する
        /// </summary>
        private void DisposePreviewImageWithoutSecondWindow()
        {
            // Second windows keep their images; every other registered controller drops them.
            Array.ForEach(GetImageViewControllersWithoutSecondWindow(), (ivc) =>
            {
                // プレビュー画像を破棄
                ivc.DisposeAllPreviewImage();
            });
        }

        /// <summary>
        /// サムネイルレイアウトになった時にプレビューの状態を初期化する
        /// </summary>
        private void SetPreviewModeOnThumbnailLayout()
        {
            // Empty when no preview window is displayed, in which case nothing is reset.
            Array.ForEach(GetImageViewControllersForPreview(), (ivc) =>
            {
                ivc.InitPreviewLayoutTypeAndScale();
            });
        }

        /// <summary>
        /// サムネイルIDに対応した画像(動画も含む)を取得する
        /// </summary>
        /// <param name="thumbnailID"></param>
        /// <returns></returns>
        private DSFImage GetTargetImage(ulong thumbnailID)
        {
            // Null entries are skipped; the first match by ID is returned, or null.
            return mainController.ThumbnailList.Find(i => i != null && i.ThumbnailID.Equals(thumbnailID));
        }
        
        /// <summary>
        /// プロパティ対象を取得する
        /// </summary>
        /// <returns>プロパティ対象</returns>
        private DAPImageViewController[] GetImageViewControllersForProperty()
        {
            // Property targets are currently the focused preview controllers.
            return GetImageViewControllersForHasFocus();
        }

        /// <summary>
        /// 指定の特殊モードの対象を取得する
        /// </summary>
        /// <param name="specialMode">特殊モード</param>
        /// <returns>指定のプレビュー特殊モードの対象</returns>
        private DAPImageViewController[] GetImageViewControllersForNotProperty(DAPPreviewSpecialMode specialMode)
        {
            // Keeps current preview controllers whose special mode equals the argument.
            return Array.FindAll<DAPImageViewController>(GetImageViewControllersForPreview(), ivc => ivc.PreviewSpecialMode == specialMode);
        }

        /// <summary>
        /// 指定の特殊モードで選択画像を所有しているものを対象を取得する
        /// </summary>
        /// <param name="specialMode">特殊モード</param>
        /// <returns>指定のプレビュー特殊モードで選択画像を所有しているものを対象</returns>
        private DAPImageViewController[] GetImageViewControllersForNotPropertyAndSelectImage(DAPPreviewSpecialMode specialMode)
        {
            // Same filter, further limited to controllers that hold a selected image.
            return Array.FindAll<DAPImageViewController>(GetImageViewControllersForPreview(), ivc => ivc.PreviewSpecialMode == specialMode && ivc.HasSelectImage);
        }

        /// <summary>
        /// フォーカスを持っている対象を取得する
        /// </summary>
        /// <returns>フォーカスを持っている対象</returns>
        private DAPImageViewController[] GetImageViewControllersForHasFocus()
        {
            // A subset of the preview selector, so it is empty whenever that one is.
            return Array.FindAll<DAPImageViewController>(GetImageViewControllersForPreview(), ivc => ivc.HasFocusImage);
        }

        /// <summary>
        /// プレビュー関連の対象を取得する
        /// </summary>
        /// <returns>プレビュー関連</returns>
        private DAPImageViewController[] GetImageViewControllersForPreview()
        {
            // A multi layout, or a multi preview layout with the preview window displayed, gives
            // the PreviewMulti controllers; otherwise a displayed single preview layout gives the
            // PreviewSingle ones; anything else gives an empty array. Second windows are never
            // included. E.g. a single preview layout with the window hidden yields an empty array,
            // so every focus-based handler does nothing.
            var imageViewControllers = GetAllImageViewControllers();

            // マルチ比較、シングル表示両対応
            if (DAPLayoutManager.Instance.IsMultiLayout || (DAPLayoutManager.Instance.IsMultiPreviewLayout && DAPLayoutManager.Instance.IsPreviewWindowDisplayed == true))
            {
                // マルチ比較表示
                return Array.FindAll<DAPImageViewController>(imageViewControllers, ivc => ivc.WindowType == DAPWindowType.PreviewMulti);
            }
            else if (DAPLayoutManager.Instance.IsSinglePreviewLayout && DAPLayoutManager.Instance.IsPreviewWindowDisplayed == true) 
            {
                //シングル表示かつプレビューウィンドウが表示されている状態
                return Array.FindAll<DAPImageViewController>(imageViewControllers, ivc => ivc.WindowType == DAPWindowType.PreviewSingle);
            }
            else
            {
                //上記以外の場合は、条件にマッチしないので、空要素を返す
                return new DAPImageViewController[0];
            }
        }

        /// <summary>
        /// マルチ比較を対象を取得する
        /// </summary>
        /// <returns>マルチ比較対象</returns>
        private DAPImageViewController GetImageViewControllerForMultiPreview()
        {
            var imageViewControllers = GetAllImageViewControllers();
            // Array.Find returns the first PreviewMulti controller found, or null.
            return Array.Find(imageViewControllers, ivc => ivc.WindowType == DAPWindowType.PreviewMulti);
        }

        /// <summary>
        /// セカンドウィンドウを対象を取得する
        /// </summary>
        /// <returns>セカンドウィンドウ対象</returns>
        private DAPImageViewController[] GetImageViewControllersForSecondWindow()
        {
            // Returns an empty array when no second window is registered.
            var imageViewControllers = GetAllImageViewControllers();
            // ウィンドウの対象は２枚だが配列にしておく
            return Array.FindAll<DAPImageViewController>(imageViewControllers, ivc => ivc.WindowType == DAPWindowType.SecondWindow);
        }

        /// <summary>
        /// セカンドウィンドウ以外の対象を取得する
        /// </summary>
        /// <returns>セカンドウィンドウ以外のイメージビューコントローラー</returns>
        private DAPImageViewController[] GetImageViewControllersWithoutSecondWindow()
        {
            var imageViewControllers = GetAllImageViewControllers();
            // Everything except second windows, whatever the layout.
            return Array.FindAll<DAPImageViewController>(imageViewControllers, ivc => ivc.WindowType != DAPWindowType.SecondWindow);
        }

        /// <summary>
        /// プレビュー、セカンドウィンドウ対象を取得する
        /// </summary>
        /// <returns>セカンドウィンドウ対象</returns>
        private DAPImageViewController[] GetImageViewControllersForPreviewAndSecondWindow()
        {
            // Union drops duplicates and keeps preview controllers ahead of second windows.
            return GetImageViewControllersForPreview().Union(this.GetImageViewControllersForSecondWindow()).ToArray();
        }

        /// <summary>
        /// イメージビュー対象を取得する
        /// </summary>
        /// <returns>アクティブなイメージビューコントローラー</returns>
        private DAPImageViewController GetImageViewControllerForActiveWindow()
        {
            // Searches every controller, second windows included.
            var imageViewControllers = GetAllImageViewControllers();
            return GetImageViewControllerForActiveWindow(imageViewControllers);
        }

        /// <summary>
        /// アクティブなプレビュー対象を取得する
        /// </summary>
        /// <returns>アクティブなプレビューのイメージビューコントローラー</returns>
        private DAPImageViewController GetImageViewControllerForActivePreviewWindow()
        {
            // In a thumbnail layout the active controller must also be a current preview
            // controller; other layouts use the multi preview controller, active or not.
            if(DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                DAPImageViewController[] imageViewControllers = GetImageViewControllersForPreview();
                return GetImageViewControllerForActiveWindow(imageViewControllers);
            }
            else
            {
                //サムネイルレイアウトでない場合は、プレビューウィンドウは１つ
                return GetImageViewControllerForMultiPreview();
            }
        }

        /// <summary>
        /// アクティブなセカンドウィンドウ対象を取得する
        /// </summary>
        /// <returns>アクティブなイメージビューコントローラー</returns>
        private DAPImageViewController GetImageViewControllerForActiveSecondWindow()
        {
            // Only second windows are searched for the active flag.
            var imageViewControllers = GetImageViewControllersForSecondWindow();
            return GetImageViewControllerForActiveWindow(imageViewControllers);
        }

        /// <summary>
        /// アクティブなイメージビュー対象を取得する
        /// </summary>
        /// <param name="imageViewControllers">アクティブなイメージビューコントローラー対象</param>
        /// <returns>アクティブなイメージビューコントローラー</returns>
        private DAPImageViewController GetImageViewControllerForActiveWindow(DAPImageViewController[] imageViewControllers)
        {
            // Returns the first controller flagged active, or null; this class's activation
            // handler keeps at most one flagged.
            return Array.Find(imageViewControllers, ivc => ivc.IsActiveWindow);
        }

        /// <summary>
        /// イメージビューが紐づくイメージビューコントローラーを取得する
        /// </summary>
        /// <param name="imageView">イメージビュー</param>
        /// <returns>イメージビューコントローラー</returns>
        private DAPImageViewController GetImageViewControllerForImageView(DAPImageView imageView)
        {
            // Returns null for an unregistered view.
            return imageViewControllerDic.GetValueOrDefault(imageView);
        }

        /// <summary>
        /// 全イメージビュー対象を取得する
        /// </summary>
        /// <returns>全イメージビューコントローラー</returns>
        private DAPImageViewController[] GetAllImageViewControllers()
        {
            // Copies the values into a new array, so a deregistration during iteration does not
            // disturb the caller's loop.
            return imageViewControllerDic.Values.ToArray();
        }

        /// <summary>
        /// 外部接続中の画像を開いた際にフォーカスを外してしまうため復帰させるメソッド
        /// </summary>
        public void MainControllerNotifySetImageFocus()
        {
            // Each focused preview controller restores its image focus.
            Array.ForEach(GetImageViewControllersForHasFocus(), (ivc) =>
            {
                ivc.SetImageFocus();
            });
        }

        /// <summary>
        /// プレビューの表示タイプの変更通知
        /// </summary>
        /// <param name="movie">動画描画を行う場合trueを指定する</param>
        private void PreviewTypeChange(bool movie)
        {
            DAPImageViewController[] imageViewControllers = GetImageViewControllersForHasFocus();

            // Layout state is read up front; the same early-exit rules as selection handling
            // apply, but nothing is forwarded before returning.
            var selectLayoutType = DAPLayoutManager.Instance.CurrentLayoutType;
            var previewWindowCount = DAPLayoutManager.Instance.PreviewWindowList.Count;
            var isPreviewWindowDisplayed = DAPLayoutManager.Instance.IsPreviewWindowDisplayed;

            // The focused thumbnail plays the role that the selected image plays in selection
            // handling.
            var focus = (DSFImage)mainController.FocusThumbnail;
            if (focus != null)
            {
                // In a thumbnail-single layout with preview windows, only the movie already held
                // as PreviewMovieImage gets past this point.
                if ((previewWindowCount > 0) &&
                    ((selectLayoutType == DAPLayoutType.MainThumbnailSingle) ||
                     (selectLayoutType == DAPLayoutType.TetherThumbnailSingle)) &&
                     ((focus.IsMovieFile == true) && (mainController.PreviewMovieImage != focus)))
                {
                    //動画ファイルを移動・再生時はプレビューを更新しない
                    return;
                }
                else if ((previewWindowCount > 0) &&
                     ((selectLayoutType == DAPLayoutType.MainThumbnailSingle) ||
                     (selectLayoutType == DAPLayoutType.TetherThumbnailSingle)) &&
                     (focus.IsMovieFile == false))
                {
                    //動画ではない場合はプレビューを更新しない
                    return;
                }
                else if (!isPreviewWindowDisplayed)
                {
                    // When no preview window is displayed, the four thumbnail layouts return here;
                    // other layouts continue.
                    switch (selectLayoutType)
                    {
                        case DAPLayoutType.MainThumbnailSingle:
                        case DAPLayoutType.TetherThumbnailSingle:
                        case DAPLayoutType.MainThumbnailMulti:
                        case DAPLayoutType.TetherThumbnailMulti:
                            //プレビュー画面が非表示の時は更新しない
                            return;
                    }
                }
            }
            else
            {
                //サムネイル以外の選択 シングル表示のみなんでもありの状態なのを更新する
                if (previewWindowCount > 0)
                {
                    // With no focused thumbnail, thumbnail-single layouts with preview windows
                    // return here.
                    if ((selectLayoutType == DAPLayoutType.MainThumbnailSingle) ||
                        (selectLayoutType == DAPLayoutType.TetherThumbnailSingle))
                    {
                        return;
                    }
                }
            }


            //動画のビューリソースの状態初期化
            if (mainController.movieController != null)
            {
                // Movie resources are reset here only in the main application instance, unlike
                // selection handling.
                if (focus == null || focus.IsMovieFile == false)
                {
                    if (mainController.IsMainApp)
                    {
                        mainController.PreFocusedImage = null;
                        mainController.movieController.InitVppControlerForImage();
                    }
                }
            }

            //動画
            var movieController = mainController.movieController;
            // Same choice of movie view pair as selection handling.
            var movieView = DAPLayoutManager.Instance.MovieView;
            var movieBarView = DAPLayoutManager.Instance.MovieBarView;

            // マルチ比較表示の場合、マルチ比較表示の動画コントロールを使う
            var movieViewPreview = DAPLayoutManager.Instance.MovieViewPreview;
            var movieBarViewPreview = DAPLayoutManager.Instance.MovieBarViewPreview;

            bool isOpenPreviewWindow = DAPLayoutManager.Instance.IsOpenPreviewWindow;

            // Both preview-window views must exist and the window be open for the pair to be
            // swapped.
            if (movieViewPreview != null && movieBarViewPreview != null)
            {
                if (isOpenPreviewWindow)
                {
                    movieView = movieViewPreview;
                    movieBarView = movieBarViewPreview;
                }
            }


            //イメージバー
            var imageBarView = DAPLayoutManager.Instance.ImageBarView;

            // There is no display-type check here, unlike selection handling; the overlay depends
            // only on the three movie objects.
            if (movieController != null && movieView != null && movieBarView != null)
            {
                if (focus != null)
                {
                    var previewImageView = DAPLayoutManager.Instance.ImageView;
                    // Again limited to a PreviewMulti image view.
                    if (previewImageView.windowType == DAPWindowType.PreviewMulti)
                    {
                        // A movie is laid out only when movie is true, so callers passing false
                        // hide the movie view and bar for a focused movie.
                        if (focus.IsMovieFile == true && movie == true)
                        {
                            //イメージ領域にバービューを表示
                            movieBarView.Location = new Point(0, 0);
                            movieBarView.Size = imageBarView.Size;
                            movieBarView.Dock = DockStyle.Fill;
                            // Updates are locked on the movie bar's handle until the IntPtr.Zero
                            // call that ends both branches.
                            JALLETORLockWindowUpdate.LockWindowUpdate(movieBarView.Handle);
                            movieBarView.Visible = true;
                            movieBarView.BringToFront();

                            if (mainController.moviePreview == 2)
                            {
                                //プレビュー画像をオーバーラップするように表示
                                movieView.Location = previewImageView.Location;
                                movieView.Margin = previewImageView.Margin;
                                // Here the movie view also takes the preview image's size before
                                // docking.
                                movieView.Size = previewImageView.Size;
                                movieView.Dock = DockStyle.Fill;
                                // The support result drives the view's visibility and both bars'
                                // enabled state.
                                bool result = movieController.IsSelnevelSupportMovie(focus, false);
                                movieView.Visible = result;
                                movieView.BringToFront();
                                //ビューリソースの状態設定
                                if ((movieController.IsSelnevelSupportMovie(focus, false) == true) &&
                                    (focus != mainController.PreFocusedImage))
                                {
                                    // Only FocusedImage is reassigned here; MovieView is left as
                                    // it is.
                                    movieController.FocusedImage = focus;
                                }
                                movieBarView.Enabled = result;
                                imageBarView.Enabled = result;
                                // コントロールの状態設定
                                if (movieBarView.Enabled)
                                {
                                    movieBarView.UpdateLUTControls();
                                    movieBarView.UpdateSoundVolumeControls();
                                    movieBarView.UpdatePlayMovieButton();
                                    movieBarView.UpdateMovieAttributesControls();
                                    movieBarView.UpdateMoviePositionControls();
                                }
                                // Image bar tab stops stay off while the movie bar covers it.
                                imageBarView.TabStopEnableChange(false);
                            }
                            else
                            {
                                // For other moviePreview values both bars are disabled and the
                                // position rewound, with tab stops restored.
                                movieBarView.Enabled = false;
                                imageBarView.Enabled = false;
                                movieController.SetBeginPos();
                                imageBarView.TabStopEnableChange(true);
                            }
                            JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
                        }
                        else
                        {
                            // Here both the movie view and the bar are hidden before the image bar
                            // is restored.
                            movieView.Visible = false;
                            movieBarView.Visible = false;
                            imageBarView.Refresh();
                            movieController.SetBeginPos();
                            imageBarView.Enabled = true;
                            imageBarView.TabStopEnableChange(true);
                        }
                    }
                }
                else
                {
                    // No focused thumbnail: both movie views are hidden and the image bar
                    // restored.
                    movieView.Visible = false;
                    movieBarView.Visible = false;
                    //イメージ領域にバービューを非表示
                    imageBarView.Refresh();
                    movieController.SetBeginPos();
                    imageBarView.Enabled = true;
                    imageBarView.TabStopEnableChange(true);
                }
            }
        }
    }
}
