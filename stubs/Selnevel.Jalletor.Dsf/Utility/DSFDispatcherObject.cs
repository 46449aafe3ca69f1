// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) base of objects that run their callbacks on the UI thread.
// The App names it from Selnevel.Jalletor.Dsf.Utility: it is the engine's one dispatcher base (Selnevel.Jalletor.Dsf),
// with its Dispatcher.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public partial class DSFDispatcherObject : Selnevel.Jalletor.Dsf.DSFDispatcherObject
	{
	}
}
