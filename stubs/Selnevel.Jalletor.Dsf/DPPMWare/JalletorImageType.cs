// Stand-in for the RAW engine's (JalletorMWare) image file types that a batch writes.
// Stand-in for the RAW engine's (JalletorMWare) output image types.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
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
			None = Unknown,
			kImageType_UnKnown = Unknown,
			JPEG = Jpeg,
			kJalletorDImageJPG = Jpeg,
			JalletorImageType_EXIFJPEG = Jpeg,
			DPPIMAGE_JPEG = Jpeg,
			kImageType_JPEG = Jpeg,
			DPPIMAGETYPE_JPEG = Jpeg,
			Tiff8 = Tiff,
			TIFF = Tiff,
			TIFF_8bit = Tiff,
			TiffFile = Tiff,
			kJalletorTiff = Tiff,
			JalletorImageType_EXIFTIFF = Tiff,
			JalletorImageType_TIFF = Tiff16,
			kImageType_TIFF8 = Tiff,
			DPPIMAGETYPE_TIFF8BIT = Tiff,
			TIFF_16BIT = Tiff16,
			TIFF_16bit = Tiff16,
			kJalletorTiff16bit = Tiff16,
			DPPIMAGE_TIF_16BIT = Tiff16,
			kImageType_TIFF16 = Tiff16,
			DPPIMAGETYPE_TIFF16BIT = Tiff16,
			kJalletorHEIF = HEIF,
			JalletorImageType_EXIFHEIF = HEIF,
			DPPIMAGE_HEIF = HEIF,
			kImageType_HEIF = HEIF,
			DPPIMAGETYPE_HIF = HEIF,
			DPX = Dpx,
			DPPIMAGE_TIF_10BIT = 7,
			DP_IMAGETYPE_ICC = 8,
		}
	}
}
