// Stand-in for the RAW engine's (JalletorMWare) units of a save's output size.
// Stand-in for the RAW engine's (JalletorMWare) save image size units (the focus stacking tool's script).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSaveImageSizeUnit
	{
		Percentage = 0,
		DSAVE_IMAGE_SIZE_UNIT_PIXEL = 0,
		DSAVE_IMAGE_SIZE_UNIT_CENTIMETER = 1,
		DSAVE_IMAGE_SIZE_UNIT_INCH = 2,
	}
}
