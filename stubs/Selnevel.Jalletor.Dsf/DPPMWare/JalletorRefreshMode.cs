// Stand-in for the RAW engine's (JalletorMWare) refresh modes.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorRefreshMode
		{
			NOT_REFRESH_BANNER_GRID = 0,
			JALLETOR_REFRESH_INVALID = 1,
		}
	}
}
