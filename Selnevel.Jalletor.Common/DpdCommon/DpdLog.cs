using System.Diagnostics;
using DpdCommon.Entity;

namespace DpdCommon
{
	/// <summary>
	/// Debug log writer: each entry goes to the trace listeners as one line.
	/// </summary>
	public static class DpdLog
	{
		public static void Write(DpdLogEntry entry)
		{
			if (entry == null)
			{
				return;
			}
			Trace.WriteLine(entry.ToString());
		}
	}
}
