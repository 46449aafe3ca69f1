namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビュー画面の画像の並べ方
	/// </summary>
	public enum PreviewShowStyle
	{
		/// <summary>1 枚表示</summary>
		PreviewStyle1,
		/// <summary>2 枚 (比較) 左右に並べる</summary>
		PreviewStyle2_Horizontal,
		/// <summary>2 枚 (比較) 上下に並べる</summary>
		PreviewStyle2_Vertical,
		/// <summary>1 枚を左右に分割して比較</summary>
		PreviewStyle2_SplitHorizontal,
		/// <summary>1 枚を上下に分割して比較</summary>
		PreviewStyle2_SplitVertical,
		/// <summary>選択プレビュー 1 枚</summary>
		SelectStyle1A,
		/// <summary>選択プレビュー 2 枚: 左右</summary>
		SelectStyle2A,
		/// <summary>選択プレビュー 2 枚: 上下</summary>
		SelectStyle2B,
		/// <summary>選択プレビュー 3 枚: 横一列</summary>
		SelectStyle3A,
		/// <summary>選択プレビュー 3 枚: 縦一列</summary>
		SelectStyle3B,
		/// <summary>選択プレビュー 3 枚: 下段を大きく</summary>
		SelectStyle3C,
		/// <summary>選択プレビュー 3 枚: 上段を大きく</summary>
		SelectStyle3D,
		/// <summary>選択プレビュー 4 枚: 横一列</summary>
		SelectStyle4A,
		/// <summary>選択プレビュー 4 枚: 縦一列</summary>
		SelectStyle4B,
		/// <summary>選択プレビュー 4 枚: 2x2</summary>
		SelectStyle4C,
		/// <summary>選択プレビュー 5 枚: 上段を大きく</summary>
		SelectStyle5A,
		/// <summary>選択プレビュー 5 枚: 下段を大きく</summary>
		SelectStyle5B,
		/// <summary>選択プレビュー 6 枚</summary>
		SelectStyle6A,
		/// <summary>選択プレビュー 7 枚: 上段を大きく</summary>
		SelectStyle7A,
		/// <summary>選択プレビュー 7 枚: 下段を大きく</summary>
		SelectStyle7B,
		/// <summary>選択プレビュー 8 枚</summary>
		SelectStyle8A,
	}
}
