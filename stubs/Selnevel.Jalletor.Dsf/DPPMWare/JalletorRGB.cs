// Stand-in for the RAW engine's (JalletorMWare) colour of a pixel.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	[StructLayout(LayoutKind.Sequential)]
	public struct JalletorRGB
	{
		public int red;
		public int green;
		public int blue;
	}
}
