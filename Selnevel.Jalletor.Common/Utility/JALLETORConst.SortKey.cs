using System.Text.RegularExpressions;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORConst
	{
		/// <summary>
		/// ソートキーのプルダウン項目 (SortKeyType の値の順。11 のカスタムは除き、プルダウンの末尾に足される)。
		/// 名前はサムネイル並び替えメニューの項目と同じ文言から、アクセスキー (&amp;X) を除いたもの。
		/// </summary>
		public static string[] SortKeyStringArray
		{
			get
			{
				return new string[]
				{
					RemoveAccessKey(Resources.LOCAL0090),	// ファイル名
					RemoveAccessKey(Resources.LOCAL0091),	// 拡張子
					RemoveAccessKey(Resources.LOCAL0092),	// 撮影日時
					RemoveAccessKey(Resources.LOCAL0093),	// チェックマーク
					RemoveAccessKey(Resources.LOCAL0094),	// レーティング
					RemoveAccessKey(Resources.LOCAL0095),	// カメラ名
					RemoveAccessKey(Resources.LOCAL0096),	// レンズ名
					RemoveAccessKey(Resources.LOCAL0097),	// ISO 感度
					RemoveAccessKey(Resources.LOCAL0098),	// シャッタースピード
					RemoveAccessKey(Resources.LOCAL0099),	// 絞り値
					RemoveAccessKey(Resources.LOCAL0100),	// 焦点距離
					RemoveAccessKey(Resources.LOCAL1357),	// 画像サイズ
					RemoveAccessKey(Resources.LOCAL1356),	// RAW の種類
					RemoveAccessKey(Resources.LOCAL1358),	// レシピ編集日時
					RemoveAccessKey(Resources.LOCAL1742),	// 性能劣化補正データ可否
				};
			}
		}

		/// <summary>メニュー文言からアクセスキーを除く ("(&amp;P)" は括弧ごと、"&amp;F" は &amp; だけ)</summary>
		private static string RemoveAccessKey(string text)
		{
			text = Regex.Replace(text, @"\s*\(&.\)", string.Empty);
			return text.Replace("&&", "\u0001").Replace("&", string.Empty).Replace("\u0001", "&");
		}
	}
}
