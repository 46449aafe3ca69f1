// Stand-in for the RAW engine's (JalletorMWare) image file types that a batch writes.
namespace Selnevel.Jalletor.Dsf.DPPMWare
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
	}
}
