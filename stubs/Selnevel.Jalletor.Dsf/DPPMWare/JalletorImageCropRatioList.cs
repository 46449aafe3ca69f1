// Stand-in for the RAW engine's (JalletorMWare) crop aspect ratio list IDs.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorImageCropRatioList
		{
			Infinite = 0,
			Free = 1,
		}
	}
}
