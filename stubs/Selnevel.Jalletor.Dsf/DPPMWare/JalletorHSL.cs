// Stand-in for the RAW engine's (JalletorMWare) hue/saturation/luminance adjustment of one colour.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorHSL
		{
			public float hue;
			public float saturation;
			public float luminance;
		}
	}
}
