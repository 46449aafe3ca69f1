// Stand-in for the RAW engine's (JalletorMWare) tone curve settings: luminance (Y) or RGB curve, the line type, the levels and the curve points.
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
			/// <summary>Input level range and output level range (0..255).</summary>
			public int inputMin;
			public int inputMax;
			public int outputMin;
			public int outputMax;
			/// <summary>Curve points as (input, output) pairs, 0..255, ascending input.</summary>
			public System.Drawing.Point[] points;
		}
	}
}
