// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch wrapper process.
namespace Selnevel.Jalletor.Dsf.BatchWrapper
{
	public partial class DSFBatchWrapperProcess
	{
	}
}
