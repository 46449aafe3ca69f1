namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Names and values shared by the App and its tools.
	/// </summary>
	public static partial class JALLETORConst
	{
		/// <summary>The RAW movie batch program that the App starts.</summary>
		public const string RawMovieBatchName = "RawMovieBatch.exe";
		/// <summary>Held by the running RAW movie batch, so that only one runs at a time.</summary>
		public const string RawMovieBatchMutexName = "Jalletor4RawMovieBatchMutex";
	}
}
