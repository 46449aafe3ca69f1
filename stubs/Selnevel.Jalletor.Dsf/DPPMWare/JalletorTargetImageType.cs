// Stand-in for the RAW engine's (JalletorMWare) pixel layouts for writing an image to a stream.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorTargetImageType
		{
			RawRgb = 2,
			Bmp24 = 1,
		}
	}
}
