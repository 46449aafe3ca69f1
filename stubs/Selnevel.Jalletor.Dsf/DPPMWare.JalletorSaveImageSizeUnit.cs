// Stand-in for the development middleware's JalletorSaveImageSizeUnit enum.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>保存の画像サイズ単位</summary>
		public enum JalletorSaveImageSizeUnit
		{
			DSAVE_IMAGE_SIZE_UNIT_PIXEL = 0,
			DSAVE_IMAGE_SIZE_UNIT_CENTIMETER = 1,
			DSAVE_IMAGE_SIZE_UNIT_INCH = 2,
		}
	}
}
