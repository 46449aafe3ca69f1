// Stand-in for the RAW engine's (JalletorMWare) point with real-number coordinates.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorFPoint
		{
			public double x;
			public double y;
		}
	}
}
