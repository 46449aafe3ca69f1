// Stand-in for the RAW engine's (JalletorMWare) result-code helpers.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public static partial class DPPMWareUtil
	{
	}
}
