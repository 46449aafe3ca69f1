// Stand-in for the VPPKit movie layer (native movie player/exporter): a movie attribute value and its type.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct VPPVariant
		{
			public VPPVariantType type;
			public VPPVariantValue v;
		}
	}
}
