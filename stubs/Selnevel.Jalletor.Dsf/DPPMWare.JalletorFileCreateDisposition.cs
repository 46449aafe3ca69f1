// Stand-in for the development middleware's JalletorFileCreateDisposition enum.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>ファイル作成方法 (NEW: 既存ならエラー、ALWAYS: 上書き)</summary>
		public enum JalletorFileCreateDisposition
		{
			DFILE_CREATE_NEW = 1,
			DFILE_CREATE_ALWAYS = 2,
		}
	}
}
