// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list: the images of a folder or collection, sorted and filtered.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
	}
}
