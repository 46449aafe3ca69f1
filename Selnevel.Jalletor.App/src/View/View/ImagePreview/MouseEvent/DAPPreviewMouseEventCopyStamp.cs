/*
 * Handles mouse input on the preview for the copy stamp tool, driven by the mode held in
 * DAPImageController. In SelectCopySource a left press records the source point and clears the
 * offset, and the left release switches to SelectCopyDestination. In that mode presses and drags
 * paint from source to destination through PreviewProcess, and each release commits the stroke and
 * re-reads the capability. The dust reduction modes apply one correction per press and commit on
 * release, while a right press switches to Scroll. CursorHide hides the system cursor while
 * painting, and Terminate, MouseLeave and the non-painting modes show it again; the wheel changes
 * the stamp radius or, with Control, the feather.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Utility;
using MWARE = Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent
{
  /// <summary>
  /// コピースタンプ用のマウスイベントです。
  /// </summary>
  public class DAPPreviewMouseEventCopyStamp : DAPPreviewMouseEvent
  {
    /// <summary>
    /// Radius or feather change per wheel notch when Shift is held, a finer step than Delta.
    /// </summary>
    public const int ShiftDelta = 1;
    public const int Delta = 5;   // マウスホイールの回転量に対する径の変化量

    private DAPImageController imageController;

    /// <summary>
    /// Calls Cursor.Hide or Cursor.Show only when the state really changes, so the calls stay
    /// paired with Windows' counted cursor display; setting the same value twice does nothing.
    /// </summary>
    public bool CursorHide
    {
      get => IsCursorHide;
      set
      {
        if (IsCursorHide == value)
        {
          return;
        }

        IsCursorHide = value;

        if (IsCursorHide)
        {
          Cursor.Hide();
        }
        else
        {
          Cursor.Show();
        }
      }
    }

    /// <summary>
    /// コピースタンプをコントロールするオブジェクトでインスタンスを初期化する
    /// </summary>
    /// <param name="imageController">コピスタ処理を行うコントロール</param>
    public DAPPreviewMouseEventCopyStamp(DAPImageController imageController)
    {
      this.imageController = imageController;
    }


    #region IDAPPreviewMouseEvent メンバ

    /// <summary>
    /// マウスペイントを終了する
    /// 別のペイント処理に飛ぶ前に呼ばれる
    /// </summary>
    public override void Terminate()
    {
      // Shows the cursor again before another handler takes over, so switching tools never leaves
      // it hidden.
      CursorHide = false;
    }

    /// <summary>
    /// マウスイベントが起きたことを処理する
    /// </summary>
    /// <param name="e">マウスイベントパラメータ</param>
    public override void MouseDown(MouseEventArgs e)
    {
      if (!imageController.ExistsPreviewDevelopParam)
      {
        return;
      }

      switch (e.Button)
      {
        case MouseButtons.Left:
          MouseDownLeft(e);
          break;
        case MouseButtons.Right:
          // A right press leaves painting for Scroll mode and restores the cursor; in part
          // adjustment mode the image is also redrawn at once.
          imageController.CopyStampSetMode(DAPCopyStampMode.Scroll);
          CursorHide = false;
          if (imageController.isPartAdjustmentMode)
            imageController.Image.Refresh();
          break;
      }
    }

    /// <summary>
    /// 左ボタンを押下したときにスワイプ開始点またはスワイプ終点を取得し、画像展開イベントハンドラを呼び出す
    /// </summary>
    /// <param name="e">トラック状態</param>
    private void MouseDownLeft(MouseEventArgs e)
    {
      if (!imageController.ExistsPreviewDevelopParam)
      {
        return;
      }

      DAPCopyStampMode state = imageController.CopyStampMode;
      switch (state)
      {
        // スワイプ開始点フェーズ
        case DAPCopyStampMode.SelectCopySource:
          // Emptying both offsets makes the next destination press compute them afresh from this
          // source.
          imageController.SetCopyStampSrcPoint(e.Location);
          imageController.SetCopyStampOffset(Point.Empty, Point.Empty);
          break;
        case DAPCopyStampMode.SelectCopyDestination:
          if (imageController.isPartAdjustmentMode)
          {
            // In part adjustment mode a press is ignored while the layout state for the current
            // layer index is false.
            if (!imageController.PartAdjustmentGetLayoutStateEx(imageController.layerArrayIndexNo))
            {
              return;
            }
          }

          Point copySrcInImage = imageController.CopyStampSrcPointInImage;
          Point copySrcInPreview = imageController.CopyStampSrcPointInPreview;
          Point copyDstInImage = imageController.CalcMousePointInImage(e.Location, imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit, true);
          Point copyDstInPreview = e.Location;

          // The offset is source minus destination, computed on the first press after a source is
          // picked, or on every press with a fixed position. Example: source (100,50) and
          // destination (300,80) give an image offset of (-200,-30). A destination equal to the
          // source gives an empty offset, so it is computed again on the next press.
          if (imageController.CopyStampOffsetInImage.IsEmpty ||
            imageController.CopyStampOffsetInPreview.IsEmpty ||
            imageController.CopyStampEnableFixedPosition)
          {
            // コピー開始点が設定されていない場合、終点が設定された場合は終点をコピー開始点とする

            // マウスのクリック座標との差分
            imageController.SetCopyStampOffset(
              new Point(copySrcInImage.X - copyDstInImage.X, copySrcInImage.Y - copyDstInImage.Y),
              new Point(copySrcInPreview.X - copyDstInPreview.X, copySrcInPreview.Y - copyDstInPreview.Y)
            );
          }

          // Without a fixed position the source is the destination combined with the stored offset
          // through Addition, so the offset carries over to later strokes; with a fixed position
          // the recorded source point is used as is.
          if (!imageController.CopyStampEnableFixedPosition)
          {
            copySrcInImage = copyDstInImage.Addition(imageController.CopyStampOffsetInImage);
          }

          // 画像展開処理を呼ぶ
          imageController.PreviewProcess.CopyStampApply(copySrcInImage, copyDstInImage);
          break;

        case DAPCopyStampMode.DustReductionDark:
        case DAPCopyStampMode.DustReductionLight:
          {
            // 座標変換
            Point dstPos = imageController.CalcMousePointInImage(
              e.Location,
              imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit,
              true
            );
            uint result;
            // The flag is true for light and false for dark reduction; an error result puts the
            // cursor overlay into its failure state.
            result = imageController.PreviewProcess.CopyStampApplyDustReduction(DAPCopyStampMode.DustReductionLight == imageController.CopyStampMode, dstPos);
            imageController.SetCopyStampCursorOverlayFailState(MWARE.IsError(result));
            break;
          }
      }
    }

    /// <summary>
    /// マウスカーソルが移動したときのイベント
    /// </summary>
    /// <param name="e">マウスイベントパラメータ</param>
    public override void MouseMove(MouseEventArgs e)
    {
      if (!imageController.ExistsPreviewDevelopParam)
      {
        imageController.Image.Cursor = Cursors.Default;
        return;
      }

      DAPCopyStampMode state = imageController.CopyStampMode;
      switch (state)
      {
        case DAPCopyStampMode.SelectCopySource:
          CursorHide = false;
          imageController.Image.Cursor = DAPCursors.StampPointCursor;
          break;

        case DAPCopyStampMode.SelectCopyDestination:
          // A null e skips both the cursor choice and the drag painting.
          if (e != null)
          {
            if (imageController.isPartAdjustmentMode)
            {
              CursorHide = false;
              // When the layout check fails, the hidden cursor and failure overlay are shown and
              // the break skips the drag painting below.
              if (imageController.PartAdjustmentGetLayoutStateEx(imageController.layerArrayIndexNo))
              {
                imageController.Image.Cursor = DAPCursors.NavigateCursor;
                imageController.SetCopyStampCursorOverlayFailState(false);
              }
              else
              {
                imageController.Image.Cursor = DAPCursors.HideCursor;
                imageController.SetCopyStampCursorOverlayFailState(true);
                break;
              }
            }
            else
            {
              CursorHide = true;
            }
          }

          if (e != null && e.Button == MouseButtons.Left)
          {
            Point copyDstInImage = imageController.CalcMousePointInImage(
              e.Location,
              imageController.PreviewProcess.DevelopmentParameter.PreviewImageFit,
              true
            );
            // copyDstInPreview keeps the unshifted image point while copyDstInImage is moved by
            // the stored offset; both go to CopyStampApplyLine to extend the stroke while the left
            // button is held.
            Point copyDstInPreview = copyDstInImage;
            copyDstInImage.Offset(imageController.CopyStampOffsetInImage);

            // 画像展開処理を呼ぶ
            imageController.PreviewProcess.CopyStampApplyLine(copyDstInImage, copyDstInPreview);
          }
          break;

        case DAPCopyStampMode.DustReductionDark:
          // The cursor is hidden on a real move event, or with a null e while the shared OnMouse
          // flag says the pointer is over the preview.
          if (e != null || DAPPreviewMouseEvent.OnMouse)
          {
            CursorHide = true;
          }
          break;

        case DAPCopyStampMode.DustReductionLight:
          if (e != null || DAPPreviewMouseEvent.OnMouse)
          {
            CursorHide = true;
          }
          break;

        case DAPCopyStampMode.Scroll:
          CursorHide = false;
          break;
      }
    }

    /// <summary>
    /// マウスのボタンが放されたときに発生するイベント
    /// </summary>
    /// <param name="e">マウスイベントパラメータ</param>
    public override void MouseUp(MouseEventArgs e)
    {
      if (!imageController.ExistsPreviewProcess)
      {
        return;
      }

      DAPCopyStampMode state = imageController.CopyStampMode;
      switch (state)
      {
        // スワイプ終点フェーズでは終点を設定する
        case DAPCopyStampMode.SelectCopySource:
          // A left release after choosing a source moves on to destination selection and hides the
          // cursor for the brush overlay.
          if (e.Button == MouseButtons.Left)
          {
            imageController.CopyStampSetMode(DAPCopyStampMode.SelectCopyDestination);
            CursorHide = true;
          }
          break;
        case DAPCopyStampMode.SelectCopyDestination:
          // A release with any button commits the stroke, re-reads the tool capability and,
          // outside part adjustment mode, clears the failure overlay.
          imageController.PreviewProcess.CopyStampCommit();
          imageController.CopyStampGetCapability();
          if (!imageController.isPartAdjustmentMode)
          {
            imageController.SetCopyStampCursorOverlayFailState(false);
          }
          break;

        case DAPCopyStampMode.DustReductionDark:
        case DAPCopyStampMode.DustReductionLight:
          imageController.PreviewProcess.CopyStampCommit();
          imageController.CopyStampGetCapability();
          if (!imageController.isPartAdjustmentMode)
          {
            imageController.SetCopyStampCursorOverlayFailState(false);
          }
          break;
      }
    }


    /// <summary>
    /// オブジェクトのウィンドウ内をマウスが動いたときに起こるイベント
    /// </summary>
    /// <param name="e">マウスイベントパラメータ</param>
    public override void MouseEnter(EventArgs e)
    {
      // OnMouse is a static flag shared with the other handlers; MouseMove reads it in the dust
      // reduction modes.
      DAPPreviewMouseEvent.OnMouse = true;

      if (imageController.CopyStampMode == DAPCopyStampMode.DustReductionDark ||
        imageController.CopyStampMode == DAPCopyStampMode.DustReductionLight ||
        imageController.CopyStampMode == DAPCopyStampMode.SelectCopyDestination)
      {
        // In part adjustment mode the cursor is left visible, because MouseMove chooses it from
        // the layout check.
        if (!imageController.isPartAdjustmentMode)
        {
          CursorHide = true;
        }
      }
      else
      {
        CursorHide = false;
      }
      // Focusing the preview on entry lets it receive wheel input without a click first.
      imageController.Image.Focus();

    }

    /// <summary>
    /// オブジェクトのウィンドウ内をマウスが出たときに起こるイベント
    /// </summary>
    /// <param name="e">マウスイベントパラメータ</param>
    public override void MouseLeave(EventArgs e)
    {
      DAPPreviewMouseEvent.OnMouse = false;
      imageController.SetCopyStampCursorOverlayFailState(false);
      CursorHide = false;
    }

    public override void MouseWheel(MouseEventArgs e)
    {
      // Shift alone or no modifier changes the radius: one notch (Delta 120) gives 120/120*5 = 5,
      // or 1 with Shift. Integer division turns any delta below 120 into 0.
      if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == (Keys)0)
      {
        int rate = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ? ShiftDelta : Delta;
        int step = e.Delta / 120 * rate;

        imageController.CopyStampIncrementRadius(step);
      }

      // Control, with or without Shift, changes the feather instead, Ctrl+Shift using the fine
      // step; any other modifier mix, such as Alt, changes nothing.
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control) || Control.ModifierKeys == Keys.Control)
      {
        int rate = ((Control.ModifierKeys & (Keys.Shift | Keys.Control)) == (Keys.Shift | Keys.Control)) ? ShiftDelta : Delta;
        int step = e.Delta / 120 * rate;

        imageController.PartAdjustmentIncrementFeather(step);
      }
    }

    #endregion
  }
}
