// Stand-in for the RAW engine's (JalletorMWare) tool palette UI modes.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorUiMode
		{
			UIMODE_LENS = 0,
			UIMODE_TRIMMING_ROTATING = 1,
			UIMODE_COPY_STAMP = 2,
			UIMODE_STAMP = 3,
			UIMODE_BASIC = 4,
			UIMODE_NR = 5,
			UIMODE_TONE_CURVE = 6,
			UIMODE_COLOR = 7,
			UIMODE_SETTING = 8,
			UIMODE_RAW_MOVIE = 9,
		}
	}
}
