using DAPStrings.Properties;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORConst
	{
		/// <summary>
		/// フィルタキーのプルダウン項目 (DSFFilterKey の値の順。項目の番号がそのままフィルタキーになる)。
		/// ソートキーと同じ項目はソートメニューの文言から、アクセスキーを除いたもの。
		/// </summary>
		public static string[] FilterKeyStringArray
		{
			get
			{
				return new string[]
				{
					RemoveAccessKey(Resources.LOCAL0097),	// ISO 感度
					RemoveAccessKey(Resources.LOCAL0099),	// 絞り値
					RemoveAccessKey(Resources.LOCAL0098),	// シャッタースピード
					RemoveAccessKey(Resources.LOCAL0100),	// 焦点距離
					Resources.LOCAL1702,					// テキスト情報
					RemoveAccessKey(Resources.LOCAL0092),	// 撮影日時
					Resources.LOCAL1703,					// プロテクト
					RemoveAccessKey(Resources.LOCAL0093),	// チェックマーク
					Resources.LOCAL0839,					// ファイルの種類
					RemoveAccessKey(Resources.LOCAL0094),	// レーティング
					Resources.LOCAL1704,					// レシピ編集の有無
					RemoveAccessKey(Resources.LOCAL1742),	// 性能劣化補正データ可否
				};
			}
		}
	}
}
