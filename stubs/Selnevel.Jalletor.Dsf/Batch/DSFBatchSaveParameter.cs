// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch save settings.
namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchSaveParameter
	{
	}
}
