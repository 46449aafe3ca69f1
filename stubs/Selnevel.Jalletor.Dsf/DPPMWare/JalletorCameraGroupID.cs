// Stand-in for the RAW engine's (JalletorMWare) camera group IDs.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorCameraGroupID
	{
	}
}
