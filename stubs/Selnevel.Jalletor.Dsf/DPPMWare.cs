// Stand-in for the development middleware's (DPPMWare / JalletorMWare) result codes and types;
// its enums are nested types, one per file (DPPMWare.*.cs).
namespace Selnevel.Jalletor.Dsf
{
	/// <summary>
	/// MWare の結果コードと列挙型
	/// </summary>
	public partial class DPPMWare
	{
		/// <summary>成功</summary>
		public const uint OK = 0;
		/// <summary>初期化に失敗した</summary>
		public const uint ERROR_INITIALIZE = 1;
		/// <summary>パラメータが不正</summary>
		public const uint ERROR_PARAMETER = 2;
		/// <summary>初期化されていない</summary>
		public const uint ERROR_NOT_INITIALIZED = 3;
		/// <summary>ファイルを読めない/書けない</summary>
		public const uint ERROR_FILE_IO = 4;
		/// <summary>ファイルがすでにある</summary>
		public const uint ERROR_FILE_EXISTS = 5;
		/// <summary>ファイル形式が不正</summary>
		public const uint ERROR_FILE_FORMAT = 6;
		/// <summary>画像が処理できない</summary>
		public const uint ERROR_IMAGE = 7;

		/// <summary>結果が成功か</summary>
		public static bool IsOK(uint result)
		{
			return result == OK;
		}

		/// <summary>結果がエラーか</summary>
		public static bool IsError(uint result)
		{
			return result != OK;
		}
	}
}
