// Stand-in for the RAW engine's (JalletorMWare) managed helpers over its uint result codes (0 = OK).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public static partial class JalletorMWare
		{
			public static bool IsOK(uint err)
			{
				return 0 == err;
			}

			public static bool IsError(uint err)
			{
				return 0 != err;
			}
		}
	}
}
