/*
 * Draws a brush outline over an image preview: a small crosshair at the current point, an inner
 * circle of radius _redius and, when _feather is not zero, an outer circle widened by the feather
 * percentage. A transparent SubPanel docked over the whole panel receives the mouse events and
 * paints the outline, so the panel's own contents are left alone. MouseCursolChange selects the
 * mode. In Edit mode, mouse moves, DrawCursol and RemoveDrawCursol change the outline, while
 * DrawSynchroCursol redraws it in any mode. The public sizing fields are read again on every
 * CalcDrawCursol call, so callers set them before moving the point.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.Jalletor4FocusStackingTool.Properties;
using RE = Selnevel.Jalletor.Jalletor4FocusStackingTool.Properties.Resources;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool
{
    /// <summary>
    /// プレビューパネル
    /// </summary>
    public class PreviewPanel : Panel
    {
        /// <summary>
        /// マウスカーソル
        /// </summary>
        public enum MouseCursor
        {
            /// <summary>デフォルト</summary>
            Default,
            /// <summary>許容値編集のカーソル</summary>
            Move,
            /// <summary>局所補正編集のカーソル</summary>
            Edit
        }
        
        /// <summary>マウスのカーソル</summary>
        private MouseCursor _mouseCursor = MouseCursor.Default;
        /// <summary>描画HTT半径</summary>
        public int _redius = 32;
        /// <summary>描画HTTぼかし</summary>
        public int _feather = 100;
        /// <summary>現在位置</summary>
        public Point _currentPoint = new Point(0, 0);
        /// <summary>プレビュー描画比率</summary>
        public double _fitRatio = 1;
        /// <summary>プレビュー表示に固定する倍率か(true:固定  false:プレビュー時自動設定)</summary>
        public bool _isPreviewRatioFit = true;
        /// <summary>プレビュー表示倍率</summary>
        public float _viewScale;

        /// <summary>描画サイズ(内)</summary>
        private Rectangle _drawInnerRect = new Rectangle(0, 0, 0, 0);
        /// <summary>描画サイズ(外)</summary>
        private Rectangle _drawOuterRect = new Rectangle(0, 0, 0, 0);
        /// <summary>マウスパネル</summary>
        public SubPanel _mousePanel;
        /// <summary>マウスが中に入っているか</summary>
        public bool _onMouse = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PreviewPanel()
        {
            // The outline lives on a child panel that fills this one; its transparent background
            // lets the preview show through while its Paint and mouse handlers draw and track the
            // outline.
            _mousePanel = new SubPanel();
            this.Controls.Add(_mousePanel);
            _mousePanel.Dock = DockStyle.Fill;
            _mousePanel.BackColor = Color.Transparent;
            _mousePanel.Paint += MousePanel_Paint;
            _mousePanel.MouseMove += MousePanel_MouseMove;
            _mousePanel.MouseEnter += MousePanel_MouseEnter;
            _mousePanel.MouseLeave += MousePanel_MouseLeave;
        }

        /// <summary>
        /// マウスパネル上のマウスが動いたときの処理
        /// </summary>
        /// <param name="sender">イベントsender</param>
        /// <param name="e">マウス内情報</param>
        private void MousePanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Pointer moves reposition the outline only in Edit mode; in the other modes an
            // outline already drawn stays where it was.
            if (MouseCursor.Edit == _mouseCursor)
            {
                //位置を更新して描画を促す
                CalcDrawCursol(new Point(e.X, e.Y));
            }
        }


        /// <summary>
        /// マウスがパネル内に入ったとき
        /// </summary>
        /// <param name="sender">イベントsender</param>
        /// <param name="e">マウス内情報</param>
        private void MousePanel_MouseEnter(object sender, System.EventArgs e)
        {
            _onMouse = true;
        }

        /// <summary>
        /// マウスがパネル内を離れたとき
        /// </summary>
        /// <param name="sender">イベントsender</param>
        /// <param name="e">マウス内情報</param>
        private void MousePanel_MouseLeave(object sender, System.EventArgs e)
        {
            //マウスカーソルを削除して描画を促す
            RemoveDrawCursol();
            // The outline is cleared before the flag drops, and RemoveDrawCursol does nothing
            // outside Edit mode.
            _onMouse = false;
        }

        /// <summary>
        /// パネルペイントイベントハンドラ
        /// マウスカーソルと範囲の描画処理
        /// </summary>
        /// <param name="sender">イベントsender</param>
        /// <param name="e">ペイントイベント情報</param>
        private void MousePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //カーソル描画
            if (!_drawInnerRect.IsEmpty)
            {
                // The crosshair arms reach 4 pixels each way from _currentPoint, so at (100,100)
                // the vertical arm runs from (100,96) to (100,104).
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                //中心点に黒線描画
                Point stTop = new Point(_currentPoint.X, _currentPoint.Y - 4);
                Point endTop = new Point(_currentPoint.X, _currentPoint.Y + 4);
                Point stLeft = new Point(_currentPoint.X - 4, _currentPoint.Y);
                Point endRight = new Point(_currentPoint.X + 4, _currentPoint.Y);
                e.Graphics.DrawLine(Pens.Black, stTop, endTop);
                e.Graphics.DrawLine(Pens.Black, stLeft, endRight);
                //白線描画（座標をそれぞれ斜めに1ずらして描画）
                stTop.Offset(-1, -1);
                endTop.Offset(-1, -1);
                stLeft.Offset(-1, -1);
                endRight.Offset(-1, -1);
                e.Graphics.DrawLine(Pens.White, stTop, endTop);
                e.Graphics.DrawLine(Pens.White, stLeft, endRight);

                //範囲の描画処理
                //内円描画
                e.Graphics.DrawEllipse(Pens.Black, _drawInnerRect);
                // Each shape is drawn black and then white, shifted one pixel up and left, so the
                // outline stays visible over both dark and light image areas.
                Rectangle bouWhite = _drawInnerRect;
                bouWhite.Offset(-1, -1);
                e.Graphics.DrawEllipse(Pens.White, bouWhite);

                //外円描画
                if (!_drawOuterRect.IsEmpty)
                {
                    // When _feather is 0, CalcDrawCursol leaves _drawOuterRect empty, and only the
                    // inner circle is drawn.
                    e.Graphics.DrawEllipse(Pens.Black, _drawOuterRect);
                    Rectangle featherWhite = _drawOuterRect;
                    featherWhite.Offset(-1, -1);
                    e.Graphics.DrawEllipse(Pens.White, featherWhite);
                }
            }
        }

        /// <summary>
        /// マウスカーソル変更
        /// </summary>
        /// <param name="mouseCursor">マウスカーソル</param>
        public void MouseCursolChange(MouseCursor mouseCursor)
        {
            _mouseCursor = mouseCursor;
            if (MouseCursor.Edit == _mouseCursor)
            {
                //ビットマップを新規作成して、マウスカーソルを作成する
                //範囲描画時のマウスカーソル
                Bitmap bmp = new Bitmap(1, 1);
                // In Edit mode the pointer becomes a 1×1 bitmap filled black and then made
                // transparent, so it is effectively invisible and the painted crosshair and
                // circles take its place.
                Graphics g = Graphics.FromImage(bmp);
                g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
                g.Dispose();
                bmp.MakeTransparent();
                Cursor cursor = new Cursor(Icon.FromHandle(bmp.GetHicon()).Handle);
                Cursor = cursor;
                return;
            }
            if (MouseCursor.Move == _mouseCursor)
            {
                // Move mode builds a cursor from the CUR_MOVE_IMAGE resource bytes; the stream is
                // needed only while the Cursor is constructed.
                using (MemoryStream ms = new MemoryStream(RE.CUR_MOVE_IMAGE))
                {
                    Cursor = new Cursor(ms);
                }
            }
            else
            {
                // Any other value, including Default, restores the standard arrow.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// キーボード移動時のマウスカーソル描画
        /// </summary>
        /// <param name="pt">描画点</param>
        public void DrawSynchroCursol(Point pt)
        {
            // Unlike DrawCursol, this path ignores the mode, so keyboard-driven moves redraw the
            // outline even outside Edit mode.
            CalcDrawCursol(pt);
        }
               
        /// <summary>
        /// 範囲の位置調整を行い、範囲の表示
        /// 局所補正を選択している場合のみ描画を行う
        /// </summary>
        /// <param name="point">マウス時の座標の位置</param>
        public void DrawCursol(Point point)
        {
            //局所補正ボタンが選択されていない場合は表示を行わない
            if (MouseCursor.Edit == _mouseCursor)
            {
                CalcDrawCursol(point);
            }
        }
        
        /// <summary>
        /// 描画範囲、座標位置を算出する
        /// </summary>
        /// <param name="pt">描画点</param>
        private void CalcDrawCursol(Point pt)
        {
            //現在位置の保存
            _currentPoint = pt;
            //円中心座標計算
            int originalViewScale = ((int)_viewScale);
            // When the preview is fit to the window, the circle is sized by _fitRatio alone;
            // otherwise _viewScale is truncated to an int and multiplies the radius, so a scale of
            // 2.5 counts as 2.
            if (_isPreviewRatioFit)
            {
                //デフォルト倍率
                originalViewScale = 1;
            }

            // With _redius 32, _fitRatio 0.5 and a factor of 1, the radius is 16, so a point at
            // (100,100) yields an inner rectangle at (84,84) that is 32×32.
            int radius = (int)(_redius * _fitRatio);
            int innerX = _currentPoint.X - (radius * originalViewScale);
            int innerY = _currentPoint.Y - (radius * originalViewScale);
            Point innerLeftUpper = new Point(innerX, innerY);
            Size innerSize = new Size(radius * 2 * originalViewScale, radius * 2 * originalViewScale);
            _drawInnerRect = new Rectangle(innerLeftUpper, innerSize);

            //外側の円
            if (_feather != 0)
            {
                // _feather is a percentage of the scaled radius: in the example above, 100 widens
                // each side by 16 to give (68,68) at 64×64, and 50 widens by 8 to give (76,76) at
                // 48×48.
                double featherRadius = (double)_feather * 0.01;
                int distinace = (int)(radius * originalViewScale * featherRadius);

                _drawOuterRect = Rectangle.Inflate(_drawInnerRect, distinace, distinace);
            }
            else
            {
                _drawOuterRect = new Rectangle(0, 0, 0, 0);
            }

            //描画
            _mousePanel.Invalidate();
            // Update after Invalidate paints at once, so the outline keeps up with the pointer
            // without waiting for the message queue to go idle.
            _mousePanel.Update();            
        }

        /// <summary>
        /// マウスカーソル削除
        /// </summary>
        public void RemoveDrawCursol()
        {
            if (MouseCursor.Edit == _mouseCursor)
            {
                // An empty inner rectangle stops MousePanel_Paint from drawing anything.
                _drawInnerRect = new Rectangle(0, 0, 0, 0);
                _drawOuterRect = new Rectangle(0, 0, 0, 0);
                _mousePanel.Invalidate();
                _mousePanel.Update();
            }
        }
    }
}
