// Stand-in for the VPPKit movie layer (native movie player/exporter): where the HDR/SDR overlay icon sits.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPOverlayIconLayout : int
		{
			RB_Margin = 0,
		}
	}
}
