// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tool script file.
namespace Selnevel.Jalletor.Dsf.Composite
{
	public partial class DSFFocusStackingBatchScript
	{
	}
}
