// Stand-in for the VPPKit movie layer (native movie player/exporter): the value part of an attribute variant.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		[StructLayout(LayoutKind.Explicit)]
		public struct VPPVariantValue
		{
			[FieldOffset(0)] public int intValue;
			[FieldOffset(0)] public uint uintValue;
			[FieldOffset(0)] public ulong ulongValue;
			[FieldOffset(0)] public ushort ushortValue;
		}
	}
}
