// Stand-in for the RAW engine's (JalletorMWare) tone curve line types.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorToneCurveLineType
		{
			JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_CURVE = 0,
			JALLETOR_PREVIEWQUALITYTYPE_TONECURVELINE_STRAIGHT = 1,
		}
	}
}
