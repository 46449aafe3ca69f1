// Stand-in for the RAW engine's (JalletorMWare) batch wrapper kinds.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorMWBatchWrapperType
		{
			RAW_MOVIE_CUTTER = 0,
			JALLETOR_MW_BATCH_WRAPPER_TYPE_CUT_RAW_MOVIE = 1,
		}
	}
}
