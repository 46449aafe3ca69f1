// Stand-in for the RAW development middleware's soft proofing modes (DPPMWare).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorPrintProofMode
	{
		JalletorPrintProofModeNone = 0,
		JalletorPrintProofModeSoft = 1,
		JalletorPrintProofModeCMYKSoft = 2,
	}
}
