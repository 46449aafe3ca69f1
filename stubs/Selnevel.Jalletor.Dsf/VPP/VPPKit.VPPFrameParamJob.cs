// Stand-in for the VPPKit movie layer (native movie player/exporter): what the frame-parameter callback is asked to do.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPFrameParamJob : int
		{
			kVPPFrameParamJob_Create = 0,
			kVPPFrameParamJob_Free = 1,
		}
	}
}
