namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORConst
	{
		/// <summary>
		/// ニューラルネットワーク画像処理ツール (拡張機能として別にインストールされる)。本体と同じフォルダーに置かれ、
		/// 本体が "/APP JALLETOR /MAIN n /PATH script" で起動する (スクリプトは NeuralIPTool.bin)
		/// </summary>
		public const string DLToolName = "NeuralIPTool.exe";

		/// <summary>
		/// この本体が起動できるニューラルネットワーク画像処理ツールの世代 (ツールのファイルバージョンのメジャー番号)
		/// </summary>
		public const string SupportedDLToolGenVersion = "1";
	}
}
