// Stand-in for the engine's utility functions (Selnevel.Jalletor.Dsf.Utility.DSFUtility):
// the suite's data and temp folders under the user's application data and temp folders.
using System;
using System.IO;

namespace Selnevel.Jalletor.Dsf.Utility
{
	/// <summary>
	/// エンジンのユーティリティ
	/// </summary>
	public static partial class DSFUtility
	{
		/// <summary>
		/// ユーザデータフォルダ (なければ作る)
		/// </summary>
		public static string GetJALLETOR4DataFolderPath()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JALLETOR4");
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// 作業用の一時フォルダ (なければ作る)
		/// </summary>
		public static string GetJALLETOR4TempFolderPath()
		{
			string path = Path.Combine(Path.GetTempPath(), "JALLETOR4");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
