// Stand-in for the RAW engine's (JalletorMWare) structure.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public struct JalletorRawGammaParam
		{
		}
	}
}
