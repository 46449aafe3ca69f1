// Stand-in for the RAW engine's (JalletorMWare) units of a save's output size.
// Stand-in for the RAW engine's (JalletorMWare) save image size units (the focus stacking tool's script).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorSaveImageSizeUnit
		{
			Percentage = 0,
			Pixel = 1,
			Pixels = Pixel,
			PIXEL = Pixel,
			JALLETOR_SAVE_IMAGESIZEUNIT_PIXEL = Pixel,
			Inch = 2,
			Inches = Inch,
			Centimeter = 3,
			JALLETOR_SAVE_IMAGESIZEUNIT_MILLIMETER = 4,
			// The RAW movie tool's units are the positions in the save dialog's unit list (cm, inch,
			// pixels): the App and the tool compare the list's index directly with these values.
			JalletorSc_SizeUnitMillimeter = 0,
			JalletorSc_SizeUnitInch = 1,
			JalletorSc_SizeUnitPixel = 2,
			EDITING_COMMAND_RESIZE_SIZE_MM = JalletorSc_SizeUnitMillimeter,
			JALLETOR_SAVE_IMAGESIZEUNIT_RATIO = Percentage,
			DSAVE_IMAGE_SIZE_UNIT_PIXEL = 0,
			DSAVE_IMAGE_SIZE_UNIT_CENTIMETER = 1,
			DSAVE_IMAGE_SIZE_UNIT_INCH = 2,
		}
	}
}
