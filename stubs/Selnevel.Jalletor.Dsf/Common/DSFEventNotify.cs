// Stand-in for the RAW development engine's notification objects (one argument).
using System;

namespace Selnevel.Jalletor.Dsf.Common
{
	public class DSFEventNotify<T>
	{
		public event Action<T> Notify;

		internal void Raise(T arg)
		{
			Notify?.Invoke(arg);
		}
	}
}
