// Stand-in for the VPPKit movie layer (native movie player/exporter): the overlay icon layout and its margin.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPOverlayIconInfo
		{
			public VPPOverlayIconLayout layout;
			public VPPSize blankSize;
		}
	}
}
