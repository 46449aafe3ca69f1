// Stand-in for the RAW engine's (JalletorMWare) point with float coordinates.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorFPoint
		{
			public float x;
			public float y;
		}
	}
}
