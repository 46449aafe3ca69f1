// Stand-in for the RAW development engine's utilities (Selnevel.Jalletor.Dsf.Utility.DSFUtility).
using System;
using System.IO;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFUtility
	{
		/// <summary>
		/// Folder where the suite keeps per-user data; made when missing.
		/// </summary>
		public static string GetJALLETOR4DataFolderPath()
		{
			string path = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
				"Selnevel", "Jalletor4");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
