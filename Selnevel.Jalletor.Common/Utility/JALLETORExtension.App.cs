using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// 拡張メソッド (本体アプリケーションが使うもの)
	/// </summary>
	public static partial class JALLETORExtension
	{
		#region 文字列

		/// <summary>前に prefix を付けた文字列</summary>
		public static string AddPrefix(this string value, string prefix)
		{
			return prefix + value;
		}

		/// <summary>丸括弧で囲んだ文字列 "(value)"</summary>
		public static string Parenthesis(this string value)
		{
			return "(" + value + ")";
		}

		/// <summary>角括弧で囲んだ文字列 "[value]"</summary>
		public static string Bracket(this string value)
		{
			return "[" + value + "]";
		}

		/// <summary>カンマ区切りの数の並び ("1,2,3") を配列にする (空なら空の配列、数でないものは飛ばす)</summary>
		public static uint[] ToUIntArray(this string value)
		{
			// Null or empty gives an empty array rather than null, so callers can loop over the
			// result without checking.
			if (string.IsNullOrEmpty(value))
			{
				return new uint[0];
			}
			List<uint> list = new List<uint>();
			foreach (string item in value.Split(','))
			{
				uint number;
				// Spaces around an item are ignored. Empty items, words, negative numbers and
				// values above uint.MaxValue fail to parse and are dropped silently, so "1,
				// ,x,-2,3" gives {1, 3}.
				if (uint.TryParse(item.Trim(), out number))
				{
					list.Add(number);
				}
			}
			return list.ToArray();
		}

		/// <summary>フォルダーにファイルを書けるか</summary>
		public static bool CanWriteFile(this string folderPath)
		{
			return JALLETORUtility.CanWriteFile(folderPath);
		}

		#endregion

		#region 数値

		/// <summary>倍率が同じか (浮動小数点の誤差を無視して)</summary>
		public static bool CompareScale(this float scale, float other)
		{
			// The tolerance absorbs rounding in float scale arithmetic. Two computed scales of
			// 1.25 that differ only in the last bits still compare equal.
			return Math.Abs(scale - other) < 0.0001f;
		}

		/// <summary>value が center から margin 以内か</summary>
		public static bool Range(this int value, int center, int margin)
		{
			return Math.Abs(value - center) <= margin;
		}

		/// <summary>target が min 以上 max (この値) 以下か</summary>
		public static bool InRange(this int max, int min, int target)
		{
			// The receiver is the upper bound, not the tested value: 10.InRange(1, 5) asks whether
			// 1 <= 5 <= 10. Both ends are inclusive.
			return min <= target && target <= max;
		}

		#endregion

		#region リスト・辞書

		/// <summary>キーの値 (無ければ既定値)</summary>
		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			TValue value;
			// A null dictionary or null key gives default(TValue) instead of throwing. A missing
			// key does the same, so a stored default value cannot be told apart from a missing
			// one.
			return (dictionary != null && key != null && dictionary.TryGetValue(key, out value)) ? value : default(TValue);
		}

		#endregion

		#region 座標・矩形

		/// <summary>baseDpi で決めた矩形を画面の DPI へ拡大する</summary>
		public static Rectangle Scale(this Rectangle rect, float baseDpi = 96f)
		{
			return JALLETORUtility.Scale(rect, baseDpi);
		}

		/// <summary>96 DPI の位置を画面の DPI へ拡大する (inverse: 画面の DPI から 96 DPI へ戻す)</summary>
		public static Point Scale(this Point point, bool inverse)
		{
			Size size = JALLETORUtility.Scale(new Size(point.X, point.Y), inverse);
			return new Point(size.Width, size.Height);
		}

		/// <summary>画像を画面の DPI で描くときの大きさ</summary>
		public static Size ScaledSize(this Image image)
		{
			return new Size(image.ScaledWidth(), image.ScaledHeight());
		}

		/// <summary>Rectangle.Inflate と同じく各辺を広げた大きさ (幅は 2 * width 増える)</summary>
		public static Size Inflate(this Size size, int width, int height)
		{
			return new Size(size.Width + width * 2, size.Height + height * 2);
		}

		/// <summary>右上の点</summary>
		public static Point UpperRightLocation(this Rectangle rect)
		{
			return new Point(rect.Right, rect.Top);
		}

		/// <summary>右下の点</summary>
		public static Point LowerRightLocation(this Rectangle rect)
		{
			return new Point(rect.Right, rect.Bottom);
		}

		/// <summary>左下の点</summary>
		public static Point LowerLeftLocation(this Rectangle rect)
		{
			return new Point(rect.Left, rect.Bottom);
		}

		/// <summary>右下へ offset ずらした矩形</summary>
		public static Rectangle AddLocation(this Rectangle rect, int offset)
		{
			return new Rectangle(rect.X + offset, rect.Y + offset, rect.Width, rect.Height);
		}

		/// <summary>位置と大きさに倍率を掛けた矩形</summary>
		public static Rectangle Ratio(this Rectangle rect, double ratioX, double ratioY)
		{
			// Each product is cast to int on its own, which truncates toward zero. X = 3 with
			// ratioX = 0.5 gives 1.
			return new Rectangle((int)(rect.X * ratioX), (int)(rect.Y * ratioY), (int)(rect.Width * ratioX), (int)(rect.Height * ratioY));
		}

		/// <summary>位置と大きさに倍率と拡大率を掛けた矩形</summary>
		public static Rectangle Ratio(this Rectangle rect, double ratioX, double ratioY, double scale)
		{
			return rect.Ratio(ratioX * scale, ratioY * scale);
		}

		/// <summary>
		/// bounds (から margin だけ内側) に収まるよう動かした矩形 (入りきらない向きは縮める)
		/// </summary>
		public static Rectangle CorrectInRect(this Rectangle rect, Rectangle bounds, Point margin = default(Point))
		{
			// Negative inflation pulls every edge inward by the margin. A margin of (10, 5) on a
			// 100 x 50 bounds leaves an 80 x 40 area.
			Rectangle area = Rectangle.Inflate(bounds, -margin.X, -margin.Y);
			// The size is capped at the area before the position is clamped, so the position clamp
			// below can always be met. Max(0, …) keeps a margin wider than the bounds from
			// producing a negative size.
			rect.Width = Math.Min(rect.Width, Math.Max(0, area.Width));
			rect.Height = Math.Min(rect.Height, Math.Max(0, area.Height));
			// Min first moves the right edge inside the area, then Max moves the left edge inside.
			// With area 0..100 and a rect at X = 90 of width 30, X becomes 70.
			rect.X = Math.Max(area.X, Math.Min(rect.X, area.Right - rect.Width));
			rect.Y = Math.Max(area.Y, Math.Min(rect.Y, area.Bottom - rect.Height));
			return rect;
		}

		/// <summary>2 点の距離</summary>
		public static double Distance(this Point point, Point other)
		{
			double dx = other.X - point.X;
			double dy = other.Y - point.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>center から見て from から to までの角度 (度、時計回りが正、-180 から 180)</summary>
		public static double AngleBetween(this Point center, Point from, Point to)
		{
			double a1 = Math.Atan2(from.Y - center.Y, from.X - center.X);
			double a2 = Math.Atan2(to.Y - center.Y, to.X - center.X);
			// Each atan2 lies in -π..π, so the difference lies in -360..360 degrees, and a single
			// wrap brings it back into -180..180. Screen Y grows downward, which is why a positive
			// angle means clockwise.
			double angle = (a2 - a1) * 180.0 / Math.PI;
			if (angle > 180.0)
			{
				angle -= 360.0;
			}
			else if (angle < -180.0)
			{
				angle += 360.0;
			}
			return angle;
		}

		/// <summary>
		/// 大きさ bounds の画像の中の点を、画像の回転 (CW: 右 90 度, CCW: 左 90 度, Roll: 180 度) に合わせて動かす
		/// </summary>
		public static Point RotatePoint(this Point point, Rectangle bounds, JALLETORRotateDirection direction)
		{
			switch (direction)
			{
				case JALLETORRotateDirection.CW:
					// Pixel indices run from 0 to size - 1, hence the -1. The rotated image is
					// bounds.Height wide. With bounds 4 x 3 and CW, the point (0, 0) maps to (2,
					// 0).
					return new Point(bounds.Height - 1 - point.Y, point.X);
				case JALLETORRotateDirection.CCW:
					return new Point(point.Y, bounds.Width - 1 - point.X);
				case JALLETORRotateDirection.Roll:
					return new Point(bounds.Width - 1 - point.X, bounds.Height - 1 - point.Y);
				default:
					return point;
			}
		}

		/// <summary>向き (ずらし量) を画像の回転に合わせて回す</summary>
		public static Point RotateOffset(this Point offset, JALLETORRotateDirection direction)
		{
			switch (direction)
			{
				case JALLETORRotateDirection.CW:
					// An offset has no origin, so unlike RotatePoint there is no size term; only
					// the axes swap and change sign.
					return new Point(-offset.Y, offset.X);
				case JALLETORRotateDirection.CCW:
					return new Point(offset.Y, -offset.X);
				case JALLETORRotateDirection.Roll:
					return new Point(-offset.X, -offset.Y);
				default:
					return offset;
			}
		}

		/// <summary>フローティングウィンドウの位置が未設定 (初期値) か</summary>
		public static bool IsFloatingWindowInitialLocation(this Point location)
		{
			return location == JALLETORConst.FloatingWindowInitialLocation;
		}

		#endregion

		#region 描画

		/// <summary>文字サイズを固定したフォント</summary>
		public static Font CreateFixedPointFont(this Font font, bool useDefaultUIFont = false)
		{
			return JALLETORUtility.CreateFixedPointFont(font, useDefaultUIFont);
		}

		/// <summary>96 DPI で決めた矩形を画面の DPI へ拡大して線を引く</summary>
		public static void DrawScaledRectangle(this Graphics g, Pen pen, Rectangle rect)
		{
			JALLETORUtility.DrawScaledRectangle(g, pen, rect);
		}

		/// <summary>96 DPI で決めた矩形を画面の DPI へ拡大して線を引く</summary>
		public static void DrawScaledRectangle(this Rectangle rect, Graphics g, Pen pen)
		{
			JALLETORUtility.DrawScaledRectangle(g, pen, rect);
		}

		/// <summary>96 DPI で決めた 2 点を画面の DPI へ拡大して線を引く</summary>
		public static void DrawScaledLine(this Graphics g, Pen pen, Point p1, Point p2)
		{
			g.DrawLine(pen, ScalePoint(p1), ScalePoint(p2));
		}

		/// <summary>96 DPI で決めた点の並びを画面の DPI へ拡大して折れ線を引く</summary>
		public static void DrawScaledLines(this Graphics g, Pen pen, Point[] points)
		{
			g.DrawLines(pen, points.Select(ScalePoint).ToArray());
		}

		/// <summary>96 DPI で決めた矩形を画面の DPI へ拡大して文字列を描く</summary>
		public static void DrawScaledString(this Graphics g, string text, Font font, Color color, Rectangle rect, StringFormat format)
		{
			using (SolidBrush brush = new SolidBrush(color))
			{
				g.DrawString(text, font, brush, JALLETORUtility.Scale(rect), format);
			}
		}

		private static Point ScalePoint(Point point)
		{
			return new Point((int)JALLETORUtility.ScaleX(point.X), (int)JALLETORUtility.ScaleY(point.Y));
		}

		#endregion

		#region ウィンドウ

		/// <summary>owner が form を所有しているか</summary>
		public static bool ContainsOwnedForms(this Form owner, Form form)
		{
			// A null owner gives false instead of throwing.
			return owner != null && owner.OwnedForms.Contains(form);
		}

		#endregion
	}
}
