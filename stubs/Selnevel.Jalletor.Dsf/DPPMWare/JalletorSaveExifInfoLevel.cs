// Stand-in for the RAW engine's (JalletorMWare) levels of Exif information written on save.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorSaveExifInfoLevel
		{
			JalletorSc_SaveExifInfoAll = 0,
			JalletorSc_SaveExifInfoReal = 1,
			JalletorSc_SaveExifInfoNone = 2,
			JALLETOR_SAVE_EXIF_INFO_NONE = JalletorSc_SaveExifInfoNone,
		}
	}
}
