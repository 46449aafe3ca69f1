/*
 * Starts the save batch process. It reads the server port name, font family and font size from the
 * command line, and returns early when the exclusive mutex cannot be created. It then signals
 * start through a second mutex and runs the main form with that font. Exceptions escaping the run
 * are swallowed, and the server mutex is released on every exit from the try.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Server;
using System.Drawing;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.SaveBatch
{
	static class Program
	{
		/// <summary>
		/// Kept static so the thread exception handler can own its message box.
		/// </summary>
		private static DAPSaveBatchMainForm form = null;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
            //Locale設定（JALLETOR_Patchが設置された場合はそちらを使う）
            JALLETORUtility.SetJALLETORCulture(null);

			// 受け取った起動引数
			string[] optionList = new string[3] {
				JALLETORConst.ServerPortNameOption,
				JALLETORConst.FontFamilyOption,
				JALLETORConst.FontSizeOption,
			};
			string[] argList = JALLETORUtility.GetCommandLineValueList(Environment.GetCommandLineArgs(), optionList);
			// If any of the three values is missing, the process ends before any mutex is taken.
			if (argList.Length < optionList.Length)
			{
				return;
			}
			// バッチプロセスの起動を確認する
			if (JALLETORSaveBatchMutex.CreateExclusiveMutex() == false)
			{
				return;
			}

			try
			{
				// バッチプロセスの起動通知
				JALLETORSaveBatchMutex.CreateServerMutex();
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
                // Values follow optionList order: 0 is the port name, 1 the font family, 2 the
                // size. A parse failure here still reaches the finally.
                Font jalletorFont = new Font(argList[1], float.Parse(argList[2]));

				form = new DAPSaveBatchMainForm(argList[0], jalletorFont);
				Application.Run(form);
			}
			catch
			{
				// このプロセス内では処理せず、ここではキャッチするだけ
			}
			finally
			{
				// バッチプロセスの終了通知
				try
				{
					JALLETORSaveBatchMutex.ReleaseServerMutex();
				}
				catch
				{
					// このプロセス内では処理せず、ここではキャッチするだけ
				}
			}
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// Only out-of-memory errors are reported and end the process; this handler ignores
			// other UI thread exceptions.
			if (e.Exception is OutOfMemoryException)
			{
				MessageBox.Show(form, Resources.LOCAL1091, Resources.LOCAL0001, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(0);
			}
		}

	}
}
