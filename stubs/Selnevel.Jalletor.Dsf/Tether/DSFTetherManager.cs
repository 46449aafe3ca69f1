// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tethered shooting; no camera is ever connected.
namespace Selnevel.Jalletor.Dsf.Tether
{
	public partial class DSFTetherManager
	{
	}
}
