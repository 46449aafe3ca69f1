using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using System;
using System.Windows.Forms;

namespace RAWBurstModeTool
{
	/// <summary>
	/// Entry class of this tool
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			JALLETORUtility.SetJALLETORCulture(null);

			JALLETORDummyOwnerWindow owner = null;
			String filePath = null;
			String[] rgszArgs = Environment.GetCommandLineArgs();
			// Index 0 holds the executable path, so parsing starts at 1.
			for (int i = 1; i < rgszArgs.Length; i++)
			{
				String strArg = rgszArgs[i];
				// Gets the owner of this dialog
				if (strArg.Equals("/OWNERWND") && (i + 1) < rgszArgs.Length)
				{
					String strArgData = rgszArgs[(i + 1)];
					// The owner handle arrives as a decimal number. Convert.ToInt64 throws on text
					// that is not a number.
					IntPtr ptr = new IntPtr(Convert.ToInt64(strArgData));
					if (IntPtr.Zero != ptr)
					{
						owner = new JALLETORDummyOwnerWindow(ptr);
					}
					// Skips the value that was just consumed so it is not read as a switch.
					i++;
				}
				// Gets the target file path to develop
				else if (strArg.Equals("/PATH") && (i + 1) < rgszArgs.Length)
				{
					filePath = rgszArgs[(i + 1)];
					i++;
				}
			}

			// Initializes DSF
			Selnevel.Jalletor.Dsf.DSF dsf = new Selnevel.Jalletor.Dsf.DSF();
			if (dsf != null)
			{
				uint err = dsf.Initialize();
				// Zero means success. On any other result the tool exits without showing a window.
				if (err == 0)
				{
					// Switches the system property to 1
					int iCR3 = 0x01;
					dsf.SetSystemPropertyData(JalletorSystemPropertyID.E_JALLETOR_KEY_USE_CRW,
					  iCR3);

					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);

					// Creates a form
					MainController form = new MainController(dsf,
					  filePath);

					// Starts the message loop
					if (form != null)
					{
						// ShowDialog blocks until the form closes, so Terminate runs only after
						// the window is gone.
						form.ShowDialog(owner);
					}

					// End processing of DSF
					dsf.Terminate();
				}
			}
		}
  }
}
