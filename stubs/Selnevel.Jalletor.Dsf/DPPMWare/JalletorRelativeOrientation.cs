// Stand-in for the RAW engine's (JalletorMWare) relative orientations.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorRelativeOrientation
		{
			JALLETOR_RELATIVE_ORIENTATION_90CW = 0,
			JALLETOR_RELATIVE_ORIENTATION_0CW = 1,
		}
	}
}
