/*
 * Shows a developed preview image in a Windows Forms panel by copying an off-screen 32-bit ARGB
 * back buffer to the screen and drawing the registered overlays on top of it. Callers fill the
 * buffer through UpdateBackBuffer or UpdatePartialBackBuffer, and both also refresh the shared
 * DAPOverlayInfo that every overlay reads when it draws. The Monitor lock on backBufferLock guards
 * the buffer and that info. A ReaderWriterLockSlim guards the overlay list, and painting takes the
 * buffer lock first and the list lock second. Mouse and key input is passed on to public events,
 * and holding Space switches a drag-cursor mode on and off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.Dsf.HDR;

namespace Selnevel.Jalletor.App.View.CustomControl
{
	/// <summary>
	/// 描画に特化したUIコンポーネント
	/// </summary>
	public class DAPImage : Panel
	{
		#region フィールド

		/// <summary>
		/// バックバッファー(レタッチ後画像、オーバーレイなどが描画される一時バッファー)
		/// </summary>
		private Bitmap backBuffer;

		/// <summary>
		/// バックバッファーアクセスロック
		/// </summary>
		private object backBufferLock = new object();

		/// <summary>
		/// image上に描画するオーバーレイ用オブジェクトリスト
		/// </summary>
		private List<IDAPImageOverlay> overlayList = new List<IDAPImageOverlay>();

		/// <summary>
		/// オーバーレイ描画情報
		/// </summary>
		private DAPOverlayInfo overlayInfo = new DAPOverlayInfo();

		/// <summary>
		/// オーバーレイリストアクセス用ロック
		/// </summary>
		private ReaderWriterLockSlim overlayListAccessLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

		/// <summary>
		/// マウスの特殊状態(ドラッグ中など)フラグ
		/// </summary>
		private bool enableSpecialCursorModeDragImage = false;

		/// <summary>
		/// 直前のマウス移動点
		/// </summary>
		private Point prevMouseMovePoint = Point.Empty;

		#endregion フィールド

		#region DAPImage用メソッドのデリゲート

		/// <summary>
		/// 描画サイズ変更イベントハンドラ
		/// </summary>
		public event EventHandler<EventArgs> OnImageSizeChanged;

		/// <summary>
		/// マウスボタンを押した際のイベントハンドラ
		/// </summary>
		public event EventHandler<MouseEventArgs> OnImageMouseDown;

		/// <summary>
		/// マウスを移動した際のイベントハンドラ
		/// </summary>
		public event EventHandler<MouseEventArgs> OnImageMouseMove;

		/// <summary>
		/// マウスボタンを押し上げた際のイベントハンドラ
		/// </summary>
		public event EventHandler<MouseEventArgs> OnImageMouseUp;

		/// <summary>
		/// マウスがCtrlに入った際のイベントハンドラ
		/// </summary>
		public event EventHandler<EventArgs> OnImageMouseEnter;

		/// <summary>
		/// マウスがCtrlを離れた際のイベントハンドラ
		/// </summary>
		public event EventHandler<EventArgs> OnImageMouseLeave;

		/// <summary>
		/// マウスホイールを回転した際のイベントハンドラ
		/// </summary>
		public event EventHandler<MouseEventArgs> OnImageMouseWheel;

		/// <summary>
		/// コントロールが選択されている時にキーが押された際のイベントハンドラ
		/// </summary>
		public event Func<Keys, bool?> OnImageProcessCmdKey;

		/// <summary>
		/// キーが押された際のイベントハンドラ
		/// </summary>
		public event EventHandler<KeyEventArgs> OnImageKeyDown;

		/// <summary>
		/// キーが押されている状態でキーが離された際のイベントハンドラ
		/// </summary>
		public event EventHandler<KeyEventArgs> OnImageKeyUp;

		/// <summary>
		/// スペースキーによるドラッグ用カーソル表示切り替えイベント
		/// </summary>
		public event Action<bool> EventEnableSpecialCursorModeDragImage;

		#endregion DAPImage用メソッドのデリゲート

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DAPImage()
		{
			// ちらつき抑止
			this.DoubleBuffered = true;
			// BackColor is the color that OnPaint, UpdateBuckBufferSize and both back-buffer
			// updates clear with, so it fills every area the image does not cover.
			this.BackColor = Color.Empty;
			// Creating the window handle here gives the control a handle before it is shown, which
			// Control.BeginInvoke-style marshalling requires.
			this.CreateHandle();
		}

		#endregion コンストラクタ

		#region オーバーライドメソッド

		/// <summary>
		/// コントロールの通常は入力キーに反応するメソッドのオーバーライド
		/// </summary>
		/// <param name="keyData">入力キー</param>
		/// <returns>ProcessCmdKeyで処理するならtrue</returns>
		protected override bool IsInputKey(Keys keyData)
		{
			// 余計な処理を通して制御を奪わないように、いらないキーはProcessCmdKeyに預ける
			switch (keyData)
			{
				// The arrow keys are normally consumed for focus navigation; returning true lets
				// them reach OnKeyDown, OnKeyUp and the key events raised there.
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					return true;
				default:
				    // All other keys keep the default Panel behaviour.
				    return base.IsInputKey(keyData);
			}
		}

		/// <summary>
		/// オブジェクトがdisposeされた場合
		/// </summary>
		/// <param name="disposing">dispose呼び出しの場合</param>
		protected override void Dispose(bool disposing)
		{
			// ロックの破棄
			if (this.overlayListAccessLock != null)
			{
				// The field is set to null after disposal so that a second Dispose call skips it.
				this.overlayListAccessLock.Dispose();
				this.overlayListAccessLock = null;
			}

			// バックバッファの破棄
			if (this.backBuffer != null)
			{
				this.backBuffer.Dispose();
				this.backBuffer = null;
			}

			// 親のDisposeを呼び出す
			base.Dispose(disposing);
		}

		/// <summary>
		/// サイズが変更された場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			// The base call runs first, so SizeChanged subscribers see the new size before the
			// buffer is rebuilt.
			base.OnSizeChanged(e);

			// 異常
			if (this.Width <= 0 || this.Height <= 0)
			{
				// A minimized or collapsed control can report a zero size, and new Bitmap(0, 0)
				// throws ArgumentException, so the old buffer is kept as it is.
				return;
			}

			// サイズを更新
			this.UpdateBuckBufferSize(this.Size);

			// Subscribers are notified only after the buffer matches the new size, so they can
			// redraw into it right away.
			if (this.OnImageSizeChanged != null)
			{
				this.OnImageSizeChanged(this, e);
			}
		}

		/// <summary>
		/// 背景を描画する場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// 再描画の必要がある場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// OnPaintBackground is empty, so this Clear is the only background painting, and it
			// runs even when no buffer exists yet.
			e.Graphics.Clear(this.BackColor);

			// Holding the lock stops UpdateBuckBufferSize from disposing or replacing the buffer
			// during the copy, and lets overlays read overlayInfo that matches the pixels being
			// shown.
			lock (this.backBufferLock)
			{
				if (this.backBuffer == null)
				{
					// The control then shows only BackColor.
					return;
				}

				// バックバッファにある現像済み画像を描画
				e.Graphics.DrawImage(this.backBuffer, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);

				// 登録されているオーバーレイを描画
				this.DrawOverlay(e.Graphics, this.overlayInfo);
			}
		}

		/// <summary>
		/// HDR専用オーバーレイの描画
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントパラメータ</param>
		public void PaintOverlayForHDRView(object sender, PaintEventArgs e)
		{
			// オーバーレイ描画のフィルターを指定
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// Unlike OnPaint, this neither clears the target nor copies the buffer; it only needs
			// the buffer to exist, then draws the progress-icon overlays onto whatever Graphics
			// the caller passes.
			lock (this.backBufferLock)
			{
				if (this.backBuffer == null)
				{
					return;
				}

				try
				{
					// オーバーレイリストの読み込みロック
					this.overlayListAccessLock.EnterReadLock();

					// The list is kept sorted by AddOverlay in descending ZOrder, so icons are
					// drawn in that order.
					this.overlayList.ForEach(o =>
					{
						// Overlays of any other type are skipped here.
						var drawOverlay = o as DAPHiDefImageProgressIconOverlay;

						// HiDef進捗アイコンのみ描画
						if (drawOverlay != null)
						{
							drawOverlay.Draw(e.Graphics, this.overlayInfo);
						}
					});
				}
				finally
				{
					// オーバーレイリストの読み込みアンロック
					this.overlayListAccessLock.ExitReadLock();
				}
			}
		}

		/// <summary>
		/// HDR専用オーバーレイの描画
		/// </summary>
		/// <param name="controller">コントローラ</param>
		/// <param name="overlayRender">DSFHDRViewOverlay</param>
		/// <param name="context">コンテキスト</param>
		/// <returns>常に0</returns>
		public uint RenderOverlayForHDRView(DSFHDRViewController controller, IntPtr overlayRender, IntPtr context)
		{
			// Nothing is rendered; the method returns 0 without touching its arguments.
			return 0;
		}

		/// <summary>
		/// マウスボタンを押した場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Focus moves on every click, so later key presses go to ProcessCmdKey and OnKeyDown
			// of this control.
			base.OnMouseDown(e);

			// キーフォーカスを移動
			this.Parent.Focus();
			this.Focus();

			if (this.OnImageMouseDown != null)
			{
				// Handlers run after focus has moved.
				this.OnImageMouseDown(this, e);
			}
		}

		/// <summary>
		/// マウスを移動した場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// A move event is forwarded only when the position really changed; two events both at
			// (10, 20) forward only the first.
			if (this.OnImageMouseMove != null && e.Location != this.prevMouseMovePoint)
			{
				this.OnImageMouseMove(this, e);
			}

			// The last point is recorded even when no handler is attached, so the comparison stays
			// correct once one subscribes.
			this.prevMouseMovePoint = e.Location;
		}

		/// <summary>
		/// マウスボタンを上げた場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (this.OnImageMouseUp != null)
			{
				this.OnImageMouseUp(this, e);
			}
		}

		/// <summary>
		/// マウスが入った場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			if (this.OnImageMouseEnter != null)
			{
				this.OnImageMouseEnter(this, e);
			}

			// マウスの現在位置を初期化
			this.prevMouseMovePoint = this.PointToClient(MousePosition);
		}

		/// <summary>
		/// マウスが出て行った場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// prevMouseMovePoint is not reset here; OnMouseEnter reseeds it on the next entry.
			base.OnMouseLeave(e);

			if (this.OnImageMouseLeave != null)
			{
				this.OnImageMouseLeave(this, e);
			}
		}

		/// <summary>
		/// マウスホイールを回転させた場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			if (this.OnImageMouseWheel != null)
			{
				this.OnImageMouseWheel(this, e);
			}
		}

		/// <summary>
		/// コントロールが選択されている時にキーが押された場合
		/// </summary>
		/// <param name="msg">Messageオブジェクト</param>
		/// <param name="keyData">修飾キー</param>
		/// <returns>処理済み</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// null means no subscriber decided, so the base class handles the key.
			bool? result = null;

			if (this.OnImageProcessCmdKey != null)
			{
				// With several subscribers, a multicast Func returns only the last subscriber's
				// value.
				result = this.OnImageProcessCmdKey(keyData);
			}

			if (result == null)
			{
				// A subscriber that returns null also falls back to the default handling.
				result = base.ProcessCmdKey(ref msg, keyData);
			}

			// result can no longer be null here, because the base call returns a plain bool.
			return result.Value;
		}

		/// <summary>
		/// キーが押された場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Key auto-repeat sends KeyDown many times while Space is held, and the flag makes the
			// mode event fire only on the first one. The KeyData check is exact, so Shift+Space
			// does not start the mode.
			if (!this.enableSpecialCursorModeDragImage && e.KeyData == Keys.Space)
			{
				// スペースを押している間は、特別なカーソルモードに移行する
				this.enableSpecialCursorModeDragImage = true;

				if (this.EventEnableSpecialCursorModeDragImage != null)
				{
					this.EventEnableSpecialCursorModeDragImage(this.enableSpecialCursorModeDragImage);
				}
			}

			// The mode change is announced before OnImageKeyDown subscribers run.
			base.OnKeyDown(e);

			if (this.OnImageKeyDown != null)
			{
				this.OnImageKeyDown(this, e);
			}
		}

		/// <summary>
		/// キーが離された場合
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Releasing any key ends the mode, not only Space; for example, holding Space and then
			// pressing and releasing A turns it off.
			if (this.enableSpecialCursorModeDragImage)
			{
				this.enableSpecialCursorModeDragImage = false;

				if (this.EventEnableSpecialCursorModeDragImage != null)
				{
					this.EventEnableSpecialCursorModeDragImage(this.enableSpecialCursorModeDragImage);
				}
			}

			base.OnKeyUp(e);

			if (this.OnImageKeyUp != null)
			{
				this.OnImageKeyUp(this, e);
			}
		}
		#endregion オーバーライドメソッド

		#region パブリックメソッド

		/// <summary>
		/// 描画エリアにキーフォーカスを移す
		/// </summary>
		public void SetImageFocus()
		{
			this.Focus();
		}

		/// <summary>
		/// バックバッファリソースを更新
		/// </summary>
		/// <param name="newSize">更新する画像の大きさ</param>
		public void UpdateBuckBufferSize(Size newSize)
		{
			// The old content is copied 1:1 from the top-left corner. Going from 800x600 to
			// 1000x700 keeps the old pixels in (0,0)-(800,600) and fills the rest with BackColor,
			// while shrinking crops the right and bottom edges.
			lock (this.backBufferLock)
			{
				// バックバッファーを拡大
				var newBackBuffer = new Bitmap(newSize.Width, newSize.Height, PixelFormat.Format32bppArgb);

				using (var g = Graphics.FromImage(newBackBuffer))
				{
					g.Clear(this.BackColor);

					if (this.backBuffer != null)
					{
						var oldRect = new Rectangle(Point.Empty, this.backBuffer.Size);
						// The copy must happen before the old bitmap is disposed below.
						g.DrawImage(this.backBuffer, oldRect, oldRect, GraphicsUnit.Pixel);
					}
				}

				if (this.backBuffer != null)
				{
					this.backBuffer.Dispose();
					this.backBuffer = null;
				}

				this.backBuffer = newBackBuffer;

				// The new size is stored under the same lock as the buffer swap, so overlays never
				// see a size that differs from the buffer.
				this.overlayInfo.PreviewControlSize = newSize;
			}
		}

		/// <summary>
		/// 描画バックバッファーの更新
		/// </summary>
		/// <param name="previewProcess">現像済み画像を含むプロセスオブジェクト(nullの場合表示なし)</param>
		/// <param name="imageDrawRect">描画する現像画像のRect</param>
		public void UpdateBackBuffer(DSFPreviewProcess previewProcess, Rectangle imageDrawRect)
		{
			// There are three cases. A null process clears the buffer to BackColor. A process with
			// a preview clears the buffer and draws the preview. A process without a preview
			// leaves the previous pixels untouched. In every case the overlay info is refreshed,
			// and nothing here invalidates the control.
			lock (this.backBufferLock)
			{
				if (this.backBuffer == null)
				{
					return;
				}

				if (previewProcess != null)
				{
					if (previewProcess.HasPreview)
					{
						// バックバッファに現像済み画像を描画
						using (var g = Graphics.FromImage(this.backBuffer))
						{
							g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
							// Clearing first leaves BackColor around imageDrawRect instead of
							// remains of the previous frame.
							g.Clear(this.BackColor);
							previewProcess.Draw(g, imageDrawRect);
						}
					}
				}
				else
				{
					// 画像なしの背景を描画
					using (var g = Graphics.FromImage(this.backBuffer))
					{
						g.Clear(this.BackColor);
					}
				}

				// オーバーレイ描画情報を更新
				this.UpdateOverlayInfo(previewProcess, imageDrawRect);
			}
		}

		/// <summary>
		/// 部分キャンセル用描画バックバッファーの更新
		/// </summary>
		/// <param name="previewProcess">DSFPreviewProcess現像設定が入っているオブジェクト</param>
		/// <param name="imageDrawRect">表示領域</param>
		/// <param name="dyImage">部分キャンセル適用範囲情報Bitmap</param>
		/// <param name="dxImage">以前の画像Bitmap</param>
		public void UpdatePartialBackBuffer(DSFPreviewProcess previewProcess, Rectangle imageDrawRect, Bitmap dyImage, Bitmap dxImage)
		{
			lock (this.backBufferLock)
			{
				if (this.backBuffer == null)
				{
					return;
				}

				if (previewProcess != null)
				{
					// The snapshot must be taken before the Clear below erases the buffer;
					// PartialDraw receives it together with dyImage and dxImage.
					var cloneImage = (Bitmap)this.backBuffer.Clone();

					using (var g = Graphics.FromImage(this.backBuffer))
					{
						g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
						g.Clear(this.BackColor);
						previewProcess.PartialDraw(g, imageDrawRect, dyImage, dxImage, cloneImage);
					}

					if (cloneImage != null)
					{
						// The snapshot belongs to this method and is disposed as soon as
						// PartialDraw returns.
						cloneImage.Dispose();
						cloneImage = null;
					}
				}
				else
				{
					// 画像なしの背景を描画
					using (var g = Graphics.FromImage(this.backBuffer))
					{
						g.Clear(this.BackColor);
					}
				}

				// オーバーレイ描画情報を更新
				this.UpdateOverlayInfo(previewProcess, imageDrawRect);
			}
		}

		/// <summary>
		/// デバッグ時の画像中央表示の更新
		/// </summary>
		/// <param name="g">描画オブジェクト</param>
		[System.Diagnostics.Conditional("DEBUG")]
		private void DrawDebugInfo(Graphics g)
		{
			// The Conditional attribute removes calls to this method from non-DEBUG builds. It
			// draws a 10-pixel white cross at the buffer centre; for 800x600 that is
			// (395,300)-(405,300) and (400,295)-(400,305).
			g.DrawLine
			(
				new Pen(Brushes.White),
				new Point(this.backBuffer.Size.Width / 2 - 5, this.backBuffer.Size.Height / 2),
				new Point(this.backBuffer.Size.Width / 2 + 5, this.backBuffer.Size.Height / 2)
			);

			g.DrawLine
			(
				new Pen(Brushes.White),
				new Point(this.backBuffer.Size.Width / 2, this.backBuffer.Size.Height / 2 - 5),
				new Point(this.backBuffer.Size.Width / 2, this.backBuffer.Size.Height / 2 + 5)
			);
		}

		/// <summary>
		/// 指定された現像プロセスから必要な情報を取得し、オーバーレイ描画情報を更新
		/// </summary>
		/// <param name="previewProcess">現像プロセス</param>
		/// <param name="imageDrawRect">イメージ描画Rect</param>
		private void UpdateOverlayInfo(DSFPreviewProcess previewProcess, Rectangle imageDrawRect)
		{
			// コントロールサイズが0、またはRectがない場合は、Empty状態にしておく
			if (this.Width == 0 || this.Height == 0)
			{
				// With a zero-sized control, overlayInfo is left exactly as it was.
				return;
			}

			// The size is set before the null check, so it is updated even when the rest of the
			// info is cleared.
			this.overlayInfo.PreviewControlSize = this.Size;

			if (previewProcess == null)
			{
				this.overlayInfo.Clear();
				return;
			}

			// フィットかどうか
			if (previewProcess.DevelopmentParameter.PreviewImageFit)
			{
				// A base size is built from the control size, FitBoundsMargin and the padding
				// settings; GetImageFitRatio then returns the fitted output size and the scale
				// ratio for it.
				var basePreviewSize = this.Size.Inflate(-JALLETORConst.FitBoundsMargin, -JALLETORConst.FitBoundsMargin).Padded(previewProcess.DevelopmentParameter.PaddingType, previewProcess.DevelopmentParameter.PaddingSize);

				Size fitOutputSize;
				double ratio;
				previewProcess.GetImageFitRatio(basePreviewSize, out fitOutputSize, out ratio);

				// フィット表示された画像Rect(端数調整済み)
				var fitImageRect = new Rectangle(imageDrawRect.Location, previewProcess.PreviewSize);

				// フィット画像は縦・横どちらかが端数調整されており、描画Sizeと一致しないため、位置を描画Sizeに合わせて補正する
				switch (previewProcess.DevelopmentParameter.PaddingType)
				{
					case JALLETORSplitPaddingType.Bottom:
						// This aligns bottom edges. With PreviewSize height 601 and a draw
						// rectangle of height 600 at y=10, the offset is -1, so the rectangle
						// starts at y=9 and still ends at 610.
						fitImageRect.Offset(0, -(fitImageRect.Height - imageDrawRect.Height));
						break;

					case JALLETORSplitPaddingType.Left:
						// This aligns right edges. Widths of 801 and 800 with x=0 move the
						// rectangle to x=-1.
						fitImageRect.Offset(-(fitImageRect.Width - imageDrawRect.Width), 0);
						break;

					default:
						// For the other padding types, the rectangle keeps imageDrawRect's
						// top-left corner.
						break;
				}

				this.overlayInfo.OriginPoint = Point.Empty;
				// For an 800x533 fitted output, the centre is (400, 266) because of integer
				// division.
				this.overlayInfo.CenterPoint = new Point(fitOutputSize.Width / 2, fitOutputSize.Height / 2);
				this.overlayInfo.ImageRect = fitImageRect;
				this.overlayInfo.Ratio = ratio;
			}
			else
			{
				// Going by the code, leftTop holds the X coordinate and rightTop holds the Y
				// coordinate of the display rectangle, each passed through ClampMin with 0.
				var leftTop = JALLETORUtility.ClampMin(previewProcess.DevelopmentParameter.PreviewDisplayRect.Location.X, 0);
				var rightTop = JALLETORUtility.ClampMin(previewProcess.DevelopmentParameter.PreviewDisplayRect.Location.Y, 0);

				this.overlayInfo.OriginPoint = new Point(leftTop , rightTop);
				// In zoom mode the centre is half the zoom image size, and ImageRect is
				// imageDrawRect unchanged.
				this.overlayInfo.CenterPoint = new Point(previewProcess.DevelopmentParameter.ZoomImageRect.Width / 2, previewProcess.DevelopmentParameter.ZoomImageRect.Height / 2);
				this.overlayInfo.ImageRect = imageDrawRect;
				this.overlayInfo.Ratio = previewProcess.DevelopmentParameter.PreviewImageRatio;
			}

			// 矩形(クロップ範囲)を取得
			JalletorRect jalletorRect = new JalletorRect();

			// picケースにstructを渡すと、アンボクシングキャストできずにエラーになるためその対応
			if (previewProcess.GetPropertyDataWithID(196864u, out jalletorRect) == 0u)
			{
				this.overlayInfo.CropRectInImage = jalletorRect.ConvertToRectangle();
			}

			this.overlayInfo.ActualImageDrawRect = imageDrawRect;
			this.overlayInfo.IsFit = previewProcess.DevelopmentParameter.PreviewImageFit;
			this.overlayInfo.IsInvalidImage = previewProcess.IsInvalidImage;
			this.overlayInfo.PaddingType = previewProcess.DevelopmentParameter.PaddingType;
			this.overlayInfo.PaddingSize = previewProcess.DevelopmentParameter.PaddingSize;

			// The cursor position is refreshed so overlays drawn after an image update use the
			// current mouse location.
			this.UpdateOverlayMousePositionInfo();
		}

		/// <summary>
		/// オーバーレイ描画情報のマウス位置情報を更新する
		/// </summary>
		public void UpdateOverlayMousePositionInfo()
		{
			this.BeginInvokeIfRequired(() =>
			{
				// MousePosition is in screen coordinates; PointToClient converts it to coordinates
				// relative to this control, the same space that OnPaint draws in.
				this.overlayInfo.MousePositionInClient = this.PointToClient(MousePosition);
			});
		}

		/// <summary>
		/// オーバーレイ描画情報のマウス位置情報を更新する 外に出た場合はNullを設定する。
		/// </summary>
		public void UpdateOverlayMouseLeave()
		{
			this.BeginInvokeIfRequired(() =>
			{
				// null tells overlays that the cursor is outside the control.
				this.overlayInfo.MousePositionInClient = null;
			});
		}

		/// <summary>
		/// オーバーレイ描画情報のコピースタンプ移動量を更新する。
		/// </summary>
		/// <param name="copyStampSrcOffset">移動量</param>
		public void UpdateOverlayCopyStampSrcOffset(Point copyStampSrcOffset)
		{
			this.BeginInvokeIfRequired(() =>
			{
				// The offset is stored only; overlays read it at the next paint.
				this.overlayInfo.CopyStampSrcOffset = copyStampSrcOffset;
			});
		}

		/// <summary>
		/// 登録されているオーバーレイがあるかどうか
		/// </summary>
		public bool ExistsOverlay()
		{
			try
			{
				this.overlayListAccessLock.EnterReadLock();
				// This returns true only when some overlay has RespondToMouseMove set, not merely
				// when the list has entries; an empty list gives false.
				return this.overlayList.Exists(o => o.RespondToMouseMove);
			}
			finally
			{
				// オーバーレイリストの読み込みアンロック
				this.overlayListAccessLock.ExitReadLock();
			}
		}

		/// <summary>
		/// オーバーレイを追加
		/// </summary>
		/// <param name="overlay">登録するオブジェクト</param>
		public void AddOverlay(IDAPImageOverlay overlay)
		{
			// Adding the same overlay twice stores it twice, and it is then drawn and updated
			// twice.
			try
			{
				// オーバーレイリストへの書き込みロック
				this.overlayListAccessLock.EnterWriteLock();

				// オーバーレイを新規登録
				this.overlayList.Add(overlay);

				// ZOrderの大きい順に並び替えておく
				this.overlayList.Sort((o1, o2) =>
				{
					// nullはZOrder0とみなす
					if (o1 == null || o2 == null)
					{
						return 0;
					}

					// The order is descending, so the highest ZOrder is drawn first and lower ones
					// paint over it. List.Sort is not stable, so overlays with equal ZOrder may
					// change their relative order on each add. A null entry compares equal to any
					// other entry.
					return o2.ZOrder.CompareTo(o1.ZOrder);
				});
			}
			finally
			{
				// オーバーレイリストの書き込みアンロック
				this.overlayListAccessLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// オーバーレイを削除
		/// </summary>
		/// <param name="overlay">削除するオブジェクト</param>
		public void RemoveOverlay(IDAPImageOverlay overlay)
		{
			// An overlay that is not in the list is ignored; if it was added twice, only its first
			// occurrence is removed.
			try
			{
				// オーバーレイリストへの書き込みロック
				this.overlayListAccessLock.EnterWriteLock();

				// オーバーレイを削除
				this.overlayList.Remove(overlay);
			}
			finally
			{
				// オーバーレイリストの書き込みアンロック
				this.overlayListAccessLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// 指定された型の要素を検索して返す
		/// </summary>
		/// <typeparam name="T">検索する要素</typeparam>
		public IDAPImageOverlay FindOverlay<T>()
		{
			try
			{
				// オーバーレイリストの読み込みロック
				this.overlayListAccessLock.EnterReadLock();

				// This returns the first match in ZOrder order, or null if none matches; callers
				// cast the result to T.
				return this.overlayList.Find(o => o is T);
			}
			finally
			{
				// オーバーレイリストの読み込みアンロック
				this.overlayListAccessLock.ExitReadLock();
			}
		}

		/// <summary>
		/// 全てのオーバーレイ情報を入力デバイスの位置情報に更新する
		/// </summary>
		/// <param name="previewProcess">プレビュー現像プロセス</param>
		public void UpdateOverlay(DSFPreviewProcess previewProcess)
		{
			try
			{
				// オーバーレイリストへの読み込みロック
				this.overlayListAccessLock.EnterReadLock();

				// オーバーレイを全て更新
				this.overlayList.ForEach(o =>
				{
					// Update runs while the read lock is held, and the lock uses NoRecursion, so
					// Update must not call AddOverlay or RemoveOverlay; entering the write lock
					// from here throws LockRecursionException.
					o.Update(previewProcess);
				});
			}
			finally
			{
				// オーバーレイリストの読み込みアンロック
				this.overlayListAccessLock.ExitReadLock();
			}
		}

		#endregion パブリックメソッド

		#region プライベートメソッド

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="g">描画先Graphicsオブジェクト</param>
		/// <param name="info">オーバーレイ描画に必要な情報</param>
		private void DrawOverlay(Graphics g, DAPOverlayInfo info)
		{
			// OnPaint already holds backBufferLock when it calls this, so the locking order is
			// buffer lock first, then list lock. As with UpdateOverlay, Draw must not change the
			// list.
			try
			{
				// オーバーレイリストへの読み込みロック
				this.overlayListAccessLock.EnterReadLock();

				// オーバーレイを全て描画
				this.overlayList.ForEach(o =>
				{
					// Draw receives this.overlayInfo, the same object OnPaint passes in as info.
					o.Draw(g, this.overlayInfo);
				});
			}
			finally
			{
				// オーバーレイリストの読み込みアンロック
				this.overlayListAccessLock.ExitReadLock();
			}
		}

		#endregion プライベートメソッド
	}
}
