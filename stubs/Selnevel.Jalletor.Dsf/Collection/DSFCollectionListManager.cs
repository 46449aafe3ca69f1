// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) collections.
namespace Selnevel.Jalletor.Dsf.Collection
{
	public partial class DSFCollectionListManager
	{
	}
}
