// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch task.
namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchTaskProcess
	{
	}
}
