// Stand-in for the RAW engine's (JalletorMWare) colour of a pixel.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorRGB
		{
			public uint R;
			public uint G;
			public uint B;
		}
	}
}
