// Stand-in for the RAW engine's (DSF/DCF layer) result codes that the movie classes return as uint.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorError : uint
		{
			DSF_S_NoError = 0x00000000,
			DCF_E_OUTOFMEMORY = 0x00000003,
			DCF_E_NARROW = 0x00000029,
			DCF_E_VPP = 0x0000F001,
		}
	}
}
