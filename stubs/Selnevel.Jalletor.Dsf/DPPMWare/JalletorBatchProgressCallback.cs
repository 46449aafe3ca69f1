// Stand-in for the RAW engine's (JalletorMWare) progress callback, as the DPRAW tool's handler is
// declared: event code, source and destination paths, error, counts, percent; outCancel stops the run.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate uint JalletorBatchProgressCallback(uint inEvent, [MarshalAs(UnmanagedType.LPWStr)] string inSrcFilepath,
			[MarshalAs(UnmanagedType.LPWStr)] string inDstFilepath, uint inError, uint inCurrentProcessNum, uint inProcessNum,
			uint inPercent, IntPtr inProcessContext, [MarshalAs(UnmanagedType.Bool)] out bool outCancel);
	}
}
