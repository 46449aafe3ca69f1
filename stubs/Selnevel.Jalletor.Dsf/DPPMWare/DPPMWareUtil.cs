// Stand-in for the RAW engine's (JalletorMWare) result-code helpers (0 = OK).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public static partial class DPPMWareUtil
		{
			public static bool IsOK(uint err)
			{
				return 0u == err;
			}
		}
	}
}
