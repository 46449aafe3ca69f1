// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) sort settings of an image list.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFSortInfo
	{
	}
}
