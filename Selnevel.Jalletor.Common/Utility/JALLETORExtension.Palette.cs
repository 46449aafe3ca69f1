using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// 拡張メソッド (パレットの余白と浮動ウィンドウの位置・大きさ)
	/// </summary>
	public static partial class JALLETORExtension
	{
		/// <summary>baseDpi で決めた余白を画面の DPI へ拡大する</summary>
		public static Padding Scale(this Padding padding, float baseDpi = 96f)
		{
			return new Padding(
				(int)JALLETORUtility.ScaleX(padding.Left, baseDpi),
				(int)JALLETORUtility.ScaleY(padding.Top, baseDpi),
				(int)JALLETORUtility.ScaleX(padding.Right, baseDpi),
				(int)JALLETORUtility.ScaleY(padding.Bottom, baseDpi));
		}

		/// <summary>
		/// 保存されていた浮動ウィンドウの位置をモニターの範囲に収める: 位置に一番近いモニターの作業領域の中へ、
		/// コントロールの大きさ分が収まるように (作業領域より大きければ左上を合わせて) 動かす。
		/// </summary>
		public static Point ConvertTo(Control control, Point point)
		{
			Rectangle area = Screen.FromPoint(point).WorkingArea;
			Size size = (control != null) ? control.Size : Size.Empty;
			int x = Math.Max(area.Left, Math.Min(point.X, area.Right - size.Width));
			int y = Math.Max(area.Top, Math.Min(point.Y, area.Bottom - size.Height));
			return new Point(x, y);
		}

		/// <summary>
		/// 保存されていた浮動ウィンドウの大きさをモニターの範囲に収める: コントロールのあるモニターの作業領域より
		/// 大きい辺を作業領域の大きさに縮める。
		/// </summary>
		public static Size ConvertTo(Control control, Size size)
		{
			Rectangle area = (control != null) ? Screen.FromControl(control).WorkingArea : Screen.PrimaryScreen.WorkingArea;
			return new Size(Math.Min(size.Width, area.Width), Math.Min(size.Height, area.Height));
		}
	}
}
