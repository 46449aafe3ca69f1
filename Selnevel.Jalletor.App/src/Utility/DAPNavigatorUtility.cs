using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// ナビゲーターのユーティリティ
	/// </summary>
	public static class DAPNavigatorUtility
	{
		/// <summary>
		/// 保存している画像サイズでのナビゲータービューの高さ
		/// </summary>
		/// <returns>ビューの高さ (画像の高さ + 上下の余白)</returns>
		public static int GetNavigatorViewHeight()
		{
			return GetNavigatorViewHeight(Settings.Default.NavigatorImageSizeType);
		}

		/// <summary>
		/// 画像サイズごとのナビゲータービューの高さ
		/// </summary>
		/// <param name="sizeType">画像サイズ</param>
		/// <returns>ビューの高さ (画像の高さ + 上下の余白)</returns>
		public static int GetNavigatorViewHeight(DAPNavigatorImageSizeType sizeType)
		{
			switch (sizeType)
			{
				case DAPNavigatorImageSizeType.Small:
					return DAPConst.SmallNavigatorViewHeight;
				case DAPNavigatorImageSizeType.Large:
					return DAPConst.LargeNavigatorViewHeight;
				// 不明な値は中 (ナビゲータービューと同じ扱い)
				default:
					return DAPConst.MediumNavigatorViewHeight;
			}
		}
	}
}
