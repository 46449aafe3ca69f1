// Stand-in for the VPPKit movie layer (native movie player/exporter): the player events sent to the controller callback (position update, end of play, lost window).
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPEvent : int
		{
			Preview_Update = 1,
			VPP_EVENT_NOTIFY_POS = Preview_Update,
			Preview_Complete = 2,
			VPP_EVENT_COMPLETE_PLAY = Preview_Complete,
			Abort_Unknown = 3,
		}
	}
}
