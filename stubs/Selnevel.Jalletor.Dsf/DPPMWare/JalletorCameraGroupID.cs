// Stand-in for the RAW engine's (JalletorMWare) camera group IDs.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorCameraGroupID
		{
		}
	}
}
