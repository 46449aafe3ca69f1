/*
 * Wraps a native WAV stream exporter handle. Create builds it from a controller, registers
 * Callback and runs Setup, which also yields PredictiveDataSize. After Start, the native side
 * calls Callback repeatedly, and each call copies state, error, data, seek position and progress
 * into the properties, then raises ProgressUpdated. isExecuting is set on the first-call state and
 * cleared once Stop has run on a worker task. Cancel and Dispose read it to decide whether the
 * native cancel is needed, and Dispose waits on it before releasing the handle.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dcf.Model
{
    public class DCFMovieWaveFileExporter : IDisposable
    {
        /// <summary>
        /// The delegate handed to native code is kept in this field so it stays reachable while the
        /// handle can still call it.
        /// </summary>
        VPP_FILE_STREAM_EXPORTER_CALLBACK callback;
        IntPtr exporter = IntPtr.Zero;
        bool isStarted = false;
        bool isExecuting = false;
        bool isCanceled = false;
        DateTime dateTime = DateTime.Now;
        ulong predictiveDataSize;
        public ulong PredictiveDataSize
        {
            get
            {
                return predictiveDataSize;
            }
        }

        /// <summary>
        /// Reads Error until the first callback arrives.
        /// </summary>
        public VPPGenerateState State { get; private set; } = VPPGenerateState.kVPPGenerateState_Error;
        public VPPError Error { get; private set; } 
        public uint DataSize { get; private set; }
        public IntPtr Data { get; private set; } = IntPtr.Zero;
        public JalletorSeekOrigin SeekOrigin { get; private set; }
        public long SeekOffset { get; private set; }
        public long CurrentProgress { get; private set; }
        public ulong TotalProgress { get; private set; }

        /// <summary>
        /// Returns null when the controller is zero or any setup step fails. A half-initialised
        /// exporter is disposed first, so a created handle is released.
        /// </summary>
        public static DCFMovieWaveFileExporter Create(IntPtr controller, ref VPPTime inTime, ref  VPPTime outTime, uint nAudioTrackIdx)
        {
            if (controller == IntPtr.Zero)
            {
                return null;
            }
            
            var exporter = new DCFMovieWaveFileExporter();
            if (exporter == null)
            {
                return null;
            }
            if (!exporter.Initialize(controller, ref inTime, ref outTime, nAudioTrackIdx))
            {
                exporter.Dispose();
                return null;
            }

            return exporter;
        }
        
        DCFMovieWaveFileExporter()
        {
        }

        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
       
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (exporter != IntPtr.Zero)
            {
                // Setting the flag first means a first-call callback arriving later still triggers
                // a cancel.
                this.isCanceled = true;
                if (isStarted)
                {
                    if (isExecuting)
                    {
                        VPPWavFileStreamExporter_Cancel(exporter);
                    }
                    // Polls at most 20 times at 100 ms, about two seconds. The release below
                    // proceeds even if execution has not ended.
                    int count = 0;
                    while(isExecuting && count < 20){
                        count++;
                        Thread.Sleep(100);
                    }
                }
                // The callback is cleared before release so the native side stops calling into
                // this object.
                VPPWavFileStreamExporter_ResetCallback(exporter);
                VPPWavFileStreamExporter_Release(exporter);
                exporter = IntPtr.Zero;
            }
            disposed = true;
        }

        ~DCFMovieWaveFileExporter()
        {
            Dispose(false);
        }

        public event EventHandler ProgressUpdated;

        bool Initialize(IntPtr controller, ref VPPTime inTime, ref VPPTime outTime, uint nAudioTrackIdx)
        {
            if (VPPController_CreateWavFileStreamExporterSpecifyTrack(controller, out exporter, nAudioTrackIdx) != VPPError.kVPPError_Success)
            {
                return false;
            }
            callback = Callback;
            var param = IntPtr.Zero;
            if (VPPWavFileStreamExporter_SetCallback(exporter, callback, param) != VPPError.kVPPError_Success)
            {
                return false;
            }
            if (VPPWavFileStreamExporter_Setup(exporter, ref inTime, ref outTime, out predictiveDataSize) != VPPError.kVPPError_Success)
            {
                return false;
            }
            return true;
        }

        #region public member methods
        public void Start()
        {
            if (isStarted)
            {
                return;
            }

            // On failure isStarted stays false, so Start may be called again. dateTime is reset so
            // callback timing logs measure from here.
            var err = VPPWavFileStreamExporter_Start(exporter);
            WriteLogForDebug(VPPDebugLogFlag.Callback,
                string.Format("VPPWavFileStreamExporter_Start,Call,{0}",err.ToString("x")));
            dateTime = DateTime.Now;

            if (err != VPPError.kVPPError_Success)
            {
                return;
            }

            isStarted = true;
        }

        public void Cancel()
        {
            if (isCanceled)
            {
                return;
            }
            this.isCanceled = true;
            // When execution has not begun, the flag alone suffices, because Callback's first-call
            // branch issues the native cancel.
            if (!isExecuting)
            {
                return;
            }
            VPPWavFileStreamExporter_Cancel(exporter);
        }
        #endregion
        #region callback

        void Callback(VPPGenerateState generateState, VPPError vppError, IntPtr dataRef, int whence, long offset, ulong wParam, long lParam, IntPtr pParam)
        {
            // Time since the previous log point, logged in milliseconds.
            var span = DateTime.Now - dateTime;
            WriteLogForDebug(VPPDebugLogFlag.Callback, 
                "FileStreamExporterCallback,IN," + generateState + ", err="+vppError.ToString("x") +", w="+ wParam + ", l="+lParam + ", ms="+ span.TotalMilliseconds);
            dateTime = DateTime.Now;

            this.State = generateState;
            this.Error = vppError;

            IntPtr data = IntPtr.Zero;
            // Data and DataSize change only when their queries succeed. Otherwise they keep the
            // values from the previous callback.
            var result = VPPData_GetDataBytes(dataRef, out data);
            if (result == VPPError.kVPPError_Success)
            {
                this.Data = data;
            }
            uint dataLength = 0;
            if (VPPData_GetDataLength(dataRef, out dataLength) == 0)
            {
                this.DataSize = dataLength;
            }
            // whence indexes this table: 0 gives SEEK_CUR, 1 gives SEEK_SET, 2 gives SEEK_END.
            JalletorSeekOrigin[] origins = { JalletorSeekOrigin.SEEK_CUR, JalletorSeekOrigin.SEEK_SET, JalletorSeekOrigin.SEEK_END };
            SeekOrigin = origins[whence];
            SeekOffset = offset;
            // lParam carries the current progress and wParam the total.
            CurrentProgress = lParam;
            TotalProgress = wParam;
            // Subscribers run synchronously on the callback thread. They see this chunk's values
            // before the state-specific handling below.
            ProgressUpdated?.Invoke(this, EventArgs.Empty);
            if (generateState == VPPGenerateState.kVPPGenerateState_FirstCall)
            {
                isExecuting = true;
                if (isCanceled)
                {
                    // A cancel requested before execution began is issued now, on a worker task
                    // rather than inside the callback.
                    _ = Task.Run(() => { VPPWavFileStreamExporter_Cancel(exporter); });
                }
            }
            else if (generateState == VPPGenerateState.kVPPGenerateState_Stop)
            {
                // isExecuting is cleared only after Stop returns, and Dispose's wait loop polls
                // for that.
                _ = Task.Run(() => { VPPWavFileStreamExporter_Stop(exporter); isExecuting = false; });
            }
            span = DateTime.Now - dateTime;
            WriteLogForDebug(VPPDebugLogFlag.Callback,"FileStreamExporterCallback,OUT, ms=" + span.TotalMilliseconds);
            dateTime = DateTime.Now;
        }
        #endregion
    }
}
