// Stand-in for the RAW engine's (JalletorMWare) refresh modes.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorRefreshMode
	{
		NOT_REFRESH_BANNER_GRID = 0,
		JALLETOR_REFRESH_INVALID = 1,
	}
}
