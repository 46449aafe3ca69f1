// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) AF frame of an image.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFAFFrameInfo
	{
	}
}
