// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) extension helpers.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFExtension
	{
	}
}
