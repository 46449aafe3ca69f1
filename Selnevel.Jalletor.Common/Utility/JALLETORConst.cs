namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Jalletor 共通定数
	/// </summary>
	public static partial class JALLETORConst
	{
		// 変換保存ツール (SaveBatch) の起動オプション: 後ろに値を 1 つ取る
		/// <summary>サーバー (変換保存ツール側) のポート名を渡すオプション</summary>
		public const string ServerPortNameOption = "/PORTNAME";
		/// <summary>フォントファミリー名を渡すオプション</summary>
		public const string FontFamilyOption = "/FONTFAMILY";
		/// <summary>フォントサイズ (ポイント) を渡すオプション</summary>
		public const string FontSizeOption = "/FONTSIZE";

		// 変換保存ツールの Mutex 名
		/// <summary>変換保存ツールの多重起動防止用 Mutex 名</summary>
		public const string ExclusiveMutexName = "Selnevel.Jalletor.SaveBatch.ExclusiveMutex";
		/// <summary>変換保存ツールの起動中をサーバーへ知らせる Mutex 名</summary>
		public const string ServerMutexName = "Selnevel.Jalletor.SaveBatch.ServerMutex";

		/// <summary>
		/// The dual-pixel RAW tool (003), started by the App with /MAIN n /OWNERWND h /PATH "script".
		/// </summary>
		public const string DPRAWToolName = "Jalletor4DPRAWTool.exe";
		/// <summary>
		/// The RAW movie batch (008), started by the App with /MAIN n /PATH "script".
		/// </summary>
		public const string RawMovieBatchName = "RawMovieBatch.exe";
		/// <summary>
		/// Held by the running RAW movie batch, so that only one runs at a time.
		/// </summary>
		public const string RawMovieBatchMutexName = "Jalletor4RawMovieBatchMutex";

		/// <summary>
		/// The batch save tool (002), started by the App with /PORTNAME name /FONTFAMILY family /FONTSIZE points.
		/// </summary>
		public const string SaveBatchName = "SaveBatch.exe";

		/// <summary>
		/// The focus stacking batch, started by the App with /MAIN n /PATH "script".
		/// </summary>
		public const string FocusStackingBatchName = "FocusStackingBatch.exe";

		/// <summary>
		/// The HDR PQ composite batch (005), started by the App with /MAIN n /PATH "script".
		/// </summary>
		public const string HDRPQCompositeBatchName = "HDRPQCompositeBatch.exe";

		/// <summary>
		/// The RAW movie tool (009), started by the App with /MAIN n /OWNERWND h /PATH "script".
		/// </summary>
		public const string RawMovieToolName = "RawMovieTool.exe";

		/// <summary>DPX 形式で保存するファイルの拡張子</summary>
		public const string DpxExtension = ".DPX";

		/// <summary>システム設定の小数点区切り文字</summary>
		public static string NumberDecimalSeparator => System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

		/// <summary>システム設定のマイナス記号</summary>
		public static string NegativeSign => System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;

		/// <summary>出力解像度 (dpi) の最小値</summary>
		public const int ResolutionMin = 1;

		/// <summary>出力解像度 (dpi) の最大値</summary>
		public const int ResolutionMax = 60000;

		/// <summary>出力解像度 (dpi) の既定値</summary>
		public const int ResolutionDefault = 350;

		/// <summary>画面倍率 1.0 の DPI</summary>
		public const float DefaultDPI = 96.0f;

		/// <summary>
		/// Margin, in pixels, between the preview's bottom/right edge and the icons and labels drawn over it.
		/// </summary>
		public static readonly int PreviewHiDefImageProgressIconMargin = (int)JALLETORUtility.ScaleY(8);

		/// <summary>
		/// Width, in characters, the first line of a message box text is padded to.
		/// </summary>
		public const int MessageBoxTextPaddingSize = 60;
	}
}
