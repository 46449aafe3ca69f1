// Stand-in for the RAW engine's (JalletorMWare) RAW gamma parameter selector: which point of the RAW tone curve changed.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorRawGammaParam
		{
			JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MIN = 0,
			JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MAX = 1,
			JALLETOR_RAWGAMMA_PARAM_MID_POINT = 2,
		}
	}
}
