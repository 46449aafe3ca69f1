using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORExtension
	{
		/// <summary>
		/// UIスレッドでなければ BeginInvoke、UIスレッドならそのまま実行 (破棄済みのコントロールには何もしない)
		/// </summary>
		public static void BeginInvokeIfRequired(this Control control, Action action)
		{
			JALLETORUtility.BeginInvokeIfRequired(control, action);
		}

		/// <summary>
		/// 保存されていたフローティング位置を、コントロールの大きさの矩形が画面 (作業領域) に収まる位置にする
		/// </summary>
		/// <param name="control">位置を決めるウィンドウ (大きさを使う)</param>
		/// <param name="location">保存されていた位置</param>
		/// <returns>いずれかの画面の作業領域に収まる位置</returns>
		public static Point ConvertTo(Control control, Point location)
		{
			Rectangle rect = new Rectangle(location, control.Size);
			// The screen is chosen from the rectangle at the saved position, so a window saved on
			// a second monitor stays on that monitor. A rectangle on no screen falls back to the
			// nearest one.
			Rectangle workingArea = Screen.FromRectangle(rect).WorkingArea;
			return rect.CorrectInRect(workingArea).Location;
		}

		/// <summary>
		/// 保存されていたフローティングの大きさを、ウィンドウのある画面の作業領域を超えない大きさにする
		/// </summary>
		/// <param name="control">大きさを決めるウィンドウ (最小サイズを守る)</param>
		/// <param name="size">保存されていた大きさ</param>
		/// <returns>作業領域に収まる大きさ</returns>
		public static Size ConvertTo(Control control, Size size)
		{
			Rectangle workingArea = Screen.FromControl(control).WorkingArea;
			// MinimumSize is applied last and wins. A minimum larger than the working area still
			// gives the minimum, even though the window then overflows the screen.
			int width = Math.Max(control.MinimumSize.Width, Math.Min(size.Width, workingArea.Width));
			int height = Math.Max(control.MinimumSize.Height, Math.Min(size.Height, workingArea.Height));
			return new Size(width, height);
		}

		/// <summary>baseDpi で決めた余白を画面の DPI へ拡大する (左右は横、上下は縦の倍率)</summary>
		public static Padding Scale(this Padding padding, float baseDpi = 96f)
		{
			// Left and right use the horizontal factor, top and bottom the vertical one. Each edge
			// is truncated on its own.
			return new Padding(
				(int)JALLETORUtility.ScaleX(padding.Left, baseDpi),
				(int)JALLETORUtility.ScaleY(padding.Top, baseDpi),
				(int)JALLETORUtility.ScaleX(padding.Right, baseDpi),
				(int)JALLETORUtility.ScaleY(padding.Bottom, baseDpi));
		}
	}
}
