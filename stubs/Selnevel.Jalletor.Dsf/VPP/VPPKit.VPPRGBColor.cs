// Stand-in for the VPPKit movie layer (native movie player/exporter): an 8-bit colour.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPRGBColor
		{
			public byte r;
			public byte g;
			public byte b;
		}
	}
}
