// Stand-in for the RAW engine's (JalletorMWare) lens extender types.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorExtenderType
	{
	}
}
