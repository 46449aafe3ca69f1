namespace Selnevel.Jalletor.App.App
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Dcf.Utility;
    using Selnevel.Jalletor.Dcf.Utility.VPP;
    using Selnevel.Jalletor.Dsf.Image;
    using Selnevel.Jalletor.Dsf.Utility;

    #region JALLETORProcessOption
    /// <summary>
    /// JALLETOR startup option.
    /// </summary>
    public enum JALLETORProcessOption : int
    {
        /// <summary>
        /// No option.
        /// </summary>
        NO_OPTION = 0,

        /// <summary>
        /// Named Path.
        /// </summary>
        PATH = 1,

        /// <summary>
        /// Named Force.
        /// </summary>
        FORCE = 2,
    }
    #endregion

    #region DAPProgram
    /// <summary>
    /// Program execution class.
    /// </summary>
    internal static class DAPProgram
    {
        /// <summary>
        /// Memory mapped file name.
        /// </summary>
        public const string MemoryMappedFileName = "localA594406E-4842-4B20-96D3-EA88CF880F14";

        /// <summary>
        /// Memory mapped file option param position.
        /// </summary>
        public const int MemoryMappedFileOptionParamPosition = 10;

        /// <summary>
        /// Memory mapped file FilePath lenght position.
        /// </summary>
        public const int MemoryMappedFileFilePathLenghtPosition = 20;

        /// <summary>
        /// Memory mapped file FilePath position.
        /// </summary>
        public const int MemoryMappedFileFilePathPosition = 30;

        /// <summary>
        /// Memory mapped file WindowHandle position.
        /// </summary>
        private const int MemoryMappedFileWindowHandlePosition = 0;

        /// <summary>
        /// Memory mapped file info area size.
        /// </summary>
        private const int MemoryMappedFileAreaSize = 2096;

        /// <summary>
        /// Exclusive mutex name.
        /// </summary>
        private const string ExclusiveMutexName = "DPPA594406E-4842-4B20-96D3-EA88CF880F14";

        /// <summary>
        /// Exclusive mutex.
        /// </summary>
        private static Mutex exclusiveMutex;

        /// <summary>
        /// Shared memory.
        /// </summary>
        private static MemoryMappedFile memoryMappedFile;

        /// <summary>
        /// The splash window.
        /// </summary>
        public static DCFDummyOwnerWindow SplashWindow { get; private set; }

        /// <summary>
        /// Initiate xml setting.
        /// </summary>
        public static DAPXmlSettings XmlSettings { get; private set; }

        /// <summary>
        /// Application Main method.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            JALLETORUtility.InitDPI();
            JALLETORUtility.SetJALLETORCulture();

            // ConfigurationErrorsException check
            try
            {
                // Reading any user setting forces the user configuration file to load. A corrupt
                // file throws ConfigurationErrorsException here, before any other setting is
                // touched.
                bool dummy = Properties.Settings.Default.SettingDlgInitUILocSize;
            }
            catch (ConfigurationErrorsException e)
            {
                // The inner exception carries the path of the unreadable file. That file is
                // deleted so the restarted process falls back to default settings. If there is no
                // inner exception or no file, the restart happens without deleting anything.
                ConfigurationErrorsException innerException = e.InnerException as ConfigurationErrorsException;
                if (innerException != null && File.Exists(innerException.Filename))
                {
                    File.Delete(innerException.Filename);
                }

                // The restart starts a fresh process. This one must return at once and use no
                // settings.
                Application.Restart();
                return;
            }

            // Load xml settings.
            XmlSettings = DAPXmlSettings.Load();
            JALLETORFont.SetDefaultUIFont(XmlSettings.UIFonts);

            string prevFontName = Properties.Settings.Default.PreviewPropatyFontName;
            // A value of "DefaultFont" or an empty string both mean no font was chosen. The real
            // UI font name replaces them.
            if (prevFontName == "DefaultFont" || prevFontName.Length == 0)
            {
                Properties.Settings.Default.PreviewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
            }

            // Down dpi.
            float narrowDpi = JALLETORUtility.GetNarrowDisplayDPI(Properties.Settings.Default.DisplayDpi);
            // Saved window rectangles are rescaled from the DPI stored at the last run to the
            // current display. This must happen before DisplayDpi is overwritten below. Otherwise
            // the next start would scale against the wrong stored DPI.
            Properties.Settings.Default.WindowRectangleMainWindow = JALLETORUtility.ScaleWindow(Properties.Settings.Default.WindowRectangleMainWindow, narrowDpi);
            Properties.Settings.Default.WindowRectanglePreviewSingle = JALLETORUtility.ScaleWindow(Properties.Settings.Default.WindowRectanglePreviewSingle, narrowDpi);
            Properties.Settings.Default.WindowRectanglePreviewMulti = JALLETORUtility.ScaleWindow(Properties.Settings.Default.WindowRectanglePreviewMulti, narrowDpi);
            Properties.Settings.Default.WindowRectangleExifInfo = JALLETORUtility.ScaleWindow(Properties.Settings.Default.WindowRectangleExifInfo, narrowDpi);
            Properties.Settings.Default.WindowRectangleSecondWindow = JALLETORUtility.ScaleWindow(Properties.Settings.Default.WindowRectangleSecondWindow, narrowDpi);
            // Stores the current DPI as the reference for the next start's rescaling.
            Properties.Settings.Default.DisplayDpi = JALLETORUtility.GetDisplayDPI();

            // When transitioning from JALLETOR 4.6 to 4.9, default BG Color changes from White to Light Blu
            if (Properties.Settings.Default.SettingDlgImageBGColor == -1)
            {
                // A stored value of -1 becomes 2 at startup.
                Properties.Settings.Default.SettingDlgImageBGColor = 2;
            }

            string[] args = Environment.GetCommandLineArgs();

            // ArgsCheck
            long windowHandle = 0;
            if (args.Length > 1)
            {
                // args[1] is read as a window handle for the splash window. If parsing fails,
                // windowHandle stays 0.
                long.TryParse(args[1], out windowHandle);
            }

            List<string> selectPath = new List<string>();
            string receiveFilePath = string.Empty;
            bool isFolderDroped = false;
            JALLETORProcessOption option = JALLETORProcessOption.NO_OPTION;
            // With PATH, args[3] is passed on without any check.
            if (args.Length == 4 && args[2] == JALLETORProcessOption.PATH.ToStringEx())
            {
                option = JALLETORProcessOption.PATH;
                receiveFilePath = args[3];
            }
            else if (args.Length == 4 && args[2] == JALLETORProcessOption.FORCE.ToStringEx())
            {
                option = JALLETORProcessOption.FORCE;
                // FORCE accepts only an existing file with a listed extension. Otherwise it falls
                // back to the file's parent folder, if that folder exists. If neither holds,
                // receiveFilePath stays empty.
                if (CheckFilePath(args[3]))
                {
                    receiveFilePath = args[3];
                }
                else
                {
                    string parentDirecPath = JALLETORUtility.GetParentDirectoryPath(args[3]);
                    if (Directory.Exists(parentDirecPath))
                    {
                        receiveFilePath = parentDirecPath;
                    }
                }
            }
            else if (args.Length >= 3)
            {
                List<string> dropFilePath = new List<string>();
                // Only the first existing folder among the arguments is used. If any argument is a
                // folder, the remaining plain files are ignored.
                if (args.Skip(2).Any(item => Directory.Exists(item)))
                {
                    // If folders were dropped, JALLETOR will display all the files in the folder at boot time.
                    var foldersDroped = args.Skip(2).FirstOrDefault(item => Directory.Exists(item));
                    if (!foldersDroped.IsNullOrEmpty())
                    {
                        try
                        {
                            // Directory.GetFiles lists only the top level of the folder, not
                            // subfolders.
                            dropFilePath.AddRange(Directory.GetFiles(foldersDroped));
                        }
                        catch (UnauthorizedAccessException)
                        {
                            DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0706, MessageBoxIcon.Warning);
                        }
                        // The flag is set even when access was denied and no files were listed.
                        isFolderDroped = true;
                    }
                }
                else
                {
                    // Get dropped file path.
                    dropFilePath.AddRange(args.Skip(2));
                }

                // Keep only supported local files.
                dropFilePath.ForEach(item =>
                {
                    // Entries that are missing, have an unlisted extension, or are UNC network
                    // paths are dropped.
                    if (!item.IsNullOrEmpty() && CheckFilePathEx(item))
                    {
                        selectPath.Add(item);
                    }
                });

                // The first accepted file becomes the receive path. It is empty when no file
                // passed the filter.
                receiveFilePath = selectPath.ElementAtOrDefault(0) ?? string.Empty;
            }

            // The splash window wraps the handle from args[1], which is 0 when none was given.
            SplashWindow = new DCFDummyOwnerWindow(windowHandle);

            //**************************************
            // JALLETOR main process start.
            //**************************************

            // Initiate exclusive process.
            exclusiveMutex = new Mutex(false, ExclusiveMutexName);
            // WaitOne(0) does not block. Only the first instance gets the mutex and runs the
            // editor. Every later launch goes to the else branch and forwards its file.
            if (exclusiveMutex.WaitOne(0, false))
            {
                try
                {
                    // Persists the rescaled rectangles and the new DisplayDpi before any check can
                    // end the process.
                    Properties.Settings.Default.Save();

                    #region Check system compatibility
                    if (DAPScreenUtility.InvalidScreenResolution() || DAPScreenUtility.InvalidScreenColorDepth())
                    {
                        // Screen resolution or color depth is not supported.
                        DAPMessageBox.Show(SplashWindow, DAPStrings.Properties.Resources.LOCAL0813, MessageBoxIcon.Error);
                        // Tells the splash window that startup is over, so it does not stay open
                        // after this early return.
                        DAPWindowUtility.SendJalletorStartedWindowMessage(SplashWindow.Handle);
                        return;
                    }
                    #endregion
                    #region Check wide/narrow DPI support
                    if (DAPScreenUtility.InvalidScreenResolutionDPI())
                    {
                        DAPMessageBox.Show(SplashWindow, DAPStrings.Properties.Resources.LOCAL1081, MessageBoxIcon.Error);
                        DAPWindowUtility.SendJalletorStartedWindowMessage(SplashWindow.Handle);
                        return;
                    }
                    #endregion

                    // Send JALLETOR Starting notice
                    DAPWindowUtility.SendJalletorStartingWindowMessage(SplashWindow.Handle);

                    #region Reset Layout
                    // Reset to default if corrupt layout and in main window
                    DAPLayoutUtility.ResetJALLETORLayoutBySetting();

                    /////////////////////////////////////////////////////////////////////////////
                    // if the user has changed the default language, clear the default filter items

                    CultureInfo lastClosedLanguage = Properties.Settings.Default.DefaultCultureInfo;
                    // An empty culture name means none was saved yet, so the filters are kept.
                    // Filter items hold localized text, which is why a culture change clears them.
                    if (lastClosedLanguage.Name != "" && lastClosedLanguage.Name != CultureInfo.CurrentCulture.Name)
                    {
                        Properties.Settings.Default.DefaultFilterItems0 = string.Empty;
                        Properties.Settings.Default.DefaultFilterItems1 = string.Empty;
                        Properties.Settings.Default.DefaultFilterItems2 = string.Empty;
                    }

                    /////////////////////////////////////////////////////////////////////////////

                    Properties.Settings.Default.DefaultCultureInfo = CultureInfo.CurrentCulture;
                    Properties.Settings.Default.Save();
                    #endregion

                    #region Set up JALLETOR main process.
                    // Initialization handler.
                    Application.ThreadException += Application_ThreadException;
                    // Exceptions on non-UI threads reach a handler that does nothing.
                    AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Initiate shared memory.
                    using (memoryMappedFile = MemoryMappedFile.CreateNew(MemoryMappedFileName, MemoryMappedFileAreaSize))
                    {
                        using (MemoryMappedViewAccessor accessor = memoryMappedFile.CreateViewAccessor())
                        {
                            // Write window handle.
                            accessor.Write(MemoryMappedFileWindowHandlePosition, DAPMainWindow.Instance.Handle.ToInt64());

                            // Snapshot protocol.
                            DAPAutoSaveController snapshot = DAPAutoSaveController.Instance;
                            string snapshotFilePath = snapshot.GetFirstPathFromSnapshots();
                            if (snapshotFilePath != null)
                            {
                                // The splash is hidden while the restore question is shown and
                                // made visible again afterwards.
                                DAPWindowUtility.SendSplashInvisibleWindowMessage(SplashWindow.Handle);

                                DialogResult result = DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1306, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                                DAPWindowUtility.SendSplashVisibleWindowMessage(SplashWindow.Handle);

                                if (result == DialogResult.Yes)
                                {
                                    // If yes, attempt to restore from snapshot file.
                                    receiveFilePath = snapshotFilePath;
                                    // Restoring replaces everything passed at launch. Dropped
                                    // files and the folder flag are discarded.
                                    selectPath = new List<string>();
                                    isFolderDroped = false;
                                }
                                else
                                {
                                    // Otherwise delete all snapshot files.
                                    snapshot.DisposeSnapshots();
                                }
                            }

                            // One path feeds two properties. It goes to ReceiveFilePath if it is a
                            // valid existing file, and to ReceivePath if it is an existing folder.
                            // When neither holds, both are empty.
                            DAPMainWindow.Instance.ReceiveFilePath = (File.Exists(receiveFilePath) && DSFUtility.IsValidFile(receiveFilePath)) ? receiveFilePath : string.Empty;
                            DAPMainWindow.Instance.ReceivePath = (Directory.Exists(receiveFilePath)) ? receiveFilePath : string.Empty;
                            DAPMainWindow.Instance.DropFileList = selectPath.Where(item => DSFUtility.IsValidFile(item)).ToList();
                            DAPMainWindow.Instance.IsFolderDroped = isFolderDroped;

                            // This runs after the main window instance exists, because it sets the
                            // movie preview and HDR properties on that window.
                            TakeoverOldSettings();
                        }

                        // Start JALLETOR main process.
                        Application.Run(DAPMainWindow.Instance);
                    }
                    #endregion
                }
                finally
                {
                    // Runs on the early returns after the display checks as well. The mutex is
                    // always released before this process exits.
                    exclusiveMutex.ReleaseMutex();
                    exclusiveMutex.Close();
                }
            }
            else
            {
                // A second launch notifies its own splash window, then tries to hand its file to
                // the running instance.
                DAPWindowUtility.SendJalletorMultipleStartingWindowMessage(SplashWindow.Handle);

                int checkCount = 0;
                while (true)
                {
                    // The first instance may not have created the shared map yet, which makes
                    // OpenExisting throw. Each failed try waits and repeats. After the retry count
                    // is used up, the file is not handed over and this process simply ends.
                    if (checkCount >= JALLETORConst.StartupRecieveFileSendRetryCount)
                    {
                        break;
                    }

                    try
                    {
                        SendRecieveFileToExistsProcess(receiveFilePath, option);
                        break;
                    }
                    catch
                    {
                        Thread.Sleep(JALLETORConst.StartupRecieveFileSendWait);
                        checkCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Whether the set value confirmed the correspondence file.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <returns>The correspondence file confirmation result.</returns>
        private static bool CheckFilePath(string filePath)
        {
            bool result = File.Exists(filePath);
            if (result)
            {
                string extension = Path.GetExtension(filePath);
                // The extension is upper-cased before comparison, so the entries in
                // BootJalletorFileTypeList must be upper case and include the leading dot. A file
                // without an extension is rejected.
                if (extension.IsNullOrEmpty() || Array.Exists(JALLETORConst.BootJalletorFileTypeList, ext => ext == extension.ToUpper()) == false)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Confirms the correspondence file.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <returns>The correspondence file confirmation result.</returns>
        private static bool CheckFilePathEx(string filePath)
        {
            bool result = File.Exists(filePath);
            if (result)
            {
                string extension = Path.GetExtension(filePath);
                if (extension.IsNullOrEmpty() || Array.Exists(JALLETORConst.BootJalletorFileTypeList, ext => ext == extension.ToUpper()) == false)
                {
                    result = false;
                }

                // Beyond the CheckFilePath rules, UNC network paths are also rejected.
                if (DAPProgram.IsNetworkPath(filePath) == true)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Confirms the network path.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <returns>The network path confirmation result.</returns>
        private static bool IsNetworkPath(string filePath)
        {
            Uri u = new Uri(filePath);
            // IsUnc is true for paths of the form \\server\share.
            return u.IsUnc;
        }

        /// <summary>
        /// Tranmits receive file to the already running process.
        /// </summary>
        /// <param name="receiveFilePath">The file send path that is to be transmitted.</param>
        /// <param name="option">JALLETOR Process startup option.</param>
        private static void SendRecieveFileToExistsProcess(string receiveFilePath, JALLETORProcessOption option)
        {
            // Obtain the MMF with the assigned name of MemoryMappedFileName if it exists and JALLETOR server is running, and send the specified file path.
            using (memoryMappedFile = MemoryMappedFile.OpenExisting(MemoryMappedFileName))
            {
                using (MemoryMappedViewAccessor accessor = memoryMappedFile.CreateViewAccessor())
                {
                    // Read window handle.
                    long windowHandle = accessor.ReadInt64(MemoryMappedFileWindowHandlePosition);
                    accessor.Flush();
                    // The handle is written back unchanged, so offset 0 keeps pointing at the
                    // running instance's window.
                    accessor.Write(MemoryMappedFileWindowHandlePosition, windowHandle);

                    // Write startup option.
                    accessor.Write(MemoryMappedFileOptionParamPosition, Convert.ToInt32(option));

                    // Write FilePath info.
                    byte[] filePath = Encoding.Unicode.GetBytes(receiveFilePath);
                    // The length is in bytes, not characters. For example, "C:\a.jpg" has 8
                    // characters and is stored as 16 bytes.
                    accessor.Write(MemoryMappedFileFilePathLenghtPosition, filePath.Length);
                    // A path over 1033 characters does not fit after offset 30 and makes this
                    // write throw.
                    accessor.WriteArray(MemoryMappedFileFilePathPosition, filePath, 0, filePath.Length);

                    // Notify the server process of WM_User message.
                    DAPWindowUtility.SendJalletorMultipleStartingWindowMessage(new IntPtr(windowHandle));
                }
            }
        }

        /// <summary>
        /// Exception catch event.
        /// </summary>
        /// <param name="sender">Notification source.</param>
        /// <param name="e">Notification event info.</param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Do not display DCF disconnect by disconnecting the deviece.
        }

        /// <summary>
        /// Exception handling.
        /// </summary>
        /// <param name="sender">Notification source.</param>
        /// <param name="e">Notification event info.</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // When it is memory depletion, execution is forced to stop.
            if (e.Exception is OutOfMemoryException)
            {
                // Only OutOfMemoryException is acted on. Other UI-thread exceptions end here with
                // no action, and the UI keeps running.
                JALLETORUtility.CloseDPRAWTool();
                System.Windows.Forms.MessageBox.Show(DAPMainWindow.Instance, DAPStrings.Properties.Resources.LOCAL1091, DAPStrings.Properties.Resources.LOCAL0001, MessageBoxButtons.OK, MessageBoxIcon.Error); // out of memory error force quit

                // Because it is an error, a closing event (CheckChanged dialog) is not generated.
                DAPMainWindow.Instance.AbnormalTerminate(); // forced quit due to error
            }
        }
        #region Setting Change

        /// <summary>
        /// Rewrites the old filter settings into the current format. The three filter keys are
        /// overwritten whatever they held before. The method saves the settings itself at the end.
        /// </summary>
        private static void ChangeSettingData()
        {
            // 3.3 filter/sortkey to 4720 changeover
            Properties.Settings.Default.DefaultFilterKey0 = 2;// filter item detail info
            Properties.Settings.Default.DefaultFilterKey1 = 3;// filter item rating info
            Properties.Settings.Default.DefaultFilterKey2 = 0;// filter item file type info


            DSFFilterInfo info = Properties.Settings.Default.InfoFilterSetting;
            if (info != null)
            {
                string itemlist0 = string.Empty;
                // The non-short-circuit & is true only when all six flags are set. That state is
                // stored as the single "All Items" entry.
                if ((info.FilterCheck1 & info.FilterCheck2 & info.FilterCheck3 & info.FilterCheck4 & info.FilterCheck5 & info.FilterCheckNone) == true)
                {
                    itemlist0 += DAPStrings.Properties.Resources.LOCAL1341 + ",";// All Items
                }
                else
                {
                    if (info.FilterCheck1 == true)
                    {
                        itemlist0 += DAPStrings.Properties.Resources.LOCAL0548 + ",";// Picture Style
                    }

                    if (info.FilterCheck2 == true)
                    {
                        itemlist0 += DAPStrings.Properties.Resources.LOCAL0549 + ",";// White Balance
                    }

                    if (info.FilterCheck3 == true)
                    {
                        itemlist0 += DAPStrings.Properties.Resources.LOCAL0550 + ",";// Exposure Compensation
                    }

                    if (info.FilterCheck4 == true)
                    {
                        itemlist0 += DAPStrings.Properties.Resources.LOCAL0551 + ",";// Peripheral Illumination Correction
                    }

                    if (info.FilterCheck5 == true)
                    {
                        itemlist0 += DAPStrings.Properties.Resources.LOCAL0552 + ",";// Others
                    }

                    if (info.FilterCheckNone == true)
                    {
                        itemlist0 += DAPStrings.Properties.Resources.LOCAL0547 + ",";// None
                    }

                    // Remove excess comma
                    if (itemlist0.Length > 0)
                    {
                        itemlist0 = itemlist0.Remove(itemlist0.Length - 1, 1);
                    }
                }
                Properties.Settings.Default.DefaultFilterItems0 = itemlist0;

                string itemlist1 = string.Empty;
                // Only one branch applies, in this order of precedence: all items, unrated, any
                // star rating, exclude. For example, FilterRating0 together with FilterRating3
                // stores only the unrated entry.
                if (info.FilterRatingInvalid == true)
                {
                    itemlist1 += DAPStrings.Properties.Resources.LOCAL1341 + ",";// All Items
                }
                else if (info.FilterRating0 == true) // Unrated Images
                {
                    itemlist1 += DAPStrings.Properties.Resources.LOCAL0967 + ",";
                }
                else if ((info.FilterRating1 | info.FilterRating2 | info.FilterRating3 | info.FilterRating4 | info.FilterRating5) == true)
                {
                    if (info.FilterRating1 == true) // 1 star
                    {
                        itemlist1 += DAPStrings.Properties.Resources.LOCAL0148 + ",";
                    }

                    if (info.FilterRating2 == true) // 2 stars
                    {
                        itemlist1 += DAPStrings.Properties.Resources.LOCAL0149 + ",";
                    }

                    if (info.FilterRating3 == true) // 3 stars
                    {
                        itemlist1 += DAPStrings.Properties.Resources.LOCAL0150 + ",";
                    }

                    if (info.FilterRating4 == true) // 4 stars
                    {
                        itemlist1 += DAPStrings.Properties.Resources.LOCAL0151 + ",";
                    }

                    if (info.FilterRating5 == true) // 5 stars
                    {
                        itemlist1 += DAPStrings.Properties.Resources.LOCAL0152 + ",";
                    }
                }
                else if (info.FilterRatingExclude == true)
                {
                    itemlist1 += DAPStrings.Properties.Resources.LOCAL0966 + ",";
                }
                // Removes the trailing comma. Nothing is removed when no rating flag was set and
                // the list is empty.
                if (itemlist1.Length > 0)
                {
                    itemlist1 = itemlist1.Remove(itemlist1.Length - 1, 1);
                }

                Properties.Settings.Default.DefaultFilterItems1 = itemlist1;

                string itemlist2 = string.Empty;
                // The same all-or-listed rule as the first filter list, applied to the six file
                // type flags.
                if ((info.FilterFileTypeCr2 & info.FilterFileTypeCrw & info.FilterFileTypeJpg & info.FilterFileTypeMov & info.FilterFileTypeMp4 & info.FilterFileTypeTiff) == true)
                {
                    itemlist2 += DAPStrings.Properties.Resources.LOCAL1341 + ",";// All Items
                }
                else
                {
                    if (info.FilterFileTypeCr2 == true)  // CR2 RAW
                    {
                        itemlist2 += DAPStrings.Properties.Resources.LOCAL0789 + ",";
                    }

                    if (info.FilterFileTypeCrw == true)  // CRW RAW
                    {
                        itemlist2 += DAPStrings.Properties.Resources.LOCAL0790 + ",";
                    }

                    if (info.FilterFileTypeJpg == true)  // JPG
                    {
                        itemlist2 += DAPStrings.Properties.Resources.LOCAL0791 + ",";
                    }

                    if (info.FilterFileTypeMov == true)  // MOV movie
                    {
                        itemlist2 += DAPStrings.Properties.Resources.LOCAL0792 + ",";
                    }

                    if (info.FilterFileTypeMp4 == true)  // MP4 movie
                    {
                        itemlist2 += DAPStrings.Properties.Resources.LOCAL0794 + ",";
                    }

                    if (info.FilterFileTypeTiff == true) // TIFF
                    {
                        itemlist2 += DAPStrings.Properties.Resources.LOCAL0793 + ",";
                    }
                    if (itemlist2.Length > 0)
                    {
                        itemlist2 = itemlist2.Remove(itemlist2.Length - 1, 1);
                    }
                }
                Properties.Settings.Default.DefaultFilterItems2 = itemlist2;
            }
            // Recipe data id (-depends on filter and display items above it)
            List<uint> ids = DAPRecipeUtility.GetRecipeIdList(Properties.Settings.Default.ExifIdList);

            // display at the top to display
            List<uint> itemThumblist = new List<uint>();
            for (int ind = 0; ind < ids.Count; ind++)
            {
                // Both ids in each pair map to the same value in ThumbnailInfo1; for example,
                // 1073741834 and 1073741833 both map to 267. Skipping one when its partner is
                // present keeps the value from appearing twice.
                if (ids[ind] == 1073741834 && ids.Contains(1073741833))// thumbnail Picture Style & exif Picture Style detail
                {
                    continue;
                }

                if (ids[ind] == 1073741835 && ids.Contains(1073741830))// thumbnail resolution & exif resolution
                {
                    continue;
                }
                // This id is never copied to the thumbnail list.
                if (ids[ind] != 1073741825)// thumbnail
                {
                    // Ids missing from ThumbnailInfo1 become 0 through GetValueOrDefault.
                    itemThumblist.Add(ThumbnailInfo1.GetValueOrDefault(ids[ind]));
                }
            }
            Properties.Settings.Default.PreviewPropatyShowItemThumbnail = DAPRecipeUtility.GetRecipeIdSplitString(itemThumblist);

            // preview ids only displayed recipe
            List<uint> itemPreviewlist = new List<uint>();
            List<uint> exifids;
            if (Properties.Settings.Default.PreviewPropertyType == DAPPreviewPropertyType.Exif)
            {
                // display at the top to display
                exifids = DSFUtility.GetSettingsExifIdList(Properties.Settings.Default.ExifIdList);
                // The same duplicate rule as the thumbnail list, extended by the pairs that share
                // a value in PreviewProperty, such as 1073741839 and 1073741841, which both map to
                // 274.
                for (int ind = 0; ind < exifids.Count; ind++)
                {
                    if (exifids[ind] == 1073741834 && exifids.Contains(1073741833))// thumbnail Picture Style & exif Picture Style detail
                    {
                        continue;
                    }

                    if (exifids[ind] == 1073741835 && exifids.Contains(1073741830))// thumbnail resolution & exif resolution
                    {
                        continue;
                    }

                    if (exifids[ind] == 1073741829 && exifids.Contains(1073741826))// thumbnail ISO & exif ISO
                    {
                        continue;
                    }

                    if (exifids[ind] == 1073741841 && exifids.Contains(1073741839))// thumbnail flash & exif flash
                    {
                        continue;
                    }

                    if (exifids[ind] == 1073741844 && exifids.Contains(1073741864))// thumbnail file type & exif file type
                    {
                        continue;
                    }

                    itemPreviewlist.Add(PreviewProperty.GetValueOrDefault(exifids[ind]));
                }

                Properties.Settings.Default.PreviewPropatyShowItemPreview = DAPRecipeUtility.GetRecipeIdSplitString(itemPreviewlist);
            }
            else
            {
                // display at the top to display
                Properties.Settings.Default.PreviewPropatyShowItemPreview = Properties.Settings.Default.ShowRecipeCheckedItem;
            }

            // Both saved layouts get the same filter palette removal.
            Properties.Settings.Default.JALLETORMainEditLayout = DisableFilterPaletteWindow(Properties.Settings.Default.JALLETORMainEditLayout);
            Properties.Settings.Default.JALLETORTetherLayout = DisableFilterPaletteWindow(Properties.Settings.Default.JALLETORTetherLayout);

            Properties.Settings.Default.PreviewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
            // The preview property font is reset to the UI font at 9 points, regular style.
            Properties.Settings.Default.PreviewPropatyFontSize = 9f;
            Properties.Settings.Default.PreviewPropatyFontStyle = FontStyle.Regular;
            Properties.Settings.Default.Save();
        }

        // remove filter pallette if not in tabbed filter pallette mode
        private static string DisableFilterPaletteWindow(string strXml)
        {
            // Edits the layout XML as plain text at fixed offsets from tag names. It depends on
            // the exact text layout of the saved string.
            string pagePaneXml = strXml;

            //Get shown state of right pane
            int rightPanePos = pagePaneXml.IndexOf("RightPane");
            int rightPaneStart = -1;
            // Looks at the four characters 19 past the start of "RightPane". It remembers their
            // position only when they read "True".
            if (pagePaneXml.Substring(rightPanePos + 19, 4) == "True")
            {
                rightPaneStart = rightPanePos + 19;
            }

            int bottomPanePos = pagePaneXml.IndexOf("BottomPane");

            // Remove FilterPallete from old location
            int filterPallatePos = pagePaneXml.IndexOf("FilterPalette");
            int startRemove = -1;
            int endRemove = -1;
            // Only a FilterPalette entry that comes before BottomPane is removed.
            if (filterPallatePos > 0 && filterPallatePos < bottomPanePos)
            {
                startRemove = pagePaneXml.LastIndexOf("<", filterPallatePos);
                endRemove = pagePaneXml.IndexOf(">", filterPallatePos);
            }

            // Remove old style Filter Palette floating location
            int filterPallateFloatPos = pagePaneXml.IndexOf("FilterPaletteFloatingWindow");
            int startFloatRemove = -1;
            int endFloatRemove = -1;
            if (filterPallateFloatPos > 0)
            {
                startFloatRemove = pagePaneXml.LastIndexOf("<F", filterPallateFloatPos);
                endFloatRemove = pagePaneXml.IndexOf("w>", filterPallateFloatPos);
            }

            //Perform the removals last to first so the Index of subsequent sections is unchanged
            if (startFloatRemove > 0 && endFloatRemove > 0)
            {
                // The +2 also takes in the two characters of the closing "w>".
                pagePaneXml = pagePaneXml.Remove(startFloatRemove, endFloatRemove - startFloatRemove + 2);
            }

            if (startRemove > 0 && endRemove > 0)
            {
                // These characters are read before the removal shifts the text. They detect the
                // case where the palette was the only content inside its element. In that case the
                // right pane's "True" is replaced with "False".
                char tagStart = pagePaneXml[startRemove - 2];
                char tagEnd = pagePaneXml[endRemove + 2];
                pagePaneXml = pagePaneXml.Remove(startRemove, endRemove - startRemove + 1);
                if (tagStart == '"' && tagEnd == '/' && rightPaneStart > 0)
                {
                    pagePaneXml = pagePaneXml.Remove(rightPaneStart, 4);
                    pagePaneXml = pagePaneXml.Insert(rightPaneStart, "False");
                }
            }

            return pagePaneXml;
        }

        /// <summary>
        /// Keys missing from this table give 0 through GetValueOrDefault.
        /// </summary>
        readonly static public Dictionary<uint, uint> ThumbnailInfo1 = new Dictionary<uint, uint>(13) {
            // Information to convert file list to thumbnail information
            { 1073741864u, 277u },
            { 1073741826u, 262u },
            { 1073741828u, 261u },
            { 1073741829u, 263u },
            { 1073741830u, 271u },
            { 1073741833u, 267u },
            { 1073741834u, 267u },
            { 1073741835u, 271u },
            { 1073741836u, 283u },
            { 1073741837u, 268u },
            { 1073741839u, 272u },
            { 1073741841u, 273u },
            { 1073741844u, 278u },
        };
        readonly static public Dictionary<uint, uint> PreviewProperty = new Dictionary<uint, uint>(14) {
            // Information to convert file list to preview information
            { 1073741825u, 260u },
            { 1073741864u, 279u },
            { 1073741826u, 264u },
            { 1073741828u, 261u },
            { 1073741829u, 264u },
            { 1073741830u, 271u },
            { 1073741833u, 267u },
            { 1073741834u, 267u },
            { 1073741835u, 271u },
            { 1073741836u, 283u },
            { 1073741837u, 268u },
            { 1073741839u, 274u },
            { 1073741841u, 274u },
            { 1073741844u, 279u },
        };

        private static void TakeoverOldSettings()
        {
            /////////////////////////////////////////////////////////////////////////////
            // Upgrade if the settings file exists.
            if (!Properties.Settings.Default.Upgraded)
            {
                try
                {
                    object lastExitState = Properties.Settings.Default.GetPreviousVersion("SettingDlgInitUILocSize");
                    // A previous-version value exists only when an older settings file is found.
                    // Upgrade then copies those older values into the current settings.
                    if (lastExitState != null && lastExitState is bool)
                    {
                        Properties.Settings.Default.Upgrade();

                        Properties.Settings.Default.Upgraded = true;

                        // "JALLETOR4720Flag" is a marker font name, not a real font. Wherever it is
                        // found, the real UI font replaces it.
                        if (Properties.Settings.Default.PreviewPropatyFontName == "JALLETOR4720Flag")
                        {
                            Properties.Settings.Default.PreviewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
                        }
                        else
                        {
                            // if the user has upgraded from JALLETOR 3, 4.6, or 4.7, then the setting file
                            // for JALLETOR 4.8 should be created, as it is the lowest version subject to mandatory upgrades
                            Properties.Settings.Default.UpgradedTo4720 = true;
                        }
                    }
                    else
                    {
                        // if there was no setting file, we assume the user is a first-time user
                        Properties.Settings.Default.Upgraded = true;
                        Properties.Settings.Default.UpgradedTo4720 = true;
                        Properties.Settings.Default.UpgradedTo4820 = true;
                        Properties.Settings.Default.UpgradedTo4920 = true;

                        if (Properties.Settings.Default.PreviewPropatyFontName == "JALLETOR4720Flag")
                        {
                            Properties.Settings.Default.PreviewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
                        }
                    }
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    // if the user has upgraded from JALLETOR 3, 4.6, or 4.7, then the setting file
                    // for JALLETOR 4.8 and 4.9 should be created, as it is the lowest version subject to mandatory upgrades
                    Properties.Settings.Default.Upgraded = true;
                    Properties.Settings.Default.UpgradedTo4720 = true;
                    Properties.Settings.Default.UpgradedTo4820 = true;
                    Properties.Settings.Default.UpgradedTo4920 = true;

                    if (Properties.Settings.Default.PreviewPropatyFontName == "JALLETOR4720Flag")
                    {
                        Properties.Settings.Default.PreviewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
                    }
                }
            }

            /////////////////////////////////////////////////////////////////////////////
            // Upgrade the setting information of older versions.
            /////////////////////////////////////////////////////////////////////////////
            /////////////////////////////////////////////////////////////////////////////
            // setting for JALLETOR 4.8
            if (!Properties.Settings.Default.UpgradedTo4720)
            {
                //Filter , sortkey to 4720 changeover
                ChangeSettingData();
                Properties.Settings.Default.UpgradedTo4720 = true;
            }

            /////////////////////////////////////////////////////////////////////////////
            // setting for JALLETOR 4.8.20
            if (!Properties.Settings.Default.UpgradedTo4820)
            {
                // since the "Use EOS Movie Utility" in the Preferences menu has been removed,
                // use SettingDlgMoviePreview instead to redefine whether to use the EOS Movie Utility
                if (Properties.Settings.Default.SettingDlgUseEMUPreview)
                {
                    Properties.Settings.Default.SettingDlgMoviePreview = (int)DAPMovieMode.UseEOSMovieUtility;
                }
                else
                {
                    Properties.Settings.Default.SettingDlgMoviePreview = (int)DAPMovieMode.DontPreview;
                }

                // Use 4820
                Properties.Settings.Default.UpgradedTo4820 = true;
            }

            /////////////////////////////////////////////////////////////////////////////
            // if "Movie Converter" was chosen, change it to "Movie Player"
            if (Properties.Settings.Default.SettingDlgMoviePreview == (int)DAPMovieMode.MovieConverter)
            {
                Properties.Settings.Default.SettingDlgMoviePreview = (int)DAPMovieMode.BuildInMoviePlayer;
            }

            /////////////////////////////////////////////////////////////////////////////
            // if EOS Movie Utility is not installed, turn the movie preview off
            if (!DSFUtility.ConfirmEOSMovieUtilityInstalled() && Properties.Settings.Default.SettingDlgMoviePreview == (int)DAPMovieMode.UseEOSMovieUtility)
            {
                Properties.Settings.Default.SettingDlgMoviePreview = (int)DAPMovieMode.DontPreview;
            }

            /////////////////////////////////////////////////////////////////////////////
            // if the movie player kit is not loaded, turn the movie preview off
            if (!VPPKit.Instance.IsLoadVppKit && Properties.Settings.Default.SettingDlgMoviePreview == (int)DAPMovieMode.UseCppKitMoviePlayer)
            {
                Properties.Settings.Default.SettingDlgMoviePreview = (int)DAPMovieMode.DontPreview;
            }

            // The window gets the movie mode only after all corrections above have been applied.
            DAPMainWindow.Instance.MoviePreviewMode = Properties.Settings.Default.SettingDlgMoviePreview;

            if (Properties.Settings.Default.PreviewPropatyFontName == "JALLETOR4720Flag")
            {
                Properties.Settings.Default.PreviewPropatyFontName = JALLETORFont.DefaultUIFont.Name;
            }

            DAPMainWindow.Instance.IsSettingDlgHDRMode = Properties.Settings.Default.SettingDlgHDRDisplay;

            Assembly mainAssembly = Assembly.GetExecutingAssembly();
            if (null != mainAssembly)
            {
                FileVersionInfo mainVersionInfo = FileVersionInfo.GetVersionInfo(mainAssembly.Location);
                if (mainVersionInfo != null)
                {
                    // Records the running product version in the settings.
                    Properties.Settings.Default.SavedMainAppVersion = mainVersionInfo.ProductVersion;
                }
            }

            return;
        }

        #endregion
    }
    #endregion
}
