// Stand-in for the development middleware's JalletorSaveOutputType enum.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>保存の出力形式</summary>
		public enum JalletorSaveOutputType
		{
			DSAVE_OUTPUT_JPEG = 0,
			DSAVE_OUTPUT_TIFF = 1,
			DSAVE_OUTPUT_HEIF = 2,
		}
	}
}
