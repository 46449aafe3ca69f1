// Stand-in for the RAW engine's (JalletorMWare) RAW movie information: the frame count, the current
// frame and the IN/OUT points (zero-based frame numbers) that the RAW movie tool sets.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorRawMovieInfo
		{
			public uint frameCount;
			public uint currentIndex;
			public uint pointIN;
			public uint pointOUT;
		}
	}
}
