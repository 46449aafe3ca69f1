// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) user-set crop of an image.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFUserSetImageCropInfo
	{
	}
}
