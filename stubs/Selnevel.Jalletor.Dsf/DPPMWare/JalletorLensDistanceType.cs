// Stand-in for the RAW engine's (JalletorMWare) lens distance types.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorLensDistanceType
		{
			JALLETOR_DISTANCE_TYPE_INFINITY = 0,
		}
	}
}
