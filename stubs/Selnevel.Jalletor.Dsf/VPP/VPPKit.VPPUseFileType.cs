// Stand-in for the VPPKit movie layer (native movie player/exporter): the still-image type a generator produces.
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		public enum VPPUseFileType : int
		{
			Unknown = 0,
			JPEG = 1,
			TIFF_8bit = 2,
			TIFF_16bit = 3,
			HEIF = 4,
			DPX = 5,
		}
	}
}
