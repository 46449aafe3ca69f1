// Stand-in for the RAW engine's (JalletorMWare) size structure, in pixels.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorSize
		{
			public int width;
			public int height;

			public System.Drawing.Size ConvertToSize()
			{
				return new System.Drawing.Size(width, height);
			}
		}
	}
}
