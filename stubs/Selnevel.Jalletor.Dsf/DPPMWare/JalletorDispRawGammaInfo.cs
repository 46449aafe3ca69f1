// Stand-in for the RAW engine's (JalletorMWare) display RAW gamma information: the input range of the
// image's brightness in EV (black point, mid point, white point) relative to 18% grey.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public struct JalletorDispRawGammaInfo
		{
			public double inputRangeMinEV;
			public double midPointEV;
			public double inputRangeMaxEV;
		}
	}
}
