// Stand-in for the RAW engine's (JalletorMWare) print modes: one mode per print job, the LP flag
// added to a mode when the job goes to a large-format printer plug-in.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JALLETOR_PRINT_MODE : uint
		{
			DPPPRN_SIMPLE_MODE = 0,
			DPPPRN_SET_MODE = 1,
			DPPPRN_INDEX_MODE = 2,
			DPPPRN_PSP_MODE = 3,
			DPPPRN_PSP_PATTERN_MODE = 4,
			DPPPRN_DIRECT_MODE = 5,
			DPPPRN_LP_MODE = 0x00010000,
		}
	}
}
