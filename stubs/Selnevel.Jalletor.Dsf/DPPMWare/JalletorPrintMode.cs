// Stand-in for the RAW engine's (JalletorMWare) print modes.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorPrintMode
	{
		PrintAll = 0,
		PrintPattern = 1,
	}
}
