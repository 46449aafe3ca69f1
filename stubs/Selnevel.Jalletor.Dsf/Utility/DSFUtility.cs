// Stand-in for the engine's utility class (DSFUtility): the names that the batch-save connection
// between the App and SaveBatch is opened with.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFUtility
	{
		/// <summary>URL under which SaveBatch serves batch data (the port name comes from the App).</summary>
		public const string RemoteConnectionBatchUrl = "JalletorSaveBatch";
		/// <summary>Port name under which the App serves batch events.</summary>
		public const string RemoteConnectionAppPortName = "JalletorApp";
		/// <summary>URL under which the App serves batch events.</summary>
		public const string RemoteConnectionAppUrl = "JalletorBatchEvent";
	}
}
