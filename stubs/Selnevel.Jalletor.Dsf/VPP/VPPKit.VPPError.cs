// Stand-in for the VPPKit movie layer (native movie player/exporter): its result codes (0 = OK under three names).
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPError : int
		{
			kVPPError_Ok = 0,
			kVPPError_NoError = kVPPError_Ok,
			kVPPError_Success = kVPPError_Ok,
			kVPPError_NullArgument = 1,
			kVPPError_InvalidArgument = 2,
			kVPPError_NotSupported = 3,
			kVPPError_FileNotFound = 4,
			kVPPError_OutOfRange = 5,
			kVPPError_InvalidState = 6,
			kVPPError_Canceled = 7,
			kVPPError_IOError = 8,
		}
	}
}
