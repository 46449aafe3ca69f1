// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) utility class: the suite's folders, and the
// names that the batch-save connection between the App and SaveBatch is opened with.
using System;
using System.IO;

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
		/// <summary>
		/// The suite's per-user data folder (the tools keep their window settings there); made if missing.
		/// </summary>
		public static string GetJALLETOR4DataFolderPath()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Selnevel", "Jalletor4");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
