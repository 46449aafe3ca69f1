// Stand-in for the VPPKit movie layer (native movie player/exporter): the view-assist display types.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPViewAssistType : int
		{
			Type1 = 1,
			Type2 = 2,
			Type3 = 3,
		}
	}
}
