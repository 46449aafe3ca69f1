// Stand-in for the RAW engine's (JalletorMWare) file-stream access modes.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorAccess
		{
			ReadAccess = 1,
			Write = 2,
		}
	}
}
