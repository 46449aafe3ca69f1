// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW+JPEG stacking filter: shows a RAW and its JPEG as one image.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFRJFilterInfo
	{
		public bool Enable { get; set; }
	}
}
