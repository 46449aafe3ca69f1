// Stand-in for the RAW engine's (JalletorMWare) crop aspect ratio list IDs: 0 is the circular crop, 1 the
// free aspect; the fixed ratios follow from 2 (their widths and heights are kept by the preview process).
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
