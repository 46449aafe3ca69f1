// Stand-in for the RAW engine's (JalletorMWare) levels of Exif information written on save.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSaveExifInfoLevel
	{
	}
}
