// Stand-in for the RAW engine's (JalletorMWare) choice of source image for JalletorMWProcessImage
// (only declared by the DPRAW tool, not called).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorImageSource
		{
		}
	}
}
