// Stand-in for the VPPKit movie layer (native movie player/exporter): the callbacks it calls back into managed code with.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void VPP_CALLBACK_POINTER_Delegate(ref VPPEvent vppEvent, uint wParam, int lParam, ref IntPtr pParam);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void VPP_FRAME_PARAM_CALLBACK_POINTER(VPPFrameParamJob frameParamJob, IntPtr meta, IntPtr developingParam, uint wParam, int lParam, IntPtr pParam);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void VPP_IMAGE_SEQUENCE_GENERATOR_CALLBACK(VPPGenerateState generateState, VPPError vppError, IntPtr imageAccessorRef, ulong wParam, long lParam, IntPtr pParam);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void VPP_FILE_STREAM_EXPORTER_CALLBACK(VPPGenerateState generateState, VPPError vppError, IntPtr dataRef, int whence, long offset, ulong wParam, long lParam, IntPtr pParam);
	}
}
