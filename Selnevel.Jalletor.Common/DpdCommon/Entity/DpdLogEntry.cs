using System;

namespace DpdCommon.Entity
{
	/// <summary>
	/// One line of the debug log: when, which category, what.
	/// </summary>
	public class DpdLogEntry
	{
		public DateTime Time { get; private set; }
		public string Category { get; private set; }
		public string Message { get; private set; }

		public DpdLogEntry(string category, string message)
		{
			this.Time = DateTime.Now;
			this.Category = category;
			this.Message = message;
		}

		public override string ToString()
		{
			return string.Format("{0:yyyy/MM/dd HH:mm:ss.fff},{1},{2}", this.Time, this.Category, this.Message);
		}
	}
}
