// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) base of objects that run their callbacks on the UI thread.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public partial class DSFDispatcherObject
	{
	}
}
