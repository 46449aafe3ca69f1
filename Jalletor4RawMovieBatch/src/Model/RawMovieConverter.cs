/*
 * Turns one raw movie, described by a script file, into a new output folder holding one image file
 * per frame between the IN and OUT points, plus one WAV file per audio track. Create reads the
 * script and wires up the movie controller and image list manager. Start lists the script's
 * thumbnails, and the parse and property callbacks bring the controller to a playable state.
 * NotifyCanPlayChanged then builds the wave exporters and the image sequence generator; the
 * exporters run one after another before the generator, and each callback writes data or saves a
 * frame and raises ProgressUpdated. Cleanup runs on completion, on a cancel seen in a callback and
 * on failed setup, and sets IsCompleted; Dispose releases the native objects and deletes the
 * script file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Controller;
using Selnevel.Jalletor.Dcf.Model;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;
using Selnevel.Jalletor.Dcf.View.CustomControl;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Common;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Stream;
using Selnevel.Jalletor.Dsf.Utility;

namespace Jalletor4RawMovieBatch.Model
{
    /// <summary>
    /// Obtain instances through Create, which returns null rather than a half-built converter; the
    /// parameterless constructor alone leaves every controller, manager and script setting unset.
    /// </summary>
    class RawMovieConverter : IDisposable, IBatchProgressDataSource
    {
        /// <summary>
        /// Form whose UI thread runs Cleanup and the focused-image setup through
        /// BeginInvokeIfRequired; Initialize rejects null.
        /// </summary>
        private Form owner = null;

        private DSFRecipe recipe = null;
        /// <summary>
        /// Holds the IN and OUT points and frameCount read from the script; Initialize may lower IN
        /// or OUT by one before any use.
        /// </summary>
        private JalletorRawMovieInfo rawMovieInfo = new JalletorRawMovieInfo();
        /// <summary>
        /// Script the job was built from; it is listed as the thumbnail source in Start and deleted
        /// in Dispose.
        /// </summary>
        private string scriptPath = null;

        private DSFImageListManager imageListManager = null;
        private string baseName = null;
        private string dstFolderPath = null;
        /// <summary>
        /// First entry of the thumbnail list; the controller's requests to create and release raw
        /// movie parameters are forwarded to it.
        /// </summary>
        private DSFImage targetImage = null;
        private DCFMovieController movieController = null;
        /// <summary>
        /// Offset added to frame progress so frames count after the WAV tracks; it is set to
        /// DstWavCount when audio exists and stays 0 otherwise.
        /// </summary>
        private long baseImageIndex = 0;
        /// <summary>
        /// One exporter per audio track, indexed by CurrentWavIndex and run in sequence; null
        /// before setup and after DisposeExporter.
        /// </summary>
        private DCFMovieWaveFileExporter[] exporter = null;
        /// <summary>
        /// The WAV file currently being written; at most one is open, and it is closed when its
        /// exporter reports Completed.
        /// </summary>
        private DSFStream fileStream = null;
        private DCFMovieImageSequenceGenerator generator = null;

        /// <summary>
        /// True while WAV exporters run, so Cancel knows whether to cancel the current exporter or
        /// the generator.
        /// </summary>
        private bool isExporting = false;
        /// <summary>
        /// Set only by Cancel; callbacks that find it set go straight to Cleanup.
        /// </summary>
        private bool isCanceled = false;
        /// <summary>
        /// Marks the job as failed or canceled: further data chunks and frames are skipped, and
        /// Cleanup deletes the output folder.
        /// </summary>
        private bool isAborted = false;

        private int saveImageResolution;
        public int saveJpegQuality;
        private string saveOutputFolder;
        public JalletorSaveOutputType saveOutputType;
        private JalletorSaveImageSizeUnit saveImageSizeUnit = JalletorSaveImageSizeUnit.Percentage;
        private Size saveOutputImageSize = Size.Empty;
        private bool isSaveWithFixedAspect;
        private bool isSaveWithICCProfile = false;
        private JalletorSaveExifInfoLevel saveExifInfoLevel;
        private bool isSaveWithNewImageSize = false;
        /// <summary>
        /// Zero-padding format for frame numbers, built in Initialize from the digit count of
        /// frameCount.
        /// </summary>
        private string filenameFormat = string.Empty;

        bool disposed = false;

        public bool IsCompleted { get; private set; } = false;
        /// <summary>
        /// 0 until something fails; then either a middleware error code or the fixed code 2 set
        /// when an exporter or the generator reports its error state.
        /// </summary>
        public UInt32 Error { get; private set; } = 0;

        /// <summary>
        /// Counts finished units, WAV tracks first and then frames, against ProgressMax;
        /// ProgressPerFile is a 0 to 100 percentage for the file currently being written.
        /// </summary>
        public UInt32 Progress { get; private set; } = 0;
        public UInt32 ProgressMax { get; private set; } = 0;
        public UInt32 ProgressPerFile { get; private set; } = 0;
        public string SrcFilePath { get; private set; } = null;
        public string DstFilePath { get; private set; } = string.Empty;
        public UInt32 DstWavCount { get; private set; } = 0;
        public UInt32 CurrentWavIndex { get; private set; } = 0;

        public event EventHandler ProgressUpdated;

        /// <summary>
        /// Builds and initializes a converter in one step; when Initialize fails, the partial
        /// instance is disposed and null is returned.
        /// </summary>
        public static RawMovieConverter Create(
            string scriptPath,
            Form owner,
            IntPtr ihlHandle,
            UInt32 flags)
        {
            var instance = new RawMovieConverter();
            if (instance == null) return null;

            if (!instance.Initialize(scriptPath, owner, ihlHandle, flags))
            {
                // Releases whatever Initialize had built; this also deletes the file at
                // scriptPath.
                instance.Dispose();
                return null;
            }

            return instance;
        }

        public RawMovieConverter()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases in a fixed order: exporters and generator first, then the controller, the open
        /// stream, the recipe and the list manager, and finally the script file; the disposed flag
        /// makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                DisposeExporter();
                generator?.Dispose();

                if (movieController != null)
                {
                    // The VPP controller is terminated and the focused image cleared before the
                    // controller itself is terminated.
                    movieController.TermVppControler();
                    movieController.FocusedImage = null;
                    movieController.Terminate();
                }

                fileStream?.Dispose();
                recipe?.Dispose();

                imageListManager?.Terminate();
                // The converter owns the script file, so callers must not expect it to exist after
                // Dispose.
                JALLETORUtility.FileDelete(scriptPath);
            }

            disposed = true;
        }

        ~RawMovieConverter()
        {
            // The finalizer only marks the instance disposed; native objects are released only
            // through an explicit Dispose.
            Dispose(false);
        }

        #region DSFImageListManager event listner
        /// <summary>
        /// Resets the list to no filter while thumbnail enumeration is paused; the finally resumes
        /// enumeration even if stopping or applying the filter throws.
        /// </summary>
        private void ImageListManager_NotifyUpdateSortFilter()
        {
            try
            {
                imageListManager.StopEnumThumbnail();
                imageListManager.ApplyNoFilter();
            }
            finally
            {
                imageListManager.ResumeEnumThumbnai();
            }
        }

        /// <summary>
        /// Picks the movie to convert and asks for its file to be parsed; property readiness comes
        /// back later through NotifyReadyProperty.
        /// </summary>
        private void ImageListManager_NotifyCompleteThumbnailList(
            List<DSFImage> list,
            bool isCustomSorted,
            bool folderChanged)
        {
            if (isCanceled)
            {
                Cleanup();
                return;
            }
            // With an empty list the job ends here.
            if (list == null || list.Count < 1)
            {
                Cleanup();
                return;
            }

            // Only list[0] is converted; any further entries are ignored.
            targetImage = list[0];
            imageListManager.SetDisplayOrderThumbnailIDList(
                list, 0, 0, true);
            imageListManager.ThumbnailProcessFocusIndex = 0;
            targetImage.RequestParseFile();
        }

        /// <summary>
        /// Hands the parsed image to the controller on the owner's UI thread; the FocusedImage null
        /// check means repeated notifications initialize the VPP controller only once.
        /// </summary>
        private void ImageListManager_NotifyReadyProperty(ulong thumbnailID)
        {
            if (isCanceled)
            {
                Cleanup();
                return;
            }

            JALLETORUtility.BeginInvokeIfRequired(
                owner, () =>
                {
                    if (movieController.FocusedImage == null)
                    {
                        movieController.FocusedImage = targetImage;
                        movieController.InitVppControler();
                    }
                });
        }
        #endregion

        #region DCFMovieController event listner
        /// <summary>
        /// Starts the export once the controller can play: it reserves a fresh output folder,
        /// creates the generator and any wave exporters, sets ProgressMax and starts the first
        /// stage.
        /// </summary>
        private void MovieController_NotifyCanPlayChanged()
        {
            if (isCanceled)
            {
                Cleanup();
                return;
            }

            // Folder names go baseName, baseName_2, baseName_3 and so on; e.g. with "clip" and
            // "clip_2" already present, the loop stops at "clip_2" exists and settles on "clip_3".
            int i = 1;
            dstFolderPath = Path.Combine(
                saveOutputFolder, baseName);
            while (Directory.Exists(dstFolderPath))
            {
                ++i;
                dstFolderPath = Path.Combine(
                    saveOutputFolder, baseName + "_" + i);
            }
            // Creation errors are swallowed; a folder that cannot be written to later fails the
            // WAV file open or the CanWriteFile check in SaveFrame.
            try { Directory.CreateDirectory(dstFolderPath); }
            catch { }

            bool isStarted = false;
            try
            {
                uint inPoint = rawMovieInfo.pointIN;
                uint outPoint = rawMovieInfo.pointOUT;

                Error = 0;
                // Kept true during setup so an early return leaves the job marked failed and the
                // Cleanup in the finally deletes the new folder; it is cleared once the generator
                // exists.
                isAborted = true;

                JalletorImageType imageType = JalletorImageType.Unknown;

                // Output types not listed here leave imageType as Unknown, which is passed as is
                // to CreateImageSequenceGenerator.
                switch (saveOutputType)
                {
                    case JalletorSaveOutputType.Jpeg:
                        imageType = JalletorImageType.Jpeg;
                        break;
                    case JalletorSaveOutputType.Tif8:
                        imageType = JalletorImageType.Tiff;
                        break;
                    case JalletorSaveOutputType.Tif16:
                        imageType = JalletorImageType.Tiff16;
                        break;
                    case JalletorSaveOutputType.Dpx:
                        imageType = JalletorImageType.Dpx;
                        break;
                    case JalletorSaveOutputType.Exr:
                        imageType = JalletorImageType.Exr16;
                        break;
                }

                generator = movieController.CreateImageSequenceGenerator(
                    imageType, inPoint, outPoint);
                if (generator == null) return;
                generator.ProgressUpdated += Generator_ProgressUpdated;

                isAborted = false;

                if (movieController.HasAudio)
                {
                    DstWavCount = movieController.AudioTrackNum;
                    CurrentWavIndex = 0;
                    // One exporter slot per audio track; if any track's exporter cannot be
                    // created, the whole job is aborted.
                    exporter = new DCFMovieWaveFileExporter[DstWavCount];
                    if (exporter == null) return;

                    bool isExporterSuccessful = true;
                    for (uint track = 0; track < exporter.Length; track++)
                    {
                        exporter[track] = movieController.CreateWaveFileExporter(
                                inPoint, outPoint, track);
                        if (exporter[track] == null)
                        {
                            isExporterSuccessful = false;
                            break;
                        }
                        exporter[track].ProgressUpdated += Exporter_ProgressUpdated;
                    }
                    if (isExporterSuccessful == false)
                    {
                        isAborted = true;
                        DisposeExporter();
                        return;
                    }

                    // Several tracks get numbered files such as clip_0.WAV and clip_1.WAV; a
                    // single track gets clip.WAV with no suffix.
                    if (DstWavCount > 1)
                    {
                        DstFilePath = Path.Combine(dstFolderPath, baseName + "_" + CurrentWavIndex + ".WAV");
                    }
                    else
                    {
                        DstFilePath = Path.Combine(dstFolderPath, baseName + ".WAV");
                    }

                    // Worked example: 2 tracks with IN 10 and OUT 109 give ProgressMax 2 + (109 -
                    // 10 + 1) = 102, and frame progress starts at 2.
                    baseImageIndex = DstWavCount;
                    ProgressMax = (DstWavCount + (rawMovieInfo.pointOUT - rawMovieInfo.pointIN + 1));

                    isExporting = true;
                    // Only the first exporter is started here; the others are started from the
                    // Completed branch of Exporter_ProgressUpdated, and the generator starts after
                    // the last one.
                    exporter[0].Start();
                }
                else
                {
                    ProgressMax = rawMovieInfo.pointOUT - rawMovieInfo.pointIN + 1;

                    isExporting = false;
                    generator.Start();
                }

                // Reached only after a Start call; every earlier return leaves isStarted false, so
                // the finally block tears the job down.
                isStarted = true;
            }
            finally
            {
                // Releases the stream, exporters and generator and ends the job when setup returned
                // before anything was started.
                if (!isStarted)
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                    }

                    DisposeExporter();
                    if (generator != null)
                    {
                        generator.Dispose();
                        generator = null;
                    }
                    Cleanup();
                }
            }
        }

        /// <summary>
        /// Forwards the controller's native parameter pointers to the target image; requests that
        /// arrive before a target is chosen are ignored.
        /// </summary>
        private void MovieController_RequestCreateRawMovieParam(
            object sender,
            JALLETOREventArgs<(
            IntPtr raw,
            IntPtr pProcesingInfo,
            uint processingInfoSize,
            int selectItems)> e)
        {
            if (targetImage == null) return;
            targetImage.CreateRawMovieParam(
                    e.Value.raw,
                    e.Value.pProcesingInfo,
                    e.Value.processingInfoSize,
                    e.Value.selectItems);
        }

        private void MovieController_RequestReleaseRawMovieParam(
            object sender,
            JALLETOREventArgs<(
            IntPtr raw,
            IntPtr pProcesingInfo,
            uint processingInfoSize,
            int selectItems)> e)
        {
            if (targetImage == null) return;
            targetImage.ReleaseRawMovieParam(
                    e.Value.raw,
                    e.Value.pProcesingInfo,
                    e.Value.processingInfoSize,
                    e.Value.selectItems);
        }
        #endregion

        #region DCFMovieWaveFileExporter Event listner
        /// <summary>
        /// Drives WAV writing from the current exporter's state: Ready opens the file, Completed
        /// closes it and moves on, and any other state delivers a data chunk to write.
        /// </summary>
        private void Exporter_ProgressUpdated(object sender, EventArgs e)
        {
            UInt32 ret = 0;

            // This branch only records the failure; it raises no event and runs no cleanup.
            if (exporter[CurrentWavIndex].State == VPPGenerateState.VPPGenerateState_Error)
            {
                Error = 2;
                isAborted = true;
                return;
            }
            else if(exporter[CurrentWavIndex].State == VPPGenerateState.VPPGenerateState_Ready)
            {
                // Progress equals the number of tracks already finished, e.g. 1 when the exporter
                // at index 1 becomes ready.
                Progress = CurrentWavIndex;
                // The free-space check is skipped when the path has no drive root (a network
                // share) or the drive reports not ready.
                DriveInfo dInfo = null;
                try { dInfo = new DriveInfo(Path.GetPathRoot(DstFilePath)); }
                catch (ArgumentException) { }
                if (dInfo != null && dInfo.IsReady)
                {
                    // Compares the drive's free space with the exporter's predicted output size,
                    // so a track that cannot fit is refused before any file is created.
                    if (dInfo.AvailableFreeSpace < (long)exporter[CurrentWavIndex].PredictiveDataSize)
                    {
                        ret = (uint)JalletorMWareErr.INSUFFICIENT_SPACE;
                    }
                }
                if (JalletorMWare.IsOK(ret))
                {
                    // CreateAlways replaces any existing file with the same name.
                    fileStream = DSFStream.CreateFileStream(DstFilePath, JalletorFileCreateDisposition.CreateAlways, JalletorAccess.Write);
                    if (fileStream != null)
                    {
                        ret = fileStream.Open();
                    }
                    else
                    {
                        ret = (uint)JalletorMWareErr.OPEN_FILE;
                    }
                }
                if (JalletorMWare.IsOK(ret))
                {
                    ProgressPerFile = 0;
                }
                else
                {
                    Error = ret;
                    isAborted = true;
                    ProgressPerFile = 100;
                    // The cancel is issued from a thread-pool task rather than inside this
                    // callback; if the exporter then reports Completed, the aborted branch runs
                    // Cleanup.
                    Task.Run(() =>
                    {
                        if (exporter[CurrentWavIndex] == null) return;
                        exporter[CurrentWavIndex].Cancel();
                    });
                }
                ProgressUpdated?.Invoke(this, EventArgs.Empty);
                return;
            }
            else if (exporter[CurrentWavIndex].State == VPPGenerateState.VPPGenerateState_Completed)
            {
                // The finished track's file is closed before the next step, so no stream stays
                // open from one track to the next.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;
                }

                if (isAborted)
                {
                    Cleanup();
                    return;
                }
                else
                {
                    // e.g. with DstWavCount 3, indexes 0 and 1 advance to the next track; at index
                    // 2 the generator starts and isExporting flips, so Cancel then targets the
                    // generator.
                    if (CurrentWavIndex < DstWavCount-1)
                    {
                        ++CurrentWavIndex;
                        // The next exporter's Ready state opens the file at this path.
                        DstFilePath = Path.Combine(dstFolderPath, baseName + "_" + CurrentWavIndex + ".WAV");
                        exporter[CurrentWavIndex].Start();
                    }
                    else
                    {
                        isExporting = false;
                        generator.Start();
                    }
                }
            }
            else
            {
                // After an abort, the remaining data chunks are dropped rather than written.
                if (isAborted)
                {
                    return;
                }

                // Each chunk is written at the offset and origin the exporter supplies, not simply
                // appended.
                ret = WriteToFileStream(
                    exporter[CurrentWavIndex].SeekOffset, exporter[CurrentWavIndex].SeekOrigin, exporter[CurrentWavIndex].DataSize, exporter[CurrentWavIndex].Data);

                if (JalletorMWare.IsOK(ret))
                {
                    if (exporter[CurrentWavIndex].TotalProgress != 0)
                    {
                        // Percentage of the current track, e.g. progress 30 of a total of 120
                        // gives 3000 / 120 = 25; a total of 0 leaves the previous value.
                        ProgressPerFile = (uint)((ulong)(exporter[CurrentWavIndex].CurrentProgress * 100) / exporter[CurrentWavIndex].TotalProgress);
                    }
                }
                else
                {
                    Error = ret;
                    isAborted = true;
                    ProgressPerFile = 100;
                    Task.Run(() =>
                    {
                        if (exporter[CurrentWavIndex] == null) return;
                        exporter[CurrentWavIndex].Cancel();
                    });
                }
                ProgressUpdated?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region DCFMovieImageSequenceGenerator Event listner
        /// <summary>
        /// Saves frames as the generator produces them; Completed ends the job through Cleanup, and
        /// any state other than Error, Ready or Completed carries a frame.
        /// </summary>
        private void Generator_ProgressUpdated(object sender, EventArgs e)
        {
            if (generator.State == VPPGenerateState.VPPGenerateState_Error)
            {
                Error = 2;
                isAborted = true;
                return;
            }
            else if (generator.State == VPPGenerateState.VPPGenerateState_Ready) //Ready
            {
                ProgressPerFile = 0;
                ProgressUpdated?.Invoke(this, EventArgs.Empty);
                return;
            }
            else if (generator.State == VPPGenerateState.VPPGenerateState_Completed)
            {
                Cleanup();
                return;
            }
            else
            {
                if (isAborted)
                {
                    return;
                }

                // CurrentProgress is treated as 1-based: e.g. with baseImageIndex 2 and
                // CurrentProgress 1, Progress becomes 2 and SaveFrame receives frame offset 0 from
                // the IN point.
                Progress = (uint)(baseImageIndex + generator.CurrentProgress - 1);
                var ret = SaveFrame(generator.CurrentProgress - 1, generator.ImageAccessor);
                if (JalletorMWare.IsError(ret))
                {
                    Error = ret;
                    isAborted = true;
                    Task.Run(() =>
                    {
                        if (generator == null) return;
                        generator.Cancel();
                    });
                }
                // Set to 100 whether or not the save succeeded, so the per-file bar always
                // finishes for each frame.
                ProgressPerFile = 100;
                ProgressUpdated?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Validates the arguments, builds the controller and list manager, reads every setting
        /// from the script and subscribes the controller events; any false return leaves Create to
        /// dispose the partial instance.
        /// </summary>
        private bool Initialize(
            string scriptPath,
            Form owner,
            IntPtr ihlHandle,
            UInt32 flags)
        {
            // A null script path or owner, or a zero handle, fails before anything is built.
            if (scriptPath == null) return false;
            if (owner == null) return false;
            if (ihlHandle == IntPtr.Zero) return false;

            this.scriptPath = scriptPath;
            this.owner = owner;

            movieController = new DCFMovieController();
            if (movieController == null) return false;
            {
                // The view is configured but not added to any form here; the controller runs in
                // preview-less mode.
                DCFMovieView movieView = new DCFMovieView();
                movieView.TabStop = false;
                movieView.BackColor = Color.FromArgb(64, 64, 64);
                movieView.Enabled = true;
                movieView.Location = new Point(0, 400);
                movieView.Size = new Size(100, 100);

                movieController.DebugLogMask = flags;
                movieController.IsPreviewLessMode = true;
                movieController.MovieView = movieView;
                movieController.AcceptRawMovieFile = true;
                movieController.Initialize();
                // The module handle is assigned after controller Initialize.
                movieController.IHLModuleHandle = ihlHandle;               
            }

            imageListManager = new DSFImageListManager();
            if (imageListManager == null) return false;
            {
                imageListManager.NotifyCompleteThumbnailList += ImageListManager_NotifyCompleteThumbnailList;
                imageListManager.NotifyReadyPropertyThumbnail += ImageListManager_NotifyReadyProperty;
                imageListManager.NotifyUpdateSortFilter += ImageListManager_NotifyUpdateSortFilter;
                imageListManager.Initialize();
            }

            DSFRawMovieToolScript script = null;
            // Settings after this point come from the parsed script; each required getter that
            // fails makes Initialize return false.
            UInt32 ret = DSFRawMovieToolScript.Create(scriptPath, out script);
            if (!JalletorMWare.IsOK(ret))
            {
                return false;
            }

            string filePathOut = string.Empty;
            ret = script.GetFilePath(out filePathOut);
            if (!JalletorMWare.IsOK(ret)) return false;
            SrcFilePath = filePathOut;

            recipe = null;
            ret = script.GetRecipe(out recipe);
            if (!JalletorMWare.IsOK(ret)) return false;

            // When the script carries no raw movie info, the default struct is used.
            rawMovieInfo = script.RawMovieInfo.GetValueOrDefault();

            movieController.IsUseViewingLUT = script.ViewingLUTStatus;
            movieController.ViewAssistMode = (DCFMovieController.ViewAssist)script.ViewAssistMode;

            ret = script.GetSaveImageResolution(out saveImageResolution);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveImageSizeUnit(out saveImageSizeUnit);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveJpegQuality(out this.saveJpegQuality);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveOutputFolder(out this.saveOutputFolder);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveOutputType(out this.saveOutputType);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveWithFixedAspect(out this.isSaveWithFixedAspect);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveWithICCProfile(out this.isSaveWithICCProfile);
            if (!JalletorMWare.IsOK(ret)) return false;
            ret = script.GetSaveExifInfoLevel(out this.saveExifInfoLevel);
            if (!JalletorMWare.IsOK(ret)) return false;
            // The output image size is optional: a failed read only disables resizing and does not
            // fail Initialize.
            ret = script.GetSaveOutputImageSize(out this.saveOutputImageSize);
            this.isSaveWithNewImageSize = JalletorMWare.IsOK(ret);

            // A point equal to frameCount is moved to the last frame index, e.g. frameCount 240
            // with OUT 240 becomes OUT 239.
            if (rawMovieInfo.pointIN == rawMovieInfo.frameCount)
            {
                rawMovieInfo.pointIN--;
            }
            if (rawMovieInfo.pointOUT == rawMovieInfo.frameCount)
            {
                rawMovieInfo.pointOUT--;
            }

            baseName = Path.GetFileNameWithoutExtension(SrcFilePath);
            // e.g. frameCount 1200 has four digits, giving "{0:D4}", so frame 7 is written as
            // "0007"; frameCount 99 gives "{0:D2}".
            filenameFormat = "{0:D" + rawMovieInfo.frameCount.ToString().Length + "}";

            // Controller events are subscribed only after every required script read has
            // succeeded.
            movieController.RequestCreateRawMovieParam += 
                MovieController_RequestCreateRawMovieParam;
            movieController.RequestReleaseRawMovieParam += 
                MovieController_RequestReleaseRawMovieParam;
            movieController.NotifyCanPlayChanged += 
                MovieController_NotifyCanPlayChanged;

            return true;
        }

        /// <summary>
        /// Returns at once; listing the script's thumbnails starts on a thread-pool task after a
        /// 100 ms delay, and the rest of the job runs from the resulting callbacks.
        /// </summary>
        public void Start()
        {
            Task.Run(async () =>
            {
                await Task.Delay(100);
                imageListManager.CreateThumbnailListWithPathAttribute(
                    scriptPath, JalletorPathAttribute.Tif8);
            });
        }

        /// <summary>
        /// Only the first call has any effect. It also sets isAborted, so Cleanup deletes the
        /// output folder, and it cancels whichever stage is active; before setup, the
        /// null-conditionals skip the cancel and the next callback sees isCanceled and runs
        /// Cleanup.
        /// </summary>
        public void Cancel()
        {
            if (isCanceled) return;
            isCanceled = true;

            isAborted = true;
            if (isExporting)
            {
                exporter?[CurrentWavIndex]?.Cancel();
            }
            else
            {
                generator?.Cancel();
            }
        }

        /// <summary>
        /// Posts the teardown to the owner's UI thread: it disposes the exporters and generator,
        /// deletes the partial folder when aborted, then sets IsCompleted and raises the final
        /// ProgressUpdated.
        /// </summary>
        private void Cleanup()
        {
            JALLETORUtility.BeginInvokeIfRequired(
                owner, () =>
                {
                    DisposeExporter();
                    if (generator != null)
                    {
                        generator.Dispose();
                        generator = null;
                    }

                    if (isAborted && dstFolderPath != null)
                    {
                        if (Directory.Exists(dstFolderPath))
                        {
                            try { Directory.Delete(dstFolderPath, true); }
                            catch { }
                        }
                    }

                    IsCompleted = true;
                    ProgressUpdated?.Invoke(this, EventArgs.Empty);
                });
        }

        /// <summary>
        /// Disposes every created exporter and nulls the array, so a repeated call does nothing.
        /// </summary>
        private void DisposeExporter()
        {
            if (exporter != null)
            {
                for (int i = 0; i < exporter.Length; i++)
                {
                    exporter[i]?.Dispose();
                }

                exporter = null;
            }
        }

        /// <summary>
        /// Seeks to the given position, then writes dataSize bytes from data; a zero-size chunk
        /// only seeks. The offset is passed to Seek as an int.
        /// </summary>
        private UInt32 WriteToFileStream(
          long offset, JalletorSeekOrigin origin, uint dataSize, IntPtr data)
        {
            UInt32 ret = 0;

            ret = fileStream.Seek((int)offset, origin);
            if (JalletorMWare.IsError(ret)) return ret;

            if (dataSize == 0)
                return 0;
            uint writtenSize = 0;
            ret = fileStream.Write(dataSize, data, out writtenSize);

            return ret;
        }

        #region Save RAW/Frames
        /// <summary>
        /// Writes one frame, as the type pairs returned for the output type, to files named by
        /// frame number; any error code returned here aborts the job in Generator_ProgressUpdated.
        /// </summary>
        private uint SaveFrame(
            long index,
            DCFMovieImageAccessor imageAccessor)
        {
            if (imageAccessor == null) return (uint)JalletorMWareErr.GENERATE_IMAGE;

            // e.g. IN 100, index 5 and format D4 give "0105", so the base path is clip_0105.JPG
            // before GetFilePathTypeArray fits it to the output type.
            string subName = string.Format(filenameFormat, (rawMovieInfo.pointIN + (ulong)index));
            string saveFullPath = Path.Combine(dstFolderPath, baseName + "_" + subName + ".JPG");

            // The output folder is checked for writability before any file is produced.
            if (!JALLETORUtility.CanWriteFile(JALLETORUtility.GetParentDirectoryPath(saveFullPath)))
                return (uint)JalletorMWareErr.NOT_WRITABLE;

            int[] start = new int[] { 0, 1, 2, 3, 4, 5, 6 };
            // The table maps the output type's integer value to the same value for 0 to 6; this
            // value selects the paths and types returned as parallel arrays, and each pair is
            // saved in turn.
            int ext = start[(int)saveOutputType];

            string[] dstFilePathArray = null;
            JalletorImageType[] imageTypeArray = null;
            DSFUtility.GetFilePathTypeArray(saveFullPath, ext, out dstFilePathArray, out imageTypeArray);
            string[] existFilePathArray = null;
            // Existing files are never overwritten: if any target already exists, the frame fails
            // with EXIST_FILE before anything is written.
            if (ExistsOverwriteFile(dstFilePathArray, out existFilePathArray))
            {
                return (uint)JalletorMWareErr.EXIST_FILE;
            }

            for (int i = 0; i < dstFilePathArray.Length; i++)
            {
                DstFilePath = dstFilePathArray[i];
                var imageType = imageTypeArray[i];

                // DPX is written by the generator from the accessor's RGB data, which is resized
                // first if the script asked for a size.
                if (imageType == JalletorImageType.Dpx)
                {
                    //DPX
                    ProgressPerFile = 0;
                    ProgressUpdated?.Invoke(this, EventArgs.Empty);

                    uint ret = 0;
                    DCFMovieRgbData rgbData = imageAccessor.RgbData;
                    if (rgbData == null) return (uint)JalletorMWareErr.COPY;

                    DCFMovieRgbData newRgbData = null;
                    // Resizing needs a size from the script with both dimensions positive; this
                    // path uses nearest-neighbor scaling and does not use isSaveWithFixedAspect.
                    if (isSaveWithNewImageSize && saveOutputImageSize.Height > 0 && saveOutputImageSize.Width > 0)
                    {
                        JalletorTargetImageType targetImageType = JalletorTargetImageType.RawRgb;
                        DSFImageObject resizedPreview = null;

                        DSFStream previewStream = DSFStream.CreateMemoryStreamWithData(rgbData.ImageBytes, rgbData.ImageLength);
                        if (previewStream == null) return (uint)JalletorMWareErr.OUT_OF_MEMORY;
                        Size size = new Size((int)rgbData.Width, (int)rgbData.Height);
                        DSFImageObject image = DSFImageObject.Create(targetImageType, previewStream, size, rgbData.BytesPerRow);
                        previewStream.Dispose();
                        if (image == null) return (uint)JalletorMWareErr.OUT_OF_MEMORY;

                        resizedPreview = image.Resize(saveOutputImageSize, JalletorScalingMethod.NearestNeighbor);
                        image.Dispose();
                        if (resizedPreview == null) return (uint)JalletorMWareErr.OUT_OF_MEMORY;
                     
                        // e.g. a width of 1920 gives a pitch of 1920 * 2 * 3 = 11520 bytes, and
                        // the stream holds pitch times height bytes.
                        int pitch = saveOutputImageSize.Width * 2 * 3;
                        DSFStream newStream = DSFStream.CreateEmptyMemoryStream((uint)(pitch * saveOutputImageSize.Height));
                        if (newStream == null) return (uint)JalletorMWareErr.OUT_OF_MEMORY;
                        ret = resizedPreview.WriteToStream(targetImageType, (uint)pitch, newStream);
                        resizedPreview.Dispose();
                        if (JalletorMWare.IsError(ret)) { newStream.Dispose(); return ret; }

                        // ImageInfo is disposed once the new RGB data has been created from it.
                        using (DCFMovieImageInfo imageInfo = rgbData.ImageInfo)
                        {
                            newRgbData = DCFMovieRgbData.Create((uint)saveOutputImageSize.Width, (uint)saveOutputImageSize.Height, newStream.Pointer, imageInfo);
                        }
                        newStream.Dispose();
                        if (newRgbData == null) return (uint)JalletorMWareErr.OUT_OF_MEMORY;

                        rgbData = newRgbData;
                    }

                    // ProgressPerFile 20 marks the preparation step as done before the file is
                    // written.
                    ProgressPerFile = 20;
                    ProgressUpdated?.Invoke(this, EventArgs.Empty);

                    var frameMetadata = imageAccessor.CreateFrameMetadata();
                    ret = generator.SaveAsDpx(rgbData.VppRgbData, frameMetadata, DstFilePath, index);
                    // Only the resized copy is disposed; the accessor's own RgbData is left
                    // untouched.
                    if (newRgbData != null)
                        newRgbData.Dispose();
                    frameMetadata.Dispose();
                    if (JalletorMWare.IsError(ret)) return ret;
                }
                else
                {
                    //Other Extension
                    using (var exifData = generator.ImageAccessor.CreateExifData())
                    {
                        IntPtr rgbdata = generator.ImageAccessor.VppRgbData;
                        uint ret = SaveRGBData(rgbdata, exifData.VppExifData, DstFilePath, imageType);
                        exifData.Dispose();
                        if (JalletorMWare.IsError(ret)) return ret;
                    }
                }
            }

            return 0;

        }

        /// <summary>
        /// Collects which of the target paths already exist and reports whether there is at least
        /// one.
        /// </summary>
        private bool ExistsOverwriteFile(string[] dstFilePathArray, out string[] existFilePathArray)
        {
            List<string> fileList = new List<string>();
            Array.ForEach(dstFilePathArray, f => { if (JALLETORUtility.FileExists(f)) fileList.Add(f); });
            existFilePathArray = fileList.ToArray();
            return (existFilePathArray.Length > 0);
        }

        /// <summary>
        /// Writes a batch script with the job's save settings to a temporary file, then runs a
        /// batch process from it on the given RGB and EXIF data, blocking until the process reports
        /// completion.
        /// </summary>
        public uint SaveRGBData(IntPtr vppRGBData, IntPtr vppExifData, string dstFilePath, JalletorImageType imageType)
        {
            uint err = 0;

            // Path.GetTempFileName creates an empty file in the system temp folder. Only its name
            // is reused, in the JALLETOR4 temp folder, where CreateNew requires that name to be free.
            string tempPath = Path.Combine(DSFUtility.GetJALLETOR4TempFolderPath(), Path.GetFileName(Path.GetTempFileName()));

            DSFBatchScript dscript = null;
            try
            {
                err = DSFBatchScript.Create(out dscript);
                if (JalletorMWare.IsError(err)) return err;

                // The source file and the recipe from the job script are added with the
                // destination path and type.
                err = dscript.AddFile(SrcFilePath, dstFilePath, imageType, recipe);
                if (JalletorMWare.IsError(err)) return err;

                err = dscript.SetJpegQuality((uint)saveJpegQuality);
                if (JalletorMWare.IsError(err)) return err;

                // Output size and fixed aspect are set only when the job script gave a size with
                // both dimensions positive.
                if (isSaveWithNewImageSize && saveOutputImageSize.Height > 0 && saveOutputImageSize.Width > 0)
                {
                    var outputimagesize = new JalletorSize
                    {
                        width = saveOutputImageSize.Width,
                        height = saveOutputImageSize.Height
                    };

                    err = dscript.SetOutputImageSize(outputimagesize);
                    if (JalletorMWare.IsError(err)) return err;

                    err = dscript.SetFixedAspect(isSaveWithFixedAspect ? 1 : 0);
                    if (JalletorMWare.IsError(err)) return err;
                }

                err = dscript.SetExifInfoLevel(saveExifInfoLevel);
                if (JalletorMWare.IsError(err)) return err;

                err = dscript.SetImageResolution((uint)saveImageResolution);
                if (JalletorMWare.IsError(err)) return err;

                err = dscript.SetICCProfile(isSaveWithICCProfile ? 1 : 0);
                if (JalletorMWare.IsError(err)) return err;

                // The CreateNew save fails if a file with the temporary name is already present in
                // that folder.
                err = dscript.SaveScriptFile(tempPath, JalletorFileCreateDisposition.CreateNew);
                if (JalletorMWare.IsError(err)) return err;
            }
            finally
            {
                dscript?.Dispose();
            }

            DSFBatchProcess process = null;
            try
            {
                err = DSFBatchProcess.Create(tempPath, out process);
                if (JalletorMWare.IsError(err)) return err;

                // RGB and EXIF data are handed over as native pointers, so the process works on
                // the frame already in memory.
                err = process.SetRgbData(vppRGBData);
                if (JalletorMWare.IsError(err)) return err;

                err = process.SetExifData(vppExifData);
                if (JalletorMWare.IsError(err)) return err;

                bool isCompleted = false;
                // On completion the callback keeps INSUFFICIENT_SPACE as is, maps any other error
                // to INCOMPLETE and leaves err unchanged on success.
                process.NotifyBatchCompleted += () =>
                {
                    isCompleted = true;
                    try
                    {
                        if (process.Error == (uint)JalletorMWareErr.INSUFFICIENT_SPACE)
                        {
                            err = process.Error;
                        }
                        else if (JalletorMWare.IsError(process.Error))
                        {
                            err = (uint)JalletorMWareErr.INCOMPLETE;
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        err = (uint)JalletorMWareErr.OUT_OF_MEMORY;
                    }
                };

                ProgressPerFile = 20;
                ProgressUpdated?.Invoke(this, EventArgs.Empty);

                // If Execute itself fails, the method returns at once without waiting.
                err = process.Execute(false);
                if (JalletorMWare.IsError(err)) return err;

                // Polls every 100 ms, blocking the calling thread until the completion callback
                // sets the flag.
                while (!isCompleted)
                {
                    Thread.Sleep(100);
                }
            }
            finally
            {
                process?.Dispose();
            }

            // Returns 0 on success, or the code set by the completion callback.
            return err;
        }
        #endregion
    }
}
