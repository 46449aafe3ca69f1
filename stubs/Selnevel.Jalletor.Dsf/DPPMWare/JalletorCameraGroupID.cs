// Stand-in for the RAW engine's (JalletorMWare) camera group ID of a focus bracketing series: eight values,
// equal in every shot of one series.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public struct JalletorCameraGroupID
		{
			public uint[] values;
		}
	}
}
