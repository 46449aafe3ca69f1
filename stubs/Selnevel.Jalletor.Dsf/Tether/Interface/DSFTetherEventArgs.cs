// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tether event data.
namespace Selnevel.Jalletor.Dsf.Tether.Interface
{
	public partial class DSFTetherEventArgs
	{
	}
}
