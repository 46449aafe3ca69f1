// Stand-in for the RAW engine's (JalletorMWare) image file types that a batch writes.
// Stand-in for the RAW engine's (JalletorMWare) output image types.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorImageType
	{
		Unknown = 0,
		Jpeg = 1,
		Tiff = 2,
		Tiff16 = 3,
		HEIF = 4,
		Dpx = 5,
		Exr16 = 6,
		JPEG = 1,
		TIFF = 2,
		TIFF_8bit = TIFF,
		TIFF_16BIT = 3,
		TIFF_16bit = TIFF_16BIT,
		HEIF = 4,
		DPX = 5,
		Dpx = DPX,
	}
}
