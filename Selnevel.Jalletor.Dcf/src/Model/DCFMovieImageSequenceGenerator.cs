/*
 * Drives a native image-sequence generator for the span from inTime to outTime and writes DPX
 * frame files to disk. Create builds the native image info, the generator and its callback, then
 * runs Setup; if any step fails it returns null and releases whatever was already made. Start
 * begins generation, and the native side then reports back through Callback. Callback updates the
 * public state properties, raises ProgressUpdated and tracks isExecuting. Cancel, Dispose and
 * Callback share the isCanceled and isExecuting flags, so a cancel requested before the Execute
 * state arrives is still sent once it does.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Selnevel.Jalletor.Dcf.Utility.VPP;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Stream;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dcf.Model
{
    public class DCFMovieImageSequenceGenerator : IDisposable
    {
        /// <summary>
        /// Last error code passed in by the native callback; it keeps its default value until the
        /// first callback.
        /// </summary>
        public VPPError Error { get; private set; }

        /// <summary>
        /// Starts as the Error state, so a generator that has not reported anything yet does not
        /// look as if it were running or finished.
        /// </summary>
        public VPPGenerateState State { get; private set; } = VPPGenerateState.kVPPGenerateState_Error;

        /// <summary>
        /// Replaced with a new wrapper on every callback, built from the accessor handle that the
        /// native side passes in.
        /// </summary>
        public DCFMovieImageAccessor ImageAccessor { get; private set; } = null;
        /// <summary>
        /// CurrentProgress comes from the callback's lParam and TotalProgress from its wParam.
        /// </summary>
        public long CurrentProgress { get; private set; } = 0;
        public ulong TotalProgress { get; private set; } = 0;


        /// <summary>
        /// Held in a field so that the delegate handed to native code stays reachable and is not
        /// garbage-collected while the generator can still call it.
        /// </summary>
        private VPPKit.VPP_IMAGE_SEQUENCE_GENERATOR_CALLBACK callback = null;
        private IntPtr imageSequenceGenerator = IntPtr.Zero;
        /// <summary>
        /// Created only for DPX output, and released before the sequence generator it was made
        /// from.
        /// </summary>
        private IntPtr dpxFrameDataGenerator = IntPtr.Zero;
        /// <summary>
        /// isStarted is set only after a successful native Start. isExecuting is set by the Execute
        /// callback and cleared after Stop. isCanceled records a cancel request even before
        /// execution begins.
        /// </summary>
        private bool isStarted = false;
        private bool isExecuting = false;
        private bool isCanceled = false;
        /// <summary>
        /// Frame position passed to the DPX writer. It is incremented before each use, so the first
        /// saved frame gets position 1.
        /// </summary>
        private uint dpxPosition = 0;

        private bool disposed = false;
        /// <summary>
        /// Time of the last Start or callback; it is used only for the elapsed-millisecond figures
        /// in the debug log.
        /// </summary>
        private DateTime dateTime = DateTime.Now;

        /// <summary>
        /// Returns null when controller is zero or when any Initialize step fails. In the failure
        /// case, Dispose releases the native objects that were already created.
        /// </summary>
        public static DCFMovieImageSequenceGenerator Create(IntPtr factory, IntPtr controller, IntPtr ihlRef, JalletorImageType imageType, ref VPPTime inTime, ref VPPTime outTime)
        {
            if (controller == IntPtr.Zero)
            {
                return null;
            }
            var ret = new DCFMovieImageSequenceGenerator();
            var isOk = ret.Initialize(factory, controller, ihlRef, imageType, ref inTime, ref outTime);
            if (!isOk)
            {
                ret.Dispose();
                return null;
            }
            return ret;
        }

        private DCFMovieImageSequenceGenerator()
        {
        }

        /// <summary>IDisposableの実装</summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cancels any running generation and waits for it to stop. It then detaches the callback
        /// and releases the DPX generator and the sequence generator, in that order.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            //
            if (this.imageSequenceGenerator != IntPtr.Zero)
            {
                //Cancel
                this.isCanceled = true;
                // isCanceled is set first, so a callback that reaches the Execute state during
                // this wait sends its own cancel.
                if (this.isStarted)
                {
                    if (this.isExecuting)
                    {
                        VPPKit.VPPImageSequenceGenerator_Cancel(this.imageSequenceGenerator);
                    }
                    //Wait for callback kVPPGenerateState_Stop
                    var waitCount = 0;
                    // Waits at most 20 × 100 ms = 2 seconds for the Stop callback's task to clear
                    // isExecuting, then carries on either way.
                    while (this.isExecuting && waitCount < 20)
                    {
                        waitCount++;
                        Thread.Sleep(100);
                    }
                }
                // The callback is detached before the release so the native side cannot call into
                // this object after its handles are gone.
                VPPKit.VPPImageSequenceGenerator_ResetCallback(this.imageSequenceGenerator);
                //
                if (this.dpxFrameDataGenerator != IntPtr.Zero)
                {
                    VPPKit.VPPDPXFrameDataGenerator_Release(this.dpxFrameDataGenerator);
                    this.dpxFrameDataGenerator = IntPtr.Zero;
                }
                VPPKit.VPPImageSequenceGenerator_Release(this.imageSequenceGenerator);
                this.imageSequenceGenerator = IntPtr.Zero;
            }
            //
            this.disposed = true;
        }

        ~DCFMovieImageSequenceGenerator()
        {
            this.Dispose(false);
        }

        public event EventHandler ProgressUpdated;

        /// <summary>初期化</summary>
        private bool Initialize(IntPtr factory, IntPtr controller, IntPtr ihlRef, JalletorImageType imageType, ref VPPTime inTime, ref VPPTime outTime)
        {
            //
            VPPUseFileType fileType = VPPUseFileType.Unknown;
            // Image types not listed here leave fileType as Unknown, and that value is passed to
            // the factory unchanged.
            switch (imageType)
            {
                case JalletorImageType.JPEG:
                    fileType = VPPUseFileType.JPEG;
                    break;
                case JalletorImageType.TIFF_8bit:
                    fileType = VPPUseFileType.TIFF_8bit;
                    break;
                case JalletorImageType.TIFF_16bit:
                    fileType = VPPUseFileType.TIFF_16bit;
                    break;
                case JalletorImageType.HEIF:
                    fileType = VPPUseFileType.HEIF;
                    break;
                case JalletorImageType.DPX:
                    fileType = VPPUseFileType.DPX;
                    break;
            }

            //
            IntPtr imageInfo = IntPtr.Zero;
            var vppError = (VPPError)VPPKit.VPPFactory_CreateImageInfo(factory, fileType, out imageInfo);
            if (vppError != VPPError.kVPPError_NoError)
            {
                // Nothing native has been created yet at this point, so returning false leaves
                // nothing to release.
                return false;
            }
            //
            try
            {
                // The image info is needed only to create the generator. The finally block
                // releases it whether or not creation succeeded.
                vppError = (VPPError)VPPKit.VPPController_CreateImageSequenceGeneratorWithImageInfo(controller, ihlRef, imageInfo, out this.imageSequenceGenerator);
            }
            finally
            {
                VPPKit.VPPImageInfo_Release(imageInfo);
            }
            if (vppError != VPPError.kVPPError_NoError)
            {
                return false;
            }

            // set Callback
            this.callback = new VPPKit.VPP_IMAGE_SEQUENCE_GENERATOR_CALLBACK(this.Callback);
            // A zero user parameter is passed because the callback reaches this instance through
            // the bound delegate.
            IntPtr param = IntPtr.Zero;
            vppError = (VPPError)VPPKit.VPPImageSequenceGenerator_SetCallback(this.imageSequenceGenerator, this.callback, param);
            if (vppError != VPPError.kVPPError_NoError)
            {
                return false;
            }

            //
            vppError = (VPPError)VPPKit.VPPImageSequenceGenerator_Setup(this.imageSequenceGenerator, ref inTime, ref outTime);
            // The time range is fixed here, before Start; any failure makes Create return null.
            if (vppError != VPPError.kVPPError_NoError)
            {
                return false;
            }

            // Only DPX output needs a frame-data generator; for every other type
            // dpxFrameDataGenerator stays zero.
            if (fileType == VPPUseFileType.DPX)
            {
                //
                string productName = "Digital Photo Professional";
                vppError = (VPPError)VPPKit.VPPImageSequenceGenerator_CreateDPXFrameDataGenerator(this.imageSequenceGenerator, productName, out this.dpxFrameDataGenerator);
                if (vppError != VPPError.kVPPError_NoError)
                {
                    return false;
                }
            }

            //
            return true;
        }

        /// <summary>
        /// A second call after a successful Start does nothing. After a failed native Start,
        /// isStarted stays false, so a later call tries again.
        /// </summary>
        public void Start()
        {
            if (this.isStarted == true)
            {
                return;
            }
            var vppError = VPPKit.VPPImageSequenceGenerator_Start(this.imageSequenceGenerator);
            VPPKit.WriteLogForDebug(VPPDebugLogFlag.Callback, "VPPImageSequenceGenerator_Start,Call," + vppError.ToString("x"));
            // The timer is reset so the first callback's log line shows the time elapsed since
            // Start.
            this.dateTime = DateTime.Now;
            if (vppError != VPPError.kVPPError_NoError)
            {
                return;
            }
            this.isStarted = true;
        }

        /// <summary>
        /// If generation is not executing yet, only the flag is set. Callback sends the native
        /// cancel once the Execute state arrives.
        /// </summary>
        public void Cancel()
        {
            if (this.isCanceled == true)
            {
                return;
            }
            this.isCanceled = true;
            if (this.isExecuting == false)
            {
                return;
            }
            VPPKit.VPPImageSequenceGenerator_Cancel(this.imageSequenceGenerator);
        }

        /// <summary>
        /// Builds a DPX file image from the RGB data and frame metadata using the DPX frame-data
        /// generator, then writes its bytes to dstFilePath. Returns DCF_E_VPP if a native call
        /// fails, the SaveBytes error if writing fails, and DSF_S_NoError otherwise.
        /// </summary>
        public uint SaveAsDpx(IntPtr vppRgbData, DCFMovieFrameMetadata frameMetadata, string dstFilePath, long index)
        {
            // Incremented even when the rest of the method fails, so the frames after a failed one
            // skip a position number.
            this.dpxPosition++;
            //
            var filename = Path.GetFileName(dstFilePath);
            IntPtr vppFrameFileData = IntPtr.Zero;
            var vppError = (VPPError)VPPKit.VPPDPXFrameDataGenerator_CreateFrameFileData(
                this.dpxFrameDataGenerator, vppRgbData, frameMetadata.VppFrameMetadata, filename, this.dpxPosition, out vppFrameFileData);
            if (vppError != VPPError.kVPPError_NoError)
            {
                return (uint)JalletorError.DCF_E_VPP;
            }
            //
            try
            {
                IntPtr bytes = IntPtr.Zero;
                ulong length = 0;
                //
                vppError = (VPPError)VPPKit.VPPFrameFileData_GetData(vppFrameFileData, out bytes, out length);
                if (vppError != VPPError.kVPPError_NoError)
                {
                    return (uint)JalletorError.DCF_E_VPP;
                }
                //
                uint jalletorResult = this.SaveBytes(bytes, length, dstFilePath);
                if (IsError(jalletorResult))
                {
                    return jalletorResult;
                }
            }
            finally
            {
                // Once the frame file data exists, it is released on every path, including when
                // saving fails.
                if (vppFrameFileData != IntPtr.Zero)
                {
                    VPPKit.VPPFrameFileData_Release(vppFrameFileData);
                }
            }
            return (uint)JalletorError.DSF_S_NoError;
        }

        private uint SaveBytes(IntPtr bytes, ulong length, string dstFilePath)
        {
            // Free space is checked only when the path has a drive root that reports ready.
            // Otherwise the write goes ahead and any error comes from the stream.
            DriveInfo driveInfo = null;
            try
            {
                // For example, C:\out\f.dpx gives the root C:\. A relative path gives an empty
                // root, and the ArgumentException that DriveInfo throws for it is caught below.
                driveInfo = new DriveInfo(Path.GetPathRoot(dstFilePath));
            }
            catch (ArgumentException)
            {
                driveInfo = null;
            }
            if (driveInfo != null && driveInfo.IsReady)
            {
                //Not Misguide: AvailableFreeSpace means ValidFreeSpace
                if (driveInfo.AvailableFreeSpace < (long)length)
                    return (uint)JalletorError.DCF_E_NARROW;
            }

            //
            var stream = DSFStream.CreateFileStream(dstFilePath, JalletorFileCreateDisposition.CreateNew, JalletorAccess.Write);
            if (stream == null)
            {
                return (uint)JalletorError.DCF_E_OUTOFMEMORY;
            }
            // The finally block closes and disposes the stream on every path, including when Open
            // fails.
            try
            {
                //
                uint ret = stream.Open();
                if(IsError(ret))
                {
                    return ret;
                }
                //
                uint actualLength = 0;
                ret = stream.Write((uint)length, bytes, out actualLength);
                if (IsError(ret))
                {
                    return ret;
                }
            }
            finally
            {
                //
                stream.Close();
                stream.Dispose();
            }
            return (uint)JalletorError.DSF_S_NoError;
        }

        /// <summary>
        /// Called by the native generator for each state change or progress step, on whatever
        /// thread the native side uses. It copies the reported values into the public properties,
        /// raises ProgressUpdated synchronously on that same thread, and then acts on the Execute
        /// and Stop states.
        /// </summary>
        private void Callback(VPPGenerateState generateState, VPPError vppError, IntPtr imageAccessorRef, ulong wParam, long lParam, IntPtr pParam)
        {
            // Logs the milliseconds since the previous callback or since Start. The timer is then
            // reset so the OUT line shows how long this callback itself took.
            var sts = DateTime.Now - dateTime;
            VPPKit.WriteLogForDebug(VPPDebugLogFlag.Callback, "ImageSequenceGeneratorCallback,IN,"+generateState+ ", err=" + vppError.ToString("x") + ", w=" + wParam+ ", l="+lParam+", ms="+sts.TotalMilliseconds);
            this.dateTime = DateTime.Now;
            //
            this.State = generateState;
            this.Error = vppError;
            this.ImageAccessor = DCFMovieImageAccessor.Create(imageAccessorRef);
            this.CurrentProgress = lParam;
            this.TotalProgress = wParam;
            //
            this.ProgressUpdated?.Invoke(this, EventArgs.Empty);
            //
            switch (generateState)
            {
                // A cancel requested before execution began is sent now, on a thread-pool task
                // rather than inside the callback.
                case VPPGenerateState.kVPPGenerateState_Execute:
                    this.isExecuting = true;
                    if (this.isCanceled == true)
                    {
                        Task.Run(() => { VPPKit.VPPImageSequenceGenerator_Cancel(this.imageSequenceGenerator); });
                    }
                    break;
                case VPPGenerateState.kVPPGenerateState_Stop:
                    // Stop runs on a thread-pool task, and isExecuting is cleared only after Stop
                    // returns. That cleared flag is what the wait loop in Dispose watches for.
                    Task.Run(() =>
                    {
                        VPPKit.VPPImageSequenceGenerator_Stop(this.imageSequenceGenerator);
                        this.isExecuting = false;
                    });
                    break;
                default:
                    //Not to do
                    break;
            }
            sts = DateTime.Now - dateTime;
            VPPKit.WriteLogForDebug(VPPDebugLogFlag.Callback, "ImageSequenceGeneratorCallback,OUT, ms=" + sts.TotalMilliseconds);

            this.dateTime = DateTime.Now;
        }
    }
}
