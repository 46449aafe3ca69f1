// Stand-in for the RAW engine's (JalletorMWare) shooting distance of a lens.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorLensDistanceInfo
		{
			public JalletorLensDistanceType type;
			public bool hasDistance;
			public float nearDistance;
			public float farDistance;
		}
	}
}
