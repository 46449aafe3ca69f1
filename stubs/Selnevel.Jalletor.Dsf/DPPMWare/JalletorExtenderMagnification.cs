// Stand-in for the RAW engine's (JalletorMWare) lens extender magnifications.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorExtenderMagnification
		{
			ExtenderX2_0 = 0,
			ExtenderX1_4 = 1,
			JALLETOR_EXTENDER_MAGNIFICATION_OFF = 2,
		}
	}
}
