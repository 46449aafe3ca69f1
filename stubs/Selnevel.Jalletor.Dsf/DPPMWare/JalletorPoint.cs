// Stand-in for the RAW engine's (JalletorMWare) point structure, in pixels.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorPoint
		{
			public int x;
			public int y;
		}
	}
}
