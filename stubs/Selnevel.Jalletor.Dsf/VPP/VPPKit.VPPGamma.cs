// Stand-in for the VPPKit movie layer (native movie player/exporter): the transfer curve of a frame.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPGamma : int
		{
			kVPPGamma_Unknown = 0,
			kVPPGamma_BT709 = 1,
			kVPPGamma_PQ = 16,
		}
	}
}
