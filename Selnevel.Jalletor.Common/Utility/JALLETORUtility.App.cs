/*
 * Helpers for the main application, covering DPI scaling, GDI text drawing, rectangle and window
 * layout, list replacement, UI-thread calls, special folder paths, and checks for external tool
 * executables. The DPI helpers share the cached screenDpiX and screenDpiY fields. ReadScreenDpi
 * fills those fields once, and InitDPI clears them so that the next read asks the screen again.
 * The layout methods work in pure integer math, so remainders are dropped or placed explicitly.
 * The window placement helpers finish with CorrectWindowRectangle, which pulls a rectangle back
 * onto a screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Jalletor 共通ユーティリティ (本体アプリケーションが使うもの)
	/// </summary>
	public static partial class JALLETORUtility
	{
		#region DPI

		/// <summary>画面の座標を決めている DPI (拡大率 1.0 の DPI)</summary>
		public const float DPI = JALLETORConst.DefaultDPI;

		/// <summary>
		/// 画面の DPI を読み直す (起動時、最初のウィンドウを作る前)
		/// </summary>
		public static void InitDPI()
		{
			// ReadScreenDpi returns early whenever screenDpiX already has a value, so both caches
			// must be cleared here for it to query the screen again.
			screenDpiX = null;
			screenDpiY = null;
			ReadScreenDpi();
		}

		/// <summary>画面の DPI (X, Y)</summary>
		public static SizeF GetDisplayDPI()
		{
			// ReadScreenDpi always sets both fields, falling back to 96 when no display answers,
			// so reading Value here cannot fail.
			ReadScreenDpi();
			return new SizeF(screenDpiX.Value, screenDpiY.Value);
		}

		/// <summary>画面の拡大率 (X, Y: 96 DPI で 1.0)</summary>
		public static SizeF GetScaleFactor()
		{
			SizeF dpi = GetDisplayDPI();
			// Each axis is divided separately; a screen reporting 1.5 times DPI on both axes
			// yields (1.5, 1.5).
			return new SizeF(dpi.Width / DPI, dpi.Height / DPI);
		}

		/// <summary>画面の拡大率のうち小さい方</summary>
		public static float GetNarrowScaleFactor()
		{
			SizeF scale = GetScaleFactor();
			// With factors (1.5, 1.25) this returns 1.25, so anything scaled by it fits on both
			// axes.
			return Math.Min(scale.Width, scale.Height);
		}

		/// <summary>DPI (X, Y) のうち小さい方。未設定 (空) のときは 0</summary>
		public static float GetNarrowDisplayDPI(SizeF dpi)
		{
			// An empty SizeF has both members at 0, so the result is 0.
			return Math.Min(dpi.Width, dpi.Height);
		}

		/// <summary>
		/// 保存しておいたウィンドウの矩形を、保存したときの DPI から今の画面の DPI へ換算する。
		/// 保存時の DPI が分からない (0 以下) ときや同じときはそのまま。
		/// </summary>
		public static Rectangle ScaleWindow(Rectangle rect, float savedDpi)
		{
			// The narrow current DPI is compared, so callers must have saved the narrow DPI too;
			// the savedDpi <= 0 test also keeps the division below from dividing by zero.
			float currentDpi = GetNarrowDisplayDPI(GetDisplayDPI());
			if (savedDpi <= 0f || currentDpi == savedDpi)
			{
				return rect;
			}
			float ratio = currentDpi / savedDpi;
			// Saved at 96 and shown at 144 gives a ratio of 1.5, so (100, 50, 800, 600) becomes
			// (150, 75, 1200, 900); each member is truncated by the int cast.
			return new Rectangle((int)(rect.X * ratio), (int)(rect.Y * ratio), (int)(rect.Width * ratio), (int)(rect.Height * ratio));
		}

		/// <summary>baseDpi で決めた大きさを画面の DPI へ拡大する</summary>
		public static SizeF Scale(SizeF size, float baseDpi = 96f)
		{
			return new SizeF(ScaleX(size.Width, baseDpi), ScaleY(size.Height, baseDpi));
		}

		/// <summary>baseDpi で決めた矩形を画面の DPI へ拡大する</summary>
		public static Rectangle Scale(Rectangle rect, float baseDpi = 96f)
		{
			// Each member is scaled and truncated on its own; X = 10 at 120 DPI gives 12.5, which
			// becomes 12, so the right edge can differ by a pixel from a scaled right edge.
			return new Rectangle((int)ScaleX(rect.X, baseDpi), (int)ScaleY(rect.Y, baseDpi), (int)ScaleX(rect.Width, baseDpi), (int)ScaleY(rect.Height, baseDpi));
		}

		/// <summary>96 DPI で決めた矩形を画面の DPI へ拡大して線を引く</summary>
		public static void DrawScaledRectangle(Graphics g, Pen pen, Rectangle rect)
		{
			// Uses the default base of 96 DPI.
			g.DrawRectangle(pen, Scale(rect));
		}

		/// <summary>
		/// 文字サイズを固定したフォント (画面の DPI に関わらず同じポイント数で作り直す)
		/// </summary>
		/// <param name="font">元のフォント</param>
		/// <param name="useDefaultUIFont">true: 既定の UI フォントのファミリーにする</param>
		public static Font CreateFixedPointFont(Font font, bool useDefaultUIFont)
		{
			FontFamily family = useDefaultUIFont ? JALLETORFont.DefaultUIFont.FontFamily : font.FontFamily;
			// SizeInPoints with GraphicsUnit.Point keeps the point size whatever unit the source
			// font used; the returned Font is a new object that the caller must dispose.
			return new Font(family, font.SizeInPoints, font.Style, GraphicsUnit.Point);
		}

		/// <summary>96 DPI でのピクセル数で大きさを決めたフォント (画面の DPI へ拡大する)</summary>
		public static Font CreatePixelFont(string familyName, float pixelSize, FontStyle style)
		{
			// The vertical DPI alone sets the height; 12 px at 144 DPI becomes an 18 px font.
			return new Font(familyName, ScaleY(pixelSize), style, GraphicsUnit.Pixel);
		}

		#endregion

		#region 描画

		/// <summary>文字列を描く (GDI)</summary>
		public static void DrawString(Graphics g, string text, Font font, Color color, int x, int y)
		{
			// NoPrefix draws '&' literally instead of as a mnemonic underline, and NoPadding drops
			// TextRenderer's side padding; MeasureString uses the same flags so that sizes match.
			TextRenderer.DrawText(g, text, font, new Point(x, y), color, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
		}

		/// <summary>文字列を矩形の中へ StringFormat の配置で描く</summary>
		public static void DrawString(Graphics g, string text, Font font, Color color, Rectangle rect, StringFormat format)
		{
			using (SolidBrush brush = new SolidBrush(color))
			{
				// This overload draws with GDI+ Graphics.DrawString rather than TextRenderer, so
				// its metrics can differ from MeasureString; null text draws nothing, and the
				// brush is disposed after each call.
				g.DrawString(text ?? string.Empty, font, brush, rect, format);
			}
		}

		/// <summary>DrawString で描く文字列の大きさ</summary>
		public static SizeF MeasureString(Graphics g, string text, Font font)
		{
			// Size.Empty as the proposed size leaves the text unconstrained, so the result is its
			// natural single-block size.
			return TextRenderer.MeasureText(g, text ?? string.Empty, font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
		}

		/// <summary>ContentAlignment を同じ配置の TextFormatFlags にする</summary>
		public static TextFormatFlags ConvertTextAlignToTextFormatFlags(ContentAlignment align)
		{
			// SingleLine is always set; a value outside the nine cases keeps only SingleLine, and
			// because Top and Left are zero flags that draws top-left.
			TextFormatFlags flags = TextFormatFlags.SingleLine;
			switch (align)
			{
				case ContentAlignment.TopLeft: flags |= TextFormatFlags.Top | TextFormatFlags.Left; break;
				case ContentAlignment.TopCenter: flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
				case ContentAlignment.TopRight: flags |= TextFormatFlags.Top | TextFormatFlags.Right; break;
				case ContentAlignment.MiddleLeft: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
				case ContentAlignment.MiddleCenter: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
				case ContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
				case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
				case ContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
				case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
			}
			return flags;
		}

		#endregion

		#region 矩形の計算

		/// <summary>2 点を対角とする矩形</summary>
		public static Rectangle CreateRectangleFromPoints(Point p1, Point p2)
		{
			// Taking the min and max makes the point order irrelevant; (10,40) and (30,20) give X
			// 10, Y 20, width 20, height 20.
			return Rectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
		}

		/// <summary>size を縦横比を保って bounds に収める倍率 (size が空なら 0)</summary>
		public static double CalcInscribeRatio(Size size, Size bounds)
		{
			// An empty size would divide by zero below, so 0 is returned instead.
			if (size.Width <= 0 || size.Height <= 0)
			{
				return 0;
			}
			// The smaller axis ratio limits the fit; 400x300 into 200x200 gives min(0.5, 0.667) =
			// 0.5, and bounds larger than size give a ratio above 1, which enlarges.
			return Math.Min((double)bounds.Width / size.Width, (double)bounds.Height / size.Height);
		}

		/// <summary>size を縦横比を保って bounds の中央に収めた矩形</summary>
		public static Rectangle CalcInscribeRect(Size size, Rectangle bounds)
		{
			double ratio = CalcInscribeRatio(size, bounds.Size);
			int width = (int)(size.Width * ratio);
			int height = (int)(size.Height * ratio);
			// 400x300 in (0,0,200,200) becomes 200x150 with Y offset (200-150)/2 = 25; a ratio of
			// 0 yields an empty rectangle at the centre.
			return new Rectangle(bounds.X + (bounds.Width - width) / 2, bounds.Y + (bounds.Height - height) / 2, width, height);
		}

		/// <summary>
		/// 移動できる範囲 movable の中で、表示範囲 display の中心がどこにあるか (左上 0、右下 1)。
		/// 動かせない向き (範囲が表示より大きくない) は 0.5
		/// </summary>
		public static void CalcRatio(Rectangle movable, Rectangle display, out float xRatio, out float yRatio)
		{
			int rangeX = movable.Width - display.Width;
			int rangeY = movable.Height - display.Height;
			// With movable (0,0,1000,800) and display (300,0,400,800), rangeX is 600 and xRatio is
			// 0.5; rangeY is 0, so yRatio falls back to 0.5; the result is not clamped.
			xRatio = rangeX > 0 ? (float)(display.X - movable.X) / rangeX : 0.5f;
			yRatio = rangeY > 0 ? (float)(display.Y - movable.Y) / rangeY : 0.5f;
		}

		/// <summary>
		/// 画像の向き (0: そのまま, 1: 90 度, 2: 180 度, 3: 270 度) に合わせて、
		/// 原寸の矩形 size を表示中の矩形 current の位置へ回す
		/// </summary>
		public static Rectangle RotateRectangle(Rectangle current, Rectangle size, JALLETORRotateDirection rotateDirection)
		{
			// Only a quarter turn (CW or CCW) swaps width and height; None and Roll keep them, and
			// the location always comes from current.
			bool swap = rotateDirection == JALLETORRotateDirection.CW || rotateDirection == JALLETORRotateDirection.CCW;
			// A 600x400 size turned CW gives a 400x600 rectangle at current's location.
			return swap ? new Rectangle(current.X, current.Y, size.Height, size.Width) : new Rectangle(current.X, current.Y, size.Width, size.Height);
		}

		/// <summary>
		/// count 個のウィンドウを作業領域に並べたときの index 番目の位置
		/// (縦並びなら上から、横並びなら左から等分)
		/// </summary>
		public static void CalcDisplayPosition(Rectangle workingArea, bool arrangeVertically, int count, int index, out Rectangle rect)
		{
			// A zero or negative count would divide by zero, so the whole working area is
			// returned.
			if (count <= 0)
			{
				rect = workingArea;
				return;
			}
			if (arrangeVertically)
			{
				// Integer division drops the remainder; a height of 1000 with 3 windows gives
				// 333-pixel rows at 0, 333 and 666, leaving 1 pixel unused; index is not
				// range-checked.
				int height = workingArea.Height / count;
				rect = new Rectangle(workingArea.X, workingArea.Y + height * index, workingArea.Width, height);
			}
			else
			{
				int width = workingArea.Width / count;
				rect = new Rectangle(workingArea.X + width * index, workingArea.Y, width, workingArea.Height);
			}
		}

		/// <summary>
		/// 単一プレビュー / サブウィンドウを開く矩形を画面に収める。
		/// 最初の 1 枚は保存した位置を画面に収めるだけ、2 枚目以降は画面からはみ出すなら作業領域の左上へ戻す。
		/// </summary>
		public static void CorrectWindowSinglePreviewSecondWindowWakeupRectangle(bool isFirst, ref Rectangle rect)
		{
			if (isFirst)
			{
				// The first window keeps its saved place as far as CorrectWindowRectangle allows.
				CorrectWindowRectangle(ref rect);
				return;
			}
			// Screen.FromRectangle picks the screen that the rectangle overlaps most, or the
			// nearest one.
			Rectangle area = Screen.FromRectangle(rect).WorkingArea;
			if (!area.Contains(rect))
			{
				// Only a rectangle not fully inside that working area is moved to its top-left
				// corner; CorrectWindowRectangle then shrinks it if it is still too large.
				rect.Location = area.Location;
				CorrectWindowRectangle(ref rect);
			}
		}

		/// <summary>
		/// size を count 個のコントロールで縦 (Orientation.Vertical) または横に等分した各矩形。
		/// insertSpace のときはコントロールの間にスプリッターの幅をあける。
		/// </summary>
		public static Rectangle[] GetLayoutControlsStraightBoundsList(Size size, int count, Orientation orientation, bool insertSpace)
		{
			if (count <= 0)
			{
				// An empty array lets LayoutControlsStraight loop zero times.
				return new Rectangle[0];
			}
			// The gap goes only between controls, so count - 1 gaps are taken from the length.
			int space = insertSpace ? JALLETORConst.SplitterSize : 0;
			Rectangle[] bounds = new Rectangle[count];
			// Horizontal splits the width into side-by-side controls, and Vertical splits the
			// height into stacked ones.
			int total = (orientation == Orientation.Horizontal ? size.Width : size.Height) - space * (count - 1);
			int position = 0;
			for (int i = 0; i < count; i++)
			{
				// 割り切れない余りは最後のコントロールに
				int length = (i == count - 1) ? total - (total / count) * (count - 1) : total / count;
				bounds[i] = orientation == Orientation.Horizontal
					? new Rectangle(position, 0, length, size.Height)
					: new Rectangle(0, position, size.Width, length);
				position += length + space;
			}
			return bounds;
		}

		/// <summary>
		/// panel の子コントロールを GetLayoutControlsStraightBoundsList の通りに並べる。
		/// revert のときは並びを逆にする (最後のコントロールを先頭に)。
		/// </summary>
		public static void LayoutControlsStraight(Control panel, Orientation orientation, bool insertSpace, bool revert)
		{
			int count = panel.Controls.Count;
			Rectangle[] bounds = GetLayoutControlsStraightBoundsList(panel.ClientSize, count, orientation, insertSpace);
			// Suspending layout stops each Bounds change from triggering a layout pass of its own.
			panel.SuspendLayout();
			for (int i = 0; i < count; i++)
			{
				// With revert and 3 children, child 0 takes the last slot and child 2 takes the
				// first.
				panel.Controls[i].Bounds = bounds[revert ? count - 1 - i : i];
			}
			panel.ResumeLayout();
		}

		/// <summary>
		/// サムネイルを作り直すべきか: 表示する大きさ displaySize に対して、
		/// いまのサムネイル (thumbnailSize) が小さすぎ、まだそれより大きく要求していない (requestSide) とき true
		/// </summary>
		public static bool IsImageAppropriateSize(int displaySize, Size thumbnailSize, int requestSide)
		{
			int thumbnailSide = Math.Max(thumbnailSize.Width, thumbnailSize.Height);
			// A display size of 256 with a 160x120 thumbnail and a 160 request gives true; once
			// 256 has been requested it gives false, so a request is not repeated.
			return thumbnailSide < displaySize && requestSide < displaySize;
		}

		#endregion

		#region リスト

		/// <summary>
		/// list の中の要素を、組 (前, 後) ごとに置き換える (list にない組は無視)
		/// </summary>
		public static void ReplaceElement<T>(ref List<T> list, List<Tuple<T, T>> replaceList) where T : class
		{
			if (list == null || replaceList == null)
			{
				return;
			}
			// The work is done on a copy that is assigned back, so the caller's variable gets a
			// new list and the old list object keeps its contents.
			List<T> result = new List<T>(list);
			foreach (Tuple<T, T> pair in replaceList)
			{
				// IndexOf uses Equals and replaces only the first match; pairs apply in order, so
				// (A,B) followed by (B,C) turns A into C.
				int index = result.IndexOf(pair.Item1);
				if (index >= 0)
				{
					result[index] = pair.Item2;
				}
			}
			list = result;
		}

		#endregion

		#region スレッド

		/// <summary>control のスレッドで action を実行し、終わるまで待つ (control のスレッドならそのまま)</summary>
		public static void InvokeIfRequired(Control control, Action action)
		{
			// A null or disposed control, or a null action, returns without running anything.
			if (control == null || action == null || control.IsDisposed)
			{
				return;
			}
			if (control.InvokeRequired)
			{
				// Invoke blocks until the control's thread has run the action, and exceptions
				// thrown by the action come back to this caller.
				control.Invoke(action);
			}
			else
			{
				action();
			}
		}

		/// <summary>32 ビットプロセスで動いているか</summary>
		public static bool Is32BitProcess()
		{
			// Pointers are 4 bytes only in a 32-bit process.
			return IntPtr.Size == 4;
		}

		#endregion

		#region ファイル

		/// <summary>フォルダーがあるか</summary>
		public static bool DirectoryExists(string path)
		{
			// Null or empty returns false before Directory.Exists is called.
			return !string.IsNullOrEmpty(path) && Directory.Exists(path);
		}

		/// <summary>パスがフォルダーを指しているか</summary>
		public static bool IsDirectoryPath(string path)
		{
			// Because it relies on DirectoryExists, a path to a file or a missing path gives
			// false.
			return DirectoryExists(path);
		}

		/// <summary>フォルダーを作る (途中のフォルダーも)</summary>
		public static void CreateDirectory(string path)
		{
			// Existing folders are not an error; an invalid path or lack of access throws.
			Directory.CreateDirectory(path);
		}

		/// <summary>ファイルをコピーする</summary>
		public static void FileCopy(string source, string destination, bool overwrite)
		{
			// Throws if destination exists and overwrite is false.
			File.Copy(source, destination, overwrite);
		}

		/// <summary>
		/// ネットワーク上のフォルダーへつなぐ (遅いネットワークで先につないでおく)。フォルダーに届けば true
		/// </summary>
		public static bool ConnectNetworkFolder(IntPtr ownerHandle, string path)
		{
			// Reaching the folder is judged only through DirectoryExists, so a null or empty path
			// gives false.
			return DirectoryExists(path);
		}

		/// <summary>デスクトップのパス</summary>
		public static string GetDesktopPath()
		{
			// GetFolderPath returns an empty string when the special folder is not available; the
			// same holds for the methods below.
			return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
		}

		/// <summary>ドキュメントのパス</summary>
		public static string GetMyDocumentsPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
		}

		/// <summary>ピクチャのパス</summary>
		public static string GetMyPicturesPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
		}

		/// <summary>プログラムのフォルダー (Program Files) のパス</summary>
		public static string GetProgramFilesPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
		}

		/// <summary>カラープロファイルのフォルダーのパス</summary>
		public static string GetColorFolderPath()
		{
			// Builds the Windows colour profile folder under the system folder.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "spool", "drivers", "color");
		}

		#endregion

		#region 外部ツール

		/// <summary>本体と同じフォルダーに toolName の実行ファイルがあるか</summary>
		private static bool ToolExists(string toolName)
		{
			// Tools are looked for only in the folder the application loaded from; FileExists
			// handles a null or empty name.
			return FileExists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, toolName));
		}

		/// <summary>露出合成ツールが使えるか</summary>
		public static bool EnableExpComposite() { return ToolExists(JALLETORConst.ExpCompositeToolName); }
		/// <summary>HDR 合成ツールが使えるか</summary>
		public static bool EnabelHDRComposite() { return ToolExists(JALLETORConst.HDRCompositeToolName); }
		/// <summary>HDR PQ 合成ツールが使えるか</summary>
		public static bool EnabelHDRPQComposite() { return ToolExists(JALLETORConst.HDRPQCompositeToolName); }
		/// <summary>HDR PQ 合成バッチが使えるか</summary>
		public static bool EnabelHDRPQCompositeBatch() { return ToolExists(JALLETORConst.HDRPQCompositeBatchName); }
		/// <summary>デュアルピクセル RAW ツールが使えるか</summary>
		public static bool EnableDPRAWTool() { return ToolExists(JALLETORConst.DPRAWToolName); }
		/// <summary>RAW バーストモードツールが使えるか</summary>
		public static bool EnableRAWBurstModeTool() { return ToolExists(JALLETORConst.RAWBurstModeToolName); }
		/// <summary>深度合成ツールが使えるか</summary>
		public static bool EnableFocusStackingTool() { return ToolExists(JALLETORConst.FocusStackingToolName); }
		/// <summary>深度合成バッチが使えるか</summary>
		public static bool EnableFocusStackingBatch() { return ToolExists(JALLETORConst.FocusStackingBatchName); }
		/// <summary>RAW 動画ツールが使えるか (RAW 動画バッチと組で)</summary>
		public static bool EnableRawMovieTool() { return ToolExists(JALLETORConst.RawMovieToolName) && ToolExists(JALLETORConst.RawMovieBatchName); }

		/// <summary>
		/// デュアルピクセル RAW ツールを閉じる (本体の終了時、残っているツールのプロセスを終わらせる)
		/// </summary>
		public static void CloseDPRAWTool()
		{
			// GetProcessesByName expects the name without its extension.
			string name = Path.GetFileNameWithoutExtension(JALLETORConst.DPRAWToolName);
			// Every running process with that name is closed, not only those started by this
			// application.
			foreach (Process process in Process.GetProcessesByName(name))
			{
				// Each Process holds a handle, so it is disposed after use.
				using (process)
				{
					try
					{
						// CloseMainWindow asks the main window to close and returns false when
						// there is none or the request fails, so Kill is only the fallback; a
						// process that accepts the request is not waited for.
						if (!process.CloseMainWindow())
						{
							process.Kill();
						}
					}
					catch (InvalidOperationException)
					{
						// もう終わっている
					}
				}
			}
		}

		#endregion
	}
}
