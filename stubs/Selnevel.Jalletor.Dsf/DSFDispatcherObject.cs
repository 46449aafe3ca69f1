// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) dispatcher base class: an object bound to
// the thread that created it, whose Dispatcher runs work back on that thread (through its
// SynchronizationContext, e.g. the WinForms message loop); with no context, on the thread pool.
using System;
using System.Threading;

namespace Selnevel.Jalletor.Dsf
{
	public abstract class DSFDispatcherObject
	{
		public DSFDispatcher Dispatcher { get; private set; }

		protected DSFDispatcherObject()
		{
			this.Dispatcher = new DSFDispatcher(SynchronizationContext.Current);
		}
	}
}
