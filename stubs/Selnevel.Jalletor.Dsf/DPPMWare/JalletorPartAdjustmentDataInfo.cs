// Stand-in for the RAW engine's (JalletorMWare) partial adjustment data: for each of its six groups,
// whether it was modified and whether it is applied (non-zero = yes).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public struct JalletorPartAdjustmentDataInfo
		{
			public int[] Modify;
			public int[] State;
		}
	}
}
