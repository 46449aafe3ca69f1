// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) split-movie stacking filter: shows the parts of a split movie as one.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFFileBreakFilterInfo
	{
		public bool Enable { get; set; }
	}
}
