// Stand-in for the RAW engine's (JalletorMWare) tone curve settings: luminance (Y) or RGB curve, and the line type.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorRGBGammaInfo
		{
			public bool isY;
			public JalletorToneCurveLineType lineType;
		}
	}
}
