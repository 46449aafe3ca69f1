// Stand-in for the VPPKit movie layer (native movie player/exporter): the channel order of an RGB frame buffer.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPRGBOrder : int
		{
			kVPPRGBOrder_Unknown = 0,
			kVPPRGBOrder_RGB = 1,
			kVPPRGBOrder_BGR = 2,
		}
	}
}
