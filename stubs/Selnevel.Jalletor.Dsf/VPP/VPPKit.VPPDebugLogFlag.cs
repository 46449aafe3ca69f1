// Stand-in for the VPPKit movie layer (native movie player/exporter): the categories of its debug log.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[Flags]
		public enum VPPDebugLogFlag : uint
		{
			None = 0,
			Callback = 0x00000001,
			RawMovieParam = 0x00000002,
		}
	}
}
