// Stand-in for the VPPKit movie layer (native movie player/exporter): how a RAW movie frame is developed.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPCrmDevelopType : int
		{
			Unknown = 0,
			SDR = 1,
			HDR_PQ = 2,
			SelnevelLog_BT709 = 3,
			SelnevelLog_BT2020 = 4,
			SelnevelLog3_BT709 = 5,
			SelnevelLog3_BT2020 = 6,
			SelnevelLog3_CinemaGamut = 7,
		}
	}
}
