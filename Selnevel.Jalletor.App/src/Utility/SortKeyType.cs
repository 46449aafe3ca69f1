namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// サムネイルのソートキー (ソート情報の SortKeyIndex の値)
	/// </summary>
	public enum SortKeyType
	{
		/// <summary>ファイル名</summary>
		FileName = 0,
		/// <summary>拡張子</summary>
		Extension = 1,
		/// <summary>撮影日時</summary>
		ShootingDate = 2,
		/// <summary>チェックマーク</summary>
		Check = 3,
		/// <summary>レーティング</summary>
		Rating = 4,
		/// <summary>カメラの機種名</summary>
		ModelName = 5,
		/// <summary>レンズ名</summary>
		LensName = 6,
		/// <summary>ISO 感度</summary>
		ISOSpeedRatings = 7,
		/// <summary>シャッター速度</summary>
		ShutterSpeedValue = 8,
		/// <summary>絞り値</summary>
		ApertureValue = 9,
		/// <summary>焦点距離</summary>
		FocalLength = 10,
		// 11 はユーザーの並べ替え (カスタム): ソートキーのプルダウンでは末尾に足される
		/// <summary>画像サイズ</summary>
		ImageSize = 12,
		/// <summary>RAW の種類</summary>
		RAWType = 13,
		/// <summary>レシピ編集の有無</summary>
		RecipeModified = 14,
		/// <summary>PSF スコア</summary>
		PSFScore = 15,
	}
}
