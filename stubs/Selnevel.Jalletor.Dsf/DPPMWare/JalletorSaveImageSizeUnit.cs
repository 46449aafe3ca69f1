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
			JalletorSc_SizeUnitPixel = Pixel,
			Inch = 2,
			Inches = Inch,
			JalletorSc_SizeUnitInch = Inch,
			Centimeter = 3,
			JalletorSc_SizeUnitMillimeter = 4,
			JALLETOR_SAVE_IMAGESIZEUNIT_MILLIMETER = JalletorSc_SizeUnitMillimeter,
			EDITING_COMMAND_RESIZE_SIZE_MM = JalletorSc_SizeUnitMillimeter,
			JALLETOR_SAVE_IMAGESIZEUNIT_RATIO = Percentage,
			DSAVE_IMAGE_SIZE_UNIT_PIXEL = 0,
			DSAVE_IMAGE_SIZE_UNIT_CENTIMETER = 1,
			DSAVE_IMAGE_SIZE_UNIT_INCH = 2,
		}
	}
}
