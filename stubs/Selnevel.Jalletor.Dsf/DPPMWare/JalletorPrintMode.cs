// Stand-in for the RAW engine's (JalletorMWare) print modes.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPrintMode
		{
			PrintAll = 0,
			PrintPattern = 1,
		}
	}
}
