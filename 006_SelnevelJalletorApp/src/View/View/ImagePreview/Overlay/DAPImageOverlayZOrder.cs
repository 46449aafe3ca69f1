namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
	/// <summary>
	/// プレビューに重ねるオーバーレイの重なり順 (大きいほど手前)。
	/// 区切り線は 1、高精細プログレスアイコンは 2 を使う。
	/// </summary>
	public enum DAPImageOverlayZOrder
	{
		/// <summary>レシピ/Exif 情報の表示 (一番手前)</summary>
		Recipe = 3,
	}
}
