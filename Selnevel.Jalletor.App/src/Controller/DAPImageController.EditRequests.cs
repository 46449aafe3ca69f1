/*
 * Handles edit requests from the preview view for one image: crop and rotate, copy stamp and
 * brush, part adjustment groups and layers, display mode, and mapping mouse positions into image
 * coordinates. Most methods first check that a preview process or its development parameters
 * exist. They then call into PreviewProcess, push the result into overlays such as DAPCropOverlay
 * or DAPCopyStampCircleCursorOverlay, and invalidate Image so it repaints. Other parts of the app
 * learn of changes through Event...Request calls rather than direct references. Crop edits share
 * CropRect, CropRectRatio and the center and draw offsets, and CalcMousePointInImage is the common
 * step that turns preview pixels into image positions.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Dsf;
using Selnevel.Dsf.Image;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.App.View.View.ImagePreview.Overlay.DAPOverlay;

namespace Selnevel.Jalletor.App.Controller
{
    public partial class DAPImageController : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// When setPoint is true the requested rectangle goes through CropRotateAdjustXY, otherwise
        /// through CropRotateAdjustWH. The adjusted rectangle replaces CropRect. The crop center,
        /// the overlay's crop area and the repaint then follow in that order, because each reads
        /// the new CropRect. Finally it raises the ratio property event without asking for a ratio
        /// index update.
        /// </summary>
        public void CropRotateSetCropRect(bool setPoint, Rectangle newCropRect, bool isChanging)
        {
            if (!ExistsPreviewImage) return;

            var recalculateCropRect = Rectangle.Empty;
            if (setPoint)
                PreviewProcess.CropRotateAdjustXY(CropRect, newCropRect, out recalculateCropRect);
            else
                PreviewProcess.CropRotateAdjustWH(CropRect, newCropRect, out recalculateCropRect);

            CropRect = recalculateCropRect;
            UpdateCropCenterPoint();
            UpdateCropOverlayImageCropArea();
            Image.Invalidate();

            SetImageCropAreaRaitoProperty(IsUserCrop, isChanging, false);
        }

        /// <summary>
        /// Reports whether the crop-rotate info for the current arbitraryAngle says a user crop
        /// rectangle is in use. It returns false when there is no preview process or the query
        /// fails. The size and default rectangle outputs are discarded.
        /// </summary>
        public bool CropRotateIsUserCrop()
        {
            if (!ExistsPreviewProcess) return false;

            var defaultSize = Size.Empty;
            var defaultMinSize = Size.Empty;
            var defaultCropRect = Rectangle.Empty;
            var useCropRect = false;
            var result = PreviewProcess.CropRotateGetCropRotateInfo(arbitraryAngle, out defaultSize,
                out defaultMinSize, out defaultCropRect, out useCropRect);
            if (!DPPMWare.IsOK(result)) return false;

            return useCropRect;
        }

        public void CropRotateChangeArbitraryAngle(double arbitraryAngle, bool isChanging, bool isUpdateValue)
        {
            // The angle is stored before the process check so the field keeps the latest value
            // even with no preview process. The crop overlay only needs to know whether the angle
            // is exactly zero.
            this.arbitraryAngle = arbitraryAngle;
            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
                overlay.IsArbitraryAngleZero = arbitraryAngle == 0;
            if (!ExistsPreviewProcess) return;

            // The rotated image is reprocessed only while the angle is still changing. The offset
            // updates run in every case: origin offset first, then draw point, then center offset,
            // before the change is broadcast.
            if (isChanging)
                CropRotateProcessCropRotateImageEx(true, true);

            UpdateOriginImageOffset();
            UpdateDrawImagePoint();
            UpdateCenterPointOffset();
            EventCropRotateChangeArbitraryAngle.Request(arbitraryAngle, CropRect, IsUserCrop, isChanging, isUpdateValue);
        }

        public void CropRotateEnableBorderLine(bool enable)
        {
            // The flag is stored even without a preview process; the overlay is updated and
            // repainted only when one exists.
            drawBorderLine = enable;
            if (!ExistsPreviewProcess) return;

            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
            {
                overlay.DrawBorderLine = drawBorderLine;
                Image.Invalidate();
            }
        }

        public void CropRotateOuterCropRectOpacity(int opacity)
        {
            // Converts a 0 to 100 percentage to a 0 to 255 alpha, truncating, so 50 gives 127. An
            // opacity of 0 turns opacity drawing off in the overlay instead of drawing a fully
            // transparent fill.
            outerCropRectOpacity = (int)(opacity * (255 / 100.0f));
            if (!ExistsPreviewProcess) return;

            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
            {
                overlay.DrawOpacity = outerCropRectOpacity != 0;
                overlay.Opacity = outerCropRectOpacity;
                Image.Invalidate();
            }
        }

        public void CropRotateEnableGrid(bool enable)
        {
            // As with the other crop display settings, the field is updated first and the overlay
            // only when a preview process and crop overlay exist.
            drawGrid = enable;
            if (!ExistsPreviewProcess) return;

            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
            {
                overlay.DrawGrid = drawGrid;
                Image.Invalidate();
            }
        }

        public void CropRotateGridDistance(int interval)
        {
            // The interval is kept in cropGridInterval and passed unchanged to the overlay's
            // GridDistance.
            cropGridInterval = interval;
            if (!ExistsPreviewProcess) return;

            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
            {
                overlay.GridDistance = cropGridInterval;
                Image.Invalidate();
            }
        }

        /// <summary>
        /// Scrolls the preview so the crop area's center sits at the center of the Image panel.
        /// centerPointOffset is shifted by the difference between the panel center and the current
        /// crop center. The crop center and draw point are then recomputed, and the back buffer is
        /// rebuilt at the new draw position before the overlay and repaint.
        /// </summary>
        public void ShowCropAreaCenter()
        {
            if (!ExistsPreviewProcess) return;

            UpdateCropCenterPoint();

            var panelCenter = Image.Bounds.CenterPoint();
            var diff = panelCenter.Subtraction(CropCenterPoint);
            centerPointOffset = new PointF(centerPointOffset.X + diff.X, centerPointOffset.Y + diff.Y);
            UpdateCropCenterPoint();
            UpdateDrawImagePoint();

            var drawRect = new Rectangle(drawImagePoint, PreviewProcess.PreviewSize);
            Image.UpdateBackBuffer(PreviewProcess, drawRect);
            UpdateCropOverlayImageCropArea();
            Image.Invalidate();
        }

        public Rectangle PreviewDrawRect(Size imageSize, JALLETORSplitPaddingType paddingType, int paddingSize)
        {
            // Without development parameters there is nothing to lay out, so an empty rectangle is
            // returned.
            if (!ExistsPreviewDevelopParam) return Rectangle.Empty;

            //Zoom (100%以下, Ratioに関わらず)
            if (!PreviewProcess.DevelopmentParameter.PreviewImageFit)
                return CalcImageDrawZoomRect(imageSize);

            //Zoom (100%以上, ExtentとFillのRatio時)
            //Zoom (100%以上, FitのRatio時)
            //Fit (Ratioに関わらず)
            return CalcImageDrawFitRect(imageSize, paddingType, paddingSize);
        }

        /// <summary>
        /// Switching to the same mode does nothing. The mouse event handler is recreated only on a
        /// change between None and any other mode. A change between two non-None modes keeps the
        /// existing handler.
        /// </summary>
        public void CopyStampModeChanged(DAPCopyStampMode mode)
        {
            if (mode == CopyStampMode)
                return;

            if ((CopyStampMode == DAPCopyStampMode.None && mode != DAPCopyStampMode.None)
                || (CopyStampMode != DAPCopyStampMode.None && mode == DAPCopyStampMode.None))
            {
                var previewSpecialMode = mode != DAPCopyStampMode.None
                                            ? DAPPreviewSpecialMode.Brush
                                            : DAPPreviewSpecialMode.None;
                mouseEventIF = DAPPreviewMouseEvent.CreatePreviewMouseEvent(previewSpecialMode, this, ref mouseEventIF);
            }

            CopyStampMode = mode;
            // Leaving copy stamp mode restores the pan cursor when the image can be zoomed and
            // moved, otherwise the default cursor, on the UI thread. Entering a mode sends a
            // synthetic MouseMove with no event data so the handler can set its own cursor.
            if (mode == DAPCopyStampMode.None)
                Image.BeginInvokeIfRequired(() =>
                {
                    if (NeedToZoomDisplay && EnableChangeImageRatio)
                        Image.Cursor = DAPCursors.MoveImageCursor;
                    else
                        Image.Cursor = Cursors.Default;
                });
            else
                mouseEventIF.MouseMove(null);

            if ((DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.PreviewMulti)
                || (DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.PreviewSingle))
            {
                Image.Focus();
            }

            // Copy stamp uses its own radius and a feather of -1, while brush special mode uses
            // the brush radius and feather, for example 30 and 10.
            var radius = copyStampRadius;
            var feather = -1;
            if (DAPPreviewSpecialMode.Brush == EventGetPreviewSpecialMode.Request())
            {
                radius = brushRadius;
                feather = brushFeather;
            }
            SetCopyStampCursorOverlayAtModeAndRadiusChanged(CopyStampMode, radius, feather);

            if (Image.ExistsOverlay())
            {
                var view = DAPLayoutManager.Instance.ToolPaletteBrushView;
                // While in part adjustment mode with the cursor over the brush tool palette, the
                // overlay mouse info and the refresh are skipped.
                if (isPartAdjustmentMode && IsMouseCursorInControl(view))
                    return;
        
                Image.UpdateOverlayMousePositionInfo();
                Image.Refresh();
                return;
            }
            else
            {
                Image.Refresh();
            }
        }

        /// <summary>
        /// Compares in screen coordinates: the control's client area is mapped to the screen and
        /// tested against the current cursor position.
        /// </summary>
        public bool IsMouseCursorInControl(Control ctrl)
        {
            var pt = Control.MousePosition;
            var rc = ctrl.ClientRectangle;
            return ctrl.RectangleToScreen(rc).Contains(pt);
        }
      
        /// <summary>
        /// Marks the circle cursor as failed or not, and repaints whenever Image exists, even
        /// without the overlay.
        /// </summary>
        public void SetCopyStampCursorOverlayFailState(bool failed)
        {
            var overlay = ExistsOverlay<DAPCopyStampCircleCursorOverlay>();
            if (overlay != null)
                overlay.Failed = failed;

            if (Image != null)
                Image.Invalidate();
        }

        /// <summary>
        /// Only stores the flag; nothing is sent to the preview process here.
        /// </summary>
        public void CopyStampFixedPosition(bool isFixedPosition)
        {
            if (copyStampEnableFixedPosition != isFixedPosition)
                copyStampEnableFixedPosition = isFixedPosition;
        }

        /// <summary>
        /// The mask is rebuilt with the copy stamp radius each time the type is set and a preview
        /// process exists.
        /// </summary>
        public void CopyStampSetType(bool useBrush)
        {
            if (copyStampUseBrush != useBrush)
                copyStampUseBrush = useBrush;
            if (!ExistsPreviewProcess) return;
      
            PreviewProcess.CopyStampSetMask(copyStampUseBrush, copyStampRadius);
        }

        /// <summary>
        /// Computes the new radius from the radius that is current for the mode, for example
        /// brushRadius 20 plus 5 gives 25 in brush mode. It does not store it, only raises the
        /// radius changed event.
        /// </summary>
        public void CopyStampIncrementRadius(int incrementValue)
        {
            var radius = copyStampRadius + incrementValue;
            if (DAPPreviewSpecialMode.Brush == EventGetPreviewSpecialMode.Request())
                radius = brushRadius + incrementValue;
            EventCopyStampRadiusChanged.Request(radius);
        }

        /// <summary>
        /// The field is updated even with no preview process. The mask is rebuilt with
        /// copyStampRadius, and the circle cursor is resized only if that overlay exists, with
        /// feather -1.
        /// </summary>
        public void CopyStampSetRadius(int radius)
        {
            if (copyStampRadius != radius)
                copyStampRadius = radius;
            if (!ExistsPreviewProcess) return;

            PreviewProcess.CopyStampSetMask(copyStampUseBrush, copyStampRadius);

            if (ExistsOverlay<DAPCopyStampCircleCursorOverlay> () != null)
                SetCopyStampCursorOverlayAtModeAndRadiusChanged(copyStampMode, copyStampRadius, -1);
        }

        /// <summary>
        /// Unlike the copy stamp radius, the brush mask is set with CopyStampSetMaskEx so the
        /// feather is included. The cursor gets the same radius and feather.
        /// </summary>
        public void BrushSetRadius(int radius)
        {
            if (brushRadius != radius)
                brushRadius = radius;
            if (!ExistsPreviewProcess) return;

            PreviewProcess.CopyStampSetMaskEx(copyStampUseBrush, brushRadius, brushFeather);
            if (ExistsOverlay<DAPCopyStampCircleCursorOverlay>() != null)
                SetCopyStampCursorOverlayAtModeAndRadiusChanged(copyStampMode, brushRadius, brushFeather);
        }

        /// <summary>
        /// Mirrors BrushSetRadius: the stored feather and current brushRadius together rebuild the
        /// mask and cursor.
        /// </summary>
        public void BrushSetFeather(int feather)
        {
            if (brushFeather != feather)
                brushFeather = feather;
            if (!ExistsPreviewProcess) return;

            PreviewProcess.CopyStampSetMaskEx(copyStampUseBrush, brushRadius, brushFeather);
            if (ExistsOverlay<DAPCopyStampCircleCursorOverlay>() != null)
                SetCopyStampCursorOverlayAtModeAndRadiusChanged(copyStampMode, brushRadius, brushFeather);
        }

        /// <summary>
        /// Like CopyStampIncrementRadius, this only raises an event with brushFeather plus the
        /// increment and leaves the field unchanged.
        /// </summary>
        public void PartAdjustmentIncrementFeather(int incrementValue)
        {
            var feather = brushFeather + incrementValue;
            EventPartAdjustmentFeatherChanged.Request(feather);
        }

        /// <summary>
        /// Reads the part adjustment data and converts its six integer Modify and State flags to
        /// bools, where any nonzero value is true. The group state event is raised only when the
        /// read succeeds.
        /// </summary>
        public void PartAdjustmentGetGroupState()
        {
            if (!ExistsPreviewProcess) return;

            uint result = 0U;
            JalletorPartAdjustmentDataInfo partAdjustmentDataInfo = new JalletorPartAdjustmentDataInfo();
            result = PreviewProcess.GetPropertyDataWithID(133122U, out partAdjustmentDataInfo);

            if (DPPMWare.IsOK(result))
            {
                bool[] modify = new bool[6] { false, false, false, false, false, false };
                bool[] state = new bool[6] { false, false, false, false, false, false };
       
                for (int i = 0; i < 6; i++)
                {
                    modify[i] = (partAdjustmentDataInfo.Modify[i] != 0);
                    state[i] = (partAdjustmentDataInfo.State[i] != 0);
                }

                EventPartAdjustmentGroupState.Request(modify, state);
            }        
        }

        /// <summary>
        /// Returns the State flag at layoutNo, used directly as a zero-based index into the six
        /// entries. Without a preview process, or when the read fails, it returns false.
        /// </summary>
        public bool PartAdjustmentGetLayoutStateEx(int layoutNo)
        {
            bool state = false;
            if (!ExistsPreviewProcess) return false;

            uint result = 0U;
            JalletorPartAdjustmentDataInfo partAdjustmentDataInfo = new JalletorPartAdjustmentDataInfo();
            result = PreviewProcess.GetPropertyDataWithID(133122U, out partAdjustmentDataInfo);

            if (DPPMWare.IsOK(result))
            {
                bool[] modifys = new bool[6] { false, false, false, false, false, false };
                bool[] states = new bool[6] { false, false, false, false, false, false };

                for (int i = 0; i < 6; i++)
                {
                    modifys[i] = (partAdjustmentDataInfo.Modify[i] != 0);
                    states[i] = (partAdjustmentDataInfo.State[i] != 0);
                }
                state = states[layoutNo];
            }
            return state;
        }

        /// <summary>
        /// Group numbers are one-based, 1 to 6, and map to indexes 0 to 5; numbers outside that
        /// range are ignored. The data is read, one State entry is changed, and the whole structure
        /// is written back.
        /// </summary>
        public void PartAdjustmentSetGroupState(int groupNumber, bool isApplied)
        {
            if (!ExistsPreviewProcess) return;

            if ((0 < groupNumber) && (groupNumber <= 6))
            {
                uint result = 0U;
                JalletorPartAdjustmentDataInfo partAdjustmentDataInfo = new JalletorPartAdjustmentDataInfo();
                result = PreviewProcess.GetPropertyDataWithID(133122U, out partAdjustmentDataInfo);

                if (DPPMWare.IsOK(result))
                {
                    partAdjustmentDataInfo.State[groupNumber - 1] = isApplied ? 1 : 0;
                    
                    // Applying group 6 also requests an additional preview setup before the data
                    // is written back; clearing it does not.
                    if( (groupNumber == 6 ) & (isApplied == true))
                    {
                        PreviewProcess.RequestAdditionalPreviewSetup(0);
                    }
                        
                    PreviewProcess.SetPropertyDataWithID(133122U, partAdjustmentDataInfo);
                }
            }
        }

        public void PartAdjustmentSetLayoutNo(int layoutNo)
        {
            // Converts the one-based layout number to a zero-based index, so layout 1 becomes 0.
            layerArrayIndexNo = layoutNo - 1;
        }

        public void CopyStampRevert()
        {
            if (!ExistsPreviewProcess) return;

            // After each copy stamp history action, CopyStampGetCapability re-reads which actions
            // are available so listeners see the new state.
            PreviewProcess.CopyStampRevert();
            CopyStampGetCapability();
        }

        public void CopyStampUndo()
        {
            if (!ExistsPreviewProcess) return;

            PreviewProcess.CopyStampUndo();
            CopyStampGetCapability();
        }

        public void CopyStampRedo()
        {
            if (!ExistsPreviewProcess) return;

            PreviewProcess.CopyStampRedo();
            CopyStampGetCapability();
        }

        public void CopyStampApplyAll()
        {
            if (!ExistsPreviewProcess) return;

            PreviewProcess.CopyStampApplyAll();
            CopyStampGetCapability();
        }
        public void SelectLayer(uint inLayerIndex)
        {
            // Selecting layer index 6 also requests an additional preview setup, matching the
            // group 6 case in PartAdjustmentSetGroupState.
            PreviewProcess.SelectLayer(inLayerIndex);


                if (inLayerIndex == 6)      
                {
                    PreviewProcess.RequestAdditionalPreviewSetup(0);
                  
                }

        }
        /// <summary>
        /// outLayerCount must point to writable memory of pointer size. The count handle from the
        /// preview process is written there with Marshal.WriteIntPtr.
        /// </summary>
        public void GetLayerCount(IntPtr outLayerCount)
        {
            IntPtr layerCount;
            PreviewProcess.GetLayerCount(out layerCount);
            System.Runtime.InteropServices.Marshal.WriteIntPtr(outLayerCount, layerCount);
        }

        public void PreviewPositionToNavigator()
        {
            // Sends the current view position to the navigator and stops if the thumbnail ID
            // cannot be read. In fit mode the navigator gets the zoom image rectangle as the
            // display rectangle and Scale100 as the scale. Otherwise it gets the actual display
            // rectangle and ratio.
            if (!ExistsPreviewDevelopParam) return;

            var previewDisplayRect = PreviewProcess.DevelopmentParameter.PreviewDisplayRect;
            var thumbnailID = 0UL;
            var result = PreviewProcess.GetThumbnailID(out thumbnailID);
            if (DPPMWare.IsError(result)) return;

            EventPreviewToNavigator.Request(
                PreviewProcess.DevelopmentParameter.MovableRect,
                PreviewProcess.DevelopmentParameter.ZoomImageRect,
                PreviewProcess.DevelopmentParameter.PreviewImageFit
                    ? PreviewProcess.DevelopmentParameter.ZoomImageRect
                    : previewDisplayRect,
                PreviewProcess.DevelopmentParameter.PreviewImageFit
                    ? JALLETORPreviewRegistryScales.Scale100
                    : PreviewProcess.DevelopmentParameter.PreviewImageRatio,
                thumbnailID);
        }

        public void ChangeImageBackgroundColor(Color color)
        {
            // BackColor always changes; the back buffer is rebuilt and repainted only when
            // development parameters exist.
            Image.BackColor = color;
            if (ExistsPreviewDevelopParam)
            {
                Image.UpdateBackBuffer(PreviewProcess, PreviewImageDrawRect);
                Image.Invalidate();
            }
        }

        /// <summary>
        /// Returns true when this controller's thumbnail ID appears in the list; an empty list
        /// gives false.
        /// </summary>
        public bool IsSelected(ulong[] thumbnailIDList)
        {
            var thumbnailID = GetThumbnailID();
            return Array.Exists(thumbnailIDList, id => id == thumbnailID);
        }

        public void ChangeMode(DAPLayoutMode mode)
        {
            // Quick check mode hides the AF frame and adds checkmark and rating overlays filled
            // from the current preview process. If parameters exist it also forces fit display.
            // Any other mode removes those two overlays. The context menu is rebuilt in both
            // cases.
            if (mode == DAPLayoutMode.QuickCheck)
            {
                visibleAFFrameOnQuickCheckMode = false;

                CreateOverlay<DAPCheckmarkOverlay>(o => o.Update(PreviewProcess));
                CreateOverlay<DAPRatingOverlay>(o => o.Update(PreviewProcess));
             
                if (ExistsPreviewDevelopParam)
                    PreviewProcess.DevelopmentParameter.PreviewImageFit = true;
            }
            else
            {
                RemoveOverlay<DAPCheckmarkOverlay>();
                RemoveOverlay<DAPRatingOverlay>();
            }

            Image.Invalidate();
            SetupContextMenu();
        }

        public void SetActiveWindow(bool isActive)
        {
            // Only entries of type DAPPreviewContextMenu in the normal context menu list get the
            // active flag; other entries are left alone.
            if (contextMenuInfoNomal != null)
            {
                foreach (var context in contextMenuInfoNomal.Item2)
                {
                    if (context is DAPPreviewContextMenu)
                        (context as DAPPreviewContextMenu).IsActiveParentWindow = isActive;
                }
            }
        }

        public void SetSystemMonitorProfile(string monitorProfilePath, bool developImage)
        {
            if (!ExistsPreviewProcess) return;

            PreviewProcess.ChangeColorProfileInfo(monitorProfilePath, developImage);
        }

        public void RenameCanceled()
        {
            if (!ExistsPreviewProcess) return;
            // With a preview process present, a cancelled rename is handled by calling
            // PreviewProcessImageChanged with an ID of 0.
            PreviewProcessImageChanged(0UL);
        }
        
        public void PreviewMouseMove(Point pt)
        {
            EventPreviewMouseMove.Request(pt);
        }

        public void SetClickWhiteBalanceRGBGamma(Point mousePoint, bool isChanging)
        {
            // Passes the current click type and this preview process so the listener can sample
            // the image at mousePoint.
            EventSetClickWhiteBalanceRGBGamma.Request(ClickWbRgbType, PreviewProcess, mousePoint, true, isChanging);
        }

        public void ChangedSmallWindowButtonSelect(bool enable)
        {
            EventSmallWindowButtonSelectChanged.Request(enable);
        }

        public void SetClickWhiteBalanceRGBGammaModeChanged(DSFClickType clickType)
        {
            EventClickWhiteBalanceRGBGammaModeChanged.Request(clickType);
        }

        public DSFClickType GetClickWhiteBalanceRGBGammaMode()
        {
            return EventGetClickWhiteBalanceRGBGammaMode.Request();
        }

        public void SetMousePointInImageForSecondWindow(Point mousePos)
        {
            // In fit mode the target is the center of the rectangle around the mouse in image
            // space; otherwise the mouse point itself is converted. Both ignore the crop offset.
            if (!ExistsPreviewDevelopParam || !IsPreviewDisplay) return;

            var imagePoint = !ExistsPreviewDevelopParam || PreviewProcess.DevelopmentParameter.PreviewImageFit
                ? CalcMouseCenterRectInImage(mousePos, true).CenterPoint()
                : CalcMousePointInImage(mousePos, PreviewProcess.DevelopmentParameter.PreviewImageFit, true);

            var cropRect = new JalletorRect();
            var result = PreviewProcess.GetPropertyDataWithID(196864U, out cropRect);
            // When the property read into cropRect succeeds and the point falls outside that area,
            // the center of the area is used instead.
            if (DPPMWare.IsOK(result))
            {
                var cropArea = cropRect.ConvertToRectangle();
                if (!cropArea.Contains(imagePoint))
                    imagePoint = cropArea.CenterPoint();
            }

            var type = EventGetWindowType.Request();
            var currentPreviewWindow = DAPLayoutManager.Instance.PreviewWindowList.Find(p => p.ThumbnailID == GetThumbnailID());
            // The window position comes from the main window when a multi preview is not in single
            // layout. It comes from the layout's preview window when it is. In any other case it
            // is the preview window showing this thumbnail, or Point.Empty if none matches.
            var windowLocation = (type == DAPWindowType.PreviewMulti) && !DAPLayoutManager.Instance.IsSinglePreviewLayout
                ? DAPMainWindow.Instance.Location
                : (type == DAPWindowType.PreviewMulti) && DAPLayoutManager.Instance.IsSinglePreviewLayout
                    ? DAPLayoutManager.Instance.PreviewWindow.Location
                    : currentPreviewWindow != null
                        ? currentPreviewWindow.Location
                        : Point.Empty;

            // Each second window menu item that exists gets the same point and location.
            if (openSecondWindowMenuNormal != null)
            {
                openSecondWindowMenuNormal.MousePointInImage = imagePoint;
                openSecondWindowMenuNormal.WindowLocation = windowLocation;
            }

            if (openSecondWindowMenuQct != null)
            {
                openSecondWindowMenuQct.MousePointInImage = imagePoint;
                openSecondWindowMenuQct.WindowLocation = windowLocation;
            }

            if (openSecondWindowMenuTrimming != null)
            {
                openSecondWindowMenuTrimming.MousePointInImage = imagePoint;
                openSecondWindowMenuTrimming.WindowLocation = windowLocation;
            }
        }

        public void PreviewFocusChanged()
        {
            // Focus changes are not reported while the second window is shown. Otherwise the focus
            // image change is requested before the focus changed event.
            if (IsSecondWindowDisplay)
                return;

            EventChangePreviewFocusImage.Request(this);
            EventPreviewFocusChanged.Request(this);
        }

        public void ChangePreviewImageScale()
        {
            if (!ExistsPreviewDevelopParam) return;

            // Fit mode is reported as ScaleFit here, unlike PreviewPositionToNavigator, which
            // sends Scale100 for fit.
            var scale = PreviewProcess.DevelopmentParameter.PreviewImageFit
                ? JALLETORPreviewRegistryScales.ScaleFit
                : PreviewProcess.DevelopmentParameter.PreviewImageRatio;
            EventChangePreviewImageScale.Request(scale);
        }

        public void RefreshThumbnail()
        {
            EventRefreshThumbnail.Request();
        }

        public void SetImageCropAreaRaitoProperty(bool isUserCrop, bool isChanging, bool updateCropRotateRatioIndex)
        {
            // The event's third argument is the inverse of isChanging, so it is true only once a
            // crop edit has finished.
            EventSetImageCropAreaRaitoProperty.Request(CropRect, isUserCrop, !isChanging, updateCropRotateRatioIndex);
        }
        
        public void UpdateCropRectForSet(Point fixedPoint, Point mousePoint)
        {
            // Nothing is stored when the crop adjustment call fails, so CropRect keeps its old
            // value.
            if (!ExistsPreviewProcess) return;

            // Both points are converted into image coordinates at the fitted preview's scale,
            // taking the crop into account.
            fixedPoint = CalcMousePointInImage(fixedPoint, true);
            mousePoint = CalcMousePointInImage(mousePoint, true);
            var newCropRect = Rectangle.Empty;
            var result = PreviewProcess.CropRotateAdjustPosition(CropRect, fixedPoint, mousePoint, out newCropRect);
            if (DPPMWare.IsError(result)) return;
            CropRect = newCropRect;
        }

        public void UpdateCropRectForMove(Rectangle mouseDownCropRect, Point offset)
        {
            if (!ExistsPreviewProcess) return;
    
            // The drag offset is in preview pixels and is divided by CropRectRatio to get image
            // units, truncating. For example, an offset of 30 at ratio 0.5 moves the rectangle 60
            // units from where it was at mouse down.
            var setCropRect = CropRect;
            var selectCropRect = mouseDownCropRect;
            selectCropRect.X += (int)(offset.X / CropRectRatio);
            selectCropRect.Y += (int)(offset.Y / CropRectRatio);

            var returnCropRect = Rectangle.Empty;
            PreviewProcess.CropRotateAdjustXY(setCropRect, selectCropRect, out returnCropRect);
            CropRect = returnCropRect;
        }

        public void UpdateCropRectForChange(Point fixedPoint, Point mousePoint, Point offset)
        {
            if (!ExistsPreviewProcess) return;

            // Only the offset is scaled here. Unlike UpdateCropRectForSet, fixedPoint and
            // mousePoint are passed to CropRotateAdjustPosition without CalcMousePointInImage.
            offset = offset.Division(CropRectRatio);
            mousePoint.Offset(offset);
            var newCropRect = Rectangle.Empty;
            var result = PreviewProcess.CropRotateAdjustPosition(CropRect, fixedPoint, mousePoint, out newCropRect);
            if (DPPMWare.IsError(result)) return;
            CropRect = newCropRect;
        }

        public void UpdateCropCenterPoint()
        {
            UpdateCropCenterPoint(CurrentCropCenterPoint);
        }

        public void UpdateCropOverlayImageCropArea()
        {
            // The overlay draws in preview coordinates, so CropRect is converted to the fitted
            // preview's space before being handed over.
            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
            {
                var cropRect = ConvertToFitCropRect(CropRect);
                overlay.CropRectInPreview = cropRect;
            }
        }

        public void CropRectSetting(bool isCropSetting)
        {
            var overlay = ExistsOverlay<DAPCropOverlay>();
            if (overlay != null)
            {
                overlay.IsCropSetting = isCropSetting;
                overlay.Update(PreviewProcess);
            }
        }

        public void CopyStampSetMode(DAPCopyStampMode copyStampMode)
        {
            EventCopyStampSetMode.Request(copyStampMode);
        }
      
        public void CopyStampGetCapability()
        {
            // Reads whether a source point exists and the four edge task flags, and forwards all
            // five unchanged in the capability event.
            if (!ExistsPreviewProcess) return;

            var existsSrcPoint = false;
            var existsTaskTop = false;
            var existsTaskRight = false;
            var existsTaskBottom = false;
            var existsTaskLeft = false;
            PreviewProcess.CopyStampGetCapability(out existsSrcPoint, out existsTaskTop, out existsTaskRight, out existsTaskBottom, out existsTaskLeft);
            EventCopyStampCapability.Request(existsSrcPoint, existsTaskTop, existsTaskRight, existsTaskBottom, existsTaskLeft);
        }

        public void SetCopyStampSrcPoint(Point mousePoint)
        {
            if (!ExistsPreviewDevelopParam) return;

            // Keeps the source point both in image space, ignoring the crop offset, and in raw
            // preview pixels, so later steps can use whichever space they need.
            CopyStampSrcPointInImage = CalcMousePointInImage(mousePoint, PreviewProcess.DevelopmentParameter.PreviewImageFit, true);
            CopyStampSrcPointInPreview = mousePoint;
        }

        public void SetCopyStampOffset(Point mousOffsetInImage, Point mousOffsetInPreview)
        {
            CopyStampOffsetInImage = mousOffsetInImage;
            CopyStampOffsetInPreview = mousOffsetInPreview;
        }
      
        public Point CalcMousePointInImage(Point mousePoint, bool isFit)
        {
            return CalcMousePointInImage(mousePoint, isFit, false);
        }

        public Point CalcMousePointInImage(Point mousePoint, bool isFit, bool ignoreCropRect)
        {
            // Returns Point.Empty without development parameters or when reading the property into
            // cropRect fails.
            if (!ExistsPreviewDevelopParam) return Point.Empty;

            // プレビューで見えている上での画像の位置を格納する
            var previewPoint = CalcMousePointInPreviewImage(mousePoint, isFit);
            var result = 0U;

            // 画像上で削除されている上辺と左辺の座標を取得する
            var cropRect = new JalletorRect();
            result = PreviewProcess.GetPropertyDataWithID(196864U, out cropRect);
            if (DPPMWare.IsError(result)) return Point.Empty;

            // 実際の見えている画像と画像比率(100%を含む)
            // 最終的に現像画像の座標を取得する .
            var cropRectRect = cropRect.ConvertToRectangle();
            // In fit mode the preview point is divided by the display ratio. With ignoreCropRect
            // that ratio comes from fitting the crop size into the padded panel less the fit
            // margin. Otherwise it comes from fitting a crop size into PreviewSize. A zero ratio
            // leaves the point unscaled.
            if (isFit)
            {
                var ratio = 0d;
                if (ignoreCropRect)
                {
                    var size = Image.Size.Padded(PreviewProcess.DevelopmentParameter.PaddingType, PreviewProcess.DevelopmentParameter.PaddingSize);
                    size = size.Inflate(-JALLETORConst.FitBoundsMargin, -JALLETORConst.FitBoundsMargin);
                    var outRect = Rectangle.Empty;
                    result = PreviewProcess.CalculateImageFitRect(size, cropRectRect.Size, out outRect, out ratio);
                }
                else if(IsUserCrop)
                {
                    ratio = JALLETORUtility.CalcInscribeRatio(cropRectRect.Size, PreviewProcess.PreviewSize);
                }
                else
                {
                    var cropSizeData = new JalletorSize();
                    var sizeResult = PreviewProcess.GetPropertyDataWithID(196610U, out cropSizeData);
                    if (DPPMWare.IsOK(sizeResult))
                        ratio = JALLETORUtility.CalcInscribeRatio(cropSizeData.ConvertToSize(), PreviewProcess.PreviewSize);
                }
                if (ratio != 0)
                {
                    previewPoint.X = (int)(previewPoint.X / ratio);
                    previewPoint.Y = (int)(previewPoint.Y / ratio);
                }
                // For example, with ratio 0.5 a preview point of (100, 40) becomes (200, 80). When
                // ignoreCropRect is set, a crop origin of (10, 20) then gives (210, 100).
                if (ignoreCropRect)
                    previewPoint.Offset(cropRectRect.Location);
            }
            else
            {
                // Outside fit mode the visible rectangle's origin is added back before dividing by
                // the zoom ratio. With PreviewImageRect.X 50 and ratio 0.5, a preview X of 100
                // becomes 300. The crop origin is then subtracted unless ignoreCropRect is set.
                previewPoint.X = (int)((previewPoint.X + PreviewProcess.DevelopmentParameter.PreviewImageRect.X) / PreviewProcess.DevelopmentParameter.PreviewImageRatio);
                previewPoint.Y = (int)((previewPoint.Y + PreviewProcess.DevelopmentParameter.PreviewImageRect.Y) / PreviewProcess.DevelopmentParameter.PreviewImageRatio);
                if (!ignoreCropRect)
                {
                    previewPoint.X -= cropRectRect.X;
                    previewPoint.Y -= cropRectRect.Y;
                }
            }

            // result holds the status of the last property call or fit calculation. The other
            // ratio branches do not change it, so only those calls can turn the output into
            // Point.Empty here.
            if (!DPPMWare.IsOK(result))
                return Point.Empty;

            return previewPoint;
        }
        #endregion
    }
}
