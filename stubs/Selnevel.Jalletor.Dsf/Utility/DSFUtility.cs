// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) utility class: the suite's folders.
using System;
using System.IO;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFUtility
	{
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
