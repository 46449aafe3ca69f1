// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) sort keys.
namespace Selnevel.Jalletor.Dsf.Image
{
	public enum DSFSortKey
	{
	}
}
