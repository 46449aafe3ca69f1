using System.Globalization;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// JALLETOR の共通定数
	/// </summary>
	public static partial class JALLETORConst
	{
		/// <summary>システム設定の小数点区切り文字</summary>
		public static string NumberDecimalSeparator => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

		/// <summary>システム設定のマイナス記号</summary>
		public static string NegativeSign => CultureInfo.CurrentCulture.NumberFormat.NegativeSign;

		/// <summary>出力解像度(dpi)の最小値</summary>
		public const int ResolutionMin = 1;

		/// <summary>出力解像度(dpi)の最大値</summary>
		public const int ResolutionMax = 60000;

		/// <summary>出力解像度(dpi)の既定値</summary>
		public const int ResolutionDefault = 350;

		/// <summary>画面倍率 1.0 の DPI</summary>
		public const float DefaultDPI = 96.0f;
	}
}
