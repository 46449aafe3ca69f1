using System;
using System.Drawing;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORExtension
	{
		/// <summary>幅と高さをそれぞれ value だけ小さくした大きさ</summary>
		public static Size Subtraction(this Size size, int value)
		{
			return new Size(size.Width - value, size.Height - value);
		}

		/// <summary>原点からの距離 (移動量の大きさ)</summary>
		public static double Length(this Point point)
		{
			// Casting to double before multiplying keeps large coordinates from overflowing int
			// while squaring.
			return Math.Sqrt(((double)point.X * point.X) + ((double)point.Y * point.Y));
		}

		/// <summary>整数を divisor で割った値 (小数部は切り捨て)</summary>
		public static int Division(this int value, double divisor)
		{
			// The cast truncates toward zero, so 7.Division(2.0) is 3 and (-7).Division(2.0) is
			// -3.
			return (int)(value / divisor);
		}

		/// <summary>x, y だけずらした点</summary>
		public static Point Addition(this Point point, int x, int y)
		{
			return new Point(point.X + x, point.Y + y);
		}

		/// <summary>x, y とも offset だけずらした点</summary>
		public static Point Addition(this Point point, int offset)
		{
			return new Point(point.X + offset, point.Y + offset);
		}
	}
}
