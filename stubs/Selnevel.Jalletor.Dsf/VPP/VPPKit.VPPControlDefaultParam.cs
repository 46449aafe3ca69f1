// Stand-in for the VPPKit movie layer (native movie player/exporter): the defaults a controller starts with.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPControlDefaultParam
		{
			public int videoOrientation;
			[MarshalAs(UnmanagedType.U1)] public bool autoResizeScale;
			[MarshalAs(UnmanagedType.U1)] public bool previewlessMode;
		}
	}
}
