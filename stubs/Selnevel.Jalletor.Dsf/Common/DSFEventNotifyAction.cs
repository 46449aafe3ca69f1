// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) notification objects without arguments.
using System;

namespace Selnevel.Jalletor.Dsf.Common
{
	public class DSFEventNotifyAction
	{
		public event Action Notify;

		internal void Raise()
		{
			Notify?.Invoke();
		}
	}
}
