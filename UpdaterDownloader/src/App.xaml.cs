/*
 * Runs a one-shot updater check from the command line and an optional config.yml next to the
 * executable, then offers to download and unpack the new updater. AppStartup drives everything in
 * order: it parses arguments, then reads the config file, whose values overwrite the same settings
 * from the arguments. It then stops if another copy is running and asks UpdaterChecker for the
 * server XML and the newest updater URL. If that URL ends in a zip, it shows DownloadMainWindow
 * and extracts the archive into a known folder. Every outcome, including success, ends the process
 * through Environment.Exit(0).
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
    

namespace UpdaterDownloader
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Shared caption for every message box below, so all dialogs show the same title.
        /// </summary>
        static string WindowTitle = UpdaterDownloader.Properties.Resources.WindowTitle; 
        private const int SW_SHOWNORMAL = 1;

        private string appName;
        private string appVersion;
        private string osVer;
        private string displayName;
        /// <summary>
        /// Stays OFFICIAL_SERVER unless a Dir or Url setting, from the arguments or the config,
        /// switches it; connectUrl is only meaningful in the two local modes.
        /// </summary>
        private UpdaterChecker.CONNECT_MODE mode = UpdaterChecker.CONNECT_MODE.OFFICIAL_SERVER;
        private string connectUrl;
        private bool isWin32 = false;
        private string genVersion = null;
        private bool isDebug = false;
        private bool forceMode = false;

        /// <summary>
        /// A WPF process starts without a console, so printHelp allocates one before writing usage
        /// text with Console.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool AllocConsole();
        [DllImport("User32.dll")]
        static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        public App()
        {
            // Startup fires once the Application is running; all real work happens in AppStartup.
            this.Startup += new StartupEventHandler(AppStartup);
        }


        private static void AlreadyLaunchedMessage()
        {
            MessageBox.Show(UpdaterDownloader.Properties.Resources.AlreadyLaunched, WindowTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private static void ErrorMessage()
        {
            MessageBox.Show(UpdaterDownloader.Properties.Resources.CannotConnect, WindowTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private static void LatestMessage()
        {
            MessageBox.Show(UpdaterDownloader.Properties.Resources.AlreadyNew, WindowTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private static void ShutdownMessage(String app)
        {
            MessageBox.Show(UpdaterDownloader.Properties.Resources.UpdaterDLComp, WindowTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private static void TargetDirectoryError()
        {
            MessageBox.Show(UpdaterDownloader.Properties.Resources.FolderExists, WindowTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        }


        /// <summary>
        /// Formats the resource text with the display name and version as arguments 0 and 1, and
        /// reports true only when the user presses Yes.
        /// </summary>
        private static bool ConfirmMessage(String app, String ver )
        {
            if (MessageBox.Show(String.Format(UpdaterDownloader.Properties.Resources.UpdaterAvailable, app, ver), WindowTitle,
                MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the config line by line and overwrites any field set earlier by parseArgument.
        /// Patterns are unanchored and checked in a fixed order, and the first match on a line
        /// wins. A missing file leaves every field untouched and still returns 0.
        /// </summary>
        int parseYaml(String config_path)
        {
            if( ! File.Exists(config_path) ) {
                return 0;
            }

            // If a key appears on several lines, the last matching line wins.
            StreamReader sr = new StreamReader(config_path);
            string instr;
            while ((instr = sr.ReadLine()) != null)
            {
                // Must be tested before the Name pattern: "DisplayName: Foo" also contains "Name:
                // Foo" and would otherwise be taken as the application name.
                Match m = Regex.Match(instr, @"DisplayName: (.+)");
                if (m.Success)
                {
                    displayName = m.Groups[1].Value;
                    continue;
                }
                m = Regex.Match(instr, @"Name: (\w+)");
                if (m.Success)
                {
                    appName = m.Groups[1].Value;
                    // Since arguments are parsed first, displayName is already set whenever
                    // arguments gave a name, so a config Name then changes appName but not the
                    // dialog name.
                    if (displayName == null)
                    {
                        displayName = appName;
                    }
                    continue;
                }
                // The \b keeps "GenVersion: 3" from matching here, because 'n' before 'V' is a
                // word character. Such a line falls through to the GenVersion pattern. Only digits
                // and dots are captured, so "Version: 1.2a" yields "1.2".
                m = Regex.Match(instr, @"\bVersion: ([\d.]+)");
                if (m.Success)
                {
                    appVersion = m.Groups[1].Value;
                    continue;
                }
                m = Regex.Match(instr, @"OS: (\w+)");
                if (m.Success)
                {
                    osVer = m.Groups[1].Value;
                    continue;
                }
                m = Regex.Match(instr, @"Debug: (\w+)");
                if (m.Success)
                {
                    // Only the exact strings "true" or "1" enable the flag; anything else, such as
                    // "True" or "yes", clears it.
                    if( ( m.Groups[1].Value == "true" ) ||  ( m.Groups[1].Value == "1" ) ) {
                        isDebug = true;
                    } else {
                        isDebug = false;
                    }
                    continue;
                }
                m = Regex.Match(instr, @"Force: (\w+)");

                if (m.Success)
                {
                    if ((m.Groups[1].Value == "true") || (m.Groups[1].Value == "1"))
                    {
                        forceMode = true;
                    }
                    else
                    {
                        forceMode = false;
                    }
                    continue;
                }

                m = Regex.Match(instr, @"Win32: (\w+)");
                if (m.Success)
                {
                    if( ( m.Groups[1].Value == "true" ) ||  ( m.Groups[1].Value == "1" ) ) {
                        isWin32 = true;
                        
                    } else {
                        isWin32 = false;
                    }
                    continue;
                }
                // genverion
                m = Regex.Match(instr, @"GenVersion: (\w+)");
                if (m.Success)
                {
                    genVersion = m.Groups[1].Value;
                    continue;
                }
                // Dir and Url share connectUrl, so whichever of the two comes later in the file
                // decides both the path and the mode.
                m = Regex.Match(instr, @"Dir: (.+)");
                if (m.Success) {
                    connectUrl = m.Groups[1].Value;
                    mode = UpdaterChecker.CONNECT_MODE.LOCAL_DIR;
                    continue;
                }
                m = Regex.Match(instr, @"Url: (.+)");
                if (m.Success)
                {
                    connectUrl = m.Groups[1].Value;
                    mode = UpdaterChecker.CONNECT_MODE.LOCAL_SERVER;
                    continue;
                }
            }
            return 0;
        }

        void printHelp()
        {
            // ReadKey holds the console open until a key is pressed; the caller exits right after.
            AllocConsole();
            Console.WriteLine("Usage:");
            Console.WriteLine("    UpdaterDownLoader.exe <AppName> <Version> [Option]");
            Console.WriteLine("        <AppName>          : Application Name in XML on Server.");
            Console.WriteLine("        <AppVersion>        : Application Version in XML on Server.");
            Console.WriteLine("        -n | --name <DisplayName> : Application Name for Message Dialog.");

            Console.WriteLine("         --win32                  : Get updater for Windows 32bit");
            Console.WriteLine("        --gen <GenVersion>            : Supported version between JALLETOR and DLTool(Neural network Image Processing Tool).");
            Console.WriteLine("        --debug                  : Enable Debug mode.");
            Console.WriteLine("        --os <os>               : OS Version for Debug.");
            Console.WriteLine("        -f  | --force              : Skip version check to download updater for Debug.");
            Console.WriteLine("        -d | --dir <path>     : Set local folder path replaced by server path.");
            Console.WriteLine("        --url <URL>            : Set local server url. test server etc.");
            Console.WriteLine("        -h | --help               : Print Help. This Message.");
            Console.ReadKey();
        }
        /// <summary>
        /// Positions 0 and 1 are always the application name and version, and options are read from
        /// index 2. With fewer than two arguments, nothing is set, so the names must come from the
        /// config, or AppStartup prints help. Unknown options are ignored without any message.
        /// </summary>
        int parseArgument(String[] arg)
        {
            if (arg.Length < 2)
            {
                return 0;
            }
            appName = arg[0];
            appVersion = arg[1];
            // Gives the dialogs a name even without -n; a later -n/--name in the loop replaces it.
            if (displayName == null)
            {
                displayName = appName;
            }
            for (int i = 2; i < arg.Length; i++)
            {
                switch (arg[i])
                {
                    case "--debug":
                        isDebug = true;
                        break;
                    case "--win32":
                        isWin32 = true;
                        break;
                    case "--os":
                        // Options that take a value consume the next argument. If none is left,
                        // the option has no effect, so "--os" as the last argument leaves osVer
                        // unchanged.
                        i++;
                        if (i >= arg.Length)
                        {
                            break;
                        }
                        osVer = arg[i];
                        break;
                    case "--gen":
                        i++;
                        if (i >= arg.Length)
                        {
                            break;
                        }
                        genVersion = arg[i];
                        break;
                    case "-n":
                    case "--name":
                        i++;
                        if (i >= arg.Length)
                        {
                            break;
                        }
                        displayName = arg[i];
                        break;
                    case "-f":
                    case "--force":
                        forceMode = true;
                        break;
                    case "-d":
                    case "--dir":
                        i++;
                        // The mode is switched before the bounds check, so a trailing "-d" still
                        // selects LOCAL_DIR while connectUrl stays null or keeps an earlier value.
                        mode = UpdaterChecker.CONNECT_MODE.LOCAL_DIR;
                        if (i >= arg.Length)
                        {
                            break;
                        }
                        connectUrl = arg[i];
                        break;
                    case "-u":
                    case "--url":
                        i++;
                        mode = UpdaterChecker.CONNECT_MODE.LOCAL_SERVER;
                        if (i >= arg.Length)
                        {
                            break;
                        }
                        connectUrl = arg[i];
                        break;
                }
            }
            return 0;
        }
        /// <summary>
        /// The string is copied out of the native buffer inside the using block, before disposal
        /// frees that buffer through SafeCoTaskMemHandle.
        /// </summary>
        public static String uduSHGetKnownFolderPath(Guid knownFolderID, uint flags, IntPtr tokenHandle)
        {
            using (SafeCoTaskMemHandle pszPath = NativeMethods.SHGetKnownFolderPath(knownFolderID, flags, tokenHandle))
            {
                return Marshal.PtrToStringUni(pszPath.DangerousGetHandle());
            }
        }

        /// <summary>
        /// Matches by process name, so any other process with the same executable name counts. Each
        /// such process triggers its own dialog, so two other copies produce two messages before
        /// false is returned.
        /// </summary>
        private bool checkOlderProcess()
        {
            bool ret = true;

            Process process = Process.GetCurrentProcess();
            foreach (Process proc in Process.GetProcessesByName(process.ProcessName))
            {
                if (proc.Id != process.Id)
                {
                    ret = false;
                    AlreadyLaunchedMessage();
                }
            }
            return ret;
        }
        private void AppStartup(object sender, StartupEventArgs e)
        {

            // Help is only recognised as the first argument. Elsewhere "-h" is an ignored option,
            // or is taken as the name or version when it appears in position 0 or 1.
            if (e.Args.Length > 0)
            {
                if (e.Args[0] == "-h" || e.Args[0] == "--help" )
                {
                    printHelp();
                    Environment.Exit(0);
                }
            }
            if (parseArgument(e.Args) != 0)
            {
                Environment.Exit(0);
            }
            // Read after parseArgument, so config values take precedence over command-line values.
            string path = System.AppDomain.CurrentDomain.BaseDirectory+"config.yml";

            if (parseYaml(path) != 0)
            {
                Environment.Exit(0);
            }

            // Reached when neither the arguments nor the config supplied both a name and a
            // version.
            if ((appName == null) || (appVersion == null))
            {
                printHelp();
                Environment.Exit(0);
            }
            if (checkOlderProcess() == false)
            {
                Environment.Exit(0);
            }

            UpdaterChecker updchk = new UpdaterChecker(appName, appVersion, osVer, isWin32, genVersion);
            updchk.isForce = forceMode;
            // The checker must be fully configured, including force mode and connection target,
            // before the XML is fetched.
            updchk.SetConnectMode(mode, connectUrl);

            Byte[] data = updchk.getXmlData();
            if (data == null)
            {
                ErrorMessage();
                Environment.Exit(0);
            }

            String ver  = null;
            // A null version means the checker found nothing newer, and the user is told the
            // application is current.
            String url  = updchk.getUpdaterUrl(data, out ver);
            if (ver == null)
            {
                LatestMessage();
                Environment.Exit(0);
            }
            try
            {
                // The extension test is case-sensitive, so ".ZIP" counts as non-zip. Such URLs are
                // passed to DownloadCommon.GetResponseUri, and any exception there is reported as
                // a connection error.
                if (Path.GetExtension(url) != ".zip")
                {
                    url = DownloadCommon.GetResponseUri(url);
                }
            }
            catch
            {
                ErrorMessage();
                Environment.Exit(0);
            }
            // If, after resolving, the URL still does not end in ".zip", the user gets the
            // "already latest" message rather than an error.
            if ((ver == null) || (url==null) || (Path.GetExtension(url) != ".zip"))
            {
                LatestMessage();
                Environment.Exit(0);
            }

            if (ConfirmMessage(displayName, ver))
            {
                // The download directory comes from the shell known folder identified by this
                // GUID. With PreserveSig = false, a failing HRESULT from SHGetKnownFolderPath is
                // thrown as an exception.
                String download_dir = App.uduSHGetKnownFolderPath(new System.Guid("{374DE290-123F-4565-9164-39C4925E467B}"), 0, System.IntPtr.Zero);
                DownloadMainWindow win = new DownloadMainWindow(displayName + " " + ver, url, download_dir);
                var ret = win.ShowDialog();

                // Only a true dialog result leads to extraction; false or null falls through to
                // exit without touching the disk.
                if (ret.HasValue)
                {
                    switch(ret)
                    {
                        case true:
                            ShutdownMessage(displayName);
                            // The target folder is named after the downloaded file without its
                            // extension. For example, download_dir\Tool_1.2.zip unpacks into
                            // download_dir\Tool_1.2.
                            String expandFolder = Path.Combine(download_dir, Path.GetFileNameWithoutExtension(win.downloadFilePath));
                            // An existing folder is never overwritten or merged; the user is shown
                            // an error and nothing is extracted.
                            if (Directory.Exists(expandFolder))
                            {
                                TargetDirectoryError();
                            } else {
                                try
                                {
                                    String file_name = Path.Combine(download_dir, Path.GetFileName(url));

                                    // Any failure in extraction or in launching Explorer is
                                    // swallowed, so the user sees no message beyond the earlier
                                    // completion dialog.
                                    ZipFile.ExtractToDirectory(win.downloadFilePath, expandFolder);
                                    Process.Start("EXPLORER.EXE", expandFolder);
                                }
                                catch
                                {
                                }
                            }
                            break;
                    }
                }
            }
            // Exit code is 0 here and on every earlier exit path, so callers cannot tell success
            // from failure by the code alone.
            Environment.Exit(0);
        }


        private void AppExit(object sender, ExitEventArgs e)
        {
        }

        /// <summary>
        /// Owns the buffer that SHGetKnownFolderPath returns, which must be released with
        /// CoTaskMemFree; disposing the handle does this through ReleaseHandle.
        /// </summary>
        public sealed class SafeCoTaskMemHandle : SafeHandle
        {
            // Called by P/Invoke when returning SafeHandles
            private SafeCoTaskMemHandle()
                : base(IntPtr.Zero, true)
            { }

            // Do not provide a finalizer - SafeHandle's critical finalizer will
            // call ReleaseHandle for you.

            public SafeCoTaskMemHandle(IntPtr handle, bool ownsHandle)
                : base(IntPtr.Zero, ownsHandle) { SetHandle(handle); }

            public override bool IsInvalid
            {
                // A zero pointer is treated as invalid, and SafeHandle does not call ReleaseHandle
                // for an invalid handle.
                get { return handle == IntPtr.Zero; }
            }

            protected override bool ReleaseHandle()
            {
                // Returning true reports a successful release; FreeCoTaskMem has no failure result
                // to pass on.
                Marshal.FreeCoTaskMem(handle);
                return true;
            }
        }


        private static class NativeMethods
        {
            /// <summary>
            /// Returning the SafeHandle type lets the marshaller wrap the returned pointer
            /// directly, so the buffer is freed even if the caller fails before reading it.
            /// </summary>
            [DllImport("shell32.dll", PreserveSig = false, CharSet = CharSet.Unicode)]
            public static extern SafeCoTaskMemHandle SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken);
        } 
    }
}
