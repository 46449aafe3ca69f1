// Stand-in for the RAW engine's (JalletorMWare) resampling methods of an image resize.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorScalingMethod
		{
			NearestNeighbor = 0,
		}
	}
}
