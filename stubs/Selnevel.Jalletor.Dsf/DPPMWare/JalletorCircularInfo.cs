// Stand-in for the RAW engine's (JalletorMWare) circular crop: centre and radius in image pixels.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorCircularInfo
		{
			public int x;
			public int y;
			public uint radius;
		}
	}
}
