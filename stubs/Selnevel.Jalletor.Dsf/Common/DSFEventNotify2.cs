// Stand-in for the RAW development engine's notification objects (two arguments).
using System;

namespace Selnevel.Jalletor.Dsf.Common
{
	public class DSFEventNotify<T1, T2>
	{
		public event Action<T1, T2> Notify;

		internal void Raise(T1 arg1, T2 arg2)
		{
			Notify?.Invoke(arg1, arg2);
		}
	}
}
