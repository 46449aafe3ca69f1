// Stand-in for the RAW engine's (DPPMWare) managed helpers over its uint result codes (0 = OK).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public static partial class DPPMWare
	{
		public static bool IsError(uint err)
		{
			return 0 != err;
		}
	}
}
