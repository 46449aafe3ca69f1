using DAPStrings.Properties;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// 定数 (ソートキーのプルダウン)
	/// </summary>
	public static partial class JALLETORConst
	{
		/// <summary>
		/// ソートキーのプルダウンの固定の項目: ソートキーの番号順 (ユーザーの並べ替えの 11 を除く)。
		/// ユーザーの並べ替えは呼び出し側が末尾に足す。表示言語に合わせ、読むたびに作る。
		/// </summary>
		public static string[] SortKeyStringArray
		{
			get
			{
				return new string[]
				{
					Resources.LOCAL0938,	// ファイル名
					Resources.LOCAL0940,	// 拡張子
					Resources.LOCAL0941,	// 撮影日時
					Resources.LOCAL0942,	// チェックマーク
					Resources.LOCAL0943,	// レーティング
					Resources.LOCAL0939,	// カメラの機種名
					Resources.LOCAL1328,	// レンズ名
					Resources.LOCAL0949,	// ISO 感度
					Resources.LOCAL0947,	// シャッター速度
					Resources.LOCAL0948,	// 絞り値
					Resources.LOCAL0946,	// 焦点距離
					Resources.LOCAL0944,	// 画像サイズ
					Resources.LOCAL1347,	// RAW の種類
					Resources.LOCAL1394,	// レシピ編集
					Resources.LOCAL1429,	// PSF スコア
				};
			}
		}
	}
}
