// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) dispatcher: queues a delegate to the
// synchronization context it was made on (the UI thread), or to the thread pool without one.
using System;
using System.Threading;

namespace Selnevel.Jalletor.Dsf
{
	public class DSFDispatcher
	{
		private readonly SynchronizationContext context;

		public DSFDispatcher(SynchronizationContext context)
		{
			this.context = context;
		}

		public void BeginInvoke(Delegate method, params object[] args)
		{
			if (method == null)
			{
				return;
			}
			SendOrPostCallback callback = _ => method.DynamicInvoke(args);
			if (this.context != null)
			{
				this.context.Post(callback, null);
			}
			else
			{
				ThreadPool.QueueUserWorkItem(_ => callback(null));
			}
		}
	}
}
