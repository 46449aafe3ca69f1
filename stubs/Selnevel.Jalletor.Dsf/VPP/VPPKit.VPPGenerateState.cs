// Stand-in for the VPPKit movie layer (native movie player/exporter): the states an image sequence generator or WAV exporter reports to its callback.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPGenerateState : int
		{
			kVPPGenerateState_Error = 0,
			VPPGenerateState_Error = kVPPGenerateState_Error,
			kVPPGenerateState_Ready = 1,
			VPPGenerateState_Ready = kVPPGenerateState_Ready,
			kVPPGenerateState_FirstCall = 2,
			kVPPGenerateState_Execute = 3,
			kVPPGenerateState_Stop = 4,
			kVPPGenerateState_Completed = 5,
			VPPGenerateState_Completed = kVPPGenerateState_Completed,
		}
	}
}
