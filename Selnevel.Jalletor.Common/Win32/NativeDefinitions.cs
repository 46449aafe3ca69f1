namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// Win32 API の定数と構造体の定義 (入れ子の型は 1 型 1 ファイルで NativeDefinitions.*.cs に置く)
	/// </summary>
	public static partial class NativeDefinitions
	{
		/// <summary>パスの最大文字数 (終端を含む)</summary>
		public const int MAX_PATH = 260;

		/// <summary>MAX_PATH 文字の UTF-16 バッファのバイト数</summary>
		public const int MAX_PATH2x = MAX_PATH * 2;
	}
}
