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
		/// The HDR PQ composite batch (005), started by the App with /MAIN n /PATH "script".
		/// </summary>
		public const string HDRPQCompositeBatchName = "HDRPQCompositeBatch.exe";
	}
}
