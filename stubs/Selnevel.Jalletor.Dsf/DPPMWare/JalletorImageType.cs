// Stand-in for the RAW engine's (JalletorMWare) output image types.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorImageType
	{
		Unknown = 0,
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
