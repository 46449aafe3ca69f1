// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) print batch task.
namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFPrintBatchTaskProcess
	{
	}
}
