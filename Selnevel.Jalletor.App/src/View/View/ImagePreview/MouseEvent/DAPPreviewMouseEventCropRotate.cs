/*
 * Turns mouse drags on the preview image into crop and rotation edits. On a left press, MouseDown
 * picks one mode from where the press lands: moving the distortion circle, starting a new crop,
 * resizing from a corner or edge, moving the crop, or rotating by a free angle. Each later
 * MouseMove sends the drag to the image controller's method for that mode, and MouseUp commits the
 * result and resets the mode to Null. The mode, the press point, the crop rectangle at press time
 * and the start angle are fields set in MouseDown and read by MouseMove and MouseUp, so a drag
 * must begin with MouseDown. The controller's MouseDragging flag marks an active drag; without it,
 * a move only changes the cursor to show what a press would do.
 */
namespace Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.Common.Utility;
    using static Selnevel.Jalletor.Dsf.DPPMWare;
    using Selnevel.Jalletor.Dsf.Image;

    /// <summary>
    /// クロップ回転マウスイベントクラスです。
    /// </summary>
    public class DAPPreviewMouseEventCropRotate : DAPPreviewMouseEvent
    {
        #region Enum
        /// <summary>
        /// クロップ回転モード
        /// </summary>
        private enum CropRotateMode
        {
            /// <summary>Null</summary>
            Null,
            /// <summary>Create</summary>
            Set,
            /// <summary>Move</summary>
            Move,
            /// <summary>Change</summary>
            Change,
            /// <summary>Arbitrary Angle</summary>
            Rotate,
            /// <summary>幾何補正の円状歪み補正クロップ</summary>
            Circular,
        }

        /// <summary>
        /// クロップ回転領域列挙体
        /// </summary>
        private enum CropRectClipPoint
        {
            /// <summary>Null</summary>
            Null = 0,
            /// <summary>Top</summary>
            Top = 1,
            /// <summary>Right</summary>
            Right = 2,
            /// <summary>Bottom</summary>
            Bottom = 4,
            /// <summary>Left</summary>
            Left = 8
        }
        #endregion

        #region Variable declaration
        /// <summary>
        /// 機能拡張用
        /// RAW現像の一般処理のクロップ回転機能を使用できるか
        /// </summary>
        private bool dragEnable;

        /// <summary>画像コントローラ</summary>
        private DAPImageController imageController;

        /// <summary>回転開始時の角度を保持</summary>
        private double baseArbitraryAngle;

        /// <summary>回転時の現在角度を保持</summary>
        private double currentArbitraryAngle;

        /// <summary>クロップ回転モード</summary>
        private CropRotateMode cropRotateMode = CropRotateMode.Null;

        /// <summary>クロップ回転領域列挙体</summary>
        private CropRectClipPoint cropRectClipPoint;
        #endregion

        #region IDAMMouseEvent

        /// <summary>
        /// プレビュー上でのドラッグによる座標指示を許可するかを指定します。
        /// </summary>
        public bool DragEnable
        {
            get { return this.dragEnable; }

            set
            {
                // Setting true queues a cursor update for the current pointer position, converted
                // to client coordinates; setting false queues a reset to the default cursor.
                // BeginInvoke runs either action later on the image control's UI thread, not
                // inside the setter.
                this.dragEnable = value;

                if (value)
                {
                    this.imageController.Image.BeginInvoke(new Action(() =>
                        {
                            // Cursor.Position is read inside the queued action, so the cursor
                            // matches where the pointer is when the action runs, not when the
                            // property was set.
                            this.SetCropRotateMouseMoveCursor(this.imageController.Image.PointToClient(Cursor.Position));
                        }));
                    return;
                }

                this.imageController.Image.BeginInvoke(new Action(() =>
                    {
                        this.imageController.Image.Cursor = Cursors.Default;
                    }));
            }

        }
        #endregion

        /// <summary>マウスダウン時の座標を保持します。</summary>
        private Point mouseDownPoint = Point.Empty;

        /// <summary>マウスダウン時のクロップ矩形を保持します。</summary>
        private Rectangle mouseDownCropRect = Rectangle.Empty;

        /// <summary>マウスのダウン位置と円の位置を保持します。</summary>
        private Point cropCircularMouseDownPoint = Point.Empty;

        /// <summary>
        /// DAPPreviewMouseEventCropRotateのコンストラクタです。
        /// </summary>
        /// <param name="imageController">プレビュー表示のイメージコントローラー</param>
        public DAPPreviewMouseEventCropRotate(DAPImageController imageController)
        {
            // The controller is stored first because every handler reads it; the cursor reset
            // below is queued with BeginInvoke and runs on the control's UI thread after the
            // constructor returns.
            this.imageController = imageController;
            imageController.Image.BeginInvoke(new Action(() =>
                {
                    imageController.Image.Cursor = Cursors.Default;
                }));
        }

        #region IDAMMouseEvent event
        /// <summary>
        /// マウスのボタンが押されたときに発生するイベントです。
        /// </summary>
        /// <param name="e">イベントの引数</param>
        public override void MouseDown(MouseEventArgs e)
        {
            // Presses are ignored without a preview image or while dragging is disabled, so no
            // mode is chosen and no drag starts.
            if (!this.imageController.ExistsPreviewImage || !DragEnable)
            {
                return;
            }

            // Only the left button starts a drag; the right button is handled on release in
            // MouseUp.
            if (e.Button == MouseButtons.Left)
            {
                if (this.imageController.MouseDragging == false)
                {
                    // This flag makes MouseMove send moves to the mode handlers instead of only
                    // updating the cursor; MouseUp clears it on a left release.
                    this.imageController.MouseDragging = true;
                }

                // マウスダウンの座標を格納
                this.mouseDownPoint = e.Location;
                // Set when the press hits no crop or circle target; both the circle branch and the
                // crop branches then share the same rotation start below.
                bool isRotate = false;

                // 幾何補正の円状歪み補正操作している場合
                if (this.IsCircular())
                {
                    // The circle's on-screen bounding box from GetCircularRect becomes an ellipse
                    // path, so the hit test follows the round shape rather than its square bounds;
                    // the path is disposed when the using block ends.
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddEllipse(this.GetCircularRect());

                        // マウスのダウン位置が、円状歪み補正の補正範囲
                        if (path.IsVisible(e.Location))
                        {
                            this.cropRotateMode = CropRotateMode.Circular;
                            // The circle centre is saved in the controller's CircularInfo units,
                            // not screen pixels; CircularCropArea scales it before adding the
                            // mouse offset.
                            this.cropCircularMouseDownPoint = new Point(this.imageController.CircularInfo.x, this.imageController.CircularInfo.y);
                        }
                        else
                        {
                            // A press outside the circle falls through to rotation, because corner
                            // and edge handles are not tested in circle mode.
                            isRotate = true;
                        }
                    }
                }
                else if (this.IsCropRectSet(this.mouseDownPoint))
                {
                    // Starting a new crop gives the image control keyboard focus and records the
                    // crop rectangle as it was at the press.
                    this.imageController.Image.Focus();
                    this.cropRotateMode = CropRotateMode.Set;
                    this.mouseDownCropRect = this.imageController.CropRect;
                }
                else if (this.IsCropRectChange(this.mouseDownPoint))
                {
                    // Change is tested before Move because each corner handle reaches inside the
                    // drawn crop rectangle, where Move would also match; IsCropRectChange also
                    // stores the hit corner or edge in cropRectClipPoint, which ChangeCropArea
                    // reads on every move.
                    this.cropRotateMode = CropRotateMode.Change;
                    this.mouseDownCropRect = this.imageController.CropRect;
                }
                else if (this.IsCropRectMove(this.mouseDownPoint))
                {
                    this.cropRotateMode = CropRotateMode.Move;
                    // Move keeps the press-time rectangle so each step is offset from the same
                    // origin instead of adding deltas onto an already moved rectangle.
                    this.mouseDownCropRect = this.imageController.CropRect;
                }
                else
                {
                    isRotate = true;
                }

                if (isRotate)
                {
                    // 任意角度回転
                    this.cropRotateMode = CropRotateMode.Rotate;
                    // The current angle is read from the preview process by property ID into
                    // baseArbitraryAngle; every later rotation step adds to this start value, not
                    // to the previous step.
                    this.imageController.PreviewProcess.GetPropertyDataWithID(
                        65539u,
                        out this.baseArbitraryAngle);
                    // Passing Point.Empty for both points seeds currentArbitraryAngle from the
                    // base angle through the same rounding and clamping used while dragging, so
                    // MouseUp has a value to commit even if the mouse never moves.
                    this.UpdateCurrentArbitraryAngle(this.baseArbitraryAngle, Point.Empty, Point.Empty);
                }
            }
        }

        /// <summary>
        /// マウスが移動したときに発生するイベントです。
        /// </summary>
        /// <param name="e">イベントの引数</param>
        public override void MouseMove(MouseEventArgs e)
        {
            // With no image or dragging disabled, every move resets the cursor and returns before
            // the Refresh at the end.
            if (!this.imageController.ExistsPreviewImage || !DragEnable)
            {
                this.imageController.Image.Cursor = Cursors.Default;
                return;
            }

            Point mouseMovePoint = e.Location;
            if (e.Button == MouseButtons.Left)
            {
                // When MouseDown started no drag, a held left button only updates the cursor.
                if (this.imageController.MouseDragging)
                {
                    switch (this.cropRotateMode)
                    {
                        case CropRotateMode.Set:
                            // CropRectSetting(true) is repeated on every move of a new crop before
                            // the rectangle is rebuilt from the press point and the current point;
                            // MouseUp calls it with false.
                            this.imageController.CropRectSetting(true);
                            this.SetCropArea(this.mouseDownPoint, mouseMovePoint);
                            break;
                        case CropRotateMode.Move:
                            this.MoveCropArea(this.mouseDownPoint, mouseMovePoint, this.mouseDownCropRect);
                            break;
                        case CropRotateMode.Change:
                            this.ChangeCropArea(this.mouseDownPoint, mouseMovePoint);
                            break;
                        case CropRotateMode.Rotate:
                            this.RotateImage(this.mouseDownPoint, mouseMovePoint);
                            break;
                        case CropRotateMode.Circular:
                            this.CircularCropArea(mouseMovePoint);
                            break;
                        default:
                            break;
                    }

                    // Runs after every drag step in every mode, including rotation and circle
                    // moves, passing the current IsUserCrop; MouseUp repeats the call with true as
                    // the first argument only for the three crop modes.
                    this.imageController.SetImageCropAreaRaitoProperty(this.imageController.IsUserCrop, true, false);
                }
                else
                {
                    this.SetCropRotateMouseMoveCursor(mouseMovePoint);
                }
            }
            else
            {
                this.SetCropRotateMouseMoveCursor(mouseMovePoint);
            }

            // Refresh repaints at once, so the overlay and cursor follow the pointer whether a
            // drag step or only a cursor update ran.
            this.imageController.Image.Refresh();
        }

        /// <summary>
        /// マウスのボタンが上がった時に発生するイベントです。
        /// </summary>
        /// <param name="e">イベントの引数</param>
        public override void MouseUp(MouseEventArgs e)
        {
            // try/finally makes every release reset the mode to Null and invalidate the image,
            // including the early return below and a commit that throws.
            try
            {
                // This guard tests ExistsPreviewDevelopParam rather than the ExistsPreviewImage
                // used on press and move; when it fails, the finally block still resets the mode.
                if (!this.imageController.ExistsPreviewDevelopParam || !DragEnable)
                {
                    return;
                }

                // 右クリックで画面移動
                if (e.Button == MouseButtons.Right)
                {
                    // A right-button release passes its location to the controller's second-window
                    // positioning, whatever drag mode is set.
                    this.imageController.SetMousePointInImageForSecondWindow(e.Location);
                }
                else if (e.Button == MouseButtons.Left && this.imageController.MouseDragging)
                {
                    // Clearing the flag first ends the drag, so later moves only set the cursor.
                    this.imageController.MouseDragging = false;

                    switch (this.cropRotateMode)
                    {
                        case CropRotateMode.Set:
                        case CropRotateMode.Move:
                        case CropRotateMode.Change:
                            // 常にマウス座標からクロップ領域を更新するのでクロップリストは関係ない
                            this.imageController.CropRectSetting(false);

                            // The crop modes commit by passing true where each drag step passed
                            // the current IsUserCrop.
                            this.imageController.SetImageCropAreaRaitoProperty(true, false, false);
                            break;
                        case CropRotateMode.Rotate:
                            // Commits the last clamped angle from the drag with false as the
                            // second flag, where each drag step in RotateImage passed true.
                            this.imageController.CropRotateChangeArbitraryAngle(this.currentArbitraryAngle, false, true);
                            break;
                        case CropRotateMode.Circular:
                            // The centre moved during the drag is sent again with isChanging
                            // false, so the release commits it.
                            this.imageController.CropRotateSetCircularInfo(false, this.imageController.CircularInfo);
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                this.cropRotateMode = CropRotateMode.Null;
                this.imageController.Image.Invalidate();
            }
        }

        /// <summary>
        /// マウスが入ってきたとき発生するイベントです。
        /// </summary>
        /// <param name="e">イベントの引数</param>
        public override void MouseEnter(EventArgs e)
		{
            // OnMouse is set true on enter and false on leave; these handlers change nothing else.
            OnMouse = true;
        }

        /// <summary>
        /// マウスが出ていくときに発生するイベントです。
        /// </summary>
        /// <param name="e">イベントの引数</param>
        public override void MouseLeave(EventArgs e)
		{
            OnMouse = false;
        }

        /// <summary>
        /// マウスホイールが回転したときに発生するイベントです。
        /// </summary>
        /// <param name="e">イベントの引数</param>
        public override void MouseWheel(MouseEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 機能拡張用
        /// 円状歪み補正しているかどうか
        /// </summary>
        /// <returns>円状歪み補正している時 true</returns>
        private bool IsCircular()
        {
            // Circle mode is detected only from the crop ratio list being Infinite;
            // CheckMousePointOverCropRect uses the same test to skip corner and edge hits.
            return this.imageController.CropRatioList == JalletorImageCropRatioList.Infinite;
        }

        /// <summary>
        /// クロップの開始かどうか
        /// </summary>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <returns>クロップの開始の時 true</returns>
        private bool IsCropRectSet(Point mouseDownPoint)
        {
            // The point is converted to image coordinates and the preview process decides, with
            // the current crop rectangle, whether a new crop starts there; this can be true only
            // while IsUserCrop is false and a preview process exists.
            Point p = this.imageController.CalcMousePointInImage(mouseDownPoint, true);

            // 初めて描画するか、クロップ領域が無効な時
            return !this.imageController.IsUserCrop &&
                this.imageController.ExistsPreviewProcess &&
                this.imageController.PreviewProcess.CropRotateCheckPosition(p, this.imageController.CropRect);
        }

        /// <summary>
        /// クロップ中のイメージ範囲内かどうか
        /// </summary>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <returns>クロップ中の場合 true</returns>
        private bool IsCropRectMove(Point mouseDownPoint)
        {
            // Any point inside the fitted crop draw rectangle means Move; Rectangle.Contains
            // includes the left and top edges and excludes the right and bottom ones.
            Rectangle drawRect = this.imageController.FitCropImageDrawRect;
            return drawRect.Contains(mouseDownPoint);
        }

        /// <summary>
        /// クロップ変更かどうか
        /// </summary>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <returns>クロップ変更かどうか</returns>
        private bool IsCropRectChange(Point mouseDownPoint)
        {
            this.imageController.CalcMousePointInImage(mouseDownPoint, true, true);
            // The hit corner or edge is kept in the cropRectClipPoint field as a side effect, so
            // ChangeCropArea later knows which anchor to use; Null means no handle was hit.
            this.cropRectClipPoint = this.CheckMousePointOverCropRect(mouseDownPoint);
            return this.cropRectClipPoint != CropRectClipPoint.Null;
        }

        /// <summary>
        /// 機能拡張用
        /// 幾何補正の円状歪み補正の補正範囲
        /// </summary>
        /// <returns>補正範囲</returns>
        private Rectangle GetCircularRect()
        {
            if (!this.imageController.ExistsPreviewProcess)
            {
                return Rectangle.Empty;
            }

            JalletorCircularInfo circularInfo = default(JalletorCircularInfo);
            // Centre and radius are scaled by CropRectRatio from CircularInfo units to screen
            // pixels and truncated to integers; for example centre (1000, 600) and radius 400 at
            // ratio 0.25 become (250, 150) and radius 100.
            circularInfo.x = (int)(this.imageController.CircularInfo.x * this.imageController.CropRectRatio);
            circularInfo.y = (int)(this.imageController.CircularInfo.y * this.imageController.CropRectRatio);
            circularInfo.radius = (uint)(this.imageController.CircularInfo.radius * this.imageController.CropRectRatio);

            Rectangle rect = Rectangle.Empty;
            // The bounding square is centred on the scaled centre shifted by OriginImageOffset;
            // with offset (20, 10) the example gives X = 20 + 250 - 100 = 170, Y = 10 + 150 - 100
            // = 60, and width and height 200.
            rect.X = this.imageController.OriginImageOffset.X + circularInfo.x - (int)circularInfo.radius;
            rect.Y = this.imageController.OriginImageOffset.Y + circularInfo.y - (int)circularInfo.radius;
            rect.Width = (int)circularInfo.radius * 2;
            rect.Height = (int)circularInfo.radius * 2;

            return rect;
        }

        /// <summary>
        /// クロップ領域を設定します。
        /// </summary>
        /// <param name="fixedPoint">クロップの上座標</param>
        /// <param name="mousePoint">クロップの下座標</param>
        private void SetCropArea(Point fixedPoint, Point mousePoint)
        {
            if (!this.imageController.ExistsPreviewProcess)
            {
                return;
            }

            // The controller rebuilds the rectangle from the two points, then recentres, then
            // updates the overlay crop area; MoveCropArea and ChangeCropArea follow the same three
            // steps in the same order.
            this.imageController.UpdateCropRectForSet(fixedPoint, mousePoint);

            // クロップリストの比率に合わせてマウス座標からCropRectを更新
            this.imageController.UpdateCropCenterPoint();

            // RAWクロップ回転情報をセットする
            this.imageController.UpdateCropOverlayImageCropArea();

            this.imageController.Image.Refresh();
        }

        /// <summary>
        /// クロップ領域を変更します
        /// </summary>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <param name="mouseMovePoint">マウスの移動した場所</param>
        /// <param name="mouseDownCropRect">クロップ領域</param>
        private void MoveCropArea(Point mouseDownPoint, Point mouseMovePoint, Rectangle mouseDownCropRect)
        {
            if (!this.imageController.ExistsPreviewProcess)
            {
                return;
            }

            // The offset is built from the current point and the press point with the Subtraction
            // helper and applied to the press-time rectangle, so it covers the whole drag, not
            // only the last step.
            Point p = mouseMovePoint.Subtraction(mouseDownPoint);

            this.imageController.UpdateCropRectForMove(mouseDownCropRect, p);

            // クロップリストの比率に合わせてマウス座標からCropRectを更新
            this.imageController.UpdateCropCenterPoint();

            // RAWクロップ回転情報をセットする
            this.imageController.UpdateCropOverlayImageCropArea();

            this.imageController.Image.Refresh();
        }

        /// <summary>
        /// クロップ領域を編集します。
        /// </summary>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <param name="mouseMovePoint">マウスの移動した場所</param>
        private void ChangeCropArea(Point mouseDownPoint, Point mouseMovePoint)
        {
            // For each handle, upPoint is the corner opposite the grabbed one and serves as the
            // fixed anchor, while downPoint is the grabbed corner; Right - 1 and Bottom - 1 keep
            // both points on pixels inside the rectangle.
            Point upPoint = Point.Empty;
            Point downPoint = Point.Empty;

            // clipRect
            Point clipRect = mouseMovePoint.Subtraction(mouseDownPoint);

            switch (this.cropRectClipPoint)
            {
                case CropRectClipPoint.Top | CropRectClipPoint.Left:
                    upPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Bottom - 1);
                    downPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Top);
                    break;
                case CropRectClipPoint.Top:
                    upPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Bottom - 1);
                    downPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Top);
                    // Top and bottom edges zero the X part of the offset so only the height
                    // changes; for rectangle (10, 20, 100, 50) the top edge gives anchor (109, 69)
                    // and grabbed corner (10, 20).
                    clipRect.X = 0;
                    break;
                case CropRectClipPoint.Top | CropRectClipPoint.Right:
                    upPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Bottom - 1);
                    downPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Top);
                    break;
                case CropRectClipPoint.Right:
                    upPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Bottom - 1);
                    downPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Top);
                    // Right and left edges zero the Y part of the offset so only the width
                    // changes.
                    clipRect.Y = 0;
                    break;
                case CropRectClipPoint.Bottom | CropRectClipPoint.Right:
                    upPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Top);
                    downPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Bottom - 1);
                    break;
                case CropRectClipPoint.Bottom:
                    upPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Top);
                    downPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Bottom - 1);
                    clipRect.X = 0;
                    break;
                case CropRectClipPoint.Bottom | CropRectClipPoint.Left:
                    upPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Top);
                    downPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Bottom - 1);
                    break;
                case CropRectClipPoint.Left:
                    upPoint = new Point(this.mouseDownCropRect.Right - 1, this.mouseDownCropRect.Top);
                    downPoint = new Point(this.mouseDownCropRect.Left, this.mouseDownCropRect.Bottom - 1);
                    clipRect.Y = 0;
                    break;
            }

            // The controller receives the anchor, the grabbed corner and the possibly zeroed
            // offset, and resizes the crop from them.
            this.imageController.UpdateCropRectForChange(upPoint, downPoint, clipRect);

            // クロップリストの比率に合わせてマウス座標からCropRectを更新
            this.imageController.UpdateCropCenterPoint();

            // RAWクロップ回転情報をセットする
            this.imageController.UpdateCropOverlayImageCropArea();

            this.imageController.Image.Refresh();
        }

        /// <summary>
        /// 任意角度回転をおこないます。
        /// </summary>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <param name="mouseMovePoint">マウスの移動した場所</param>
        private void RotateImage(Point mouseDownPoint, Point mouseMovePoint)
        {
            // The angle is rebuilt from the same base angle and press point on every move, so it
            // depends only on the current pointer position and not on the path the pointer took.
            this.UpdateCurrentArbitraryAngle(this.baseArbitraryAngle, mouseDownPoint, mouseMovePoint);

            // 表示イメージへ反映
            this.imageController.CropRotateChangeArbitraryAngle(this.currentArbitraryAngle, true, true);
        }

        /// <summary>
        /// 現在の任意角度を更新する
        /// </summary>
        /// <param name="angle">角度</param>
        /// <param name="mouseDownPoint">マウスの押した場所</param>
        /// <param name="mouseMovePoint">マウスの移動した場所</param>
        private void UpdateCurrentArbitraryAngle(double angle, Point mouseDownPoint, Point mouseMovePoint)
        {
            // AngleBetween is evaluated on the crop centre with the press and current points.
            double a = this.imageController.CropCenterPoint.AngleBetween(mouseDownPoint, mouseMovePoint);
            // The turn is rounded to a whole number before being added, with Math.Round's default
            // banker's rounding (2.5 becomes 2); base 40 and a turn of 7.6 give 40 + 8 = 48, which
            // Clamp limits to 45.
            double tmpAngle = angle + Math.Round(a, 0);
            this.currentArbitraryAngle = JALLETORUtility.Clamp(tmpAngle, -45d, 45d);
        }

        /// <summary>
        /// 機能拡張用
        /// 円状歪み補正
        /// </summary>
        /// <param name="mouseMovePoint">マウスの移動した場所</param>
        private void CircularCropArea(Point mouseMovePoint)
        {
            // The saved centre is scaled to screen pixels, moved by the mouse offset since the
            // press, then divided by CropRectRatio to go back; centre (1000, 600) at ratio 0.25 is
            // (250, 150), a drag of (+20, -8) gives (270, 142), which maps back to (1080, 568).
            // Each step truncates to int, so fractions can be lost.
            Point circularPoint = Point.Empty;
            circularPoint.X = (int)(this.cropCircularMouseDownPoint.X * this.imageController.CropRectRatio);
            circularPoint.Y = (int)(this.cropCircularMouseDownPoint.Y * this.imageController.CropRectRatio);

            circularPoint.Offset(mouseMovePoint.X - this.mouseDownPoint.X, mouseMovePoint.Y - this.mouseDownPoint.Y);

            circularPoint.X = (int)(circularPoint.X / this.imageController.CropRectRatio);
            circularPoint.Y = (int)(circularPoint.Y / this.imageController.CropRectRatio);

            // Only x and y are replaced in the value taken from the controller, so the radius
            // keeps its value; true marks an in-progress change, and MouseUp sends the final
            // centre with false.
            JalletorCircularInfo circularInfo = this.imageController.CircularInfo;
            circularInfo.x = circularPoint.X;
            circularInfo.y = circularPoint.Y;
            this.imageController.CropRotateSetCircularInfo(true, circularInfo);
        }

        /// <summary>
        /// クロップ領域のクリップをチェックします。
        /// </summary>
        /// <param name="mousePoint">マウスで使用されている場所</param>
        /// <returns>クリッピング区域</returns>
        private CropRectClipPoint CheckMousePointOverCropRect(Point mousePoint)
        {
            CropRectClipPoint cropRectClipPoint = CropRectClipPoint.Null;

            // 円状歪み補正はクロップ領域判定を実施しない
            if (this.imageController.CropRatioList == JalletorImageCropRatioList.Infinite)
            {
                return cropRectClipPoint;
            }

            // マウス座標からCropRectRatioで分割したIamgeRect内で切り取ったCropRectを計算する。
            this.imageController.CalcMousePointInImage(mousePoint, true, true);

            // Each corner handle is a zero-size rectangle on a corner of the fitted crop draw
            // rectangle, grown by CropRectInflateSize on every side; if the size were 5, the
            // corner (100, 50) would accept X 95 to 104 and Y 45 to 54.
            Rectangle drawRect = this.imageController.FitCropImageDrawRect;
            Rectangle leftUpRect = new Rectangle(new Point(drawRect.Left, drawRect.Top), Size.Empty);
            leftUpRect.Inflate(JALLETORConst.CropRectInflateSize, JALLETORConst.CropRectInflateSize);

            Rectangle rightUpRect = new Rectangle(new Point(drawRect.Right, drawRect.Top), Size.Empty);
            rightUpRect.Inflate(JALLETORConst.CropRectInflateSize, JALLETORConst.CropRectInflateSize);

            Rectangle rightDownRect = new Rectangle(new Point(drawRect.Right, drawRect.Bottom), Size.Empty);
            rightDownRect.Inflate(JALLETORConst.CropRectInflateSize, JALLETORConst.CropRectInflateSize);

            Rectangle leftDownRect = new Rectangle(new Point(drawRect.Left, drawRect.Bottom), Size.Empty);
            leftDownRect.Inflate(JALLETORConst.CropRectInflateSize, JALLETORConst.CropRectInflateSize);

            // クロップ領域が左上の領域に入っているか判定
            if (leftUpRect.Contains(mousePoint))
            {
                // Corners are tested in the order top-left, top-right, bottom-right, bottom-left,
                // so where handles overlap on a small rectangle the earlier one wins.
                cropRectClipPoint = CropRectClipPoint.Top | CropRectClipPoint.Left;
            }
            else if (rightUpRect.Contains(mousePoint))
            {
                cropRectClipPoint = CropRectClipPoint.Top | CropRectClipPoint.Right;
            }
            else if (rightDownRect.Contains(mousePoint))
            {
                cropRectClipPoint = CropRectClipPoint.Bottom | CropRectClipPoint.Right;
            }
            else if (leftDownRect.Contains(mousePoint))
            {
                cropRectClipPoint = CropRectClipPoint.Bottom | CropRectClipPoint.Left;
            }

            else if (this.imageController.CropRatioList == JalletorImageCropRatioList.Free)
            {
                // フリーの場合は、上辺りの線をマウスで捉えられるか判定
                if (drawRect.Top.Range(mousePoint.Y, 3) &&
                    drawRect.Right.InRange(drawRect.X, mousePoint.X))
                {
                    // Edges are tested only for the Free ratio list, in the order top, bottom,
                    // left, right, and only after every corner missed; with any other ratio only
                    // corners can start a resize.
                    cropRectClipPoint = CropRectClipPoint.Top;
                }
                else
                {
                    // フリーの場合は、下辺りの線をマウスで捉えられるか判定
                    if (drawRect.Bottom.Range(mousePoint.Y, 3) &&
                        drawRect.Right.InRange(drawRect.X, mousePoint.X))
                    {
                        cropRectClipPoint = CropRectClipPoint.Bottom;
                    }
                    else
                    {
                        // フリーの場合は、左辺りの線をマウスで捉えられるか判定
                        if (drawRect.Left.Range(mousePoint.X, 3) &&
                            drawRect.Bottom.InRange(drawRect.Y, mousePoint.Y))
                        {
                            cropRectClipPoint = CropRectClipPoint.Left;
                        }
                        else
                        {
                            // フリーの場合は、右辺りの線をマウスで捉えられるか判定
                            if (drawRect.Right.Range(mousePoint.X, 3) &&
                                drawRect.Bottom.InRange(drawRect.Y, mousePoint.Y))
                            {
                                cropRectClipPoint = CropRectClipPoint.Right;
                            }
                        }
                    }
                }
            }

            // Null when no corner or edge was hit, and always in circle mode.
            return cropRectClipPoint;
        }

        /// <summary>
        /// クロップ回転時のマウスのカーソルを設定します。
        /// </summary>
        /// <param name="mousePoint">マウスで使用されている場所</param>
        private void SetCropRotateMouseMoveCursor(Point mousePoint)
        {
            // クロップ領域ではないか
            CropRectClipPoint cropRectClipPoint = this.CheckMousePointOverCropRect(mousePoint);
            // Corner tests come first because a corner value also holds edge bits and would
            // otherwise match the edge branches. Top-left or bottom-right gives the NW-SE arrow,
            // top-right or bottom-left the NE-SW arrow, and single edges the vertical or
            // horizontal arrow; all four require IsUserCrop.
            if (this.imageController.IsUserCrop &&
                ((cropRectClipPoint & CropRectClipPoint.Top) == CropRectClipPoint.Top &&
                    (cropRectClipPoint & CropRectClipPoint.Left) == CropRectClipPoint.Left ||
                    (cropRectClipPoint & CropRectClipPoint.Bottom) == CropRectClipPoint.Bottom &&
                    (cropRectClipPoint & CropRectClipPoint.Right) == CropRectClipPoint.Right))
            {
                this.imageController.Image.Cursor = Cursors.SizeNWSE;
            }
            else if (this.imageController.IsUserCrop &&
                ((cropRectClipPoint & CropRectClipPoint.Top) == CropRectClipPoint.Top &&
                    (cropRectClipPoint & CropRectClipPoint.Right) == CropRectClipPoint.Right ||
                    (cropRectClipPoint & CropRectClipPoint.Bottom) == CropRectClipPoint.Bottom &&
                    (cropRectClipPoint & CropRectClipPoint.Left) == CropRectClipPoint.Left))
            {
                this.imageController.Image.Cursor = Cursors.SizeNESW;
            }
            else if (this.imageController.IsUserCrop &&
                this.imageController.CropRatioList == JalletorImageCropRatioList.Free &&
                ((cropRectClipPoint & CropRectClipPoint.Top) == CropRectClipPoint.Top ||
                (cropRectClipPoint & CropRectClipPoint.Bottom) == CropRectClipPoint.Bottom))
            {
                this.imageController.Image.Cursor = Cursors.SizeNS;
            }
            else if (this.imageController.IsUserCrop &&
                this.imageController.CropRatioList == JalletorImageCropRatioList.Free &&
                ((cropRectClipPoint & CropRectClipPoint.Left) == CropRectClipPoint.Left ||
                (cropRectClipPoint & CropRectClipPoint.Right) == CropRectClipPoint.Right))
            {
                this.imageController.Image.Cursor = Cursors.SizeWE;
            }
            else
            {
                Rectangle drawRect = this.imageController.FitCropImageDrawRect;

                // 機能拡張用
                // 円状歪み補正
                if (this.IsCircular())
                {
                    // Uses the same ellipse test as MouseDown, so the cursor shows the move cursor
                    // inside the circle and the rotate cursor outside it.
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddEllipse(this.GetCircularRect());
                        if (path.IsVisible(mousePoint))
                        {
                            this.imageController.Image.Cursor = DAPCursors.MoveCropAreaCursor;
                        }
                        else
                        {
                            this.imageController.Image.Cursor = DAPCursors.RotateImageCursor;
                        }
                    }
                }
                else
                {
                    // Follows the MouseDown order after the handle tests above: default cursor
                    // where a new crop would start, move cursor inside the crop, rotate cursor
                    // elsewhere.
                    if (this.IsCropRectSet(mousePoint))
                    {
                        this.imageController.Image.Cursor = Cursors.Default;
                    }
                    else if (this.IsCropRectMove(mousePoint))
                    {
                        // 移動の時は、4方向の矢印としておく
                        this.imageController.Image.Cursor = DAPCursors.MoveCropAreaCursor;
                    }
                    else
                    {
                        this.imageController.Image.Cursor = DAPCursors.RotateImageCursor;
                    }
                }
            }
        }
    }
}
