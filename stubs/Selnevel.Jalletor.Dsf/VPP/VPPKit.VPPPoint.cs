// Stand-in for the VPPKit movie layer (native movie player/exporter): a point in view pixels.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPPoint
		{
			public int x;
			public int y;
		}
	}
}
