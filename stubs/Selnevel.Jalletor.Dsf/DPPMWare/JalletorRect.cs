// Stand-in for the RAW engine's (JalletorMWare) rectangle: a top-left point and a size, in pixels.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorRect
		{
			public JalletorPoint point;
			public JalletorSize size;
		}
	}
}
