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
	}
}
