// Stand-in for the VPPKit movie layer (native movie player/exporter): the view zoom steps.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPVideoZoom : int
		{
			kVPPVideoZoom_Off = 0,
			kVPPVideoZoom_100 = 100,
			kVPPVideoZoom_200 = 200,
			kVPPVideoZoom_300 = 300,
			kVPPVideoZoom_400 = 400,
		}
	}
}
