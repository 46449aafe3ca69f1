// Stand-in for the VPPKit movie layer (native movie player/exporter): the display colour-space modes.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPDisplayColorSpaceMode : int
		{
			SDR = 0,
			HDR_Priority = 1,
		}
	}
}
