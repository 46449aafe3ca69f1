/*
 * Sets the application culture, takes the script path that follows /PATH on the command line, and
 * runs the batch progress form with it, passing null when /PATH is absent or has no value after
 * it.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.Jalletor4HDRPQCompositeBatch
{
	/// <summary>
	/// アプリケーション
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのエントリポイントです。(/MAIN n /PATH "script")
		/// </summary>
		[STAThread]
		private static void Main()
		{
			JALLETORUtility.SetJALLETORCulture(null);

			// 引数の解析 (/MAIN はこのツールでは使わない)
			string scriptPath = null;
			string[] args = Environment.GetCommandLineArgs();
			// Starts at 1 because element 0 is the program's own path. The match is
			// case-sensitive, and a later /PATH overrides an earlier one.
			for (int i = 1; i < args.Length; ++i)
			{
				if (args[i].Equals("/PATH") && i + 1 < args.Length)
				{
					scriptPath = args[i + 1];
					i++;
				}
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Jalletor4HDRPQCompositeBatchProgressForm(scriptPath));
		}
	}
}
