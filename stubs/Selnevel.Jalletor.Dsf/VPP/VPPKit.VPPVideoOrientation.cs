// Stand-in for the VPPKit movie layer (native movie player/exporter): the display orientation (TIFF orientation numbering; 0 keeps the file's own).
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPVideoOrientation : int
		{
			kVPPVideoTIFFOrientation_FileOriginal = 0,
			kVPPVideoTIFFOrientation_Normal = 1,
			kVPPVideoTIFFOrientation_Rotated180 = 3,
			kVPPVideoTIFFOrientation_RotatedClockwise90 = 6,
			kVPPVideoTIFFOrientation_RotatedCounterClockwise90 = 8,
		}
	}
}
