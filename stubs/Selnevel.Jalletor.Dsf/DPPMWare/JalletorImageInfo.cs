// Stand-in for the RAW engine's (JalletorMWare) image description returned by JalletorMWGetImageInfo.
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct JalletorImageInfo
		{
			public uint width;
			public uint height;
			public uint componentDepth;
			public uint numOfComponents;
		}
	}
}
