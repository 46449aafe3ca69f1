// Stand-in for the RAW engine's (JalletorMWare) output file types of the save settings. The value is
// the file-type index of the save dialog and of DSFUtility.GetFilePathTypeArray (0 JPEG, 1 TIFF 8 bit,
// 2 TIFF 16 bit, 3 TIFF 8 bit + JPEG, 4 TIFF 16 bit + JPEG, 5 HEIF, 6 DPX); EXR comes after them.
// Stand-in for the RAW engine's (JalletorMWare) save output types (the focus stacking tool's script).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSaveOutputType
	{
		Jpeg = 0,
		Tif8 = 1,
		Tif16 = 2,
		Dpx = 6,
		Exr = 7,
		DSAVE_OUTPUT_JPEG = 0,
		DSAVE_OUTPUT_TIFF = 1,
		DSAVE_OUTPUT_HEIF = 2,
	}
}
