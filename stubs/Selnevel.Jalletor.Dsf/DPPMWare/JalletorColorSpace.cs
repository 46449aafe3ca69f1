// Stand-in for the RAW engine's (JalletorMWare) colour spaces of a log-gamma RAW movie.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorColorSpace
		{
			BT_709 = 0,
			BT_2020 = 1,
			CinemaGamut = 2,
		}
	}
}
