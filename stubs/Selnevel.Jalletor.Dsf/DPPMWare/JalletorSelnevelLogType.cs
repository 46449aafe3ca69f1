// Stand-in for the RAW engine's (JalletorMWare) log-gamma setting of a RAW movie.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorSelnevelLogType
		{
			NONE = 0,
			LOG_DISABLE = NONE,
			LOG = 1,
			LOG3 = 3,
		}
	}
}
