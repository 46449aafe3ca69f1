// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) constants.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFConst
	{
	}
}
