// Stand-in for the engine's batch progress notification: the file in work, its output, the result
// code (reported with percent 100), the count done, the count in all, and the percent of this item.
namespace Selnevel.Jalletor.Dsf.Batch
{
	public delegate void DSFBatchCurrentProgressEventHandler(string srcFilePath, string dstFilePath, uint jalletorError, uint currentProcessNum, uint processNum, uint percent);
}
