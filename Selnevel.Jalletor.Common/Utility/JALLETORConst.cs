namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// The suite's shared constants.
	/// </summary>
	public static partial class JALLETORConst
	{
		/// <summary>
		/// The dual-pixel RAW tool (003), started by the App with /MAIN n /OWNERWND h /PATH "script".
		/// </summary>
		public const string DPRAWToolName = "Jalletor4DPRAWTool.exe";
		/// <summary>
		/// The RAW movie batch (008), started by the App with /MAIN n /PATH "script".
		/// </summary>
		public const string RawMovieBatchName = "RawMovieBatch.exe";
		/// <summary>
		/// Held by the running RAW movie batch, so that only one runs at a time.
		/// </summary>
		public const string RawMovieBatchMutexName = "Jalletor4RawMovieBatchMutex";
	}
}
