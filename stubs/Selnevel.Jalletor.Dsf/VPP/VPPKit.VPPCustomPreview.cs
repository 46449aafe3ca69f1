// Stand-in for the VPPKit movie layer (native movie player/exporter): the playback frame-rate modes.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPCustomPreview : int
		{
			kVPPCustomPreview_Normal = 0,
			kVPPCustomPreview_DownRate_Auto = 1,
		}
	}
}
