// Stand-in for the RAW engine's (JalletorMWare) output file types of the save settings. The value is
// the file-type index of the save dialog and of DSFUtility.GetFilePathTypeArray (0 JPEG, 1 TIFF 8 bit,
// 2 TIFF 16 bit, 3 TIFF 8 bit + JPEG, 4 TIFF 16 bit + JPEG, 5 HEIF, 6 DPX); EXR comes after them.
// Stand-in for the RAW engine's (JalletorMWare) save output types (the focus stacking tool's script).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorSaveOutputType
		{
			Jpeg = 0,
			Tif8 = 1,
			Tif16 = 2,
			Dpx = 6,
			Exr = 7,
			JALLETOR_OUTPUTTYPE_JPEG = Jpeg,
			JalletorSo_OutputJPEG = Jpeg,
			JALLETOR_OUTPUT_EXT_JPEG = Jpeg,
			Tiff8 = Tif8,
			JALLETOR_OUTPUTTYPE_TIFF_8 = Tif8,
			JalletorSo_OutputTIFF = Tif8,
			Tiff = Tif8,
			JALLETOR_OUTPUT_EXT_TIFF = Tif8,
			Tiff16 = Tif16,
			JALLETOR_OUTPUTTYPE_TIFF_16 = Tif16,
			JALLETOR_OUTPUT_16BIT_TIFF = Tif16,
			Tiff8AndJpeg = 3,
			Tiff16AndJpeg = 4,
			JalletorSo_OutputHEIF = 5,
			JalletorSo_OutputPSD = 8,
			Psd = JalletorSo_OutputPSD,
			JALLETOR_OUTPUTTYPE_PNG = 9,
			PngSave = JALLETOR_OUTPUTTYPE_PNG,
			JalletorSo_OutputJXL = 10,
			Webp = 11,
			JALLETOR_OUTPUTTYPE_TIFF_S_256 = 12,
			JALLETOR_OUTPUTTYPE_TIFF_A_1 = 13,
			SAVE_ONLY = 20,
			PRINT_ONLY = 21,
			SAVE_AND_PRINT = 22,
			UNKNOWN = -1,
			DSAVE_OUTPUT_JPEG = 0,
			DSAVE_OUTPUT_TIFF = 1,
			DSAVE_OUTPUT_HEIF = 2,
		}
	}
}
