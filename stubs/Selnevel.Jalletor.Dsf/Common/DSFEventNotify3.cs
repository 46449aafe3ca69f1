// Stand-in for the RAW development engine's notification objects (three arguments).
using System;

namespace Selnevel.Jalletor.Dsf.Common
{
	public class DSFEventNotify<T1, T2, T3>
	{
		public event Action<T1, T2, T3> Notify;

		internal void Raise(T1 arg1, T2 arg2, T3 arg3)
		{
			Notify?.Invoke(arg1, arg2, arg3);
		}
	}
}
