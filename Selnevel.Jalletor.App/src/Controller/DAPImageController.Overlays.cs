/*
 * Manages the overlays drawn over the preview image, such as focus and selection frames, grid, AF
 * frames, recipe information, crop guides, file name and the partial adjustment caution. It also
 * handles scroll bar and position sync, second window placement, the monitor profile choice and
 * context menu wiring. Each overlay type goes through a find-or-create step (CreateOverlay) or a
 * find-and-remove step (RemoveOverlay), and both look it up on this.Image through ExistsOverlay.
 * The Set methods choose which overlay type to add or remove from their flags and then invalidate
 * this.Image so it repaints. Outside state is read, and changes are reported, through the
 * Event*.Request calls.
 */
namespace Selnevel.Jalletor.App.Controller
{
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.App.View.Layout;
    using Selnevel.Jalletor.Dsf;
    using Selnevel.Jalletor.Dsf.Image;
    using Selnevel.Jalletor.Dsf.Image.Preview;
    using Selnevel.Jalletor.Dsf.Utility;
    using Selnevel.Jalletor.App.View.View.ImagePreview;
    using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
    using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View.CustomControl;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DAPImageController : IDisposable
    {
        /// <summary>スクロールバー表示と位置の同期更新</summary>
        private void UpdateSyncScrollBarPosition(bool showScrollBar, bool syncPosition)
        {
            // The write lock is tried with a zero timeout, so the method returns at once when
            // another thread holds it. This skips one sync update instead of blocking the caller.
            try
            {
                if (!this.showScrollBarLock.TryEnterWriteLock(TimeSpan.Zero))
                {
                    return;
                }
            }
            catch (System.Threading.LockRecursionException)
            {
                // The lock throws LockRecursionException when the same thread calls again while it
                // already holds the lock. That nested call is dropped instead of failing.
                return;
            }

            // The early returns above happen before this try, so the finally below only runs after
            // the lock was actually entered.
            try
            {
                // The scroll bar is shown only when the caller asks for it and zoom display is
                // needed. For example, showScrollBar true with NeedToZoomDisplay false still hides
                // it.
                this.EventShowScrollBar.Request(this, showScrollBar && this.NeedToZoomDisplay);
                // Without development parameters there are no rectangles to report. The finally
                // still releases the lock on this return.
                if (!this.ExistsPreviewDevelopParam)
                {
                    return;
                }

                var param = this.PreviewProcess.DevelopmentParameter;
                // The last preview rect is refreshed first, so the position notification that
                // follows carries the current movable rect, display rect and action.
                param.UpdateLastPreviewRect();
                this.EventPositionChanged.Request(this, param.MovableRect, param.PreviewDisplayRect, param.PreviewAction, false);
            }
            finally
            {
                this.showScrollBarLock.ExitWriteLock();
            }
        }

        /// <summary>セカンドウィンドウ用パラメータ設定</summary>
        private void SetParameterForSecondWindow()
        {
            // Fit is switched off, the scale is set to 100%, and both rectangles are cleared.
            // UpdateMovableZoomImageRect then rebuilds them, and the overlays are updated
            // afterwards so they see the new rectangles.
            var param = this.PreviewProcess.DevelopmentParameter;
            param.PreviewImageFit = false;
            param.PreviewImageRatio = JALLETORPreviewRegistryScales.Scale100;
            param.MovableRect = Rectangle.Empty;
            param.ZoomImageRect = Rectangle.Empty;
            this.UpdateMovableZoomImageRect();
            this.UpdateOverlayPreviewProcess(this.PreviewProcess);

            // Centers the image on the default center point. For example, center (800, 450) and a
            // 400x300 image give location (600, 300). Integer division drops the half pixel for
            // odd sizes, so a width of 401 subtracts 200.
            var location = new Point(
                this.SecondWindowDefaultCenterPoint.X - this.Image.Width / 2,
                this.SecondWindowDefaultCenterPoint.Y - this.Image.Height / 2);
            param.PreviewDisplayRect = new Rectangle(location, this.Image.Size);
            // Correction runs after the centered rectangle is assigned, so it applies to that
            // rectangle.
            param.CorrectPreviewRect();
            // Clears any pending preview action so the new placement is not treated as part of
            // one.
            param.PreviewAction = DSFPreviewActionType.None;
        }

        /// <summary>プレビュー位置の比率を保存</summary>
        private void SavePreviewPositionRatio()
        {
            // The ratio defaults to the image center (0.5, 0.5). It is replaced by the synced
            // ratio only when position sync is on.
            float ratioX = 0.5f;
            float ratioY = 0.5f;
            if (this.EventIsSyncPosition.Request())
            {
                var ratio = this.EventGetSyncPreviewPositionRatio.Request(this);
                ratioX = ratio.X;
                ratioY = ratio.Y;
            }

            this.PreviewProcess.DevelopmentParameter.LastPreviewPositionRatio = new PointF(ratioX, ratioY);
        }

        /// <summary>システムモニタープロファイルの切り替え</summary>
        private void ChangeSystemMonitorProfile()
        {
            // PreviewMulti maps to Multi in multi layout and to Single in thumbnail layout, with
            // Multi winning if both layout flags are true. PreviewMulti with neither layout falls
            // through to None, as does any unlisted window type.
            var windowType = this.EventGetWindowType.Request();
            DAPMonitorProfileWindowType profileType;
            if (windowType == DAPWindowType.PreviewMulti && DAPLayoutManager.Instance.IsMultiLayout)
            {
                profileType = DAPMonitorProfileWindowType.Multi;
            }
            else if (windowType == DAPWindowType.PreviewMulti && DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                profileType = DAPMonitorProfileWindowType.Single;
            }
            else if (windowType == DAPWindowType.SecondWindow)
            {
                profileType = DAPMonitorProfileWindowType.SecondWindow;
            }
            else if (windowType == DAPWindowType.PreviewSingle)
            {
                profileType = DAPMonitorProfileWindowType.Single;
            }
            else
            {
                profileType = DAPMonitorProfileWindowType.None;
            }

            this.EventChangeSystemMonitorProfile.Request(profileType, false);
        }

        /// <summary>オーバーレイ作成</summary>
        private void CreateOverlay<T>(Action<T> postCreateAction = null) where T : IDAPImageOverlay, new()
        {
            // This is find-or-create, so repeated calls never add a second overlay of the same
            // type. postCreateAction runs on both new and existing overlays, which lets callers
            // re-apply settings on every call.
            T overlay = this.ExistsOverlay<T>();
            if (overlay == null)
            {
                overlay = new T();
                this.Image.AddOverlay(overlay);
            }

            if (postCreateAction != null)
            {
                postCreateAction(overlay);
            }
        }

        /// <summary>オーバーレイ削除</summary>
        private void RemoveOverlay<T>(Action<T> preRemoveAction = null) where T : IDAPImageOverlay
        {
            // Does nothing when no overlay of this type exists. preRemoveAction runs while the
            // overlay is still attached to the image.
            T overlay = this.ExistsOverlay<T>();
            if (overlay != null)
            {
                if (preRemoveAction != null)
                {
                    preRemoveAction(overlay);
                }

                this.Image.RemoveOverlay(overlay);
            }
        }

        /// <summary>オーバーレイ取得</summary>
        private T ExistsOverlay<T>() where T : IDAPImageOverlay
        {
            // With no image this returns default(T), and callers treat that as "no overlay".
            if (this.Image == null)
            {
                return default(T);
            }

            return (T)this.Image.FindOverlay<T>();
        }

        /// <summary>オーバーレイのプレビュープロセス更新</summary>
        private void UpdateOverlayPreviewProcess(DSFPreviewProcess previewProcess)
        {
            // The recipe overlay's difference list is refreshed before the image updates its
            // overlays, so the recipe overlay updates with current data.
            this.UpdateRecipeOverlayDifferentPropertyIDList();
            this.Image.UpdateOverlay(previewProcess);
        }

        /// <summary>フォーカス枠オーバーレイ更新</summary>
        private void UpdateFocusFrameOverlay()
        {
            // Re-applies the focus state in in-image mode, creating or removing the in-image focus
            // frame to match.
            var focus = this.GetFocusState(true);
            this.SetFocusFrameOverlay(focus, true);
        }

        /// <summary>フォーカス枠オーバーレイ設定</summary>
        private void SetFocusFrameOverlay(bool focus, bool inImageFocus)
        {
            // inImageFocus chooses between the in-image and in-preview frame types, and only that
            // type is touched. The in-image frame is visible only when a preview image exists and
            // is not marked invalid.
            if (inImageFocus)
            {
                if (focus)
                {
                    this.CreateOverlay<DAPFocusFrameInImageOverlay>(o =>
                    {
                        o.Visible = this.ExistsPreviewImage && !((DSFProcessObject)this.PreviewProcess).IsInvalidImage;
                    });
                }
                else
                {
                    this.RemoveOverlay<DAPFocusFrameInImageOverlay>(null);
                }
            }
            else if (focus)
            {
                this.CreateOverlay<DAPFocusFrameInPreviewOverlay>(null);
            }
            else
            {
                this.RemoveOverlay<DAPFocusFrameInPreviewOverlay>(null);
            }

            // The image is repainted whether the frame was added, refreshed or removed.
            this.Image.Invalidate();
        }

        /// <summary>選択枠オーバーレイ更新</summary>
        private void UpdateSelectFrameOverlay()
        {
            // The current presence of the in-image selection overlay is used as the select state.
            // An existing overlay has its visibility re-evaluated, and none is created when it is
            // absent.
            var select = this.ExistsOverlay<DAPSelectFrameInImageOverlay>() != null;
            this.SetSelectFrameOverlay(select, true);
        }

        /// <summary>選択枠オーバーレイ設定</summary>
        private void SetSelectFrameOverlay(bool select, bool inImageSelect)
        {
            // This follows the same rules as SetFocusFrameOverlay, using the selection frame
            // types.
            if (inImageSelect)
            {
                if (select)
                {
                    this.CreateOverlay<DAPSelectFrameInImageOverlay>(o =>
                    {
                        o.Visible = this.ExistsPreviewImage && !((DSFProcessObject)this.PreviewProcess).IsInvalidImage;
                    });
                }
                else
                {
                    this.RemoveOverlay<DAPSelectFrameInImageOverlay>(null);
                }
            }
            else if (select)
            {
                this.CreateOverlay<DAPSelectFrameInPreviewOverlay>(null);
            }
            else
            {
                this.RemoveOverlay<DAPSelectFrameInPreviewOverlay>(null);
            }

            this.Image.Invalidate();
        }

        /// <summary>グリッドオーバーレイ設定</summary>
        private void SetGridOverlay(bool visible, int interval)
        {
            // Without a preview process nothing changes and no repaint is requested.
            if (!this.ExistsPreviewProcess)
            {
                return;
            }

            // The grid needs the visible flag plus both display permissions. Otherwise it is
            // removed. The interval is applied to a new or an existing grid overlay alike.
            if (visible && this.CanPreviewOptionDisplay && this.CanGridOverlayDisplay)
            {
                this.CreateOverlay<DAPGridOverlay>(o =>
                {
                    o.GridInterval = interval;
                });
            }
            else
            {
                this.RemoveOverlay<DAPGridOverlay>(null);
            }

            this.Image.Invalidate();
        }

        /// <summary>AFフレームオーバーレイ設定</summary>
        private void SetAFFrameOverlay(bool visible, bool drawFrameFocusOnly)
        {
            // When shown, the AF overlay is refreshed from the current preview process on every
            // call. It is told whether quick check mode is active.
            if (visible && this.CanAFFrameOverlayDisplay)
            {
                this.CreateOverlay<DAPAFFrameOverlay>(o =>
                {
                    o.Update(this.PreviewProcess);
                    o.DrawFrameFocusOnly = drawFrameFocusOnly;
                    o.IsQuickCheckMode = DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck;
                });
            }
            else
            {
                this.RemoveOverlay<DAPAFFrameOverlay>(null);
            }

            this.Image.Invalidate();
        }

        /// <summary>撮影情報オーバーレイ更新</summary>
        public void UpdatePreviewPropertyOverlay()
        {
            // Reads the current shooting info setting and applies it through
            // SetPreviewPropertyOverlay.
            var previewPropertyType = this.GetPreviewPropertyState();
            this.SetPreviewPropertyOverlay(previewPropertyType);
        }

        /// <summary>撮影情報オーバーレイ設定</summary>
        private void SetPreviewPropertyOverlay(DAPPreviewPropertyType previewPropertyType)
        {
            try
            {
                // When preview options can't be displayed, both recipe and Exif overlays are
                // removed. The finally still repaints after this return.
                if (!this.CanPreviewOptionDisplay)
                {
                    this.RemoveOverlay<DAPRecipeOverlay>(null);
                    this.RemoveOverlay<DAPExifOverlay>(null);
                    return;
                }

                // None removes both overlays. Any other value only creates or refreshes the recipe
                // overlay, and the Exif overlay is not created here.
                if (previewPropertyType == DAPPreviewPropertyType.None)
                {
                    this.RemoveOverlay<DAPRecipeOverlay>(null);
                    this.RemoveOverlay<DAPExifOverlay>(null);
                }
                else
                {
                    this.CreateOverlay<DAPRecipeOverlay>(o =>
                    {
                        o.GetPreviewPropertyRecipe = this.EventGetPreviewPropertyRecipe.Request;
                        // CreateOverlay has already attached the overlay before this action runs,
                        // so the list update finds it through ExistsOverlay before o.Update reads
                        // the list.
                        this.UpdateRecipeOverlayDifferentPropertyIDList();
                        o.Update(this.PreviewProcess);
                        // Existence and visibility are separate: the overlay can stay attached
                        // while hidden.
                        o.Visible = this.CanPreviewPropertyOverlayDisplay;
                    });
                }

                // The HDR view is repainted as well when one is present.
                if (this.hdrViewController != null)
                {
                    this.hdrViewController.Invalidate();
                }
            }
            finally
            {
                // In the finally, the image repaints even after the early return or an exception.
                this.Image.Invalidate();
            }
        }

        /// <summary>レシピオーバーレイの変更項目リスト更新</summary>
        public void UpdateRecipeOverlayDifferentPropertyIDList()
        {
            if (!this.ExistsPreviewProcess)
            {
                return;
            }

            var recipeOverlay = this.ExistsOverlay<DAPRecipeOverlay>();
            if (recipeOverlay != null)
            {
                // The list is cleared first. If there is no before image or the comparison fails,
                // it stays empty instead of keeping old IDs.
                recipeOverlay.differentPropertyIDList.Clear();
                recipeOverlay.preFocusedImage = this.preFocusedImage;
                // The before image is disposed by the using block once the comparison is done. A
                // null result skips the comparison.
                using (DSFImageObject beforeImage = this.EventCreateBeforePreviewProcess.Request())
                {
                    if (beforeImage != null)
                    {
                        List<uint> idList;
                        IntPtr jalletorImage = beforeImage.JalletorImage;
                        // Compares the current preview process with the before image's handle. The
                        // ID list replaces the overlay's list only when the result code is OK.
                        uint result = this.PreviewProcess.GetDifferentPropertyIDEx(jalletorImage, out idList);
                        if (DPPMWare.IsOK(result))
                        {
                            recipeOverlay.differentPropertyIDList = idList;
                        }
                    }
                }
            }
        }

        /// <summary>特殊モード時のオーバーレイ更新</summary>
        private void UpdatePreviewSpecialModeOverlay(DAPPreviewSpecialMode specialMode)
        {
            // In crop/rotate mode the regular grid is removed and the crop overlay draws its own
            // grid. Both steps run under overlayLock.
            if (specialMode == DAPPreviewSpecialMode.CropRotate)
            {
                lock (this.overlayLock)
                {
                    this.RemoveOverlay<DAPGridOverlay>(null);
                    this.CreateOverlay<DAPCropOverlay>(o =>
                    {
                        o.DrawBorderLine = this.drawBorderLine;
                        o.DrawGrid = this.drawGrid;
                        // An opacity of 0 turns opacity drawing off, so outerCropRectOpacity 0
                        // gives DrawOpacity false.
                        o.DrawOpacity = this.outerCropRectOpacity != 0;
                        o.GridDistance = this.cropGridInterval;
                        o.Opacity = this.outerCropRectOpacity;
                        o.IsCropSetting = false;
                        // This is an exact comparison, so any nonzero angle, however small, gives
                        // false.
                        o.IsArbitraryAngleZero = this.arbitraryAngle == 0d;
                        o.Update(this.PreviewProcess);
                    });
                }
            }
            else
            {
                // Outside crop/rotate the grid is restored from the current grid settings through
                // SetGridOverlay, which may still remove it, and then the crop overlay is removed.
                var gridVisible = this.EventGetGridVisible.Request();
                var gridInterval = this.EventGetGridInterval.Request();
                this.SetGridOverlay(gridVisible, gridInterval);
                this.RemoveOverlay<DAPCropOverlay>(null);
            }

            // In quick check mode the stored quick check flag decides alone. Otherwise the AF
            // frame needs special mode None and the AF setting on. For example, Brush mode outside
            // quick check gives false, so the AF overlay is removed.
            bool afFrameVisible = DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck
                ? this.visibleAFFrameOnQuickCheckMode
                : specialMode == DAPPreviewSpecialMode.None && this.EventGetAFFrameVisible.Request();
            bool afFrameFocusOnly = this.EventGetAFFrameFocusOnly.Request();
            this.SetAFFrameOverlay(afFrameVisible, afFrameFocusOnly);

            // The circle cursor overlay is kept only in CopyStamp and Brush modes. It is removed
            // in the others and never created here.
            if (specialMode != DAPPreviewSpecialMode.CopyStamp && specialMode != DAPPreviewSpecialMode.Brush)
            {
                this.RemoveOverlay<DAPCopyStampCircleCursorOverlay>(null);
            }

            this.Image.Invalidate();
        }

        /// <summary>ファイル名オーバーレイ更新</summary>
        public void UpdateFileNameOverlay(int focusIndex, int thumbnailCount, string fileName)
        {
            // The hide timer is stopped before the overlay update and started again after it, so
            // each call restarts its countdown.
            this.fileNameHideTimer.Stop();
            this.CreateOverlay<DAPFileNameOverlay>(o =>
            {
                // The file name is drawn only in full screen quick check. The index, count and
                // name are stored in every layout.
                o.DrawFileName = DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck && DAPLayoutManager.Instance.IsFullScreen;
                o.FileName = fileName;
                o.FocusIndex = focusIndex;
                o.ThumbnailCount = thumbnailCount;
            });
            this.fileNameHideTimer.Start();
            this.Image.Invalidate();
        }

        /// <summary>部分調整の注意表示更新</summary>
        public void UpdatePartAdjustmentCaution(bool isDisplay)
        {
            // Showing the caution restarts the hide timer the same way as the file name overlay.
            // The text is drawn only while the special mode is Brush.
            if (isDisplay)
            {
                this.partAdjustmentHideTimer.Stop();
                this.CreateOverlay<DAPPartAdjustmentOverlay>(o =>
                {
                    o.DrawPartAdjustmentCaution = this.EventGetPreviewSpecialMode.Request() == DAPPreviewSpecialMode.Brush;
                    o.PartAdjustmentCaution = DAPStrings.Properties.Resources.LOCAL1422;
                });
                this.partAdjustmentHideTimer.Start();
                this.Image.Invalidate();
                return;
            }

            // Hiding stops the timer and removes the overlay. This branch requests no repaint.
            this.partAdjustmentHideTimer.Stop();
            this.RemoveOverlay<DAPPartAdjustmentOverlay>(null);
        }

        /// <summary>HDRビュー表示更新</summary>
        public void UpdateVisibleHDRView(bool visibleHDRView)
        {
            // Without an HDR view controller the flag is ignored.
            if (this.hdrViewController != null)
            {
                this.hdrViewController.EnableAutoUpdateVisible = visibleHDRView;
            }
        }

        /// <summary>HDRアイコン表示更新</summary>
        public void UpdateVisibleHDRIcon(bool visibleHDRIcon)
        {
            this.VisibleHDRIcon = visibleHDRIcon;
        }

        /// <summary>コンテキストメニューセットアップ</summary>
        private void SetupContextMenu()
        {
            // Each of the three menus is created when its info or its item list is missing.
            // Creation can leave the info null, so a later call tries again.
            if (this.contextMenuInfoNomal == null || this.contextMenuInfoNomal.Item2 == null)
            {
                // 通常時コンテキストメニューを作成
                this.CreateContextMenuNormal();
            }

            if (this.contextMenuInfoQct == null || this.contextMenuInfoQct.Item2 == null)
            {
                // QCTメニューを作成
                this.CreateContextMenuQct();
            }

            if (this.contextMenuInfoTrimming == null || this.contextMenuInfoTrimming.Item2 == null)
            {
                // トリミング時コンテキストメニューを作成
                this.CreateContextMenuTrimming();
            }

            // SetContextMenu runs when at least one menu info exists, even if that info has no
            // item list.
            if (this.contextMenuInfoNomal == null && this.contextMenuInfoQct == null && this.contextMenuInfoTrimming == null)
            {
                return;
            }

            this.SetContextMenu();
        }

        /// <summary>通常コンテキストメニュー作成</summary>
        private void CreateContextMenuNormal()
        {
            // コンテキストメニューストリップとメニュー項目を取得
            var info = this.EventGetContextMenuStripNomal.Request();
            // The info is stored even when it or its item list is null, so SetupContextMenu sees
            // it as missing and retries next time.
            this.contextMenuInfoNomal = info;
            if (info == null || info.Item2 == null)
            {
                return;
            }
            // Each item is handled by its type. Second window, control panel and scale menu items
            // are kept for later use. Rotate, checkmark, rating and recipe items get click
            // handlers, and every level of one kind shares the same handler.
            foreach (var menu in info.Item2)
            {
                if (menu is DAPContextMenuOpenSecondWindow)
                {
                    this.openSecondWindowMenuNormal = menu as DAPContextMenuOpenSecondWindow;
                }
                else if (menu is DAPContextMenuVisiblePreviewControlPanel)
                {
                    this.previewControlPanelMenu = menu as DAPContextMenuVisiblePreviewControlPanel;
                }
                else if (menu is DAPContextMenuPreviewImageSize)
                {
                    // The size binding is made only when a preview control panel is available. The
                    // bound property name comes from the member expression.
                    var ipc = this.EventGetPreviewControlPanel.Request();
                    if (ipc != null)
                    {
                        (menu as DAPContextMenuPreviewImageSize).SetPreviewScaleBinding(ipc, ipc.GetMemberName(m => m.PreviewImageScale));
                    }
                }
                else if (menu is DAPContextMenuRotate)
                {
                    (menu as DAPContextMenuRotate).LeftClick = this.NotifyContextMenuRotateImage;
                    (menu as DAPContextMenuRotate).RightClick = this.NotifyContextMenuRotateImage;
                }
                else if (menu is DAPContextMenuCheckmark)
                {
                    (menu as DAPContextMenuCheckmark).CheckmarkNoneClick = this.NotifyContextMenuSetCheckmark;
                    (menu as DAPContextMenuCheckmark).Checkmark1Click = this.NotifyContextMenuSetCheckmark;
                    (menu as DAPContextMenuCheckmark).Checkmark2Click = this.NotifyContextMenuSetCheckmark;
                    (menu as DAPContextMenuCheckmark).Checkmark3Click = this.NotifyContextMenuSetCheckmark;
                    (menu as DAPContextMenuCheckmark).Checkmark4Click = this.NotifyContextMenuSetCheckmark;
                    (menu as DAPContextMenuCheckmark).Checkmark5Click = this.NotifyContextMenuSetCheckmark;
                }
                else if (menu is DAPContextMenuRating)
                {
                    (menu as DAPContextMenuRating).RatingNoneClick = this.NotifyContextMenuSetRating;
                    (menu as DAPContextMenuRating).Rating1Click = this.NotifyContextMenuSetRating;
                    (menu as DAPContextMenuRating).Rating2Click = this.NotifyContextMenuSetRating;
                    (menu as DAPContextMenuRating).Rating3Click = this.NotifyContextMenuSetRating;
                    (menu as DAPContextMenuRating).Rating4Click = this.NotifyContextMenuSetRating;
                    (menu as DAPContextMenuRating).Rating5Click = this.NotifyContextMenuSetRating;
                    (menu as DAPContextMenuRating).RatingRejectClick = this.NotifyContextMenuSetRating;
                }
                else if (menu is DAPContextMenuRecipe)
                {
                    (menu as DAPContextMenuRecipe).RecipeFullCopyClick = this.NotifyContextMenuRecipeFullCopy;
                    (menu as DAPContextMenuRecipe).RecipeSelectCopyQuickClick = this.NotifyContextMenuRecipeSelectCopyQuick;
                    (menu as DAPContextMenuRecipe).RecipeSelectCopyClick = this.NotifyContextMenuRecipeSelectCopy;
                    (menu as DAPContextMenuRecipe).RecipePasteClick = this.NotifyContextMenuRecipePaste;
                    (menu as DAPContextMenuRecipe).RecipeSaveClick = this.NotifyContextMenuRecipeSave;
                    (menu as DAPContextMenuRecipe).RecipeReadClick = this.NotifyContextMenuRecipeRead;
                }
                else if (menu is DAPContextMenuSecondWindowScale)
                {
                    this.secondWindowScaleMenu = menu as DAPContextMenuSecondWindowScale;
                }
                else if (menu is DAPContextMenuPreviewExtraOption)
                {
                    // Grid, AF frame, highlight/shadow warning and shooting info toggles are bound
                    // to the control panel's properties. They are skipped when no panel is
                    // available.
                    var ipc = this.EventGetPreviewControlPanel.Request();
                    if (ipc != null)
                    {
                        (menu as DAPContextMenuPreviewExtraOption).SetGridBinding(ipc, ipc.GetMemberName(m => m.GridVisible));
                        (menu as DAPContextMenuPreviewExtraOption).SetAFFrameBinding(ipc, ipc.GetMemberName(m => m.AFFrameVisible));
                        (menu as DAPContextMenuPreviewExtraOption).SetWarningHighlightShadowBinding(ipc, ipc.GetMemberName(m => m.WarningHighlightShadowVisible));
                        (menu as DAPContextMenuPreviewExtraOption).SetPreviewPropertyBinding(ipc, ipc.GetMemberName(m => m.PreviewPropertyVisible));
                    }
                }
            }

            // After wiring, the menus are brought in line with the window's active state. This is
            // reached only when the item list exists.
            var isActive = this.EventIsActiveWindow.Request();
            this.SetActiveWindow(isActive);
        }
    }
}
