// Stand-in for the VPPKit movie layer (native movie player/exporter): a media time: timeValue units of 1/timeScale second.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPTime
		{
			public long timeValue;
			public uint timeScale;
		}
	}
}
