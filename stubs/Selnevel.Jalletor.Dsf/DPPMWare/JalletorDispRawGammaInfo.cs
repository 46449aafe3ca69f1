// Stand-in for the RAW engine's (JalletorMWare) structure.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public struct JalletorDispRawGammaInfo
	{
	}
}
