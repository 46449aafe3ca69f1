using System;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Jalletor4RawMovieTool.Controller;

namespace Jalletor4RawMovieTool
{
	/// <summary>
	/// Entry class of this tool
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main entry point: the App starts it with /MAIN n /OWNERWND h /PATH "script".
		/// /MAIN is not used by this tool.
		/// </summary>
		[STAThread]
		static void Main()
		{
			JALLETORUtility.SetJALLETORCulture(null);

			JALLETORDummyOwnerWindow owner = null;
			string scriptPath = null;
			string[] args = Environment.GetCommandLineArgs();
			// Index 0 holds the executable path, so parsing starts at 1.
			for (int i = 1; i < args.Length; i++)
			{
				// Gets the owner of this window
				if (args[i].Equals("/OWNERWND") && (i + 1) < args.Length)
				{
					IntPtr ptr = new IntPtr(Convert.ToInt64(args[i + 1]));
					if (IntPtr.Zero != ptr)
					{
						owner = new JALLETORDummyOwnerWindow(ptr);
					}
					i++;
				}
				// Gets the RAW movie tool script (hand-off file)
				else if (args[i].Equals("/PATH") && (i + 1) < args.Length)
				{
					scriptPath = args[i + 1];
					i++;
				}
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// MainController's own DAPController initializes and terminates the engine; Run
			// returns once the window has closed and the script has been written back.
			using (MainController controller = new MainController(owner, scriptPath))
			{
				controller.Run();
			}
		}
	}
}
