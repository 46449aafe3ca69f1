/*
 * Connects the main controller to a DCFDccStateManager so that images can be sent to cloud
 * develop, their processing state can be shown on thumbnails, and the cloud collection stays in
 * step with the upload folder. Create attaches handlers to the main controller's request and
 * notify channels. It then builds the state manager, passing two callbacks that write upload and
 * CIP files, and starts a FileSystemWatcher on the upload folder. Events from the state manager
 * are re-raised as this class's events, or marshalled onto the main window to flag thumbnails.
 * Develop and cancel runs wait on the isProcessing flag, and Dispose detaches every handler that
 * AddNotifyEventHandler attached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Dcf.Model.DCC;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

using DAPResources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPCloudController : IDisposable
    {
        #region Private Fields

        private DAPController mainController;
        private DCFDccStateManager dccStateManager = null;
        /// <summary>
        /// Whether CloudDevelop still asks before developing files outside the upload folder; it is
        /// cleared when the user ticks the dialog's never-show box, and it lives only in memory for
        /// this instance.
        /// </summary>
        private bool isNeedsShowDialogForCloudDevelop = true;
        /// <summary>
        /// Set while CloudDevelop or EventCloudDevelopCancel_Notify runs; each of them polls it
        /// every 200 ms before starting, so one waits for the other to finish.
        /// </summary>
        private bool isProcessing = false;
        /// <summary>
        /// Mirrors the main controller's folder-changing notification; AddWatchedFileToCollection
        /// holds its watcher thread in 200 ms steps while this is true.
        /// </summary>
        private bool isFolderChanging = false;
        /// <summary>
        /// Stays null when the upload folder did not exist at creation, and then no live tracking
        /// of the folder happens.
        /// </summary>
        private FileSystemWatcher folderWatcher = null;
        /// <summary>
        /// Becomes true on the first AvailableUpdated from the state manager and is never reset, so
        /// the collection-selected handler requests availability only until one update has arrived.
        /// </summary>
        private bool isAvailableUpdated = false;
        private bool disposed;
        /// <summary>
        /// Handlers built from lambdas are kept in fields so that RemoveNotifyEventHandler can
        /// detach the very same delegate instances.
        /// </summary>
        private Action mainWindowShownHandler;
        private Action<string> collectionSelectedHandler;
        private Func<bool> isSupportedOSHandler;
        private Func<bool> wasDccInstalledHandler;
        private Func<bool> canUseDccHandler;
        private Func<(int available, int requested, int downloaded)> getAvailableHandler;
        private Func<string> getLastUpdatedDateTimeHandler;
        private Func<bool> isLoggedInHandler;
        private Func<string, DCFDccStateManager.State> getProcessingStateHandler;
        private Func<string> getCloudBoxPathHandler;
        private Action<bool> applyFolderChangingHandler;
        private Action<List<DSFImage>, bool, bool> completeThumbnailListHandler;
        private Action<List<Indexed<DSFImage>>> addThumbnailListHandler;

        /// <summary>
        /// Opened by EventCloudLogin_Notify when the user accepts the survey, and also formatted
        /// into the thank-you message that follows.
        /// </summary>
        private const string SurveyURL = "https://survey.example/r/SURVEY_ID";
        #endregion

        #region Public Properties.

        #endregion

        #region Events

        /// <summary>
        /// Raised when the state manager reports a change, and also right after the main window is
        /// shown.
        /// </summary>
        public event EventHandler CanUseDccUpdated;
        public event EventHandler IsLoggedInUpdated;
        /// <summary>
        /// Re-raised from the manager's own event after isAvailableUpdated has been set.
        /// </summary>
        public event EventHandler AvailableUpdated;
        /// <summary>
        /// Raised after the IsCloudProcessing flags of thumbnails change, whether the change comes
        /// from list building or from manager reports.
        /// </summary>
        public event EventHandler ProcessingStateUpdated;

        #endregion

        #region Constructor

        /// <summary>
        /// Private so that instances come only from Create, which also subscribes the handlers and
        /// initializes the state manager and the watcher.
        /// </summary>
        private DAPCloudController()
        {
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        public static DAPCloudController Create(DAPController mainController)
        {
            if (mainController == null) { return null; }
            DAPCloudController controller = new DAPCloudController();
            if (controller == null) { return null; }
            controller.mainController = mainController;
            // Handlers are attached before initialization can fail; if it does fail, Dispose in
            // the finally block detaches them because mainController is already set.
            controller.AddNotifyEventHandler();
            uint ret = 0;
            try
            {
                // Order matters: InitializeFolderWatcher reads dccStateManager.UploadFolderPath,
                // so the manager must exist first.
                ret = controller.InitializeDccStateManager();
                if (DPPMWare.IsError(ret)) { return null; }
                ret = controller.InitializeFolderWatcher();
                if (DPPMWare.IsError(ret)) { return null; }
            }
            finally
            {
                // Runs on both failing returns; ret still holds the failing code, so a partly
                // built controller releases its handlers, watcher and manager before null reaches
                // the caller.
                if (DPPMWare.IsError(ret)) { controller.Dispose(); }
            }
            return controller;
        }

        /// <summary>
        /// Destroys this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup this object.
        /// </summary>
        /// <param name="disposing">
        /// Disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes a repeated call harmless, for example an explicit Dispose followed by the
            // finalizer.
            if (disposed) { return; }
            // Managed members are touched only on the Dispose path; the finalizer path just marks
            // the object as disposed.
            if (disposing)
            {
                if (mainController != null)
                {
                    RemoveNotifyEventHandler();
                }
                if (folderWatcher != null)
                {
                    folderWatcher.Dispose();
                    folderWatcher = null;
                }
                if (dccStateManager != null)
                {
                    dccStateManager.Dispose();
                }
            }
            disposed = true;
        }


        /// <summary>
        /// Destruct this object.
        /// </summary>
        ~DAPCloudController()
        {
            Dispose(false);
        }

        private void AddNotifyEventHandler()
        {
            // Once the main window is shown, this loads the upload folder's files into the cloud
            // collection, enables loopback for the window handle and refreshes state. Only then
            // does it raise both events, so listeners read up-to-date CanUseDcc and IsLoggedIn
            // values.
            mainController.EventMainWindowShown.Notify += mainWindowShownHandler = new Action(() =>
            {
                AddFilesInCloudBoxToCollection();
                DAPMainWindow mainWindow = DAPMainWindow.Instance;
                dccStateManager.EnableLoopbackOnDcc(mainWindow.Handle);
                dccStateManager.UpdateState();
                CanUseDccUpdated?.Invoke(this, EventArgs.Empty);
                IsLoggedInUpdated?.Invoke(this, EventArgs.Empty);
            });

            // Acts only when the CloudBox is selected, the user is logged in and no availability
            // update has arrived yet; it asks the manager to refresh availability and warns if
            // that call does not return OK.
            mainController.EventCollectionSelected.Notify += collectionSelectedHandler = new Action<string>((string name)=>
            {
                if (!mainController.IsCloudBoxSelected)
                {
                    return;
                }
                if (isAvailableUpdated) { return; }
                if (!dccStateManager.IsLoggedIn)
                {
                    return;
                }
                uint ret = dccStateManager.UpdateAvailable();
                if (DPPMWare.IsOK(ret))
                {
                    return;
                }
                var message = DAPResources.LOCAL0707;
                // Return code 225 selects LOCAL1625 instead of the general LOCAL0707 message;
                // Login, Logoff, DevelopCancel and Develop failures use the same mapping.
                if (ret == 225u)
                {
                    message = DAPResources.LOCAL1625;
                }
                DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
            });

            mainController.EventCloudDevelopSelectedImages.Notify += EventCloudDevelopSelectedImages_Notify;
            mainController.EventCloudDevelopFiles.Notify += EventCloudDevelopFiles_Notify;
            mainController.EventCloudDevelopCancel.Notify += EventCloudDevelopCancel_Notify;
            mainController.EventCloudLogin.Notify += EventCloudLogin_Notify;
            mainController.EventCloudLogoff.Notify += EventCloudLogoff_Notify;
            mainController.EventCloudInstall.Notify += EventCloudInstall_Notify;
            mainController.EventCloudUninstall.Notify += EventCloudUninstall_Notify;
            // IsSupportedOS is static on DCFDccStateManager, so this answer does not depend on the
            // manager instance.
            mainController.EventCloudIsSupportedOS.Notify += isSupportedOSHandler = new Func<bool>(() =>
            {
                return DCFDccStateManager.IsSupportedOS;
            });
            mainController.EventCloudWasDccInstalled.Notify += wasDccInstalledHandler = new Func<bool>(() =>
            {
                return dccStateManager.WasDccInstalled;
            });
            mainController.EventCloudCanUseDcc.Notify += canUseDccHandler = new Func<bool>(() =>
            {
                return dccStateManager.CanUseDcc;
            });
            // Returns (-1, -1, -1) while logged off; otherwise it returns the available, requested
            // and downloaded counters read from the manager, in that order.
            mainController.EventCloudGetAvailable.Notify += getAvailableHandler = new Func<(int available, int requested, int downloaded)>(() =>
            {
                if (!dccStateManager.IsLoggedIn) { return (-1, -1, -1); }
                int available = dccStateManager.Available;
                int requested = dccStateManager.Requested;
                int downloaded = dccStateManager.Downloaded;
                return (available, requested, downloaded);
            });
            mainController.EventCloudGetLastUpdatedDateTime.Notify += getLastUpdatedDateTimeHandler = new Func<string>(() =>
            {
                return dccStateManager.LastUpdatedDateTime;
            });
            mainController.EventCloudIsLoggedIn.Notify += isLoggedInHandler = new Func<bool>(() =>
            {
                return dccStateManager.IsLoggedIn;
            });
            mainController.EventCloudGetProcessingState.Notify += getProcessingStateHandler = new Func<string, DCFDccStateManager.State>((string filePath) =>
            {
                return dccStateManager.GetProcessingState(filePath);
            });
            mainController.EventCloudGetCloudBoxPath.Notify += getCloudBoxPathHandler = new Func<string>(() =>
            {
                return dccStateManager.UploadFolderPath;
            });
            // Feeds isFolderChanging, which holds watcher threads in AddWatchedFileToCollection
            // until the folder change ends.
            mainController.EventApplyFolderChanging.Notify += applyFolderChangingHandler = new Action<bool>((bool isChanging) =>
            {
                isFolderChanging = isChanging;
            });
            // After a full thumbnail list is built for the CloudBox, flags each image whose state
            // is Request. The state is queried through the same request channel that
            // getProcessingStateHandler is subscribed to, and ProcessingStateUpdated is raised
            // once for the whole list.
            mainController.NotifyCompleteThumbnailList += completeThumbnailListHandler = new Action<List<DSFImage>, bool, bool>((List<DSFImage> list, bool isCustomSorted, bool folderChanged) =>
            {
                if (!mainController.IsCloudBoxSelected) { return; }
                foreach (DSFImage file in list)
                {
                    string filePath = file.GetFullName();
                    var state = mainController.EventCloudGetProcessingState.Request(filePath);
                    file.IsCloudProcessing = (state == DCFDccStateManager.State.Request);
                }
                ProcessingStateUpdated?.Invoke(this, EventArgs.Empty);
            });
            // Applies the same flagging to items that are added incrementally; entries whose Data
            // is null are skipped, and the event is raised once per batch.
            mainController.NotifyAddThumbnailList += addThumbnailListHandler = new Action<List<Indexed<DSFImage>>>((List<Indexed<DSFImage>> list) =>
            {
                list.ForEach(x =>
                {
                    DSFImage file = x.Data;
                    if (file == null) { return; }
                    string filePath = file.GetFullName();
                    var state = mainController.EventCloudGetProcessingState.Request(filePath);
                    file.IsCloudProcessing = (state == DCFDccStateManager.State.Request);
                });
                ProcessingStateUpdated?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Must mirror AddNotifyEventHandler one for one; any subscription left out here keeps this
        /// instance reachable from the main controller after Dispose.
        /// </summary>
        private void RemoveNotifyEventHandler()
        {
            mainController.EventMainWindowShown.Notify -= mainWindowShownHandler;
            mainController.EventCollectionSelected.Notify -= collectionSelectedHandler;
            mainController.EventCloudDevelopSelectedImages.Notify -= EventCloudDevelopSelectedImages_Notify;
            mainController.EventCloudDevelopFiles.Notify -= EventCloudDevelopFiles_Notify;
            mainController.EventCloudDevelopCancel.Notify -= EventCloudDevelopCancel_Notify;
            mainController.EventCloudLogin.Notify -= EventCloudLogin_Notify;
            mainController.EventCloudLogoff.Notify -= EventCloudLogoff_Notify;
            mainController.EventCloudInstall.Notify -= EventCloudInstall_Notify;
            mainController.EventCloudUninstall.Notify -= EventCloudUninstall_Notify;
            mainController.EventCloudIsSupportedOS.Notify -= isSupportedOSHandler;
            mainController.EventCloudWasDccInstalled.Notify -= wasDccInstalledHandler;
            mainController.EventCloudCanUseDcc.Notify -= canUseDccHandler;
            mainController.EventCloudGetAvailable.Notify -= getAvailableHandler;
            mainController.EventCloudGetLastUpdatedDateTime.Notify -= getLastUpdatedDateTimeHandler;
            mainController.EventCloudIsLoggedIn.Notify -= isLoggedInHandler;
            mainController.EventCloudGetProcessingState.Notify -= getProcessingStateHandler;
            mainController.EventCloudGetCloudBoxPath.Notify -= getCloudBoxPathHandler;
            mainController.EventApplyFolderChanging.Notify -= applyFolderChangingHandler;
            mainController.NotifyCompleteThumbnailList -= completeThumbnailListHandler;
            mainController.NotifyAddThumbnailList -= addThumbnailListHandler;
        }

        private uint InitializeDccStateManager()
        {
            // The manager's folder is JALLETORConst.ApplicationDataFolder combined under the data
            // folder path; a null path or a failed Create returns 3, and Create then disposes the
            // controller.
            string processedFolderPath = Path.Combine(DSFUtility.GetJALLETOR4DataFolderPath(), JALLETORConst.ApplicationDataFolder);
            if (processedFolderPath == null) { return 3u; }
            dccStateManager = DCFDccStateManager.Create(processedFolderPath, CreateUploadFile, CreateCipFile);
            if (dccStateManager == null) { return 3u; }
            // These forwarders re-raise the manager's events with this controller as the sender.
            dccStateManager.CanUseDccUpdated += new EventHandler((object sender, EventArgs e) =>
            {
                CanUseDccUpdated?.Invoke(this, e);
            });
            dccStateManager.IsLoggedInUpdated += new EventHandler((object sender, EventArgs e) =>
            {
                IsLoggedInUpdated?.Invoke(this, e);
            });
            // Sets isAvailableUpdated before re-raising, which stops the collection-selected
            // handler from requesting availability again.
            dccStateManager.AvailableUpdated += new EventHandler((object sender, EventArgs e) =>
            {
                isAvailableUpdated = true;
                AvailableUpdated?.Invoke(this, e);
            });
            // Reports may arrive off the UI thread, so the update is marshalled to the main window
            // before TotalThumbnailList is read. The image is found by exact FullName match and
            // flagged only while its state is Request.
            dccStateManager.ProcessingStateUpdated += new EventHandler<JALLETOREventArgs<(string filePath, DCFDccStateManager.State state)>>((object sender, JALLETOREventArgs<(string filePath, DCFDccStateManager.State state)> e) =>
            {
                JALLETORUtility.BeginInvokeIfRequired(DAPMainWindow.Instance, new Action(() =>
                {
                    if (!mainController.IsCloudBoxSelected) { return; }
                    var (filePath, state) = e.Value;
                    if (filePath == null) { return; }
                    DSFImage file = mainController.TotalThumbnailList.Find(x => x.FullName == filePath);
                    if (file == null) { return; }
                    file.IsCloudProcessing = (state == DCFDccStateManager.State.Request);
                    ProcessingStateUpdated?.Invoke(this, EventArgs.Empty);
                }));
            });
            // Item3 of the error tuple becomes the message text; the first two items are not used
            // here.
            dccStateManager.ErrorResponsed += new EventHandler<JALLETOREventArgs<(string, string, string)>>(
                (object sender, JALLETOREventArgs<(string, string, string)> e) =>
                {
                    JALLETORUtility.BeginInvokeIfRequired(DAPMainWindow.Instance, new Action(() =>
                    {
                        DAPMessageBox.Show(e.Value.Item3, MessageBoxIcon.Exclamation);
                    }));
                });
            return DCFDCCErrorCode.Success;
        }

        /// <summary>
        /// If the upload folder is missing, success is returned without a watcher; the startup scan
        /// in AddFilesInCloudBoxToCollection then also finds nothing, because it checks the same
        /// folder.
        /// </summary>
        private uint InitializeFolderWatcher()
        {
            string uploadFolderPath = dccStateManager.UploadFolderPath;
            if (uploadFolderPath == null) { return 2u; }
            if (!Directory.Exists(uploadFolderPath)) { return DCFDCCErrorCode.Success; }
            folderWatcher = new FileSystemWatcher(uploadFolderPath);
            if (folderWatcher == null) { return 3u; }
            folderWatcher.NotifyFilter = NotifyFilters.FileName
                                    | NotifyFilters.DirectoryName
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;
            // Created, Changed and Renamed all lead to the same method with the event's full path;
            // for a rename that is the new name, so a file renamed to .JPG becomes eligible. These
            // handlers run on the watcher's worker threads, not on the UI thread.
            folderWatcher.Created += new FileSystemEventHandler((object sender, FileSystemEventArgs e) =>
            {
                AddWatchedFileToCollection(e.FullPath);
            });
            folderWatcher.Changed += new FileSystemEventHandler((object sender, FileSystemEventArgs e) =>
            {
                AddWatchedFileToCollection(e.FullPath);
            });
            folderWatcher.Renamed += new RenamedEventHandler((object sender, RenamedEventArgs e) =>
            {
                AddWatchedFileToCollection(e.FullPath);
            });
            // Events start only after every handler and the notify filter have been set.
            folderWatcher.EnableRaisingEvents = true;
            return DCFDCCErrorCode.Success;
        }

        /// <summary>
        /// Queues one new or changed file from the upload folder for the cloud collection. A
        /// zero-length file is skipped, and a later Changed event for the same path adds it once it
        /// has content.
        /// </summary>
        private void AddWatchedFileToCollection(string filePath)
        {
            if (filePath == null) { return; }
            string extension = Path.GetExtension(filePath);
            if (extension == null) { return; }
            // cipファイルのディベロップはユーザーに強制してもらう
            if (!extension.Equals(".JPG", StringComparison.OrdinalIgnoreCase)
                && !extension.Equals(".TIF", StringComparison.OrdinalIgnoreCase)
                && !extension.Equals(".HIF", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // The existence and length checks can throw if the file disappears between the event
            // and the check; any exception simply drops the event.
            try
            {
                if (!File.Exists(filePath)) { return; }
                FileInfo fileInfo = new FileInfo(filePath);
                if (fileInfo == null) { return; }
                // ファイルが書き込み中の場合は処理しない
                if (fileInfo.Length == 0) { return; }
            }
            catch
            {
                // 見えなくて正常
                return;
            }

            DAPMainWindow window = DAPMainWindow.Instance;
            if (window == null) { return; }
            // Blocks the watcher thread, not the UI thread, polling every 200 ms until the main
            // controller reports that the folder change has ended; there is no timeout.
            while (isFolderChanging)
            {
                Thread.Sleep(200);
            }
            
            // The collection lookup and insertion are marshalled to the main window; if no cloud
            // collection name comes back, nothing is added.
            JALLETORUtility.BeginInvokeIfRequired(window, new Action(() =>
            {
                JalletorMWCollectionType collectionType = JalletorMWCollectionType.CollectionCloud;
                string collectionName = null;
                mainController.EventGetCollectionNameForType.Request(collectionType, out collectionName);
                if (collectionName == null) { return; }
                mainController.EventAddFileCollection.Request(collectionName, filePath); // FileCreated on Collection
                mainController.EventCountCollectionItem.Request(collectionName); // ReportCountCollectionItem on MainWindow
            }));
        }

        /// <summary>
        /// Called from the main-window-shown handler. Scans only the top level of the upload folder
        /// and, unlike the watcher path, also includes .CIP files.
        /// </summary>
        private void AddFilesInCloudBoxToCollection()
        {
            string uploadFolderPath = dccStateManager.UploadFolderPath;
            if (uploadFolderPath == null) { return; }
            if (!Directory.Exists(uploadFolderPath)) { return; }
            IEnumerable<string> filePaths = Directory.EnumerateFiles(uploadFolderPath);
            if (filePaths == null) { return; }
            JalletorMWCollectionType collectionType = JalletorMWCollectionType.CollectionCloud;
            string collectionName = null;
            mainController.EventGetCollectionNameForType.Request(collectionType, out collectionName);
            if (collectionName == null) { return; }
            foreach (string filePath in filePaths)
            {
                string extension = Path.GetExtension(filePath);
                if (extension != null)
                {
                    if (extension.Equals(".CIP", StringComparison.OrdinalIgnoreCase)
                        || extension.Equals(".JPG", StringComparison.OrdinalIgnoreCase)
                        || extension.Equals(".TIF", StringComparison.OrdinalIgnoreCase)
                        || extension.Equals(".HIF", StringComparison.OrdinalIgnoreCase))
                    {
                        mainController.EventAddFileCollection.Request(collectionName, filePath);
                    }
                }
            }
            // The item count is requested once after all additions rather than once per file.
            mainController.EventCountCollectionItem.Request(collectionName);
        }

        /// <summary>
        /// Upload callback given to the manager: it writes dstFilePath from srcFilePath, runs CIP
        /// setup on the result, then lists it in the cloud collection. An image found in
        /// TotalThumbnailList is written through its SaveAs; any other source file is copied as it
        /// is.
        /// </summary>
        private uint CreateUploadFile(string srcFilePath, string dstFilePath)
        {
            List<DSFImage> list = mainController.TotalThumbnailList;
            if (list == null) { return 2u; }

            // [Task #72912]
            DSFImage image = list.Find(x => x.GetFullName() == srcFilePath);
            
            // デベロップしていない場合は、そのままコピーする
            if (image == null)
            {
                // [Task #72912]
                // DSFImageでなくても、CloudBoxFolderに格納されている同名ファイルを取り込んでコピーする
                try
                {
                    // File.Copy without the overwrite flag throws if dstFilePath already exists;
                    // that and any other copy failure become return code 40.
                    File.Copy(srcFilePath, dstFilePath);
                }
                catch
                {
                    return 40u;
                }
            }
            else
            {
                uint ret = image.SaveAs(dstFilePath);
                if (DPPMWare.IsError(ret))
                {
                    return ret;
                }
            }

            // タグ導入
            {
                // Runs on both paths, so copied and saved files get the same setup; a failure
                // returns before the file is added to the collection.
                uint ret = mainController.SetupCIPFile(dstFilePath);
                if (DPPMWare.IsError(ret))
                {
                    return ret;
                }
            }

            // コレクションに追加する
            JalletorMWCollectionType collectionType = JalletorMWCollectionType.CollectionCloud;
            string collectionName = null;
            mainController.EventGetCollectionNameForType.Request(collectionType, out collectionName);
            // The file is already written and set up at this point, so a missing collection name
            // returns 2 and leaves the file on disk.
            if (collectionName == null) { return 2u; }
            mainController.EventAddFileCollection.Request(collectionName, dstFilePath); // FileCreated on Collection
            mainController.EventCountCollectionItem.Request(collectionName); // ReportCountCollectionItem on MainWindow
            return DPPMWareErrorCode.NoError;
        }
        
        /// <summary>
        /// CIP callback given to the manager. A failing OutputCIPFromDLData is retried up to 20
        /// times, 100 ms apart; that makes at most 21 attempts and about 2 s of sleeping before the
        /// last error is returned.
        /// </summary>
        private uint CreateCipFile(string srcFilePath, string developedFilePath, string dstFilePath)
        {
            uint ret = DPPMWareErrorCode.NoError;

            DSFImage file = mainController.TotalThumbnailList.Find(x => x.FullName == srcFilePath);
            // Read before the output call. It stays false when srcFilePath is not in
            // TotalThumbnailList, which is what guarantees that file is non-null where
            // RecreateProperty is called below.
            bool isRecipeModified = false;
            if (file != null)
            {
                isRecipeModified = file.IsRecipeModified;
            }

            ret = mainController.OutputCIPFromDLData(srcFilePath, developedFilePath, dstFilePath);
            int errorCount = 0;
            while (DPPMWare.IsError(ret) && errorCount < 20)
            {
                ++errorCount;
                Thread.Sleep(100);
                ret = mainController.OutputCIPFromDLData(srcFilePath, developedFilePath, dstFilePath);
            }
            if (DPPMWare.IsError(ret)) { return ret; }

            // Only images whose recipe was modified get their properties recreated after the CIP
            // is produced.
            if (!isRecipeModified) { return DPPMWareErrorCode.NoError; }
            ret = file.RecreateProperty();
            if (DPPMWare.IsError(ret)) { return ret; }
            return DPPMWareErrorCode.NoError;
        }

        /// <summary>
        /// Develops the current selection. A non-empty selection first goes through the batch
        /// progress dialog, and the request goes on only if that dialog reports success without
        /// cancellation. An empty array skips the dialog; CloudDevelop then shows LOCAL0703 when
        /// DCC is usable and the user is logged in, because no path qualifies.
        /// </summary>
        private void EventCloudDevelopSelectedImages_Notify()
        {
            DSFImage[] fileList = mainController.EventGetSelectedThumbnailList.Request();
            if (fileList == null) { return; }
            // キャンセルも含めて、処理が最後まで完了していなかったら、Processを抜ける
            if (fileList.Length > 0)
            {
                using (DAPBatchTaskProgressDlg progressDialog = new DAPBatchTaskProgressDlg(mainController, 184549383u, fileList))
                {
                    progressDialog.ShowDialog();
                    if (!(progressDialog.Succeeded && !progressDialog.Canceled))
                    {
                        return;
                    }
                }
            }

            {
                // DSFImage[] is passed as DSFProcessObject[] through array covariance, so no new
                // array is built.
                DSFProcessObject[] processList = fileList;
                CloudDevelop(processList);
            }
        }

        /// <summary>
        /// Develops paths that may or may not be in the thumbnail list. Known images are reused and
        /// run through the progress dialog. Each unknown path gets a temporary DSFDevelopProcess,
        /// which is skipped silently if creation fails and disposed after CloudDevelop returns.
        /// </summary>
        private void EventCloudDevelopFiles_Notify(string[] srcFilePaths)
        {
            if (srcFilePaths == null) { return; }
            List<DSFImage> list = mainController.TotalThumbnailList;
            if (list == null) { return; }
            List<DSFProcessObject> processList = new List<DSFProcessObject>();
            if (processList == null) { return; }
            List<DSFImage> fileList = new List<DSFImage>();
            if (fileList == null) { return; }
            List<DSFDevelopProcess> newProcessList = new List<DSFDevelopProcess>();
            if (newProcessList == null) { return; }
            /* ファイルリストに存在しないファイルのフルネームが渡されるので、DSFDevelopProcessを生成して、プロセスリストに追加
             * ファイルリストに存在するファイルがあった場合は、ファイルリストに追加して、そのままプロセスリストにも追加
             */
            foreach (string srcFilePath in srcFilePaths)
            {
                // The match uses ordinal equality of GetFullName, so a path that differs only in
                // letter case counts as not in the list.
                DSFImage file = list.Find(x => x.GetFullName() == srcFilePath);
                if (file == null)
                {
                    DSFDevelopProcess newProcess = null;
                    uint ret = DSFDevelopProcess.Create(srcFilePath, out newProcess);
                    if (DPPMWare.IsError(ret)) { continue; }
                    processList.Add(newProcess);
                    newProcessList.Add(newProcess);
                    continue;
                }
                fileList.Add(file);
                processList.Add(file);
            }
            // プログレス表示をするためにファイルリストがある場合はプログレスダイアログを表示
            if (fileList.Count > 0)
            {
                // Only known images appear in the progress dialog; the temporary processes do not.
                using (DAPBatchTaskProgressDlg progressDialog = new DAPBatchTaskProgressDlg(mainController, 184549383u, fileList.ToArray()))
                {
                    progressDialog.ShowDialog();
                    if (!(progressDialog.Succeeded && !progressDialog.Canceled))
                    {
                        return;
                    }
                }
            }

            // processList keeps the order of srcFilePaths, minus the paths whose process could not
            // be created.
            CloudDevelop(processList.ToArray());
            // ファイルリストに無かったプロセスは削除する
            foreach (DSFDevelopProcess process in newProcessList)
            {
                process.Dispose();
            }
        }

        /// <summary>
        /// Waits for any running develop or cancel to finish, then cancels each path in turn.
        /// Return code 13 is accepted like success; any other failure shows a message, and the loop
        /// carries on with the next path. The finally block clears isProcessing on every exit,
        /// including a null filePaths.
        /// </summary>
        private void EventCloudDevelopCancel_Notify(string[] filePaths)
        {
            try
            {
                while (isProcessing)
                {
                    Thread.Sleep(200);
                }
                isProcessing = true;
                if (filePaths == null) { return; }
                foreach (string filePath in filePaths)
                {
                    uint ret = dccStateManager.DevelopCancel(filePath);
                    if (!DPPMWare.IsOK(ret) && ret != 13u)
                    {
                        string message = DAPResources.LOCAL0707;
                        if (ret == 225u)
                        {
                            message = DAPResources.LOCAL1625;
                        }
                        DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
                    }
                }
            }
            finally
            {
                isProcessing = false;
            }
        }

        /// <summary>
        /// Shows a survey prompt only for a Japanese UI culture while
        /// Settings.Default.CloudSurveyDisplayed is false; login is attempted afterwards in every
        /// case, whatever the user chose.
        /// </summary>
        private void EventCloudLogin_Notify()
        {
            bool isCloudSurveyDisplayed = false;
            // 日本語で最初の一回だけ
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ja")
            {
                // Despite its name, isCloudSurveyDisplayed is true here when the survey should
                // still be offered.
                isCloudSurveyDisplayed = !Settings.Default.CloudSurveyDisplayed;
            }
            // Task #54404: CloudDevelopアンケートに回答済みならアンケートを表示しない
            string checkBoxRegistryValue = "CloudSurveyDisplayed";
            bool bOpenURL = false;
            if (isCloudSurveyDisplayed)
            {
                using (DAPModelessMessageDlg dlg = new DAPModelessMessageDlg(DAPResources.LOCAL1663, DAPResources.LOCAL0001, checkBoxRegistryValue))
                {
                    var mainWindow = DAPMainWindow.Instance;
                    // The checkbox appears only once CloudLoggedIn is set, and that happens after
                    // the first prompt closes, so the first prompt never has one.
                    if (Settings.Default.CloudLoggedIn)
                        dlg.HasCheckBox = true;
                    else
                        dlg.HasCheckBox = false;
                    dlg.Owner = mainWindow;

                    dlg.SetButtonText(DAPModelessMessageDlg.ButtonID.Ok, DAPResources.LOCAL1660);
                    dlg.SetButtonText(DAPModelessMessageDlg.ButtonID.Cancel, DAPResources.LOCAL1661);
                    dlg.SetButtonVisible(DAPModelessMessageDlg.ButtonID.Ok, true);
                    dlg.SetButtonVisible(DAPModelessMessageDlg.ButtonID.Cancel, true);
                    // Cancel is the preselected button.
                    dlg.SelectedButtonIndex = (int)DAPModelessMessageDlg.ButtonID.Cancel;
                    dlg.ShowDialog();

                    if (dlg.SelectedButtonIndex == (int)DAPModelessMessageDlg.ButtonID.Ok)
                        bOpenURL = true;
                    // Set whichever button was chosen, so the next prompt offers the checkbox.
                    Settings.Default.CloudLoggedIn = true;
                }
                if (bOpenURL)
                {
                    // Accepting opens SurveyURL through Process.Start and sets
                    // CloudSurveyDisplayed, which stops the prompt on later logins; a thank-you
                    // dialog with the URL follows.
                    Process.Start(SurveyURL);
                    Settings.Default.CloudSurveyDisplayed = true;
                    var mainWindow = DAPMainWindow.Instance;
                    // アンケート回答のお礼
                    using (DAPModelessMessageDlg dlg = new DAPModelessMessageDlg(string.Format(DAPResources.LOCAL1662, SurveyURL), DAPResources.LOCAL0001, string.Empty))
                    {
                        dlg.HasCheckBox = false;
                        dlg.Owner = mainWindow;
                        dlg.ShowDialog();
                    }
                }
            }
            // ここまで


            uint ret = dccStateManager.Login();
            // A non-OK result is mapped to a message the same way as in the other cloud commands.
            if (DPPMWare.IsOK(ret)) { return; }
            var message = DAPResources.LOCAL0707;
            if (ret == 225u)
            {
                message = DAPResources.LOCAL1625;
            }
            DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
        }

        private void EventCloudLogoff_Notify()
        {
            // Shows a warning only when Logoff does not return OK.
            uint ret = dccStateManager.Logoff();
            if (DPPMWare.IsOK(ret)) { return; }
            var message = DAPResources.LOCAL0707;
            if (ret == 225u)
            {
                message = DAPResources.LOCAL1625;
            }
            DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
        }

        private void EventCloudInstall_Notify()
        {
            // Shows the cloud EULA; the two buttons take their texts from LOCAL1659 and LOCAL1658,
            // and the install goes on only when the selected button is not Ok.
            using (DAPModelessMessageDlg dlg = new DAPModelessMessageDlg(Resources.EULAforCloud, DAPResources.LOCAL0001, null))
            {
                var mainWindow = DAPMainWindow.Instance;
                dlg.HasCheckBox = false;
                dlg.Owner = mainWindow;

                dlg.SetButtonText(DAPModelessMessageDlg.ButtonID.Ok, DAPResources.LOCAL1659);
                dlg.SetButtonText(DAPModelessMessageDlg.ButtonID.Cancel, DAPResources.LOCAL1658);
                dlg.SetButtonVisible(DAPModelessMessageDlg.ButtonID.Ok, true);
                dlg.SetButtonVisible(DAPModelessMessageDlg.ButtonID.Cancel, true);
                dlg.ShowDialog();
                if (dlg.SelectedButtonIndex == (int)DAPModelessMessageDlg.ButtonID.Ok)
                {
                    return;
                }
            }

            string destinationFolderPath = null;
            // The Downloads folder is resolved through the Windows known-folder API; a null path
            // ends the command without a message.
            Guid id = NativeDefinitions.FOLDERID_Downloads;
            NativeMethods.SHGetKnownFolderPath(ref id, 0, IntPtr.Zero, out destinationFolderPath);
            if (destinationFolderPath == null) { return; }
            string applicationPath = JALLETORUtility.GetParentDirectoryPath(Application.ExecutablePath);
            if (applicationPath == null) { return; }
            // The source is DCC.bin next to the executable; the destination path uses its base
            // name, DCC, without the extension, inside Downloads.
            string sourceDccFileName = "DCC.bin";
            string sourceFilePath = Path.Combine(applicationPath, sourceDccFileName);
            if (sourceFilePath == null) { return; }
            string sourceDccFileBaseName = Path.GetFileNameWithoutExtension(sourceDccFileName);
            if (sourceDccFileBaseName == null) { return; }
            string destinationFilePath = Path.Combine(destinationFolderPath, sourceDccFileBaseName);
            if (destinationFilePath == null) { return; }
            int count = 1;

            // Picks the first free name by checking only for directories; if the folders DCC and
            // DCC_2 both exist, the result is DCC_3. Numbering starts at _2 because count starts
            // at 1 and is incremented before use.
            while (Directory.Exists(destinationFilePath))
            {
                ++count;
                destinationFilePath = Path.Combine(destinationFolderPath, string.Format("{0}_{1}", sourceDccFileBaseName, count));
                if (destinationFilePath == null) { return; }
            }
            uint ret = dccStateManager.InstallDCC(sourceFilePath, destinationFilePath);
            if (DPPMWare.IsOK(ret))
            {
                // The success message is shown only for a Japanese or English UI culture; other
                // languages finish without one.
                string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                if (language == "ja" || language == "en")
                {
                    DAPMessageBox.Show(DAPResources.LOCAL1646);
                }
                return;
            }
            DAPMessageBox.Show(DAPResources.LOCAL0707, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Japanese and English UI cultures get an OK/Cancel confirmation first; other cultures go
        /// straight to UninstallDCC with the main window handle.
        /// </summary>
        private void EventCloudUninstall_Notify()
        {
            var mainWindow = DAPMainWindow.Instance;

            string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            if (language == "ja" || language == "en")
            {
                if (DAPMessageBox.Show(DAPResources.LOCAL1648, MessageBoxButtons.OKCancel) != DialogResult.OK) { return; }
            }
            uint ret = dccStateManager.UninstallDCC(mainWindow.Handle);
            if (DPPMWare.IsOK(ret)) { return; }
            DAPMessageBox.Show(DAPResources.LOCAL0707, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Validates and submits cloud develop requests. Checks run in this order: DCC usable
        /// (returns without a message), logged in, per-file eligibility, confirmation for
        /// ineligible files, remaining quota, estimated disk space, confirmation for files outside
        /// the upload folder, and write access to the upload folder. Only after all of them pass is
        /// Develop called for each path.
        /// </summary>
        private void CloudDevelop(DSFProcessObject[] processes)
        {
            try
            {
                // Busy-waits on the caller's thread in 200 ms steps until another develop or
                // cancel run clears isProcessing; the finally block clears it again on every exit,
                // including the early returns.
                while (isProcessing)
                {
                    Thread.Sleep(200);
                }
                isProcessing = true;
                if (processes == null) { return; }
                List<string> filePaths = new List<string>();
                if (filePaths == null) { return; }
                if (!dccStateManager.CanUseDcc) { return; };
                if (!dccStateManager.IsLoggedIn)
                {
                    DAPMessageBox.Show(DAPResources.LOCAL1619, MessageBoxIcon.Exclamation);
                    return;
                }
                string uploadFolderPath = dccStateManager.UploadFolderPath;
                if (uploadFolderPath == null) { return; }
                bool hasRawFile = false;
                bool hasCipOrUnprocessedFile = false;
                // Processのファイルパスが取得できることと、対象ファイルであることを保証した上でファイルパスのリストファイルパスリストを作成する
                foreach (DSFProcessObject process in processes)
                {
                    string filePath = process.GetFullName();
                    if (filePath == null) { continue; }
                    // Ineligible entries only trigger the later confirmation and are not
                    // submitted; null paths are skipped without counting.
                    if (!CanCloudDevelop(process, filePath))
                    {
                        hasCipOrUnprocessedFile = true;
                        continue;
                    }
                    // hasRawFile becomes true for the first eligible file whose directory differs
                    // from the upload folder, and is not re-checked after that; a null directory
                    // skips the whole file, not only this check.
                    if (!hasRawFile)
                    {
                        string file = Path.GetDirectoryName(filePath);
                        if (file == null) { continue; }
                        hasRawFile = file != uploadFolderPath;
                    }
                    filePaths.Add(filePath);
                }
                if (filePaths.Count == 0)
                {
                    DAPMessageBox.Show(DAPResources.LOCAL0703, MessageBoxIcon.Exclamation);
                    return;
                }
                // ディベロップ出来ないCIPやDPP以外のファイルが含まれている場合は確認する
                if (hasCipOrUnprocessedFile && DAPMessageBox.Show(DAPResources.LOCAL1616, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                // Remaining quota is Available minus Requested minus Downloaded, floored at 0.
                // Example: 10 available, 3 requested and 5 downloaded leave 2, so a request for 3
                // files is refused with LOCAL1615.
                int availableForRequest = dccStateManager.Available - dccStateManager.Requested - dccStateManager.Downloaded;
                if (availableForRequest < 0) { availableForRequest = 0;  }
                if (availableForRequest < filePaths.Count)
                {
                    DAPMessageBox.Show(DAPResources.LOCAL1615, MessageBoxIcon.Exclamation);
                    return;
                }
                // Estimates for every path are summed in a long and compared with
                // AvailableDiskSpace before anything is submitted.
                long estimatedSizeSum = 0;
                foreach (string filePath in filePaths)
                {
                    long estimatedSize = dccStateManager.EstimateFileSize(filePath);
                    estimatedSizeSum += estimatedSize;
                }
                if (dccStateManager.AvailableDiskSpace < estimatedSizeSum)
                {
                    DAPMessageBox.Show(DAPResources.LOCAL0705, MessageBoxIcon.Exclamation);
                    return;
                }
                // RAWがディベロップに含まれていたら確認する
                bool needToCheckDialog = false;
                if (hasRawFile)
                {
                    // The dialog shows only while isNeedsShowDialogForCloudDevelop is true;
                    // ticking its never-show box turns it off for the rest of this controller's
                    // life.
                    needToCheckDialog = isNeedsShowDialogForCloudDevelop;
                }
                if (needToCheckDialog)
                {
                    DAPMessageDlg dialog = new DAPMessageDlg(DAPResources.LOCAL1617, DAPResources.LOCAL0001,
                                        DAPResources.LOCAL1517, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    dialog.ShowDialog();
                    if (dialog.ReturnCode != DialogResult.OK) { return; }
                    isNeedsShowDialogForCloudDevelop = !dialog.NeverShowChecked;
                }
                // Write access is checked last, just before submission, after every confirmation
                // has been answered.
                if (!JALLETORUtility.CanWriteFile(uploadFolderPath))
                {
                    DAPMessageBox.Show(DAPResources.LOCAL0706, MessageBoxIcon.Exclamation);
                    return;
                }
                // Requests are submitted one at a time; the first failure shows a message and
                // stops, and the paths before it stay submitted.
                foreach (string filePath in filePaths)
                {
                    uint ret = dccStateManager.Develop(filePath);
                    if (!DPPMWare.IsOK(ret))
                    {
                        string message = DAPResources.LOCAL0707;
                        if (ret == 225u)
                        {
                            message = DAPResources.LOCAL1625;
                        }
                        DAPMessageBox.Show(message, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

            }
            finally
            {
                isProcessing = false;
            }
        }
        /// <summary>
        /// Non-PBR processes are never eligible, and a non-CIP PBR process always is. A CIP
        /// qualifies only if its directory equals the upload folder as an exact string, HasPBRCache
        /// is explicitly false (null also disqualifies it), and its processing state is not
        /// Request.
        /// </summary>
        private bool CanCloudDevelop(DSFProcessObject process, string filePath)
        {
            if (process == null) { return false; }
            if (!process.IsPBRModel) { return false; }
            if (process.IsCipFile)
            {
                string folderPath = dccStateManager.UploadFolderPath;
                if (folderPath == null) { return false; }
                string directory = Path.GetDirectoryName(filePath);
                if (directory == null) { return false; }
                if (directory != folderPath) { return false; }
                bool? hasCache = process.HasPBRCache;
                if (hasCache == null || hasCache == true) { return false; }
                // 処理中のCIPであった場合は処理から除外する
                var state = dccStateManager.GetProcessingState(filePath);
                if (state == DCFDccStateManager.State.Request) { return false; }
            }
            return true;
        }

        #endregion
    }
}
