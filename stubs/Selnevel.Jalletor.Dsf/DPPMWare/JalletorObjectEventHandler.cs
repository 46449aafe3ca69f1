// Stand-in for the RAW engine's (JalletorMWare) object event callback, as the DPRAW tool's handler
// is declared: the engine calls it with an event code, the process, the data object (an image for
// DirectDraw) and the snapshot that came with the request. Returns 0 when handled.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate uint JalletorObjectEventHandler(uint inEvent, IntPtr inProcessHandle, IntPtr inDataRef, IntPtr inSnapshot,
			ulong inParam1, ulong inParam2, IntPtr inProcessContext, IntPtr inTaskContext);
	}
}
