// Stand-in for the RAW engine's (JalletorMWare) lens extender types.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorExtenderType
		{
		}
	}
}
