using Jalletor4RawMovieBatch.Controller;
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Windows.Forms;

namespace Jalletor4RawMovieBatch
{
    /// <summary>
    /// Entry class of this tool
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point. The App starts this tool with "/MAIN n /PATH script"; /MAIN is not
        /// used here.
        /// </summary>
        [STAThread]
        static void Main()
        {
            JALLETORUtility.SetJALLETORCulture(null);

            String scriptPath = null;
            String[] rgszArgs = Environment.GetCommandLineArgs();
            // Index 0 holds the executable path, so parsing starts at 1.
            for (int i = 1; i < rgszArgs.Length; i++)
            {
                // Gets the script path of the batch
                if (rgszArgs[i].Equals("/PATH") && (i + 1) < rgszArgs.Length)
                {
                    scriptPath = rgszArgs[(i + 1)];
                    i++;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Create returns null when another batch is running or the script can't be read; the
            // tool then ends without a window.
            using (MainController controller = MainController.Create(scriptPath))
            {
                controller?.Run();
            }
        }
    }
}
