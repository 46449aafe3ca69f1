using System;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Event arguments that carry one value of any type (a tuple for several values).
	/// </summary>
	public class JALLETOREventArgs<T> : EventArgs
	{
		public T Value { get; private set; }

		public JALLETOREventArgs(T value)
		{
			this.Value = value;
		}
	}
}
