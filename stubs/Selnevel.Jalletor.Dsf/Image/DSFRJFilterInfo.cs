// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW+JPEG filter.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFRJFilterInfo
	{
	}
}
