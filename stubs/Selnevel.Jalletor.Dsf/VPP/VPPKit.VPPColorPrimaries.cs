// Stand-in for the VPPKit movie layer (native movie player/exporter): the colour primaries of a frame.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPColorPrimaries : int
		{
			kVPPColorPrimaries_Unknown = 0,
			kVPPColorPrimaries_BT709 = 1,
			kVPPColorPrimaries_BT2020 = 9,
		}
	}
}
