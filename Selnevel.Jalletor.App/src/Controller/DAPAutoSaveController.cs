/*
 * Keeps image recipe edits from being lost, in two ways. When focus moves to another image, or the
 * layout mode switches into or out of MainEdit, the modified recipes of an image and its child are
 * queued and committed to their files on BackgroundWorker threads, provided the recipe-save
 * setting is nonzero. Separately, images whose thumbnails change are queued, and a five-second
 * Windows Forms timer writes each modified recipe to a per-image snapshot file in a temp folder,
 * or deletes that file once the recipe is no longer modified. At the next Initialize, snapshot
 * files that still match their source files are loaded newest first and then deleted, and they are
 * reapplied to images once the thumbnail list is complete. Initialize must run before the other
 * public members do any work, and Terminate empties the snapshot folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System.Text;
using System.Threading;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPAutoSaveController
    {
        #region Instance
        static DAPAutoSaveController instance = null;
        /// <summary>
        /// Shared instance, created on first read and reused afterwards; the public constructor
        /// still allows separate instances.
        /// </summary>
        public static DAPAutoSaveController Instance
        {
            get
            {
                if (instance == null)
                    {
                    instance = new DAPAutoSaveController();
                }
                return instance;
            }
        }
        #endregion /* Instance */

        #region Constructor
        public DAPAutoSaveController() { }
        #endregion /* Constructor */

        #region Public methods
        /// <summary>
        /// The order of steps matters. The queues and folder path must exist before the event
        /// handlers and the timer can touch them, and mainController must be set before handlers
        /// are attached. Snapshots left on disk by the previous session are read into memory first
        /// and only then deleted, so from here on they live only in the snapshots list until
        /// NotifyCompleteThumbnailListBeforeSortFilter applies them.
        /// </summary>
        public void Initialize(DAPController mainController)
        {
            // create queue for requests to save images in background
            imagesToBeSaved = new Queue<DSFImage>();
            itemsToBeChecked = new Queue<Tuple<DSFImage, ulong>>();


            // Create new original image info list to store recipe snapshot
            // 1.prepare snapshot folder path
            snapshotFolderPath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), "recipesnapshot");
            // 2.create snapshot folder if it doesn't exist
            if (!Directory.Exists(snapshotFolderPath))
            {
                Directory.CreateDirectory(snapshotFolderPath);
            }
            // 3.make snapshot list from snapshot files
            var snapshots = new List<Tuple<string, DSFRecipe, DateTime>>();
            var files = Directory.EnumerateFiles(snapshotFolderPath);
            if (files != null)
            {
                foreach (var file in files)
                {
                    // Returns null for any file that cannot be used, such as one with an old
                    // format, a missing or changed source file, or a truncated body, so such files
                    // are quietly skipped.
                    var snapshot = CreateSnapshotFromFile(file);
                    if (snapshot != null)
                    {
                        snapshots.Add(snapshot);
                    }
                }
            }
            // 4.sort list by creation time
            if (0 < snapshots.Count)
            {
                // Sorts newest first by the snapshot file's last write time, which makes
                // GetFirstPathFromSnapshots return the path of the most recently written snapshot.
                // If no file loads, the field keeps its earlier value, null on a first call.
                snapshots.Sort((a, b) => b.Item3.CompareTo(a.Item3));
                this.snapshots = snapshots;
            }
            // 5.delete all snapshot files
            DeleteAllSnapshotFiles();


            // make controller available from event-handler
            this.mainController = mainController;

            // register controller's event-handler to controller's event
            AddNotifyEventHadler();

            // snapshotTimer's interval
            snapshotTimer.Interval = 5000;
            // register timer's event-handler
            snapshotTimer.Tick += new EventHandler(snapshotTimer_Tick);
            // stat timer
            snapshotTimer.Start();


            isInitialized = true;
        }

        /// <summary>
        /// Does nothing unless Initialize ran. isTerminated is set first so that
        /// CreateSnapshotFileForImage, which checks it under the folder lock, writes no new file
        /// once shutdown has begun.
        /// </summary>
        public void Terminate()
        {
            if (isInitialized == false)
            {
                return;
            }
            isTerminated = true;


            // Save recipe before application quit
            RequestToWriteSnapshot(null);

            // unregister controller's event-handler from controller's event
            RemoveNotifyEventHadler();

            // timer stop and dispose
            snapshotTimer.Stop();
            snapshotTimer.Dispose();


            // delete all snapshot files
            DeleteAllSnapshotFiles();
        }

        /// <summary>
        /// Polls the save queue every 100 ms, at most 20 times, and so returns after roughly two
        /// seconds even if requests remain. The count drops when a worker dequeues an image, before
        /// that image is committed, so a zero count means every request has been picked up by a
        /// worker.
        /// </summary>
        public void WaitForAllRequestsToSaveImageInBackgroundToBeCompleted()
        {
            if (isInitialized == false)
            {
                return;
            }
            var counter = 0;


            // check number of requests to save recipe
            var count = 0;
            lock(imagesToBeSaved)
            {
                count = imagesToBeSaved.Count;
            }


            // wait for all requests to save recipe to be completed (at worst 2 seconds)
            counter = 0;
            while (count != 0 && counter < 20)
            {
                counter++;
                System.Threading.Thread.Sleep(100);
                lock (imagesToBeSaved)
                {
                    count = imagesToBeSaved.Count;
                }
            }
        }

        // MNTS_50992 Startup Time On JALLETOR Application Closes File Editing Tab In Project
        // Add get method for snapshots.
        public string GetFirstPathFromSnapshots()
        {
            if (isInitialized == false)
            {
                return null;
            }
            var firstPath = (string)null;
            if (snapshots != null && 0 < snapshots.Count)
            {
                var snapshot = snapshots[0];
                if (snapshot != null)
                {
                    firstPath = snapshot.Item1;
                }
            }
            return firstPath;
        }

        // MNTS_50992 Startup Time On JALLETOR Application Closes File Editing Tab In Project
        // Add dispose method for snapshots.
        public void DisposeSnapshots()
        {
            if (isInitialized == false)
            {
                return;
            }
            snapshots = null;
        }
        #endregion /* Public methods */

        #region Private methods
        /// <summary>
        /// The four handlers are attached here and must be detached with the same four in
        /// RemoveNotifyEventHadler, or the controller keeps calling into this object after
        /// Terminate.
        /// </summary>
        void AddNotifyEventHadler() 
        {
            mainController.EventChangeMode.Notify += NotifyChangeMode;
            mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
            mainController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;
            // MNTS_50992 Startup Time On JALLETOR Application Closes File Editing Tab In Project
            // Add Callback of "NotifyCompleteThumbnailListBeforeSortFilter".
            mainController.NotifyCompleteThumbnailListBeforeSortFilter += NotifyCompleteThumbnailListBeforeSortFilter;
        }

        void RemoveNotifyEventHadler()
        {
            mainController.EventChangeMode.Notify -= NotifyChangeMode;
            mainController.EventThumbnailSelectChanged.Notify -= NotifyThumbnailSelectChanged;
            mainController.NotifyPropertyChangedThumbnail -= NotifyPropertyChangedThumbnail;
            // MNTS_50992 Startup Time On JALLETOR Application Closes File Editing Tab In Project
            // Add Callback of "NotifyCompleteThumbnailListBeforeSortFilter".
            mainController.NotifyCompleteThumbnailListBeforeSortFilter -= NotifyCompleteThumbnailListBeforeSortFilter;
        }

        /// <summary>
        /// Commits the recipe of the focused image only on two transitions: from MainEdit to
        /// SelectEdit or QuickCheck, and from SelectEdit, QuickCheck or Tether to MainEdit.
        /// currentMode is updated on every call, whether or not a save was requested.
        /// </summary>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            if (DAPLayoutMode.MainEdit == currentMode)
            {
                // "MainEdit" to "Select" or "QuickCheck"
                if (DAPLayoutMode.SelectEdit == mode || DAPLayoutMode.QuickCheck == mode)
                {
                    if (mainController.isFocusChangedByModeChange == false)
                    {
                        mainController.isFocusChangedByModeChange = false;
                        // definitely recipe of the image was changed in "MainEdit" mode
                        RequestToSaveImageInBackground(focusedImage);
                    }
                }
            }
            else if (DAPLayoutMode.SelectEdit == currentMode || DAPLayoutMode.QuickCheck == currentMode || DAPLayoutMode.Tether == currentMode)
            {
                // "Select" or "QuickCheck" or "Tether" to "MainEdit"
                if (DAPLayoutMode.MainEdit == mode)
                {
                    // definitely recipe of the image was changed in "Select" or "QuickCheck" or "Tether" mode
                    RequestToSaveImageInBackground(focusedImage);
                }
            }
            // other case ( e.g. "MainEdit" to "Tether" ) are skipped.
            currentMode = mode;
        }

        /// <summary>
        /// Only focus changes matter here. The previously focused image is committed first, and
        /// only then is focusedImage replaced, so that the commit uses the old image.
        /// </summary>
        private void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] images, JALLETORThumbnailSelectChangedArgs args)
        {
            if (args.IsFocusChanged == true)
            {
                // check recipe of previous focused image
                RequestToSaveImageInBackground(focusedImage);

                // remember currently focused image
                focusedImage = image;
                if (focusedImage != null)
                {
                    // For child image // Developed image
                    var child = focusedImage.Child;
                    if (child != null)
                    {
                        // Queues the child ahead of the parent. The RequestToWriteSnapshot call
                        // below also looks at the child but finds it already queued, so no
                        // duplicate is added.
                        RequestToWriteSnapshot(child);
                    }

                    // check recipe information of current image
                    // if needed then save
                    RequestToWriteSnapshot(focusedImage);
                }
            }
        }

        private void NotifyPropertyChangedThumbnail(DSFImage image)
        {
            RequestToWriteSnapshot(image);
        }

        // MNTS_50992 Startup Time On JALLETOR Application Closes File Editing Tab In Project
        // Add callback of CustomTypeCollection.SetThumbnailList for list before sort and filter.
        void NotifyCompleteThumbnailListBeforeSortFilter(List<DSFImage> list)
        {
            // remember recipe update
            RequestToWriteSnapshot(null);
            // check snapashot to update recipe update
            if (snapshots != null)
            {
                foreach (var snapshot in snapshots)
                {
                    // find image of the snapshot
                    var image = list.Find((DSFImage i) => { return (i.FullName == snapshot.Item1); });
                    if (image != null)
                    {
                        image.SetRecipe(snapshot.Item2);
                        RequestToWriteSnapshot(image);
                    }
                }
                // MNTS_50992 Startup Time On JALLETOR Application Closes File Editing Tab In Project
                // Add dispose method for snapshots.
                DisposeSnapshots();
            }
        }

        /// <summary>
        /// Drains at most MaxCount items per tick, taking the lock only while dequeuing so that
        /// file work runs without holding it. For each image, the file name is the lowercase hex
        /// ThumbnailID plus ".bin" (an ID of 255 gives "ff.bin"). A modified recipe rewrites that
        /// file and an unmodified one deletes it. A null image is the marker from
        /// RequestToWriteSnapshot(null) and deletes every snapshot file.
        /// </summary>
        void snapshotTimer_Tick(object sender, EventArgs e)
        {
            var item = (Tuple<DSFImage, ulong>)null;
            lock (itemsToBeChecked)
            {
                if (itemsToBeChecked.Count != 0)
                {
                    item = itemsToBeChecked.Dequeue();
                }
            }
            var count = 0;
            while (item != null)
            {
                var image = item.Item1;
                if (image != null)
                {
                    var snapshotFileName = image.ThumbnailID.ToString("x") + ".bin";
                    var snapshotFilePath = Path.Combine(snapshotFolderPath, snapshotFileName);
                    if (image.IsRecipeModified == true)
                    {
                        // create new snapshot if recipe is modified
                        CreateSnapshotFileForImage(snapshotFilePath, image);
                    }
                    else
                    {
                        // delete snapshot file if recipe is not modified
                        if (File.Exists(snapshotFilePath))
                        {
                            var fileInfo = new System.IO.FileInfo(snapshotFilePath);
                            try
                            {
                                fileInfo.Delete();
                            }
                            catch { /* nop */ }
                        }
                    }
                }
                else
                {
                    DeleteAllSnapshotFiles();
                }
                count++;
                if (MaxCount <= count)
                {
                    break;
                }
                lock (itemsToBeChecked)
                {
                    item = null;
                    if (itemsToBeChecked.Count != 0)
                    {
                        item = itemsToBeChecked.Dequeue();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the recipe-save setting is 0. The image and its child are each queued
        /// only if their recipe is modified, and one BackgroundWorker is started per call. Several
        /// workers may drain the same shared queue at once, but each dequeue happens under the
        /// lock, so any queued image is taken by exactly one worker.
        /// </summary>
        private void RequestToSaveImageInBackground(DSFImage image)
        {
            if (Jalletor.App.Properties.Settings.Default.SettingDlgRecipeSave != 0)
            {
                var imagesToBeSaved = new List<DSFImage>();


                // check recipe of image (lower level image) is modified
                if (image != null)
                {
                    if (image.IsRecipeModified == true)
                    {
                        imagesToBeSaved.Add(image);
                    }

                    // check recipe of child image (higher level image) is modified
                    var child = image.Child;
                    if (child != null)
                    {
                        if (child.IsRecipeModified == true)
                        {
                            imagesToBeSaved.Add(child);
                        }
                    }
                }

                // save recipe of new lower level image and or higher level image that was modified
                if (0 < imagesToBeSaved.Count)
                {
                    lock (this.imagesToBeSaved)
                    {
                        foreach (var _ in imagesToBeSaved)
                        {
                            this.imagesToBeSaved.Enqueue(_);
                        }
                    }
                    using (var backgroundWorker = new BackgroundWorker())
                    {
                        backgroundWorker.WorkerReportsProgress = false;
                        // The worker checks IsRecipeModified again at dequeue time, so an image
                        // that was already committed by another worker in the meantime is skipped.
                        backgroundWorker.DoWork += new DoWorkEventHandler(delegate (object sender, DoWorkEventArgs e)
                        {
                            DSFImage dequeuedImage = null;
                            lock (this.imagesToBeSaved)
                            {
                                if (this.imagesToBeSaved.Count != 0)
                                {
                                    dequeuedImage = this.imagesToBeSaved.Dequeue();
                                }
                                else
                                {
                                    dequeuedImage = null;
                                }
                            }
                            while (dequeuedImage != null)
                            {
                                if (dequeuedImage.IsRecipeModified == true)
                                {
                                    DAPRecipeUtility.CommitRecipeToFile(dequeuedImage);
                                    mainController.EventSaveOverwriteComplete.Request(dequeuedImage);
                                    mainController.SetFocusIndex((uint)mainController.GetFocusIndex(dequeuedImage));
                                }
                                lock (this.imagesToBeSaved)
                                {
                                    if (this.imagesToBeSaved.Count != 0)
                                    {
                                        dequeuedImage = this.imagesToBeSaved.Dequeue();
                                    }
                                    else
                                    {
                                        dequeuedImage = null;
                                    }
                                }
                            }
                        });
                        backgroundWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Queue entries are unique by reference: an image or its child already waiting is not
        /// added again, and each check is a linear scan of the queue. A null image empties the
        /// queue and enqueues a (null, 0) entry, which the timer reads as an order to delete all
        /// snapshot files.
        /// </summary>
        private void RequestToWriteSnapshot(DSFImage image)
        {
            lock (itemsToBeChecked)
            {
                if (image != null)
                {
                    var isInQueue = false;
                    foreach (var item in itemsToBeChecked)
                    {
                        if (object.ReferenceEquals(item.Item1, image))
                        {
                            isInQueue = true;
                            break;
                        }
                    }
                    if (!isInQueue)
                    {
                        var item = new Tuple<DSFImage, ulong>(image, image.ThumbnailID);
                        itemsToBeChecked.Enqueue(item);
                    }

                    if (image.Child != null)
                    {
                        var childIsInQueue = false;
                        foreach (var item in itemsToBeChecked)
                        {
                            if (object.ReferenceEquals(item.Item1, image.Child))
                            {
                                childIsInQueue = true;
                                break;
                            }
                        }
                        if (!childIsInQueue)
                        {
                            var childItem = new Tuple<DSFImage, ulong>(image.Child, image.Child.ThumbnailID);
                            itemsToBeChecked.Enqueue(childItem);
                        }
                    }
                }
                else
                {
                    itemsToBeChecked.Clear();
                    var item = new Tuple<DSFImage, ulong>(null, 0);
                    itemsToBeChecked.Enqueue(item);
                }
            }
        }

        /// <summary>
        /// Writes nothing when the source file is missing, or when getting or serializing the
        /// recipe returns nonzero or null. The layout is: format int, byte length of the UTF-16
        /// name, the name bytes, creation ticks, last-write ticks, recipe length, and the recipe
        /// bytes. For example, the 8-character name "C:\a.jpg" gives a length of 16.
        /// FileMode.Create overwrites an older snapshot for the same ID.
        /// </summary>
        private void CreateSnapshotFileForImage(string snapshotFilePath, DSFImage image)
        {
            var filename = image.FullName;
            if (File.Exists(filename))
            {
                var lenBytes = Encoding.Unicode.GetBytes(filename).Length;
                var utcCreationTicks = File.GetCreationTime(filename).Ticks;
                var utcLastWriteTicks = File.GetLastWriteTime(filename).Ticks;

                var recipe = new DSFRecipe();
                var err = image.GetRecipe(1, out recipe);
                if (err == 0 && recipe != null)
                {
                    var recipeBytes = (byte[])null;
                    err = recipe.GetSerializedData(out recipeBytes);
                    if (err == 0 && recipeBytes != null)
                    {
                        var lenRecipe = recipeBytes.Length;

                        // MNTS_49530:RSP_Memory Consumption Increased When JALLETOR Is Active Even For Simple Edits
                        // write snapshot to file
                        lock (snapshotFolderPath)
                        {
                            if (isTerminated == false)
                            {
                                try
                                {
                                    using (var stream = new FileStream(snapshotFilePath, FileMode.Create))
                                    {
                                        using (var writer = new BinaryWriter(stream))
                                        {
                                            writer.Write(snapshotFormatVersion);
                                            writer.Write(lenBytes);
                                            writer.Write(Encoding.Unicode.GetBytes(filename));
                                            writer.Write(utcCreationTicks);
                                            writer.Write(utcLastWriteTicks);
                                            writer.Write(lenRecipe);
                                            writer.Write(recipeBytes);
                                        }
                                    }
                                }
                                catch { /* nop */ }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the layout written by CreateSnapshotFileForImage. A file is accepted only if its
        /// format int matches, its source file still exists, and the stored creation and last-write
        /// ticks equal the source file's current ones, so a source changed after the snapshot was
        /// written is rejected. Any read exception, for example from a truncated file, gives null.
        /// </summary>
        private Tuple<string, DSFRecipe, DateTime> CreateSnapshotFromFile(string snapshotFilePath)
        {
            var snapshot = (Tuple<string, DSFRecipe, DateTime>)null;
            if (File.Exists(snapshotFilePath))
            {
                try
                {
                    using (var stream = new FileStream(snapshotFilePath, FileMode.Open))
                    {
                        using (var reader = new BinaryReader(stream))
                        {
                            var formatVersion = reader.ReadInt32();
                            if (snapshotFormatVersion == formatVersion)
                            {
                                var lenBytes = reader.ReadInt32();
                                var filename = Encoding.Unicode.GetString(reader.ReadBytes(lenBytes));
                                if (filename != null)
                                {
                                    if (File.Exists(filename))
                                    {
                                        var utcExpectedCreationTicks = reader.ReadInt64();
                                        var utcExpectedLastWriteTicks = reader.ReadInt64();
                                        var utcActualCreationTicks = File.GetCreationTime(filename).Ticks;
                                        var utcActualLastWriteTicks = File.GetLastWriteTime(filename).Ticks;
                                        if (utcExpectedCreationTicks == utcActualCreationTicks && utcExpectedLastWriteTicks == utcActualLastWriteTicks)
                                        {
                                            var lenRecipe = reader.ReadInt32();
                                            var recipe = (DSFRecipe)null;
                                            DSFRecipe.Create(reader.ReadBytes(lenRecipe), out recipe);
                                            if (recipe != null)
                                            {
                                                // The tuple's time is the snapshot file's last write
                                                // time, which is the value Initialize sorts by.
                                                var utcCreationTime = File.GetLastWriteTime(snapshotFilePath);
                                                snapshot = new Tuple<string, DSFRecipe, DateTime>(filename, recipe, utcCreationTime);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { /* nop */ }
            }
            return snapshot;
        }

        /// <summary>
        /// A failed delete of one file is ignored so that the rest are still removed.
        /// </summary>
        private void DeleteAllSnapshotFiles()
        {
            // MNTS_49349:Memory Utilisation Of JALLETOR Is Increased By 30 To 40MB When Load Memory Card
            // Error exit due to deletion "All thumbnail" from thumbnail list when reading files.
            lock (snapshotFolderPath)
            {
                var files = Directory.EnumerateFiles(snapshotFolderPath);
                if (files != null)
                {
                    foreach (var file in files)
                    {
                        var fileInfo = new System.IO.FileInfo(file);
                        try
                        {
                            fileInfo.Delete();
                        }
                        catch
                        {
                            // nop
                        }
                    }
                }
            }
        }
        #endregion /* Private methon */

        #region for recipe update
        private bool isInitialized = false;
        private bool isTerminated = false;
        private DAPController mainController;
        private DAPLayoutMode currentMode;
        private DSFImage focusedImage;
        private System.Windows.Forms.Timer snapshotTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Filled by the UI-side request methods and drained by BackgroundWorker threads, so every
        /// access locks on the queue itself.
        /// </summary>
        private Queue<DSFImage> imagesToBeSaved;
        private Queue<Tuple<DSFImage /* image */, UInt64 /* image.ThumbnailID */>> itemsToBeChecked;
        /// <summary>
        /// Set by Initialize from disk, and set to null by DisposeSnapshots once it has been
        /// applied.
        /// </summary>
        private List<Tuple<string /* image.FullName */, DSFRecipe /* Recipe */, DateTime /* utcCreationTime of snapsht file */>> snapshots;
        private string snapshotFolderPath;
        #endregion /* for recipe update */

        #region for snapshot file management
        /// <summary>
        /// Packs four bytes into one int, giving 0x04072000. A snapshot file that starts with any
        /// other int is ignored at load.
        /// </summary>
        private static int snapshotFormatVersion = 0x04/*FSF*/ << 24 | 0x07/*major*/ << 16 | 0x20/*minor*/ << 8 | 0x00/*patch*/;
        /// <summary>
        /// Upper bound on how many queued snapshot items a single timer tick handles, which keeps
        /// each tick on the UI thread short.
        /// </summary>
        private static int MaxCount = 10;
        #endregion /* for snapshot file management */
    }
}
