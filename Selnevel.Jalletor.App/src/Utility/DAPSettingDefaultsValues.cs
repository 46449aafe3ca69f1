namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// 設定値の選択肢
	/// </summary>
	public static class DAPSettingDefaultsValues
	{
		/// <summary>
		/// 動画の再生方法 (DAPController.moviePreview)。2 はプレビュー画面で再生する。
		/// </summary>
		public enum MoviePreview
		{
			/// <summary>外部のアプリ (OS の関連付け) で再生する</summary>
			OsPlayback = 1,
		}
	}
}
