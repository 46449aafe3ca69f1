namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// 画像のレシピ項目を読み書きするときのプロパティ ID (RAW 動画ツールパレットが使う項目)
	/// </summary>
	public static class RecipeID
	{
		/// <summary>シャープネス: 強さ</summary>
		public const uint DknhSharpnessLevel = 0x00020003;
		/// <summary>全体の色合い</summary>
		public const uint DknhTotalColorTone = 0x00040001;
		/// <summary>全体の色の濃さ</summary>
		public const uint DknhTotalColorSaturation = 0x00040002;
		/// <summary>作業用色空間</summary>
		public const uint DknhWorkColorSpace = 0x00050001;
		/// <summary>RAW 動画: 現像の状態</summary>
		public const uint DknhRawMovieState = 0x00110001;
		/// <summary>RAW 動画: ログ処理の状態</summary>
		public const uint DknhRawMovieProcessState = 0x00110002;
		/// <summary>RAW 動画: 撮影時のログ設定</summary>
		public const uint DknhRawMovieSelnevelLogStateSet = 0x00110003;
		/// <summary>RAW 動画: 撮影時の HDR 出力設定</summary>
		public const uint JalletorShootingSettingRawMovieHDRExport = 0x00110004;
	}
}
