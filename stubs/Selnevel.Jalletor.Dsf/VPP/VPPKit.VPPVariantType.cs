// Stand-in for the VPPKit movie layer (native movie player/exporter): the type tag of an attribute variant.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPVariantType : int
		{
			Empty = 0,
			Int = 1,
			UInt = 2,
			ULong = 3,
			UShort = 4,
		}
	}
}
