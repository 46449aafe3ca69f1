// Stand-in for the VPPKit movie layer (native movie player/exporter): the playback resize scales.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPResize : int
		{
			kVPPResize_FULL = 0,
			kVPPResize_Half = 1,
			kVPPResize_Quarter = 2,
		}
	}
}
