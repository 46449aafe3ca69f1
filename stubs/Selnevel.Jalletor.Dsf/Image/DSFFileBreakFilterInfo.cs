// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) filter by split-movie part.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFFileBreakFilterInfo
	{
	}
}
