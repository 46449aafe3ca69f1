// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) develop process.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFDevelopProcess
	{
	}
}
