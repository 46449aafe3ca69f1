/*
 * Converts between positions in the sort-key dropdown and sort key numbers, and turns a filter key
 * into the sort key that orders by the same value. The dropdown lists the fixed keys in key order
 * but skips key 11 (custom), which it places at the end. So keys below 11 keep their position, and
 * keys above 11 sit one position lower.
 */
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// ソート/フィルタのキーの変換
	/// </summary>
	public static class DAPSortFilterUtility
	{
		/// <summary>ユーザーの並べ替え (カスタム) のソートキー。プルダウンでは固定の項目の後ろに足される</summary>
		private const int CustomSortKeyIndex = 11;

		/// <summary>プルダウンの固定の項目の数 (ソートキーからカスタムを除いたもの)</summary>
		private const int FixedSortKeyCount = (int)SortKeyType.PSFScore;

		/// <summary>
		/// ソートキーのプルダウンの選択位置をソートキーにする
		/// </summary>
		/// <param name="selectedIndex">選択位置 (固定の項目の後ろはカスタム)</param>
		/// <returns>ソートキー (SortKeyType の値)</returns>
		public static int SelectedIndexToSortKeyIndex(int selectedIndex)
		{
			// Every position from FixedSortKeyCount onward maps to the custom key. Below that,
			// positions below 11 keep their number and later ones skip over 11, so position 11
			// becomes key 12.
			if (selectedIndex >= FixedSortKeyCount)
			{
				return CustomSortKeyIndex;
			}
			// カスタムの番号を飛ばす
			return selectedIndex < CustomSortKeyIndex ? selectedIndex : selectedIndex + 1;
		}

		/// <summary>
		/// ソートキーをプルダウンの選択位置にする
		/// </summary>
		/// <param name="sortKeyIndex">ソートキー (SortKeyType の値)</param>
		/// <returns>選択位置 (カスタムは固定の項目の後ろ)</returns>
		public static int SortKeyIndexToSelectedIndex(int sortKeyIndex)
		{
			// This reverses SelectedIndexToSortKeyIndex. Key 11 goes to the last position, keys
			// above 11 move down one (13 becomes 12), and lower keys stay as they are (5 stays 5).
			if (sortKeyIndex == CustomSortKeyIndex)
			{
				return FixedSortKeyCount;
			}
			return sortKeyIndex < CustomSortKeyIndex ? sortKeyIndex : sortKeyIndex - 1;
		}

		/// <summary>
		/// フィルタのキーを、その項目の値を並べるソートキーにする
		/// </summary>
		/// <param name="filterKey">フィルタのキー</param>
		/// <returns>ソートキー (並べる値のない項目はファイル名)</returns>
		public static DSFSortKey FilterKeyToSortKey(DSFFilterKey filterKey)
		{
			SortKeyType sortKey;
			// Rating and FilterRating both sort by rating, and any key not listed falls back to
			// file-name order.
			switch (filterKey)
			{
				case DSFFilterKey.ISO:
					sortKey = SortKeyType.ISOSpeedRatings;
					break;
				case DSFFilterKey.Av:
					sortKey = SortKeyType.ApertureValue;
					break;
				case DSFFilterKey.Tv:
					sortKey = SortKeyType.ShutterSpeedValue;
					break;
				case DSFFilterKey.FocalLength:
					sortKey = SortKeyType.FocalLength;
					break;
				case DSFFilterKey.ShootDate:
					sortKey = SortKeyType.ShootingDate;
					break;
				case DSFFilterKey.Checkmark:
					sortKey = SortKeyType.Check;
					break;
				case DSFFilterKey.ImageType:
					sortKey = SortKeyType.RAWType;
					break;
				case DSFFilterKey.Rating:
				case DSFFilterKey.FilterRating:
					sortKey = SortKeyType.Rating;
					break;
				default:
					sortKey = SortKeyType.FileName;
					break;
			}
			// エンジンのソートキーは SortKeyType と同じ番号
			return (DSFSortKey)(int)sortKey;
		}
	}
}
