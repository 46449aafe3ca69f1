// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR view controller.
namespace Selnevel.Jalletor.Dsf.HDR
{
	public partial class DSFHDRViewController
	{
	}
}
