/*
 * Forwards view-control requests to this controller's image controllers: crop/rotate display,
 * copy-stamp and partial adjustment, layers, background colour, monitor profile and rename. Each
 * method picks its targets through a helper: GetImageControllersForProperty,
 * GetAllImageControllers, or GetImageControllersForHasFocus, where several methods use only the
 * first focused entry. Scroll bar visibility, window activity, focus preview and navigator updates
 * are coordinated here as well. InitImageViewControllerNotifyEventHandler creates this
 * controller's event objects, and AddImageControllerNotifyEventHandler subscribes to each image
 * controller's events, passing many of them straight on to those objects. Init must therefore run
 * before any controller is added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    public partial class DAPImageViewController : IDisposable, INotifyPropertyChanged
    {
        // ------------------------------------------------------------------------------------------------------------------------
        #region ビューコントロール トリミング・角度調整

        public void CropRotateOuterCropRectOpacity(int opacity)
        {
            // The opacity value is passed to each controller unchanged, with no range check at
            // this level.
            Array.ForEach(GetImageControllersForProperty(), ic =>
            {
                ic.CropRotateOuterCropRectOpacity(opacity);
            });
        }

        /// <summary>
        /// The flag goes to every controller from GetImageControllersForProperty, so all of them
        /// show or hide the grid together.
        /// </summary>
        public void CropRotateEnableGrid(bool enable)
        {
            Array.ForEach(GetImageControllersForProperty(), ic =>
            {
                ic.CropRotateEnableGrid(enable);
            });

        }

        /// <summary>
        /// The distance is passed on unvalidated, so any clamping of zero or negative values is up
        /// to each image controller.
        /// </summary>
        public void CropRotateGridDistance(int distance)
        {
            Array.ForEach(GetImageControllersForProperty(), ic =>
            {
                ic.CropRotateGridDistance(distance);
            });
        }

        /// <summary>
        /// トリミング・角度調整の画角領域中央部分の表示を変更をする。
        /// </summary>
        public void ShowCropAreaCenter()
        {
            // No state is kept here; each targeted controller updates its own view of the crop
            // area centre.
            Array.ForEach(GetImageControllersForProperty(), ic =>
            {
                ic.ShowCropAreaCenter();
            });
        }

        /// <summary>
        /// トリミング・角度調整で使用する情報を初期化する。
        /// ※イベント発行でトリミング・角度調整情報を初期化する場合に使用する。
        /// </summary>
        public void InitCropRotateInfo()
        {
            // Only a flag is set here, nothing is reset now; each controller does the actual
            // reinitialisation later, when it acts on InitCropRotateInfo.
            Array.ForEach(GetImageControllersForProperty(), ic =>
            {
                ic.InitCropRotateInfo = true;
            });
        }

        #endregion

        // ------------------------------------------------------------------------------------------------------------------------
        #region ビューコントロール 部分補正

        /// <summary>
        /// 部分補正適用可能な画像を選択取得して表示状態を更新する。
        /// </summary>
        public void CopyStampApplyDDD(DAPController mainController)
        {
            // The target images come from whichever handler answers the request; the false
            // argument is passed through as given and its meaning is set by that handler.
            DSFImage[] targetList = EventGetApplyTargetImageList.Request(false);
            // The using block disposes the dialog on both the early return and the normal path.
            using (DAPBatchTaskProgressDlg dlg = new DAPBatchTaskProgressDlg(mainController, 0x0B000001u, targetList))
            {
                // ShowDialog blocks until the batch task ends or the user cancels, so the checks
                // below see the final outcome.
                dlg.ShowDialog(DAPStrings.Properties.Resources.LOCAL1034);
                // On failure or cancel the method returns before CopyStampCapability, so the
                // capability state is refreshed only after a completed batch.
                if (!dlg.Succeeded || dlg.Canceled)
                {
                    return;
                }
            }

            // Asks the focused controller to report its capability again; the answer goes out
            // through EventCopyStampCapability, which is wired up in
            // AddImageControllerNotifyEventHandler.
            CopyStampCapability();
        }

        /// <summary>
        /// 部分補正モード変更依頼。
        /// </summary>
        /// <param name="copyStampMode">モード</param>
        /// <param name="toolPaletteTabID">選択されているタブのID</param>
        public void CopyStampModeChanged(DAPCopyStampMode copyStampMode, uint toolPaletteTabID)
        {
            // The list is fetched once so that both loops below act on the same set of
            // controllers.
            DAPImageController[] icList = GetAllImageControllers();

            // 部分調整用モードの判定
            bool isPAMode = false;
            // Tab ID 9 turns on partial adjustment mode. Any other tab ID leaves isPAMode false,
            // so switching away from that tab clears the flag on every controller.
            if (toolPaletteTabID == 9u)
            {
                isPAMode = true;
            }
            // Every controller gets the flag before any mode change runs, so each
            // CopyStampModeChanged call below already sees the updated partial adjustment state.
            Array.ForEach(icList, ic =>
            {
                ic.isPartAdjustmentMode = isPAMode;
            });


            // The mode is sent to every controller, not only the focused one, so all previews stay
            // in the same copy-stamp mode.
            Array.ForEach(icList, ic =>
            {
                ic.CopyStampModeChanged(copyStampMode);
            });
        }

        /// <summary>
        /// 部分補正適用位置固定状態変更依頼。
        /// </summary>
        /// <param name="isFixedPosition">適用位置固定状態</param>
        public void CopyStampFixedPosition(bool isFixedPosition)
        {
            // This is a broadcast to all image controllers; nothing is stored on this class.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampFixedPosition(isFixedPosition);
            });
        }

        /// <summary>
        /// 部分補正ブラシ形状設定依頼。
        /// </summary>
        /// <param name="useBrush">円の場合はfalse、ブラシ形状の場合はtrue</param>
        public void CopyStampSetType(bool useBrush)
        {
            // False means a circle and true means a brush shape; the value is broadcast to every
            // controller unchanged.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampSetType(useBrush);
            });
        }

        /// <summary>
        /// 部分補正ブラシサイズ変更依頼。
        /// </summary>
        /// <param name="radius">円半径</param>
        public void CopyStampSetRadius(int radius)
        {
            // The radius goes to all controllers without validation; any change each controller
            // makes is reported back through EventCopyStampRadiusChanged.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampSetRadius(radius);
            });
        }

        /// <summary>
        /// ブラシサイズ変更依頼。
        /// </summary>
        /// <param name="radius">円半径</param>
        public void BrushSetRadius(int radius)
        {
            // This is separate from CopyStampSetRadius and calls each controller's BrushSetRadius
            // instead.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.BrushSetRadius(radius);
            });
        }

        /// <summary>
        /// ブラシのぼかし修正依頼。
        /// </summary>
        /// <param name="feather">ぼかし修正値</param>
        public void BrushSetFeather(int feather)
        {
            // Any feather change a controller reports comes back out through
            // EventPartAdjustmentFeatherChanged.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.BrushSetFeather(feather);
            });
        }

        /// <summary>
        /// 部分調整ACのグループ選択状態を要求する。
        /// </summary>
        public void PartAdjustmentGetGroupState()
        {
            // Only the first focused controller is asked. With no focus the call silently does
            // nothing, and the group state comes back through EventPartAdjustmentGroupState.
            DAPImageController[] icList = GetImageControllersForHasFocus();
            if (icList == null || icList.Length == 0)
            {
                return;
            }
            icList[0].PartAdjustmentGetGroupState();
        }

        /// <summary>
        /// 部分調整ACのグループ選択状態を変更する。
        /// </summary>
        /// <param name="groupNumber">グループ番号</param>
        /// <param name="isApplied">選択状態</param>
        public void PartAdjustmentSetGroupState(int groupNumber, bool isApplied)
        {
            // As with the getter, a null or empty focus list is a silent no-op, and only the first
            // focused controller is changed.
            DAPImageController[] icList = GetImageControllersForHasFocus();
            if (icList == null || icList.Length == 0)
            {
                return;
            }
            icList[0].PartAdjustmentSetGroupState(groupNumber, isApplied);
        }

        /// <summary>
        /// 部分調整ACのレイアウト番号を設定する。
        /// </summary>
        /// <param name="layoutNo">レイアウト番号</param>
        public void PartAdjustmentSetLayoutNo(int layoutNo)
        {
            // The layout number goes only to the first focused controller; other previews keep
            // their own value.
            DAPImageController[] icList = GetImageControllersForHasFocus();
            if (icList == null || icList.Length == 0)
            {
                return;
            }
            icList[0].PartAdjustmentSetLayoutNo(layoutNo);
        }

        /// <summary>
        /// 先頭から最後まで部分補正の効果を全て消し去る。
        /// </summary>
        public void CopyStampRevert()
        {
            // Revert is sent to every image controller, not just the focused one.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampRevert();
            });
        }

        /// <summary>
        /// 部分補正を一つ消し去る。
        /// </summary>
        public void CopyStampUndo()
        {
            // Each controller undoes one step in its own history, so controllers at different
            // positions in their history each step back once.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampUndo();
            });
        }

        /// <summary>
        /// 部分補正を一つ復元する。
        /// </summary>
        public void CopyStampRedo()
        {
            // This mirrors CopyStampUndo: each controller redoes one step in its own history.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampRedo();
            });
        }

        /// <summary>
        /// 部分補正を全画像に適用する。
        /// </summary>
        public void CopyStampApplyAll()
        {
            // Every image controller is asked to apply its copy-stamp edits.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.CopyStampApplyAll();
            });
        }

        /// <summary>
        /// 部分補正の可否状態を要求する。
        /// </summary>
        public void CopyStampCapability()
        {
            // A null or empty focus list returns with no event raised, so listeners keep the last
            // capability they received.
            DAPImageController[] icList = GetImageControllersForHasFocus();
            if (icList == null || icList.Length == 0)
            {
                return;
            }
            icList[0].CopyStampGetCapability();
        }

        #endregion

        /// <summary>
        /// レイヤー情報の選択
        /// </summary>
        /// <param name="index">レイヤ情報のインデックス</param>
        public void SelectLayer(uint index)
        {
            // The same index is sent to every controller; whether it is in range is checked by the
            // controllers, if at all.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.SelectLayer(index);
            });
        }

        /// <summary>
        /// レイヤ編集を取り込んだ後のレイヤ数を取得する
        /// </summary>
        public void GetLayerCount(IntPtr count)
        {
            // The same native pointer is passed to every controller in turn. Nothing is returned
            // here; any result is whatever the controllers write through the pointer.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.GetLayerCount(count);
            });
        }

        /// <summary>
        /// 背景色を画像ビューへも表示する。
        /// </summary>
        /// <param name="color">設定する背景色</param>
        public void ChangeImageBackgroundColor(Color color)
        {
            // The colour is applied to all image controllers so every preview pane shows the same
            // background.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.ChangeImageBackgroundColor(color);
            });
        }

        /// <summary>
        /// スクロールバーの表示状態を更新する。
        /// </summary>
        /// <param name="visible">表示する場合はtrue、表示しない場合はfalse</param>
        public void SetVisibleScrollBar(bool visible)
        {
            // スクロールバーを重ねて表示しているかどうか
            bool overlapScrollBar = false;

            // Child controls of imageView are matched by index to imageControllerList. InRange
            // skips controls that have no controller at the same index.
            for (int i = 0; i < imageView.Controls.Count; i++)
            {
                if (imageControllerList.InRange(i))
                {
                    // チェックボックスが切り替わったときに表示状態に応じてスクロールバーを重ねて表示する場合
                    // LockWindowUpdateを呼ばないと重ねて表示したスクロールバーが描画されないので、ここにはいったら
                    // 更新ロックを実施する。
                    var imageGrid = imageView.Controls[i];
                    
                    Boolean isDraw_h;
                    Boolean isDraw_v;
                    // ScrollBarVisibleTest returns the client size left after scroll bars. If it
                    // differs from the full client size, the bars take up space, so a relayout is
                    // needed; the first such grid ends the search.
                    if (imageControllerList[i].ScrollBarVisibleTest(imageGrid.ClientSize, out isDraw_h, out isDraw_v) != imageGrid.ClientSize)
                    {
                        overlapScrollBar = true;
                        break;
                    }
                }
            }

            // The property is set before ChangeLayout so that the relayout below runs with the new
            // visibility.
            VisibleScrollBar = visible;

            // チェックボックスが切り替わったときに表示状態に応じてスクロールバーを重ねて表示する場合
            // imageViewからScrollAreaControlの参照を引っ張ってこれないので、各プレビューを書き直す処理をここに移動
            // ChangeLayoutの大部分がoriginBitmap(プレビュー)の表示なので、大きな影響はないはず。
            if (overlapScrollBar)
            {
                // The first controller's window handle is used for locking. With no controllers,
                // or a zero handle, the lock and unlock are both skipped.
                IntPtr windowHandle = imageControllerList.Count == 0 ? IntPtr.Zero : GetWindowHandle(imageControllerList[0]);

                try
                {
                    if (windowHandle != IntPtr.Zero)
                    {
                        // Painting of the window is frozen so the relayout and the overlapping
                        // scroll bars are drawn in one pass.
                        JALLETORLockWindowUpdate.LockWindowUpdate(windowHandle);
                    }

                    // The current show style is laid out again; true and an empty callback are
                    // passed, so nothing runs after the layout here.
                    ChangeLayout(currentShowStyle, true, (p) => { });
                }
                finally
                {
                    if (windowHandle != IntPtr.Zero)
                    {
                        // A zero handle releases the lock. Because this sits in finally, the
                        // window is unlocked even if ChangeLayout throws.
                        JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero);
                    }
                }
            }

            // Each controller's scroll bars are synced to its preview rectangles. Controllers with
            // no parent DAPImageScroll, or without develop parameters, are skipped.
            imageControllerList.ForEach(new Action<DAPImageController>((ic) =>
            {
                DAPImageScroll imageScroll = GetParentImageScroll(ic);
                if ((imageScroll != null) && (ic.ExistsPreviewDevelopParam))
                {
                    // スクロールバーの値をプレビュー画像と同期する。
                    imageScroll.UpdateScrollBar(ic.PreviewProcess.DevelopmentParameter.MovableRect,
                                                ic.PreviewProcess.DevelopmentParameter.PreviewDisplayRect);
                }
            }));
        }

        /// <summary>
        /// プレビューの初期レイアウトと初期倍率を設定する。
        /// </summary>
        /// <remarks>
        /// プレビュー表示前(アプリケーション起動時)にのみ使用してください。
        /// </remarks>
        public void InitPreviewLayoutTypeAndScale()
        {
            // Single type, then layout, then scale: the after-image single view is chosen first,
            // then the layout, then fit-to-window scale.
            ChangePreviewImageSingle(DAPPreviewSingleType.AfterImage);
            SetPreviewLayout(DAPPreviewLayoutType.SingleAfter);
            ChangePreviewImageScale(JALLETORPreviewRegistryScales.ScaleFit);
        }

        /// <summary>
        /// 表示モードを設定する。
        /// </summary>
        /// <param name="mode">表示モード</param>
        public void ChangeMode(DAPLayoutMode mode)
        {
            // Only the first image controller receives the mode; with an empty list nothing
            // happens.
            DAPImageController imageController = imageControllerList.Count > 0 ? imageControllerList[0] : null;

            if (null != imageController)
            {
                imageController.ChangeMode(mode);
            }
        }

        /// <summary>
        /// 最初の画像コントローラを取得する。
        /// </summary>
        /// <returns>先頭の画像コントローラ</returns>
        public DAPImageController GetFirstImageController()
        {
            // Returns null rather than throwing when the list is empty.
            if (!imageControllerList.InRange(0))
            {
                return null;
            }

            return imageControllerList[0];
        }

        /// <summary>
        /// Focus画像の可視性の変更を設定する。
        /// </summary>
        /// <param name="showFocusPreviewImage">可視性</param>
        public void SetShowFocusPreviewImage(bool showFocusPreviewImage)
        {
            // The flag is stored first. When it is false, the preview images are not changed and
            // only the second-window overlay is updated.
            this.ShowFocusPreviewImage = showFocusPreviewImage;

            DSFImage focusImage = null;
            if (showFocusPreviewImage)
            {
                // Both the focus image and the selection are fetched through events answered
                // elsewhere, and either may be null or empty depending on those handlers.
                focusImage = EventGetFocusThumbnail.Request();
                DSFImage[] selectedImages = EventGetSelectedThumbnailList.Request();

                ChangePreviewImage(focusImage, selectedImages);

                // Listeners get the focus image's name, or an empty string when there is no focus
                // image.
                EventShowFocusPreviewImageStateEnabled.Request(focusImage != null ? focusImage.Name : string.Empty);
            }
            // This runs in both cases; when hiding, focusImage is still null, so the overlay is
            // updated with null.
            UpdatePreviewFocusOverlayForSecondWindow(focusImage);
        }

        /// <summary>
        /// ウィンドウメニューリストを更新する。
        /// </summary>
        /// <param name="windowMenuList">ウィンドウメニューリスト</param>
        public void ChangeMultiPreviewMenuList(DAPContextMenu[] windowMenuList, bool isMainWindowMenu)
        {
            // Existing bindings are cleared only for the main window menu; for other menus the new
            // list is bound without clearing first.
            if (isMainWindowMenu)
            {
                ClearWindowMenuBindings();
            }

            // The list is kept so that SetActiveWindow can later pass the active state to its
            // preview context menus.
            this.parentWindowMenuList = windowMenuList;
            SetWindowMenuBindings(isMainWindowMenu);
        }

        /// <summary>
        /// アクティブ状態を更新する。
        /// </summary>
        /// <param name="isActive">アクティブの場合はtrue、非アクティブの場合はfalse</param>
        public void SetActiveWindow(bool isActive)
        {
            // The property is assigned only when the value changes, so its setter does not run for
            // a repeated call with the same state.
            if (this.IsActiveWindow != isActive)
            {
                this.IsActiveWindow = isActive;
            }

            // The image bar is optional; when it exists it gets the same active state.
            if (imageBarView != null)
            {
                imageBarView.IsActiveParentWindow = isActive;
            }

            if (this.parentWindowMenuList != null)
            {
                foreach (DAPContextMenu contextMenu in this.parentWindowMenuList)
                {
                    // Only DAPPreviewContextMenu entries carry the active flag; other menu types
                    // in the list are left alone.
                    if (contextMenu is DAPPreviewContextMenu)
                    {
                        (contextMenu as DAPPreviewContextMenu).IsActiveParentWindow = isActive;
                    }
                }
            }

            // Every image controller is told the new active state, not only the focused one.
            imageControllerList.ForEach(new Action<DAPImageController>((ic) =>
            {
                ic.SetActiveWindow(isActive);
            }));
        }

        /// <summary>
        /// ナビゲーターのフレームが必要かどうかを判定する。
        /// </summary>
        /// <returns>ナビゲーターのフレームが必要な場合はtrue、不要な場合はfalse</returns>
        public bool NeedNavigatorFrame()
        {
            DAPImageController[] icList = GetImageControllersForHasFocus();
            // True only when at least one controller has focus and the first one needs zoom
            // display; an empty list yields false.
            return 0 < icList.Length && icList[0].NeedToZoomDisplay;
        }

        /// <summary>
        /// ナビゲーターのフレームの位置を更新する。
        /// </summary>
        public void UpdateNavigatorFrame()
        {
            // The loop covers only focused controllers, so the navigator frame follows the focused
            // preview.
            Array.ForEach(GetImageControllersForHasFocus(), ic =>
            {
                ic.PreviewPositionToNavigator();
            });
        }

        /// <summary>
        /// モニタープロファイルを更新する。
        /// </summary>
        /// <param name="monitorProfilePath">モニタープロファイルへのパス</param>
        /// <param name="developImage">現像する場合はtrue、現像しない場合はfalse</param>
        public void SetSystemMonitorProfile(string monitorProfilePath, bool developImage)
        {
            // Every controller gets the same profile path and develop flag, so whether previews
            // are developed again is decided per controller.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.SetSystemMonitorProfile(monitorProfilePath, developImage);
            });
        }

        /// <summary>
        /// リネーム処理がキャンセルされたときに実施したい処理を記述する。
        /// </summary>
        public void RenameCanceled()
        {
            // The cancel notice is broadcast to all image controllers.
            Array.ForEach(GetAllImageControllers(), ic =>
            {
                ic.RenameCanceled();
            });
        }

        /// <summary>
        /// 指定したサムネイルIDの画像をプレビューに含むかどうかを取得する。
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <returns>含む場合はtrue、含まない場合はfalse</returns>
        public bool HasPreviewImage(ulong thumbnailID)
        {
            // True when at least one controller is showing the image with this thumbnail ID.
            return GetImageControllersForThumbnailID(thumbnailID).Length != 0;
        }

        /// <summary>
        /// スクロールバー変更来たときに呼ぶ
        /// </summary>
        /// <param name="scroll">スクロールのインスタンス</param>
        /// <param name="offset">スクロールバーの正規化された座標</param>
        /// <param name="scrollEventType">スクロール操作の種類を表す列挙値</param>
        public void ScrollBarValueChanged(DAPImageScroll scroll, Point offset, ScrollEventType scrollEventType)
        {
            // Only the controllers placed on this scroll control are affected.
            DAPImageController[] icList = GetImageControlsOnImageScroll(scroll);
            for (int i = 0; i < icList.Length; ++i)
            {
                DAPImageController ic = icList[i];
                try
                {
                    if (scroll.IsSplitScroll)
                    {
                        // For a split scroll, NotifyPositionChanged is unsubscribed while the
                        // controller applies the offset, so the position change it raises is not
                        // handled here; the finally block subscribes it again even if the call
                        // throws.
                        ic.EventPositionChanged.Notify -= NotifyPositionChanged;
                    }
                    ic.ScrollBarValueChanged(offset, scrollEventType);
                }
                finally
                {
                    if (scroll.IsSplitScroll)
                    {
                        ic.EventPositionChanged.Notify += NotifyPositionChanged;
                    }
                }
            }

            // Instead, one position-ratio event is raised for the first controller, but only for a
            // split scroll in single preview layout while the preview window is shown.
            if (scroll.IsSplitScroll && icList.Length != 0 &&
                DAPLayoutManager.Instance.IsSinglePreviewLayout &&
                DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
            {
                EventPositionRatioChanged.Request(this, icList.First());
            }
        }

        /// <summary>
        /// 画像ビューコントローラの通知イベントを生成する。
        /// </summary>
        private void InitImageViewControllerNotifyEventHandler()
        {
            // Every event object is created here. AddImageControllerNotifyEventHandler binds to
            // their Request methods, so this must run before any controller is added.
            EventGetFocusThumbnailID = new DAPEventRequestNotifyWithResult<ulong>();
            EventGetFocusThumbnail = new DAPEventRequestNotifyWithResult<DSFImage>();
            EventGetFocusThumbnailIndex = new DAPEventRequestNotifyWithResult<int>();
            EventGetThumbnailCount = new DAPEventRequestNotifyWithResult<int>();
            EventGetSelectedThumbnailIDList = new DAPEventRequestNotifyWithResult<ulong[]>();
            EventGetSelectedThumbnailList = new DAPEventRequestNotifyWithResult<DSFImage[]>();
            EventPositionRatioChanged = new DAPEventRequestNotify<DAPImageViewController, DAPImageController>();
            EventPreviewToNavigator = new DAPEventRequestNotify<Rectangle, Rectangle, Rectangle, float, ulong>();
            EventGetPinAndCandidateThumbnail = new DAPEventRequestNotifyWithResult<Tuple<DSFImage, DSFImage>>();
            EventCopyStampSetMode = new DAPEventRequestNotify<DAPCopyStampMode>();
            EventCopyStampRadiusChanged = new DAPEventRequestNotify<int>();
            EventPartAdjustmentFeatherChanged = new DAPEventRequestNotify<int>();
            EventPartAdjustmentGroupState = new DAPEventRequestNotify<bool[], bool[]>();
            EventCopyStampCapability = new DAPEventRequestNotify<bool, bool, bool, bool, bool>();
            EventSetImageCropAreaRaitoProperty = new DAPEventRequestNotify<Rectangle, bool, bool, bool>();
            EventSmallWindowButtonSelectChanged = new DAPEventRequestNotify<bool>();
            EventPreviewMouseMove = new DAPEventRequestNotify<Point>();
            EventClickWhiteBalanceRGBGammaModeChanged = new DAPEventRequestNotify<DSFClickType>();
            EventGetClickWhiteBalanceRGBGammaMode = new DAPEventRequestNotifyWithResult<DSFClickType>();
            EventSetClickWhiteBalanceRGBGamma = new DAPEventRequestNotify<DSFClickType, DSFProcessObject, Point, bool, bool>();
            EventSetMousePointXYRGB = new DAPEventRequestNotify<bool, Point, uint, uint, uint>();
            EventCropRotateChangeArbitraryAngle = new DAPEventRequestNotify<double, Rectangle, bool, bool, bool>();
            EventGetContextMenuNomal = new DAPEventRequestNotifyWithResult<DAPWindowType, bool, Tuple<ContextMenuStrip, DAPContextMenu[]>>();
            EventGetContextMenuQct = new DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>>();
            EventGetContextMenuTrimming = new DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>>();
            EventChangePreviewFocusImage = new DAPEventRequestNotify<ulong, int>();
            EventPreviewFocusChanged = new DAPEventRequestNotify<ulong, bool>();
            EventGetSelectedSpecialMode = new DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode>();
            EventChangeSelectPreviewMode = new DAPEventRequestNotify<DAPSelectPreviewMode>();
            EventPreviewSetupCompleted = new DAPEventRequestNotify();
            EventPreviewProcessDisposed = new DAPEventRequestNotify();
            EventGetApplyTargetImageList = new DAPEventRequestNotifyWithResult<bool, DSFImage[]>();
            EventGetImageBarInfo = new DAPEventRequestNotifyWithResult<DAPImageBarInfo>();
            EventContextMenuRotateImage = new DAPEventRequestNotify<ulong, bool>();
            EventContextMenuSetCheckmark = new DAPEventRequestNotify<ulong, int>();
            EventContextMenuSetRating = new DAPEventRequestNotify<ulong, int>();
            EventContextMenuRecipeFullCopy = new DAPEventRequestNotify<ulong>();
            EventContextMenuRecipeSelectCopy = new DAPEventRequestNotify<ulong, bool>();
            EventContextMenuRecipePaste = new DAPEventRequestNotify<ulong>();
            EventContextMenuRecipeSave = new DAPEventRequestNotify<ulong>();
            EventContextMenuRecipeRead = new DAPEventRequestNotify<ulong>();
            EventContextMenuClearCropInfo = new DAPEventRequestNotify<ulong>();
            EventContextMenuRevertCropInfo = new DAPEventRequestNotify<ulong>();
            EventChangePreviewImageScale = new DAPEventRequestNotify<float>();
            EventHasFocusImage = new DAPEventRequestNotifyWithResult<ulong, bool>();
            EventShowFocusPreviewImageStateEnabled = new DAPEventRequestNotify<string>();
            EventGetSmallWindowModeState = new DAPEventRequestNotifyWithResult<bool>();
            EventChangePreviewSpecialMode = new DAPEventRequestNotify<DAPPreviewSpecialMode>();
            EventChangePreviewImageSingle = new DAPEventRequestNotify<DAPPreviewSingleType>();
            EventPreviewLayoutChanged = new DAPEventRequestNotify();
            EventIsFocusImage = new DAPEventRequestNotifyWithResult<ulong, bool>();
            EventIsSelectImage = new DAPEventRequestNotifyWithResult<ulong, bool>();
            EventGetQuickCheckPaletteRatio = new DAPEventRequestNotifyWithResult<float>();
            EventRefreshThumbnail = new DAPEventRequestNotify();
            EventChangeSystemMonitorProfile = new DAPEventRequestNotify<DAPMonitorProfileWindowType, bool>();
            EventGetSyncPreviewPositionRatio = new DAPEventRequestNotifyWithResult<DAPImageViewController, PointF>();
            EventGetSystemPropertyDataHasHEVCDecoder = new DAPEventRequestNotifyWithResult<bool>();
        }

        /// <summary>
        /// 画像コントローラの通知イベントを登録する。
        /// </summary>
        /// <param name="imageController">画像コントローラ</param>
        private void AddImageControllerNotifyEventHandler(DAPImageController imageController)
        {
            // Handlers with a Notify or Get name are handled by this class itself. The Request
            // subscriptions further down pass an image controller's event on to this controller's
            // listeners unchanged.
            imageController.EventShowScrollBar.Notify += NotifyShowScrollBar;
            imageController.EventZoomModeChanged.Notify += NotifyZoomModeChanged;
            imageController.EventPositionChanged.Notify += NotifyPositionChanged;
            imageController.EventGetPreviewSpecialMode.Notify += NotifyGetPreviewSpecialMode;
            imageController.EventGetWindowType.Notify += NotifyGetWindowType;
            imageController.EventGetContextMenuStripNomal.Notify += NotifyGetContextMenuNomal;
            imageController.EventChangePreviewFocusImage.Notify += NotifyChangePreviewFocusImage;
            imageController.EventPreviewFocusChanged.Notify += NotifyPreviewFocusChanged;
            imageController.EventGetGridVisible.Notify += GetGridVisible;
            imageController.EventGetGridInterval.Notify += GetGridInterval;
            imageController.EventGetAFFrameVisible.Notify += GetAFFrameVisible;
            imageController.EventGetAFFrameFocusOnly.Notify += GetAFFrameFocusOnly;
            imageController.EventGetPreviewPropertyRecipe.Notify += GetPreviewPropertyRecipe;
            imageController.EventGetPreviewPropertyExif.Notify += GetPreviewPropertyExif;
            imageController.EventGetPreviewControlPanel.Notify += NotifyGetPreviewControlPanel;
            imageController.EventGetPreviewDisplayType.Notify += NotifyGetPreviewDisplayType;
            imageController.EventIsActiveWindow.Notify += NotifyIsActiveWindow;
            imageController.EventCreateBeforePreviewProcess.Notify += CreateBeforePreviewProcess;
            imageController.EventChangePreviewImageScale.Notify += ChangePreviewImageScale;
            imageController.EventIsSyncPosition.Notify += NotifyIsSyncPosition;
            imageController.EventGetSyncPreviewPositionRatio.Notify += NotifyGetSyncPreviewPositionRatio;
            // Each method group binds to the event object that exists at subscription time;
            // replacing that object later does not redirect controllers that were already added.
            imageController.EventPreviewToNavigator.Notify += EventPreviewToNavigator.Request;
            imageController.EventCopyStampSetMode.Notify += EventCopyStampSetMode.Request;
            imageController.EventCopyStampRadiusChanged.Notify += EventCopyStampRadiusChanged.Request;
            imageController.EventPartAdjustmentFeatherChanged.Notify += EventPartAdjustmentFeatherChanged.Request;
            imageController.EventPartAdjustmentGroupState.Notify += EventPartAdjustmentGroupState.Request;
            imageController.EventCopyStampCapability.Notify += EventCopyStampCapability.Request;
            imageController.EventSetImageCropAreaRaitoProperty.Notify += EventSetImageCropAreaRaitoProperty.Request;
            imageController.EventCropRotateChangeArbitraryAngle.Notify += EventCropRotateChangeArbitraryAngle.Request;
            imageController.EventSmallWindowButtonSelectChanged.Notify += EventSmallWindowButtonSelectChanged.Request;
            imageController.EventPreviewMouseMove.Notify += EventPreviewMouseMove.Request;
            imageController.EventClickWhiteBalanceRGBGammaModeChanged.Notify += EventClickWhiteBalanceRGBGammaModeChanged.Request;
            imageController.EventGetClickWhiteBalanceRGBGammaMode.Notify += EventGetClickWhiteBalanceRGBGammaMode.Request;
            imageController.EventSetClickWhiteBalanceRGBGamma.Notify += EventSetClickWhiteBalanceRGBGamma.Request;
            imageController.EventSetMousePointXYRGB.Notify += EventSetMousePointXYRGB.Request;
            imageController.EventPreviewSetupCompleted.Notify += EventPreviewSetupCompleted.Request;
            imageController.EventContextMenuRotateImage.Notify += EventContextMenuRotateImage.Request;
            imageController.EventContextMenuSetCheckmark.Notify += EventContextMenuSetCheckmark.Request;
            imageController.EventContextMenuSetRating.Notify += EventContextMenuSetRating.Request;
            imageController.EventContextMenuRecipeFullCopy.Notify += EventContextMenuRecipeFullCopy.Request;
            imageController.EventContextMenuRecipeSelectCopy.Notify += EventContextMenuRecipeSelectCopy.Request;
            imageController.EventContextMenuRecipePaste.Notify += EventContextMenuRecipePaste.Request;
            imageController.EventContextMenuRecipeSave.Notify += EventContextMenuRecipeSave.Request;
            imageController.EventContextMenuRecipeRead.Notify += EventContextMenuRecipeRead.Request;
            imageController.EventContextMenuClearCropInfo.Notify += EventContextMenuClearCropInfo.Request;
            imageController.EventContextMenuRevertCropInfo.Notify += EventContextMenuRevertCropInfo.Request;
            imageController.EventGetContextMenuStripQct.Notify += EventGetContextMenuQct.Request;
            imageController.EventGetContextMenuStripTrimming.Notify += EventGetContextMenuTrimming.Request;
            imageController.EventHasFocusImage.Notify += EventHasFocusImage.Request;
            imageController.EventGetQuickCheckPaletteRatio.Notify += EventGetQuickCheckPaletteRatio.Request;
            imageController.EventRefreshThumbnail.Notify += EventRefreshThumbnail.Request;
            imageController.EventChangeSystemMonitorProfile.Notify += EventChangeSystemMonitorProfile.Request;
            imageController.EventGetFocusThumbnailIndex.Notify += EventGetFocusThumbnailIndex.Request;
            imageController.EventGetThumbnailCount.Notify += EventGetThumbnailCount.Request;
            // CanDrawToHDRView is answered by this class directly rather than passed on to an
            // outer listener.
            imageController.EventCanDrawToHDRView.Notify += CanDrawToHDRView;
            imageController.EventGetSystemPropertyDataHasHEVCDecoder.Notify += EventGetSystemPropertyDataHasHEVCDecoder.Request;
        }
    }
}
