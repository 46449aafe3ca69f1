// Stand-in for the VPPKit movie layer (native movie player/exporter): a size in pixels.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPSize
		{
			public uint width;
			public uint height;
		}
	}
}
