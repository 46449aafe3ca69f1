/*
 * Handles mouse input on the preview in the standard mode, where each handler takes one of three
 * paths: the white balance/RGB gamma dropper when a click type is set, the selection frame when
 * the small window is enabled, and otherwise panning, fit/zoom switching and second-window points.
 * EnableDragSpecialCursorMode sends input to the third path even when a click type or the small
 * window is set. MouseDown stores the press point, last point, display rect and dragging flag on
 * the controller; MouseMove reads them to pan or update the dropper. MouseUp renders the final
 * preview or toggles zoom, and its finally block resets all press state on every exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent
{
  /// <summary>
  /// 標準のマウスイベントです。
  /// </summary>
  public class DAPPreviewMouseEventStandard : DAPPreviewMouseEvent
  {
    /// <summary>
    /// Client-pixel distance that separates a drag from a click: a pan step longer than this marks
    /// the image as moved, and a release within it of the press point may toggle fit/zoom.
    /// </summary>
    private const float NOT_MOVE = 5f;

    private DAPImageController imageController;
    /// <summary>
    /// Last point seen by MouseMove; a dropper update is skipped when the pointer has not moved
    /// from it. Cleared on release.
    /// </summary>
    private Point prevMouseMovePoint = Point.Empty;
    /// <summary>
    /// Set during a press once a pan step exceeds NOT_MOVE; MouseUp then re-renders instead of
    /// toggling zoom.
    /// </summary>
    private bool imageMoved;

    /// <summary>
    /// 拡大縮小表示切り替えを行なうかどうか
    /// </summary>
    private bool enableDisplayChange;

    /// <summary>
    /// ピン打ち候補指定モード時でも表示切り替えを
    /// 可とすべきかどうか
    /// （そのMouseデバイスイベントで切り替え可とすべきか)
    /// </summary>
    private bool canEnableDisplayChangeOnPinCandidate = true;



    /// <summary>
    /// 標準のプレビューマウスイベントオブジェクト
    /// </summary>
    /// <param name="imageController">プレビューイメージ</param>
    public DAPPreviewMouseEventStandard(DAPImageController imageController)
    {
      this.imageController = imageController;
      // The default cursor is set only when construction runs off the UI thread, by posting to the
      // control; on the UI thread the cursor is left unchanged.
      if (imageController.Image.InvokeRequired)
      {
        imageController.Image.BeginInvoke(new Action(() => imageController.Image.Cursor = Cursors.Default));
      }
    }


    /// <summary>
    /// マウスのボタンが押下されたときのイベント
    /// </summary>
    /// <param name="e">マウスイベント</param>
    public override void MouseDown(MouseEventArgs e)
    {
      // Without develop parameters the press is ignored entirely, so no press state is stored.
      if (!imageController.ExistsPreviewDevelopParam)
      {
        return;
      }

      // A press may change the display in single-click zoom mode, or otherwise only on a double
      // click; MouseUp checks this flag.
      this.enableDisplayChange = (imageController.IsSingleClickChangeZoomMode || ((!imageController.IsSingleClickChangeZoomMode) && (e.Clicks == 2)));

      this.prevMouseMovePoint = e.Location;

      // A right press while a dropper mode or the small window is active sets ContextMenuCancel,
      // which MouseUp clears in its finally block.
      if (e.Button == MouseButtons.Right && (imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_NON || imageController.SmallWindowEnabled))
      {
        imageController.ContextMenuCancel = true;
      }

      if (!imageController.EnableDragSpecialCursorMode && imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_NON)
      {
        // Dragging starts only for a left press where clicks are allowed; camera WB is not applied
        // on press, only through the release in MouseUp.
        if (CanClickWhiteBalanceRGBGamma(e.Location))
        {
          imageController.MouseDragging = (e.Button == MouseButtons.Left);
          if (imageController.MouseDragging && (imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_CAMERAWB))
          {
            this.SetClickWhiteBalanceRGBGamma(e.Location, true);
            imageController.Image.Refresh();

            //サムネイルをリフレッシュ
            imageController.RefreshThumbnail();
          }
        }
      }
      else if (!imageController.EnableDragSpecialCursorMode && imageController.SmallWindowEnabled)
      {
        // オートニュアンス用(Ver2.2用の選択領域枠)マウスダウン処理
        imageController.MouseDragging = (e.Button == MouseButtons.Left);
      }
      else
      {
        if (e.Button == MouseButtons.Right)
        {
          // In the normal path a right press sets the second-window point, and the right release
          // sets it again.
          imageController.SetMousePointInImageForSecondWindow(e.Location);
        }

        // In pin candidate mode without a focused preview, display change is blocked for this
        // press and the scale is changed instead; MouseUp sets the flag back to true.
        if (imageController.IsPinCandidateMode && !imageController.IsFocusPreview)
        {
          // ピン打ち候補指定モード時はフォーカスの可否にかかわらず、
          // 基本的に画像の表示切り替えは不可とする
          // (ピン候補指定位置未指定状態で表示切り替え禁止)
          canEnableDisplayChangeOnPinCandidate = false;

          imageController.ChangePreviewImageScale();
        }

        // 非選択中の場合、サブウィンドウが表示されている場合は
        // サムネイルを再描画
        imageController.PreviewFocusChanged();
        imageController.MouseDragging = (e.Button == MouseButtons.Left);
      }

      imageController.MouseDownPoint = e.Location;

      imageController.MouseLastPoint = e.Location;
      // In fit mode the rect is stored empty, which MouseMove reads as no panning; otherwise the
      // current display rect marks the start of the drag.
      imageController.MouseDownImageRect = (imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit)
        ? Rectangle.Empty : imageController.PreviewProcess.DevelopmentParameter.PreviewDisplayRect;
    }

    /// <summary>
    /// マウスカーソルが移動したときのイベント
    /// </summary>
    /// <param name="e">マウスイベント</param>
    public override void MouseMove(MouseEventArgs e)
    {
      // Without develop parameters only the default cursor is set.
      if (!imageController.ExistsPreviewDevelopParam)
      {
        imageController.Image.Cursor = Cursors.Default;
        return;
      }

      if (!imageController.EnableDragSpecialCursorMode && imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_NON)
      {
        // WB/RGBガンマクリック時
        if (this.CanClickWhiteBalanceRGBGamma(e.Location))
        {
          // マウスのドラッグモードに入っているときのみ移動後の処理を行う
          if (
            imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_CAMERAWB 
            && imageController.MouseDragging
            && !this.prevMouseMovePoint.Equals(e.Location)
          )
          {
            // Dropper values update continuously only while dragging, never for camera WB, and
            // only when the pointer moved since the last event, with isChanging true.
            this.SetClickWhiteBalanceRGBGamma(e.Location, true);
            imageController.Image.Refresh();
            imageController.RefreshThumbnail();
          }
          // The cursor shows the normal or camera dropper where clicks are allowed, and the NG
          // variant elsewhere.
          DSFClickType clickType = imageController.GetClickWhiteBalanceRGBGammaMode();
          imageController.Image.Cursor = 
            ((clickType == DSFClickType.DSF_CLK_MODE_CAMERAWB) ? DAPCursors.CameraDropperCursor : DAPCursors.DropperCursor);
        }
        else
        {
          DSFClickType clickType = imageController.GetClickWhiteBalanceRGBGammaMode();
          imageController.Image.Cursor = 
            ((clickType == DSFClickType.DSF_CLK_MODE_CAMERAWB) ? DAPCursors.CameraDropperNGCursor : DAPCursors.DropperNGCursor);
        }
      }
      else if (!imageController.EnableDragSpecialCursorMode && imageController.SmallWindowEnabled)
      {
        if (imageController.HasFocusImage)
        {
          // The client point is mapped into the image and scaled by the preview ratio unless the
          // image is fit, so it can be tested against ZoomImageRect.
          Point mousePosInImage = imageController.CalcMousePointInImage(e.Location, imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit, true)
            .Multiplication(
              imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit ? 1.0 : imageController.PreviewProcess.DevelopmentParameter.PreviewImageRatio);
          if (imageController.PreviewProcess.DevelopmentParameter.ZoomImageRect.Contains(mousePosInImage))
          {
            Point imageMousePos = imageController.CalcMousePointInImage(e.Location, imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit);
            // オートニュアンスj用(Ver2.2用の選択領域枠)枠マウス移動処理
            imageController.PreviewMouseMove(imageMousePos);

            imageController.Image.Cursor = DAPCursors.NavigateCursor;
          }
          else
          {
            imageController.Image.Cursor = Cursors.Default;
          }
        }
      }
      else
      {
        if (e.Button == MouseButtons.Left)
        {
          if (imageController.NeedToZoomDisplay)
          {
            // pos is the step since the previous move event, not since the press, so the NOT_MOVE
            // test applies to each single step.
            Point pos = imageController.MouseLastPoint.Subtraction(e.Location);
            if (pos.Length() > DAPPreviewMouseEventStandard.NOT_MOVE)
            {
              this.imageMoved = true;
            }

            //x1の場合、プレビュー画像を移動させる
            if (imageController.MouseDownImageRect != Rectangle.Empty)
            {
              Point topLeft = imageController.PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Location;
              topLeft.Offset(pos);
              imageController.PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.DSF_PRW_ACT_SCROLL;
              imageController.PreviewProcess.DevelopmentParameter.CorrectPreviewRect(new Rectangle(topLeft, imageController.PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Size));

              // After CorrectPreviewRect adjusts the display rect, OffsetScroll is pos reduced by
              // the gap between the requested top-left and the one kept; if that is empty, nothing
              // is re-rendered.
              imageController.PreviewProcess.DevelopmentParameter.OffsetScroll = pos.Subtraction(topLeft.Subtraction(imageController.PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Location));
              if (!imageController.PreviewProcess.DevelopmentParameter.OffsetScroll.Equals(Point.Empty))
              {
                imageController.CreatePreviewImage(true, true);
                imageController.Image.Refresh();
              }
            }

            // MouseLastPoint advances on every left-button move while zoom display is needed, so
            // the next step is measured from here.
            imageController.MouseLastPoint = e.Location;
          }
        }

        imageController.Image.Cursor = Cursors.Default;
      }

      //ピン打ち時のカーソルを切替える。
      if (imageController.Image.Cursor == Cursors.Default &&
        imageController.NeedToZoomDisplay &&
        imageController.EnableChangeImageRatio)
      {
        // When no branch chose a special cursor and zooming is possible, the move-image cursor
        // replaces the default.
        imageController.Image.Cursor = DAPCursors.MoveImageCursor;
      }

      this.prevMouseMovePoint = e.Location;
    }

    /// <summary>
    /// マウスのボタンが放されたときに発生するイベント
    /// </summary>
    /// <param name="e">マウスイベント</param>
    public override void MouseUp(MouseEventArgs e)
    {
      // Every return below still runs the finally block, which clears the press state on the
      // controller and in this handler.
      try
      {
        if (!imageController.ExistsPreviewDevelopParam)
        {
          return;
        }

        if (!imageController.EnableDragSpecialCursorMode && imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_NON)
        {
          if (CanClickWhiteBalanceRGBGamma(e.Location))
          {
            if (imageController.MouseDragging)
            {
              this.SetClickWhiteBalanceRGBGamma(e.Location, false);
              imageController.Image.Refresh();

              //サムネイルをリフレッシュ
              imageController.RefreshThumbnail();
            }
          }

          // A right release in a dropper mode ends it by setting the click type to none.
          if (e.Button == MouseButtons.Right)
          {
            this.SetClickWhiteBalanceRGBGammaMode(DSFClickType.DSF_CLK_MODE_NON);
            return;
          }
        }
        else
        {
          // Releasing in small-window mode deselects its button and skips preview rendering.
          if (!imageController.EnableDragSpecialCursorMode && imageController.SmallWindowEnabled)
          {
            // オートニュアンス用(Ver2.2用の選択領域枠)マウスアップ処理
            imageController.ChangedSmallWindowButtonSelect(false);
            return;
          }
          else if (e.Button == MouseButtons.Right)
          {
            imageController.SetMousePointInImageForSecondWindow(e.Location);
            return;
          }
          else if (this.imageMoved)
          {
            // After a pan the preview is rendered once with the RETURN action, then the action
            // goes back to NONE.
            imageController.PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.DSF_PRW_ACT_RETURN;
            imageController.CreatePreviewImage(true, true);
            imageController.PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.DSF_PRW_ACT_NONE;
            return;
          }
          else
          {
            // フルスクリーン表示中では、マウスを動かさずにボタンをクリックした場合に、
            // 表示切り替えを可とすべきかの判定を行なう
            if (enableDisplayChange &&
              this.canEnableDisplayChangeOnPinCandidate &&
              !imageController.EnableDragSpecialCursorMode &&
              imageController.MouseDownPoint.Subtraction(e.Location).Length() <= DAPPreviewMouseEventStandard.NOT_MOVE)
            {
              // A press that allowed display change, was not blocked by pin candidate mode and
              // ended within NOT_MOVE of the press point toggles fit/zoom at the release point.
              imageController.ChangeFitZoom(e.Location, true);
              return;
            }
          }

          // A left release that neither panned nor toggled zoom still renders once with RETURN.
          imageController.PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.DSF_PRW_ACT_RETURN;
          imageController.CreatePreviewImage(true, true);
          imageController.PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.DSF_PRW_ACT_NONE;
        }
      }
      finally
      {
        enableDisplayChange = false;
        imageMoved = false;
        imageController.MouseDownPoint = Point.Empty;
        imageController.MouseLastPoint = Point.Empty;
        imageController.MouseDownImageRect = Rectangle.Empty;
        imageController.MouseDragging = false;

        imageController.ContextMenuCancel = false;

        canEnableDisplayChangeOnPinCandidate = true;

        this.prevMouseMovePoint = Point.Empty;
      }
    }

    /// <summary>
    /// オブジェクトのウィンドウ内をマウスが動いたときに起こるイベント
    /// </summary>
    /// <param name="e">マウスイベント</param>
    public override void MouseEnter(EventArgs e)
    {
      DAPPreviewMouseEvent.OnMouse = true;

      if (!imageController.ExistsPreviewDevelopParam)
      {
        imageController.Image.Cursor = Cursors.Default;
        return;
      }

      // Enter carries no position, so the current screen cursor position is converted to client
      // coordinates.
      Point mousePos = imageController.Image.PointToClient(Cursor.Position);

      //WB/RGBガンマクリック時
      if (!imageController.EnableDragSpecialCursorMode && imageController.ClickWbRgbType != DSFClickType.DSF_CLK_MODE_NON)
      {
        // The cursor follows the same rules as MouseMove, so the right shape shows before the
        // first move.
        if (CanClickWhiteBalanceRGBGamma(mousePos))
        {
          DSFClickType clickType = imageController.GetClickWhiteBalanceRGBGammaMode();

          imageController.Image.Cursor = (clickType == DSFClickType.DSF_CLK_MODE_CAMERAWB) ? DAPCursors.CameraDropperCursor : DAPCursors.DropperCursor;
        }
        else
        {
          DSFClickType clickType = imageController.GetClickWhiteBalanceRGBGammaMode();

          imageController.Image.Cursor = (clickType == DSFClickType.DSF_CLK_MODE_CAMERAWB) ? DAPCursors.CameraDropperNGCursor : DAPCursors.DropperNGCursor;
        }
      }
      else if (!imageController.EnableDragSpecialCursorMode && imageController.SmallWindowEnabled)
      {
        if (imageController.HasFocusImage)
        {
          Point mousePosInImage = imageController.CalcMousePointInImage(mousePos, imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit, true)
            .Multiplication(
              imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit ? 1.0 : imageController.PreviewProcess.DevelopmentParameter.PreviewImageRatio);
          // オートニュアンス用(Ver2.2用の選択領域枠)画像領域内のみマウスカーソルの形を変更
          if (imageController.PreviewProcess.DevelopmentParameter.ZoomImageRect.Contains(mousePosInImage))
          {
            // Entering inside ZoomImageRect also forwards the position to PreviewMouseMove, as a
            // move there would.
            Point pos = imageController.CalcMousePointInImage(mousePos, imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit);
            // オートニュアンス用(Ver2.2用の選択領域枠)枠マウス移動処理
            imageController.PreviewMouseMove(pos);
            imageController.Image.Cursor = DAPCursors.NavigateCursor;
          }
          else
          {
            imageController.Image.Cursor = Cursors.Default;
          }
        }
      }
      else
      {
        imageController.Image.Cursor = Cursors.Default;
      }

      //ピン打ち時のカーソルを切替える
      if (imageController.Image.Cursor == Cursors.Default &&
        imageController.NeedToZoomDisplay &&
        imageController.EnableChangeImageRatio)
      {
        imageController.Image.Cursor = DAPCursors.MoveImageCursor;
      }
    }

    /// <summary>
    /// オブジェクトのウィンドウ内をマウスが出たときに起こるイベント
    /// </summary>
    /// <param name="e">マウスイベント</param>
    public override void MouseLeave(EventArgs e)
    {
      // Only the shared OnMouse flag changes on leave; the cursor is left as it is.
      DAPPreviewMouseEvent.OnMouse = false;
    }

    /// <summary>
    /// マウスホイールが回転したときに発生するイベント
    /// </summary>
    /// <param name="e">マウスイベント</param>
    public override void MouseWheel(MouseEventArgs e)
    {
    }



    /// <summary>
    /// WB/RGBガンマクリックが可能かどうか
    /// </summary>
    /// <returns>true：可、false：不可</returns>
    private bool CanClickWhiteBalanceRGBGamma(Point mousePoint)
    {
      // False without develop parameters or outside PreviewImageDrawRect; inside it, WB and camera
      // WB ask CanClickWhiteBalance and every other click type asks CanClickRGBGamma.
      bool result = false;

      if (!imageController.ExistsPreviewDevelopParam)
      {
        return result;
      }

      result = imageController.PreviewImageDrawRect.Contains(mousePoint);
      if (result)
      {
        result = (imageController.ClickWbRgbType == DSFClickType.DSF_CLK_MODE_WB) || (imageController.ClickWbRgbType == DSFClickType.DSF_CLK_MODE_CAMERAWB)
          ? imageController.PreviewProcess.CanClickWhiteBalance()
          : imageController.PreviewProcess.CanClickRGBGamma();
      }

      return result;
    }

    /// <summary>
    /// WB/RGBガンマのクリックモードをセットする
    /// </summary>
    /// <param name="clickType">クリック種別</param>
    private void SetClickWhiteBalanceRGBGammaMode(DSFClickType clickType)
    {
      imageController.SetClickWhiteBalanceRGBGammaModeChanged(clickType);
    }

    /// <summary>
    /// WB/RGBガンマのクリックモードを取得する
    /// </summary>
    /// <returns>クリック種別</returns>
    private DSFClickType GetClickWhiteBalanceRGBGammaMode()
    {
      return imageController.GetClickWhiteBalanceRGBGammaMode();
    }

    /// <summary>
    /// WB/RGBガンマをクリックしたパラメータをセットする
    /// </summary>
    /// <param name="mousePos">マウスのクライアント座標</param>
    /// <param name="isChanging">画像表示オブジェクトの変更中かどうか</param>
    private void SetClickWhiteBalanceRGBGamma(Point mousePos, bool isChanging)
    {
      if (!imageController.ExistsPreviewDevelopParam)
      {
        return;
      }

      // Maps the client point into the image with the current fit flag; isChanging is true for
      // press and drag updates and false for the final value on release.
      Point imagePos = imageController.CalcMousePointInImage(mousePos, imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit, true);
      imageController.SetClickWhiteBalanceRGBGamma(imagePos, isChanging);
    }

  }
}
