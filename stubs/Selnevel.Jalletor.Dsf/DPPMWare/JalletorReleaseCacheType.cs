// Stand-in for the RAW engine's (JalletorMWare) cache kinds to release.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorReleaseCacheType
		{
			IMAGE_RECEIPE = 0,
			DualPixelRaw = 1,
		}
	}
}
