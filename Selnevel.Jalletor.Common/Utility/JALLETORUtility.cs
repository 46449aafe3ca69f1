using System;
using System.Globalization;
using System.Threading;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// JALLETOR の共通ユーティリティ
	/// </summary>
	public static partial class JALLETORUtility
	{
		/// <summary>
		/// UI カルチャを設定する。null のときは OS の UI カルチャをそのまま使う。
		/// </summary>
		/// <param name="cultureName">カルチャ名 (例 "ja-JP")、null で OS の設定</param>
		public static void SetJALLETORCulture(string cultureName)
		{
			CultureInfo culture = string.IsNullOrEmpty(cultureName) ? CultureInfo.InstalledUICulture : new CultureInfo(cultureName);
			Thread.CurrentThread.CurrentUICulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
		}

		/// <summary>
		/// 値を min 以上 max 以下に収める
		/// </summary>
		public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
		{
			if (value.CompareTo(min) < 0)
			{
				return min;
			}
			if (value.CompareTo(max) > 0)
			{
				return max;
			}
			return value;
		}

		/// <summary>
		/// 値を min 以上に収める
		/// </summary>
		public static T ClampMin<T>(T value, T min) where T : IComparable<T>
		{
			return value.CompareTo(min) < 0 ? min : value;
		}
	}
}
