// Stand-in for the VPPKit movie layer (native movie player/exporter): the develop parameters of a RAW movie frame, filled by the frame-parameter callback (brightness in 1/100 stop; 0 = as shot).
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPDevelopingParam
		{
			public uint structSize;
			public VPPCrmDevelopType developType;
			public int brightness;
		}
	}
}
