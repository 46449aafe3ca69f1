/*
 * Wraps a native RAW-processing library through P/Invoke so a WPF view can edit one image's recipe
 * and show previews of it. Initialize loads a script file, copies its recipe into the library's
 * system recipe, reads display preferences and colour profiles from it, and opens a process handle
 * in _process. The recipe properties and the three Revert methods read and write through that
 * handle, so they work only after Initialize and before Terminate. PrepareImage asks for a
 * preview, and the result arrives either straight from the call or later through a DirectDraw
 * object event. _UpdateImageSource turns it into a frozen WPF bitmap and publishes it through
 * PropertyChanged, while progress callbacks drive StatusBarProgress, IsProgressing and
 * IsInitialized.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Imaging;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    /// <summary>
    /// DPRAWProcess class
    /// </summary>
    public class DPRAWProcess : INotifyPropertyChanged
    {
        /// <summary>
        /// Values passed as the inParam argument of native property calls. The code turns them into
        /// an int with GetHashCode, which for an int-based enum returns the numeric value, so
        /// NotSendImageChanged goes out as 4.
        /// </summary>
        internal enum JalletorSetPropParam
        {
            NotSendImageChanged = 4,
        };

        /// <summary>
        /// P/Invoke declarations for JalletorMWare.dll, all using StdCall. Every function returns a
        /// uint status, and the callers in this class treat 0 as success. Handles the library hands
        /// out are given back with JalletorMWRelease.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// Paired with JalletorMWTerminate. Initialize calls this one and Terminate calls the
            /// other.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWInitialize", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWInitialize();
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWTerminate", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWTerminate();

            /// <summary>
            /// Reference counting for native objects. _UpdateImageSource retains an image before
            /// handing it to the dispatcher and releases it once the deferred work is done.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWRetain", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWRetain(IntPtr inRef);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWRelease", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWRelease(IntPtr inRef);

            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateThumbnailProcess", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateThumbnailProcess([In] IntPtr inFolderPath,
                [In] JalletorPathAttribute inAttribute, [In] JalletorObjectEventHandler inObjectEventHandler,
                [In] IntPtr inProcessContext, out IntPtr outHandle);

            /// <summary>
            /// Creates an empty recipe object, which JalletorMWGetSystemRecipe then fills from the
            /// script in _LoadContentsOfURL.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateRecipe", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateRecipe(out IntPtr outRecipe);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWGetSystemRecipe", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWGetSystemRecipe([In] IntPtr inRef, [In] IntPtr outRecipe);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWSetSystemRecipe", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWSetSystemRecipe([In] IntPtr inRef, [In] IntPtr inRecipe);

            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateDevelopProcess", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateDevelopProcess([In] IntPtr inFileName, [In] JalletorBatchProgressCallback inCallback,
                [In] IntPtr inCallbackContext, out IntPtr outDevelopProcessHandle);
            /// <summary>
            /// The caller supplies both the output buffer and its byte size. The generic helpers
            /// below allocate a buffer of Marshal.SizeOf(T), and the string helper allocates 512
            /// bytes.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWGetPropertyDataWithID", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWGetPropertyDataWithID(IntPtr inRef, ulong inID, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWProcessImage", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWProcessImage([In] IntPtr inDevelopProcessHandle, [In] JalletorImageSource inImageSource,
                [In] JalletorRect inSrcRect, [In] JalletorSize inDstSize, out IntPtr outImage);
            /// <summary>
            /// Fills the width, height, component depth and component count that
            /// _CreateBitmapFromJalletorImage uses to size its pixel buffer.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWGetImageInfo", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWGetImageInfo([In] IntPtr inImageRef, out JalletorImageInfo outImageInfo);
            /// <summary>
            /// Writes the image's pixels into a stream using the given bytes per line, which must
            /// match the stride the managed side later reads back.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWWriteImageToStream", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWWriteImageToStream([In] IntPtr inImageRef, [In] JalletorTargetImageType inImageType,
                [In] uint inBytesPerLine, [In] IntPtr outStream);
            /// <summary>
            /// Wraps caller memory as a stream, so that memory has to stay pinned until the stream
            /// is released, as the fixed block in _CreateBitmapFromJalletorImage does.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateMemoryStreamFromPointer", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateMemoryStreamFromPointer([In] IntPtr inUserBuffer,
                [In] uint inBufferSize, out IntPtr outStream);
            /// <summary>
            /// A snapshot carries the preview parameters set in _RequestImage, and
            /// _HandleObjectEvent reads them back from inSnapshot.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateProcessSnapshot", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateProcessSnapshot([In] IntPtr inProcessHandle, [In] ulong inID, out IntPtr outSnapshot);

            // For set property data with a object. -- Only for 4.x managed code. Do not exposes outside.
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWSetPropertyDataWithID", CallingConvention = CallingConvention.StdCall)]
            internal static extern uint SetPropertyDataWithID(IntPtr inRef, ulong inID, uint inPropertyID,
                int inParam, int inPropertySize, [In][MarshalAs(UnmanagedType.AsAny)] object inPropertyData);

            // For set property data with no built-in marshalling. -- Only for 4.x managed code. Do not exposes outside.
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWSetPropertyDataWithID", CallingConvention = CallingConvention.StdCall)]
            internal static extern uint JalletorMWSetPropertyDataWithID(IntPtr inRef, ulong inID, uint inPropertyID,
                int inParam, int inPropertySize, IntPtr inPropertyData);

            /// <summary>
            /// Used only to scale the first fit-on-window image to the crop size when
            /// ActualPixelsImageSource is built. The method argument is passed as 0.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWResizeImage", CallingConvention = CallingConvention.StdCall)]
            internal static extern uint JalletorMWResizeImage(IntPtr inImage, [In] JalletorSize inTargetSize, [In] int inMethod, out IntPtr outImage);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCalculateImageFitRect", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCalculateImageFitRect([In] JalletorSize inViewSize,
                [In] JalletorSize inImageSize, out JalletorRect outImageRect, ref double outImageRatio);

            /// <summary>
            /// Opens the script file that JalletorMWDeserialize then reads into the script object.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateFileStream", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateFileStream([In] IntPtr inFileName,
                [In] JalletorFileCreateDisposition inCreateDisposition, [In] JalletorAccess inDesiredAccess, out IntPtr outStream);
            /// <summary>
            /// Fills an object that already exists, the second argument, from the stream rather
            /// than creating a new one.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWDeserialize", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWDeserialize([In] IntPtr inStream, [In] IntPtr outRef);

            /// <summary>
            /// Called with a zero thumbnail process, which gives an empty script object that
            /// Deserialize fills.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateDPRAWToolScript", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateDPRAWToolScript([In] IntPtr inThumbnailProcess, out IntPtr outDPRAWToolScript);
            /// <summary>
            /// The two delegates passed here are kept referenced by the _objectEventHandler and
            /// _batchProgressCallback fields. That keeps the garbage collector from reclaiming them
            /// while native code can still call back.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateDPRAWToolProcess", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateDPRAWToolProcess([In] IntPtr inScriptFilepath, [In] JalletorObjectEventHandler inObjectEventHandler, [In] IntPtr inProcessContext,
                [In] JalletorBatchProgressCallback inProgressCallback, [In] IntPtr inProcessContextForProgressCallback, out IntPtr outDPRAWToolHandle);
            /// <summary>
            /// Asks for a preview of the given area. An image returned in outImage is handled at
            /// once by _RequestImage.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWProcessDPRAWToolImageEx", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWProcessDPRAWToolImageEx([In] IntPtr inDPRAWToolHandle,
                [In] JalletorPreviewRatio inPreviewRatio, [In] JalletorSize inFullViewSizeInRatio,
                [In] JalletorRect inSrcRectInRatio,
                [In] JalletorPreviewProcessAction inAction, [In] int inParam, [In] IntPtr inTaskContext,
                [In] IntPtr inSnapshot, out IntPtr outImage);
            /// <summary>
            /// CommitDPRAWRecipe uses this to write the edited recipe back to the same path it was
            /// loaded from.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateDPRAWToolResultScriptfile", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateDPRAWToolResultScriptfile([In] IntPtr inDPRAWToolHandle, [In] IntPtr inResultScriptFilepath);

            /// <summary>
            /// Reads the enable state of a property. The bool recipe properties treat any state
            /// other than Disable as true.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWGetPropertyStateWithID", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWGetPropertyStateWithID(IntPtr inRef, ulong inThumbnailID,
                uint inPropertyID, out JalletorState outPropertyState);
            /// <summary>
            /// Sets a property's enable state. Its inParam carries either 0 or
            /// JalletorSetPropParam.NotSendImageChanged.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWSetPropertyStateWithIDEx", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWSetPropertyStateWithIDEx(IntPtr inRef, ulong inThumbnailID,
                uint inPropertyID, [In] int inParam, JalletorState inPropertyState);

            /// <summary>
            /// Changes the image in place, as the io prefix suggests.
            /// _CreateBitmapFromJalletorImage calls it after any simulation profile.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWApplyMonitorProfile", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWApplyMonitorProfile([In] IntPtr ioImageRef, [In] JalletorRenderingIntent inRenderingIntent, [In] IntPtr path);
            
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWApplySimulationProfile", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWApplySimulationProfile([In] IntPtr ioImageRef, [In] JalletorRenderingIntent inRenderingIntent, [In] IntPtr path);
            
            /// <summary>
            /// Reverts the properties whose IDs are listed in a number array built with the two
            /// functions below.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWRevertRecipeItemsToCapturedEx", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWRevertRecipeItemsToCapturedEx([In] IntPtr inProcessRef, [In] ulong inThumbnailID, [In] IntPtr inPropertyIDArray, [In] int inParam);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWCreateNumberArray", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWCreateNumberArray(out IntPtr outArray);
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWAddNumberArrayItem", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWAddNumberArrayItem([In] IntPtr inArray, [In] int inValue);
            /// <summary>
            /// Terminate calls this before releasing _process, so the native side stops calling the
            /// handlers first.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWClearProcessEventHandler", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWClearProcessEventHandler([In] IntPtr inHandle);

            /// <summary>
            /// Sets a library-wide property. Marshalling goes through AsAny, so Initialize can pass
            /// a boxed uint together with its size.
            /// </summary>
            [DllImport("JalletorMWare.dll", EntryPoint = "JalletorMWSetSystemPropertyData", CallingConvention = CallingConvention.StdCall)]
            public static extern uint JalletorMWSetSystemPropertyData(JalletorSystemPropertyID inPropertyID,
                int inParam, int inPropertySize, [In][MarshalAs(UnmanagedType.AsAny)] object inPropertyData);
        }

        #region Constructor

        /// <summary>
        /// Does nothing on its own. Initialize must succeed before any native-backed property or
        /// method can do useful work.
        /// </summary>
        public DPRAWProcess() : base()
        {
        }

        #endregion

        #region Private member

        /// <summary>
        /// Set only when a load succeeds, so CommitDPRAWRecipe writes nothing after a failed or
        /// missing Initialize.
        /// </summary>
        private string _scriptPath = null;
        
        /// <summary>
        /// Filled from CameraOutputSize once the tool process has been created.
        /// </summary>
        private JalletorSize _fullSize = new JalletorSize();
        /// <summary>
        /// The crop rectangle of the camera output. Its size becomes ImageSize and is the target
        /// size used to build ActualPixelsImageSource.
        /// </summary>
        private JalletorRect _cropRect = new JalletorRect();
        /// <summary>
        /// The paths and rendering intents from here down to _monitorProfilePath are read from the
        /// script during loading. _CreateBitmapFromJalletorImage treats a null or empty path as
        /// "apply no profile".
        /// </summary>
        private string _printProfilePath;
        private JalletorRenderingIntent _printProfileRenderingIntent;
        private string _CMYKProfilePath;
        private JalletorRenderingIntent _CMYKProfileRenderingIntent;
        /// <summary>
        /// Decides whether the CMYK profile, the printer profile or neither is simulated on each
        /// preview.
        /// </summary>
        private JalletorPrintProofMode _printProofMode;
        private string _monitorProfilePath;

        /// <summary>
        /// Stored only, and never passed to the native side.
        /// </summary>
        private int _ZoomMode;
        /// <summary>
        /// The three fields here are changed only by _HandleBatchProgress, through their notifying
        /// setters.
        /// </summary>
        private uint _statusBarProgress = 0;
        private bool _isProgressing = false;
        private bool _isInitialized = false;
        private WriteableBitmap _actualPixelsImageSource = null;
        private BitmapSource _fitOnWindowImageSource = null;
        private bool _DPBoBorderState;      // DPBo border is showned or not
        private bool _DPGoBorderState = false;      // DPGo border is showned or not
        /// <summary>
        /// Native tool-process handle. It stays zero until _LoadContentsOfURL creates it and goes
        /// back to zero in Terminate, and every recipe property passes it as inRef.
        /// </summary>
        private IntPtr _process = IntPtr.Zero;

        #endregion

        #region Property
        /// <summary>
        /// Plain storage that raises no change notification.
        /// </summary>
        public int ZoomMode
        {
            get
            {
                return _ZoomMode;
            }
            set
            {
                _ZoomMode = value;
            }
        }

        /// <summary>
        /// The getter reads the enable state of DPFoShift and returns true only when the call
        /// succeeds and the state is not Disable. The setter sets the state of both DPFoShift and
        /// DPFoStrength. Only the second of those calls passes 0 as inParam; the first passes
        /// NotSendImageChanged.
        /// </summary>
        public bool DPFoState
        {
            get
            {
                JalletorState state = JalletorState.Disable;
                uint err = NativeMethods.JalletorMWGetPropertyStateWithID(_process, 0, (uint)JalletorPropertyID.DPFoShift, out state);
                return (0 == err) && (JalletorState.Disable != state);
            }
            set
            {
                JalletorState state = JalletorState.Disable;
                if (value == true)
                {
                    state = JalletorState.Enable;
                }
                // Set DPFo State
                NativeMethods.JalletorMWSetPropertyStateWithIDEx(_process, 0, (uint)JalletorPropertyID.DPFoShift, 
                    (JalletorSetPropParam.NotSendImageChanged).GetHashCode(), state);
                // Set DPFo Enable
                NativeMethods.JalletorMWSetPropertyStateWithIDEx(_process, 0, (uint)JalletorPropertyID.DPFoStrength, 
                    0, state);
            }
        }

        /// <summary>
        /// The getter returns 0.0 when the read fails, so a failed read looks the same as a stored
        /// 0. The setter rounds down with Math.Floor, so 12.9 is stored as 12 and -0.5 as -1, and
        /// it ignores the native status.
        /// </summary>
        public double DPFoShift
        {
            get
            {
                double dpFoShift = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.DPFoShift, 0, out dpFoShift);
                if (0 != err)
                {
                    dpFoShift = 0.0;
                }
                return dpFoShift;
            }
            set
            {
                double dpFoShift = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.DPFoShift, 0, dpFoShift);
            }
        }

        /// <summary>
        /// Follows the same pattern as DPFoShift: it reads 0.0 on failure and stores the floored
        /// value.
        /// </summary>
        public double DPFoStrength
        {
            get
            {
                double dpFoStrength = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.DPFoStrength, 0, out dpFoStrength);
                if (0 != err)
                {
                    dpFoStrength = 0.0;
                }
                return dpFoStrength;
            }
            set
            {
                double dpFoStrength = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.DPFoStrength, 0, dpFoStrength);
            }
        }

        /// <summary>
        /// The state is read from DPBoProcRect. The setter sets DPBoProcRect with
        /// NotSendImageChanged and then DPBoViewPoint with 0.
        /// </summary>
        public bool DPBoState
        {
            get
            {
                JalletorState state = JalletorState.Disable;
                uint err = NativeMethods.JalletorMWGetPropertyStateWithID(_process, 0, (uint)JalletorPropertyID.DPBoProcRect, out state);
                return (0 == err) && (JalletorState.Disable != state);
            }
            set
            {
                JalletorState state = JalletorState.Disable;
                if (value == true)
                {
                    state = JalletorState.Enable;
                }
                // Set DPBo State
                NativeMethods.JalletorMWSetPropertyStateWithIDEx(_process, 0, (uint)JalletorPropertyID.DPBoProcRect,
                    (JalletorSetPropParam.NotSendImageChanged).GetHashCode(), state);
                // Set DPBo Enable
                NativeMethods.JalletorMWSetPropertyStateWithIDEx(_process, 0, (uint)JalletorPropertyID.DPBoViewPoint,
                    0, state);
            }
        }

        /// <summary>
        /// The getter converts the native int rectangle to a WPF Rect and returns an empty Rect
        /// (0,0,0,0) when the read fails. The setter casts each double to int, which truncates
        /// toward zero, so X 10.8 becomes 10 and Width 99.6 becomes 99.
        /// </summary>
        public Rect DPBoProcessRect
        {
            get
            {
                Rect dpBoProc = new Rect();
                JalletorRect rect = new JalletorRect();
                uint err = _JalletorMWGetPropertyDataWithID<JalletorRect>(_process, 0, (uint)JalletorPropertyID.DPBoProcRect, 0, out rect);
                if (0 == err)
                {
                    dpBoProc = new Rect(rect.point.x, rect.point.y, rect.size.width, rect.size.height);
                }
                return dpBoProc;
            }
            set
            {
                JalletorRect rect = new JalletorRect();
                rect.point.x = (int)value.X;
                rect.point.y = (int)value.Y;
                rect.size.width = (int)value.Width;
                rect.size.height = (int)value.Height;
                _JalletorMWSetPropertyDataWithID<JalletorRect>(_process, 0, (uint)JalletorPropertyID.DPBoProcRect, 0, rect);
            }
        }

        /// <summary>
        /// Follows the same pattern as DPFoShift: it reads 0.0 on failure and the setter floors the
        /// value.
        /// </summary>
        public double DPBoViewPoint
        {
            get
            {
                double dpBoViewPoi = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.DPBoViewPoint, 0, out dpBoViewPoi);
                if (0 != err)
                {
                    dpBoViewPoi = 0.0;
                }
                return dpBoViewPoi;
            }
            set
            {
                double dpBoViewPoi = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.DPBoViewPoint, 0, dpBoViewPoi);
            }
        }

        /// <summary>
        /// Uses the enable state of SharpnessMode and sets it with a single call passing 0 as
        /// inParam.
        /// </summary>
        public bool SharpnessState
        {
            get
            {
                JalletorState state = JalletorState.Disable;
                uint err = NativeMethods.JalletorMWGetPropertyStateWithID(_process, 0, (uint)JalletorPropertyID.SharpnessMode, out state);
                return (0 == err) && (JalletorState.Disable != state);
            }
            set
            {
                JalletorState state = JalletorState.Disable;
                if (value == true)
                {
                    state = JalletorState.Enable;
                }
                // Set Sharpness State
                NativeMethods.JalletorMWSetPropertyStateWithIDEx(_process, 0, (uint)JalletorPropertyID.SharpnessMode,
                    0, state);
            }
        }

        /// <summary>
        /// Stored as an int without rounding. The getter returns 0 on failure.
        /// </summary>
        public int SharpnessMode
        {
            get
            {
                int sharpnessMode = 0;
                uint err = _JalletorMWGetPropertyDataWithID<int>(_process, 0, (uint)JalletorPropertyID.SharpnessMode, 0, out sharpnessMode);
                if (0 != err)
                {
                    sharpnessMode = 0;
                }
                return sharpnessMode;
            }
            set
            {
                _JalletorMWSetPropertyDataWithID<int>(_process, 0, (uint)JalletorPropertyID.SharpnessMode, 0, value);
            }
        }

        /// <summary>
        /// Sharpness, SharpnessLevel, SharpnessFrequency and SharpnessThreshold each read 0.0 on
        /// failure and store Math.Floor of the value they are given.
        /// </summary>
        public double Sharpness
        {
            get
            {
                double sharpness = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.Sharpness, 0, out sharpness);
                if (0 != err)
                {
                    sharpness = 0.0;
                }
                return sharpness;
            }
            set
            {
                double sharpness = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.Sharpness, 0, sharpness);
            }
        }

        public double SharpnessLevel
        {
            get
            {
                double sharpnessLevel = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.SharpnessLevel, 0, out sharpnessLevel);
                if (0 != err)
                {
                    sharpnessLevel = 0.0;
                }
                return sharpnessLevel;
            }
            set
            {
                double sharpnessLevel = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.SharpnessLevel, 0, sharpnessLevel);
            }
        }

        public double SharpnessFrequency
        {
            get
            {
                double sharpnessFrequency = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.SharpnessFrequency, 0, out sharpnessFrequency);
                if (0 != err)
                {
                    sharpnessFrequency = 0.0;
                }
                return sharpnessFrequency;
            }
            set
            {
                double sharpnessFrequency = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.SharpnessFrequency, 0, sharpnessFrequency);
            }
        }

        public double SharpnessThreshold
        {
            get
            {
                double sharpnessThreshold = 0.0;
                uint err = _JalletorMWGetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.SharpnessThreshold, 0, out sharpnessThreshold);
                if (0 != err)
                {
                    sharpnessThreshold = 0.0;
                }
                return sharpnessThreshold;
            }
            set
            {
                double sharpnessThreshold = Math.Floor(value);
                _JalletorMWSetPropertyDataWithID<double>(_process, 0, (uint)JalletorPropertyID.SharpnessThreshold, 0, sharpnessThreshold);
            }
        }

        /// <summary>
        /// Uses the enable state of DPGoProcRect and sets it with a single call passing 0.
        /// </summary>
        public bool DPGoState
        {
            get
            {
                JalletorState state = JalletorState.Disable;
                uint err = NativeMethods.JalletorMWGetPropertyStateWithID(_process, 0, (uint)JalletorPropertyID.DPGoProcRect, out state);
                return (0 == err) && (JalletorState.Disable != state);
            }
            set
            {
                JalletorState state = JalletorState.Disable;
                if (value == true)
                {
                    state = JalletorState.Enable;
                }
                // Set DPGo State
                NativeMethods.JalletorMWSetPropertyStateWithIDEx(_process, 0, (uint)JalletorPropertyID.DPGoProcRect,
                    0, state);
            }
        }

        /// <summary>
        /// Uses the same conversions as DPBoProcessRect: an empty Rect on a failed read, and int
        /// truncation on write.
        /// </summary>
        public Rect DPGoProcessRect
        {
            get
            {
                Rect dpGoProc = new Rect();
                JalletorRect rect = new JalletorRect();
                uint err = _JalletorMWGetPropertyDataWithID<JalletorRect>(_process, 0, (uint)JalletorPropertyID.DPGoProcRect, 0, out rect);
                if (0 == err)
                {
                    dpGoProc = new Rect(rect.point.x, rect.point.y, rect.size.width, rect.size.height);
                }
                return dpGoProc;
            }
            set
            {
                JalletorRect rect = new JalletorRect();
                rect.point.x = (int)value.X;
                rect.point.y = (int)value.Y;
                rect.size.width = (int)value.Width;
                rect.size.height = (int)value.Height;
                _JalletorMWSetPropertyDataWithID<JalletorRect>(_process, 0, (uint)JalletorPropertyID.DPGoProcRect, 0, rect);
            }
        }

        /// <summary>
        /// Raises PropertyChanged every time it is set, even when the value is unchanged.
        /// _HandleBatchProgress sets it on both start and end events.
        /// </summary>
        public uint StatusBarProgress
        {
            get
            {
                return _statusBarProgress;
            }
            private set
            {
                _statusBarProgress = value;
                NotifyPropertyChanged("StatusBarProgress");
            }
        }

        /// <summary>
        /// _HandleBatchProgress sets it only when the value actually changes, so subscribers are
        /// told only about real transitions.
        /// </summary>
        public bool IsProgressing
        {
            get
            {
                return _isProgressing;
            }
            private set
            {
                _isProgressing = value;
                NotifyPropertyChanged("IsProgressing");
            }
        }

        /// <summary>
        /// Comes from a preference read in _LoadContentsOfURL. It stays false when that read fails.
        /// </summary>
        public bool IsSwitchPreviewScaleWithSingleClick
        {
            get;
            private set;
        }

        /// <summary>
        /// Set to true when the preference read in _LoadContentsOfURL returns a nonzero value, and
        /// left false when the read fails.
        /// </summary>
        public bool IsTooltipEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// Becomes true on the first ProgressEnd callback and is never set back to false in this
        /// class.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return _isInitialized;
            }
            private set
            {
                _isInitialized = value;
                NotifyPropertyChanged("IsInitialized");
            }
        }

        /// <summary>
        /// The name stored in the script, read into a 512-byte buffer during loading.
        /// </summary>
        public string Filename
        {
            get;
            private set;
        }

        /// <summary>
        /// The pixel size of the crop area, not the original image!
        /// </summary>
        public Size ImageSize
        {
            get;
            private set;
        }

        /// <summary>
        /// Created once, the first time a fit-on-window image arrives, at the crop size. Later
        /// actual-pixels results are written into regions of it instead of replacing it.
        /// </summary>
        public WriteableBitmap ActualPixelsImageSource
        {
            get
            {
                return _actualPixelsImageSource;
            }
            private set
            {
                _actualPixelsImageSource = value;
                NotifyPropertyChanged("ActualPixelsImageSource");
            }
        }

        /// <summary>
        /// Replaced with a new frozen bitmap for every fit-on-window result.
        /// </summary>
        public BitmapSource FitOnWindowImageSource
        {
            get
            {
                return _fitOnWindowImageSource;
            }
            private set
            {
                _fitOnWindowImageSource = value;
                NotifyPropertyChanged("FitOnWindowImageSource");
            }
        }

        /// <summary>
        /// This and DPGoBorderState are stored only; neither is sent to the native side, and
        /// neither raises a notification.
        /// </summary>
        public bool DPBoBorderState
        {
            get
            {
                return _DPBoBorderState;
            }
            set
            {
                _DPBoBorderState = value;
            }
        }

        public bool DPGoBorderState
        {
            get
            {
                return _DPGoBorderState;
            }
            set
            {
                _DPGoBorderState = value;
            }
        }

        /// <summary>
        /// Set to true when _RequestImage runs and to false on a native PropertyChanged event.
        /// Unlike its ImageChanged counterpart, it raises no notification.
        /// </summary>
        public bool IsProcessImageCalledSincePropertyChanged
        {
            get;
            private set;
        }

        /// <summary>
        /// Set to true in _RequestImage and to false on an ImageChanged event. Its auto-property
        /// setter does not notify, so the handler raises the notification itself.
        /// </summary>
        public bool IsProcessImageCalledSinceImageChanged
        {
            get;
            private set;
        }

        /// <summary>
        /// Asks DSFUtility each time it is read and is never cached.
        /// </summary>
        public string JalletorDataFolderPath
        {
            get
            {
                return DSFUtility.GetJALLETOR4DataFolderPath();
            }
        }

        /// <summary>
        /// The value 0 stands for no rotation. It stays 0 when the native read fails.
        /// </summary>
        public int Orientation
        {
            get;
            private set;
        }

        #endregion

        #region Private method

        /// <summary>
        /// CallerMemberName fills name when it is omitted, but every caller passes an explicit
        /// string. The null check covers the case where nothing has subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String name = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region Object Event Handler & progress Callback
        /// <summary>
        /// These fields hold the delegates given to the native process and keep them referenced
        /// while it can call back.
        /// </summary>
        private event JalletorObjectEventHandler _objectEventHandler;
        private event JalletorBatchProgressCallback _batchProgressCallback;
        #endregion

        #region Public method

        /// <summary>
        /// Initialize the the DPRAW Process
        /// </summary>
        public bool Initialize(string scriptPath)
        {
            uint err = NativeMethods.JalletorMWInitialize();
            // Sets the DoEvent system property to 1. The uint is boxed and marshalled through
            // AsAny, with its 4-byte size passed explicitly.
            uint doEvent = 1;
            NativeMethods.JalletorMWSetSystemPropertyData(JalletorSystemPropertyID.DoEvent, 0,
                Marshal.SizeOf(typeof(uint)), doEvent);

            // _scriptPath is recorded only when the whole load succeeds.
            bool loadResult = _LoadContentsOfURL(scriptPath);
            if (loadResult)
            {
                _scriptPath = scriptPath;
            }
            return loadResult;
        }

        /// <summary>
        /// Terminate the DPRAW process
        /// </summary>
        public void Terminate()
        {
            if (IntPtr.Zero != _process)
            {
                // The event handler is cleared before the release so the native side stops calling
                // into this object first. JalletorMWTerminate runs even when no process was ever
                // created.
                NativeMethods.JalletorMWClearProcessEventHandler(_process);
                NativeMethods.JalletorMWRelease(_process);
                // Clearing the handle makes a second Terminate skip the release, although
                // JalletorMWTerminate still runs each time.
                _process = IntPtr.Zero;
            }
            NativeMethods.JalletorMWTerminate();
        }

        public void PrepareImage(bool isActualPixelsMode, Size imageSizeInRatio, Rect srcRectInRatio, bool isNeedExpress, bool isScrolling)
        {
            // An empty source area requests nothing. The doubles are truncated to int, so (0.5,
            // 10.9, 200.7, 100.2) becomes (0, 10, 200, 100), and a height of 0 skips the request
            // entirely.
            if (0 != srcRectInRatio.Width && 0 != srcRectInRatio.Height)
            {
                JalletorPreviewRatio previewRatio = JalletorPreviewRatio.FitOnWindow;
                if (isActualPixelsMode)
                {
                    previewRatio = JalletorPreviewRatio.ActualPixels;
                }
                else
                {
                    previewRatio = JalletorPreviewRatio.FitOnWindow;
                }
                
                JalletorSize imageSize = new JalletorSize();
                imageSize.width = (int)imageSizeInRatio.Width;
                imageSize.height = (int)imageSizeInRatio.Height;

                JalletorRect srcRect = new JalletorRect();
                srcRect.point.x = (int)srcRectInRatio.X;
                srcRect.point.y = (int)srcRectInRatio.Y;
                srcRect.size.width = (int)srcRectInRatio.Width;
                srcRect.size.height = (int)srcRectInRatio.Height;
                
                // Every request from this method asks for a full reprocess.
                JalletorPreviewProcessAction action = JalletorPreviewProcessAction.ReProcess;
                _RequestImage(previewRatio, imageSize, srcRect, action);
            }
        }

        /// <summary>
        /// Writes the current recipe of _process as a result script to the path that was loaded.
        /// The unmanaged copy of the path is freed right after the call.
        /// </summary>
        public void CommitDPRAWRecipe()
        {
            if (_scriptPath != null)
            {
                IntPtr ptrStringRefScriptPath = IntPtr.Zero;
                ptrStringRefScriptPath = Marshal.StringToHGlobalUni(_scriptPath);
                NativeMethods.JalletorMWCreateDPRAWToolResultScriptfile(_process, ptrStringRefScriptPath);
                // Release HGlobal
                if (ptrStringRefScriptPath != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptrStringRefScriptPath);
                    ptrStringRefScriptPath = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Builds a number array holding the IDs of DPFoShift and DPFoStrength and reverts them to
        /// their captured values. Each step runs only if the one before succeeded, and the first
        /// failure makes the result false. The array is released on every path.
        /// </summary>
        public bool RevertDPFoRecipeItems()
        {
            bool result = true;
            uint err = 0;
            IntPtr propertyArray = IntPtr.Zero;
            err = NativeMethods.JalletorMWCreateNumberArray(out propertyArray);
            if (0 == err)
            {
                err = NativeMethods.JalletorMWAddNumberArrayItem(propertyArray, (int)JalletorPropertyID.DPFoShift);
            }
            if (0 == err)
            {
                err = NativeMethods.JalletorMWAddNumberArrayItem(propertyArray, (int)JalletorPropertyID.DPFoStrength);
            }
            if (0 == err)
            {
                err = NativeMethods.JalletorMWRevertRecipeItemsToCapturedEx(_process, 0, propertyArray, 
                    JalletorSetPropParam.NotSendImageChanged.GetHashCode());
            }
            if (0 != err)
            {
                result = false;
            }
            NativeMethods.JalletorMWRelease(propertyArray);
            return result;
        }

        /// <summary>
        /// Follows the same sequence as RevertDPFoRecipeItems, for DPBoViewPoint and DPBoProcRect.
        /// </summary>
        public bool RevertDPBoRecipeItems()
        {
            bool result = true;
            uint err = 0;
            IntPtr propertyArray = IntPtr.Zero;
            err = NativeMethods.JalletorMWCreateNumberArray(out propertyArray);
            if (0 == err)
            {
                err = NativeMethods.JalletorMWAddNumberArrayItem(propertyArray, (int)JalletorPropertyID.DPBoViewPoint);
            }
            if (0 == err)
            {
                err = NativeMethods.JalletorMWAddNumberArrayItem(propertyArray, (int)JalletorPropertyID.DPBoProcRect);
            }
            if (0 == err)
            {
                err = NativeMethods.JalletorMWRevertRecipeItemsToCapturedEx(_process, 0, propertyArray,
                    JalletorSetPropParam.NotSendImageChanged.GetHashCode());
            }
            if (0 != err)
            {
                result = false;
            }
            NativeMethods.JalletorMWRelease(propertyArray);
            return result;
        }

        /// <summary>
        /// Follows the same sequence with a single ID, DPGoProcRect.
        /// </summary>
        public bool RevertDPGoRecipeItems()
        {
            bool result = true;
            uint err = 0;
            IntPtr propertyArray = IntPtr.Zero;
            err = NativeMethods.JalletorMWCreateNumberArray(out propertyArray);
            if (0 == err)
            {
                err = NativeMethods.JalletorMWAddNumberArrayItem(propertyArray, (int)JalletorPropertyID.DPGoProcRect);
            }
            if (0 == err)
            {
                err = NativeMethods.JalletorMWRevertRecipeItemsToCapturedEx(_process, 0, propertyArray,
                    JalletorSetPropParam.NotSendImageChanged.GetHashCode());
            }
            if (0 != err)
            {
                result = false;
            }
            NativeMethods.JalletorMWRelease(propertyArray);
            return result;
        }

        #endregion

        #region Private method    
        /// <summary>
        /// Runs the load in order. It registers the callbacks, deserializes the script file, copies
        /// its recipe into the system recipe, reads the file name and preferences, and releases the
        /// script. It then creates the tool process from the file path and reads the image
        /// geometry. The result is true only when both the recipe steps and the process creation
        /// succeed. If Deserialize fails, the recipe steps are skipped but process creation is
        /// still attempted.
        /// </summary>
        private bool _LoadContentsOfURL(string scriptPath)
        {
            // Callbacks
            _objectEventHandler += new JalletorObjectEventHandler(_HandleObjectEvent);
            _batchProgressCallback += new JalletorBatchProgressCallback(_HandleBatchProgress);

            // DPRAW process
            uint err = 0;
            IntPtr ptrScriptPath = IntPtr.Zero;
            ptrScriptPath = Marshal.StringToHGlobalUni(scriptPath);

            IntPtr script = IntPtr.Zero;
            // Creates an empty script object, which Deserialize fills from the file below.
            err = NativeMethods.JalletorMWCreateDPRAWToolScript(IntPtr.Zero, out script);

            // Get Recipe
            IntPtr stream = IntPtr.Zero;
            err = NativeMethods.JalletorMWCreateFileStream(ptrScriptPath, JalletorFileCreateDisposition.OpenExisting, JalletorAccess.ReadAccess, out stream);
            err = NativeMethods.JalletorMWDeserialize(stream, script);
            NativeMethods.JalletorMWRelease(stream);
            // The recipe is released whether or not the steps below succeed, because the system
            // recipe keeps its own contents.
            IntPtr recipe = IntPtr.Zero;
            if (0 == err)
            {
                err = NativeMethods.JalletorMWCreateRecipe(out recipe);
            }
            if (0 == err)
            {
                err = NativeMethods.JalletorMWGetSystemRecipe(script, recipe);
            }
            if (0 == err)
            {
                // Copies the recipe held in the script into the system recipe. This happens before
                // JalletorMWCreateDPRAWToolProcess further down.
                err = NativeMethods.JalletorMWSetSystemRecipe(IntPtr.Zero, recipe);
            }
            NativeMethods.JalletorMWRelease(recipe);
            // Captured here because err is reused for the file-name read and for process creation.
            bool loaded = (0 == err);

            string filename = string.Empty;
            IntPtr ptrFilename = IntPtr.Zero;
            try
            {
                // 512 bytes hold 256 UTF-16 units, including the terminator. PtrToStringUni reads
                // up to the first null character.
                int maxCount = 512;
                ptrFilename = Marshal.AllocHGlobal(maxCount);
                err = NativeMethods.JalletorMWGetPropertyDataWithID(script, 0,
                    (uint)JalletorPropertyID.Filename, 0, maxCount, ptrFilename);
                filename = Marshal.PtrToStringUni(ptrFilename);
                Filename = filename;
            }
            finally
            {
                if (ptrFilename != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptrFilename);
                    ptrFilename = IntPtr.Zero;
                }
            }

            // The preference block runs only when the file-name read succeeded.
            if (0 == err)
            {
                // Initialize the preference values
                uint result1 = 0;
                uint result2 = 0;
                // Only the SingleClick switching type turns IsSwitchPreviewScaleWithSingleClick
                // on; any other value turns it off.
                result1 = _JalletorMWGetPropertyDataWithID<uint>(script, 0, 0x000F0700, 0, out result2);
                if (result1 == 0)
                {
                    JalletorPreviewScaleSwitchingType scaleSwitch = (JalletorPreviewScaleSwitchingType)result2;
                    if (JalletorPreviewScaleSwitchingType.SingleClick == scaleSwitch)
                    {
                        IsSwitchPreviewScaleWithSingleClick = true;
                    }
                    else
                    {
                        IsSwitchPreviewScaleWithSingleClick = false;
                    }
                }

                // Any nonzero value turns tooltips on.
                result1 = _JalletorMWGetPropertyDataWithID<uint>(script, 0, 0x000F0701, 0, out result2);
                if (result1 == 0)
                {
                    if (0 != result2)
                    {
                        IsTooltipEnabled = true;
                    }
                    else
                    {
                        IsTooltipEnabled = false;
                    }
                }

                // On failure the path comes back as an empty string, which
                // _CreateBitmapFromJalletorImage treats as no profile.
                result1 = _JalletorMWGetPropertyStringDataWithID(script, 0, 0x000B0002, 0, out _printProfilePath);

                // The rendering intents and the proof mode are overwritten only when their reads
                // succeed. Otherwise they keep their current values, which are the enum defaults
                // on a first load.
                result1 = _JalletorMWGetPropertyDataWithID<uint>(script, 0, 0x000B0003, 0, out result2);
                if (result1 == 0)
                {
                    _printProfileRenderingIntent = (JalletorRenderingIntent)result2;
                }

                result1 = _JalletorMWGetPropertyStringDataWithID(script, 0, 0x000B0004, 0, out _CMYKProfilePath);

                result1 = _JalletorMWGetPropertyDataWithID<uint>(script, 0, 0x000B0005, 0, out result2);
                if (result1 == 0)
                {
                    _CMYKProfileRenderingIntent = (JalletorRenderingIntent)result2;
                }

                result1 = _JalletorMWGetPropertyDataWithID<uint>(script, 0, 0x000B0007, 0, out result2);
                if (result1 == 0)
                {
                    _printProofMode = (JalletorPrintProofMode)result2;
                }

                // The monitor profile is applied to every preview, whatever the proof mode.
                result1 = _JalletorMWGetPropertyStringDataWithID(script, 0, 0x000B0006, 0, out _monitorProfilePath);

                
            }
            // The script object is no longer needed, because the tool process below is created
            // from the file path.
            NativeMethods.JalletorMWRelease(script);

            err = NativeMethods.JalletorMWCreateDPRAWToolProcess(ptrScriptPath, _objectEventHandler, IntPtr.Zero, _batchProgressCallback, IntPtr.Zero, out _process);
            loaded = loaded && (0 == err);
            // Release HGlobal
            if (ptrScriptPath != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptrScriptPath);
                ptrScriptPath = IntPtr.Zero;
            }
            // Image geometry is read only when the process exists. ImageSize depends on the crop
            // read alone: a 4000x3000 crop gives Size(4000, 3000).
            if (0 == err)
            {
                err = _JalletorMWGetPropertyDataWithID<JalletorSize>(_process, 0, (uint)JalletorPropertyID.CameraOutputSize, 0, out _fullSize);
                err = _JalletorMWGetPropertyDataWithID<JalletorRect>(_process, 0, (uint)JalletorPropertyID.CameraCropRect, 0, out _cropRect);
                if (0 == err)
                {
                    ImageSize = new Size(_cropRect.size.width, _cropRect.size.height);
                }

                // Orientation is assigned only on success, so a failed read leaves its previous
                // value.
                int orientation = 0; // Default(Rotate 0deg)
                err = _JalletorMWGetPropertyDataWithID<int>(_process, 0, (uint)JalletorPropertyID.Orientation, 0, out orientation);
                if (0 == err)
                {
                    Orientation = orientation;
                }
            }
            return loaded;
        }

        /// <summary>
        /// Handles only the ProgressStart and ProgressEnd events and ignores every other event. It
        /// always returns 0 and never asks for cancellation.
        /// </summary>
        private uint _HandleBatchProgress(uint inEvent, /* [in] */ [MarshalAs(UnmanagedType.LPWStr)] string inSrcFilepath,
        /* [in] */ [MarshalAs(UnmanagedType.LPWStr)] string inDstFilepath, /* [in] */ uint inError,
        /* [in] */ uint inCurrentProcessNum, /* [in] */ uint inProcessNum, /* [in] */ uint inPercent, /* [in] */ IntPtr inProcessContext, out bool outCancel)
        {
            if ((uint)JalletorEvent.ProgressStart == inEvent)
            {
                if (!IsProgressing)
                {
                    IsProgressing = true;
                }
                StatusBarProgress = inPercent;
            }
            else if ((uint)JalletorEvent.ProgressEnd == inEvent)
            {
                if (IsProgressing)
                {
                    IsProgressing = false;
                }
                StatusBarProgress = inPercent;

                // The first completed progress run marks the process as initialized.
                if (!IsInitialized)
                {
                    IsInitialized = true;
                }
            }

            outCancel = false;
            return 0;
        }

        /// <summary>
        /// A DirectDraw event brings an image in inDataRef, and the preview parameters that
        /// _RequestImage stored are read back from inSnapshot so the image lands in the right
        /// place. ImageChanged and PropertyChanged events only clear their flags. The handler
        /// returns 0 in every case.
        /// </summary>
        private uint _HandleObjectEvent(uint inEvent, IntPtr inProcessHandle, IntPtr inDataRef, IntPtr inSnapshot, ulong inParam1, ulong inParam2, IntPtr inProcessContext, IntPtr inTaskContext)
        {

            if ((uint)JalletorEvent.DirectDraw == inEvent)
            {
                JalletorSize imageSizeInRatio = new JalletorSize();
                JalletorRect srcRectInRatio = new JalletorRect();
                int previewRatio = 0;

                // The read statuses are not checked, so a failed read leaves the zero-initialized
                // defaults.
                _JalletorMWGetPropertyDataWithID<int>(inSnapshot, 0, (uint)JalletorPropertyID.PreviewImagePreviewRatio, 0, out previewRatio);
                _JalletorMWGetPropertyDataWithID<JalletorSize>(inSnapshot, 0, (uint)JalletorPropertyID.PreviewImageImageSizeInRatio, 0, out imageSizeInRatio);
                _JalletorMWGetPropertyDataWithID<JalletorRect>(inSnapshot, 0, (uint)JalletorPropertyID.PreviewImageSrcRectInRatio, 0, out srcRectInRatio);

                JalletorPreviewRatio ratio = (JalletorPreviewRatio)previewRatio;
                // The image is not retained here. _UpdateImageSource retains it itself before any
                // deferred work.
                IntPtr image = inDataRef;

                _UpdateImageSource(image, ratio, imageSizeInRatio, srcRectInRatio);
            }
            else if ((uint)JalletorEvent.ImageChanged == inEvent)
            {
                IsProcessImageCalledSinceImageChanged = false;
                NotifyPropertyChanged("IsProcessImageCalledSinceImageChanged");

            }
            else if ((uint)JalletorEvent.PropertyChanged == inEvent)
            {
                IsProcessImageCalledSincePropertyChanged = false;
            }
            return 0;
        }

        /// <summary>
        /// Creates a snapshot, records the request's ratio, size and area in it, and asks the
        /// process for an image. An image returned directly is shown at once, and the image and
        /// snapshot are released afterward.
        /// </summary>
        private void _RequestImage(JalletorPreviewRatio previewRatio, JalletorSize imageSizeInRatio, JalletorRect srcRectInRatio, JalletorPreviewProcessAction action)
        {
            uint err = 0;
            IntPtr snapshot = IntPtr.Zero;
            err = NativeMethods.JalletorMWCreateProcessSnapshot(_process, 0, out snapshot);
            // If the snapshot cannot be created, processing still goes ahead with a zero snapshot.
            if (0 == err)
            {
                int pvRatio = (int)previewRatio;
                // The DirectDraw handler reads these three values back from the snapshot to learn
                // where an image delivered later belongs. They must therefore match the arguments
                // passed to JalletorMWProcessDPRAWToolImageEx below. The int goes through the AsAny
                // overload with an explicit size of 4 bytes.
                _JalletorMWSetPropertyDataWithIDValue(snapshot, 0, (uint)JalletorPropertyID.PreviewImagePreviewRatio, 0, sizeof(int), pvRatio);

                _JalletorMWSetPropertyDataWithID<JalletorSize>(snapshot, 0, (uint)JalletorPropertyID.PreviewImageImageSizeInRatio, 0, imageSizeInRatio);
                _JalletorMWSetPropertyDataWithID<JalletorRect>(snapshot, 0, (uint)JalletorPropertyID.PreviewImageSrcRectInRatio, 0, srcRectInRatio);
            }

            // These flags are set before the native call, so an ImageChanged or PropertyChanged
            // event handled after this point clears them again.
            IsProcessImageCalledSincePropertyChanged = true;
            IsProcessImageCalledSinceImageChanged = true;
            IntPtr image = IntPtr.Zero;
            err = NativeMethods.JalletorMWProcessDPRAWToolImageEx(_process, previewRatio, imageSizeInRatio, srcRectInRatio, action, 0, IntPtr.Zero, snapshot,
                out image);
            // Only an image delivered synchronously is handled here. Images delivered later arrive
            // through the DirectDraw event.
            if (0 == err && IntPtr.Zero != image)
            {
                _UpdateImageSource(image, previewRatio, imageSizeInRatio, srcRectInRatio);
            }
            NativeMethods.JalletorMWRelease(image);
            NativeMethods.JalletorMWRelease(snapshot);
        }

        /// <summary>
        /// Routes an image by preview ratio. Actual-pixels images are copied as a tile into
        /// ActualPixelsImageSource, which happens only after a fit-on-window image has created that
        /// bitmap. Fit-on-window images build the full-size bitmap the first time and always
        /// replace FitOnWindowImageSource.
        /// </summary>
        private void _UpdateImageSource(IntPtr image, JalletorPreviewRatio previewRatio, JalletorSize imageSizeInRatio, JalletorRect srcRectInRatio)
        {
            if (JalletorPreviewRatio.ActualPixels == previewRatio)
            {
                if (null != ActualPixelsImageSource)
                {
                    Rect actualViewRect;
                    if (DPBoState)
                    {
                        actualViewRect = DPBoProcessRect;
                    }
                    else
                    {
                        actualViewRect = DPGoProcessRect;
                    }

                    // The copy runs later on the UI thread, after the caller may already have
                    // released the image. Retaining it here and releasing it on both exit paths of
                    // the lambda keeps it alive until then.
                    NativeMethods.JalletorMWRetain(image);
                    // Since the image source is created in the UI thread, it should be updated also in the UI thread
                    Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        var src = _CreateBitmapFromJalletorImage(image);
                        if (null == src)
                        {
                            NativeMethods.JalletorMWRelease(image);
                            return;
                        }
                        // The destination is the tile's position inside the crop-sized bitmap,
                        // given in the same coordinates as srcRectInRatio.
                        Int32Rect rect = new Int32Rect((int)srcRectInRatio.point.x,
                                    (int)srcRectInRatio.point.y,
                                    (int)srcRectInRatio.size.width,
                                    (int)srcRectInRatio.size.height);

                        Int32Rect rectSrc = new Int32Rect(0, 0, (int)srcRectInRatio.size.width, (int)srcRectInRatio.size.height);
                        ActualPixelsImageSource.Lock();
                        // Bgr24 uses three bytes per pixel. A 512x256 tile therefore needs
                        // 512*256*3 = 393216 bytes with a stride of 1536, which matches the stride
                        // _CreateBitmapFromJalletorImage writes for 3-byte pixels.
                        int stridesCount = (int)(srcRectInRatio.size.width * srcRectInRatio.size.height * 3);
                        byte[] pixels = new byte[stridesCount];
                        src.CopyPixels(pixels, (int)srcRectInRatio.size.width * 3, 0);

                        ActualPixelsImageSource.WritePixels(rect, pixels, (int)srcRectInRatio.size.width * 3, 0);
                        // Marks the written region so WPF redraws only that part of the bitmap.
                        ActualPixelsImageSource.AddDirtyRect(rect);
                        ActualPixelsImageSource.Unlock();
                        NativeMethods.JalletorMWRelease(image);
                    }));
                }
            }
            else if (JalletorPreviewRatio.FitOnWindow == previewRatio)
            {
                // Initialize ActualPixelsImageSource
                if (null == ActualPixelsImageSource)
                {
                    // Scaling to the crop size lets the bitmap's pixels map one to one onto the
                    // crop coordinates that actual-pixels tiles use.
                    JalletorSize targetSize = _cropRect.size;
                    IntPtr tmpImage = IntPtr.Zero;
                    uint err = NativeMethods.JalletorMWResizeImage(image, targetSize, 0, out tmpImage);
                    if (0 == err)
                    {
                        // The synchronous Invoke waits for the conversion, so tmpImage is still
                        // valid when it is read and is released only after the lambda has
                        // finished.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            BitmapSource source = _CreateBitmapFromJalletorImage(tmpImage);
                            if (null != source)
                            {
                                ActualPixelsImageSource = new WriteableBitmap(source);
                            }
                        });
                    }
                    NativeMethods.JalletorMWRelease(tmpImage);
                }

                // The bitmap is frozen, so it can be assigned here even when this runs on a
                // callback thread.
                FitOnWindowImageSource = _CreateBitmapFromJalletorImage(image);
            }
        }

        /// <summary>
        /// Applies the selected simulation profile and then the monitor profile to the native image
        /// in place. It reads the image's dimensions, has the library write Bmp24 pixels into a
        /// pinned managed buffer, and wraps that buffer in a frozen 96-dpi Bgr24 BitmapSource. Only
        /// the status of the pixel write decides whether it returns a bitmap or null.
        /// </summary>
        private BitmapSource _CreateBitmapFromJalletorImage(IntPtr image)
        {
            uint err = 0;
            // A single proof-mode value selects at most one of the two simulation profiles, and a
            // profile is applied only when its path is non-empty.
            if ((JalletorPrintProofMode.CMYK == _printProofMode) && (null != _CMYKProfilePath) && (0 < _CMYKProfilePath.Length))
            {
                err = _JalletorMWApplySimulationProfile(image, _CMYKProfilePath, _CMYKProfileRenderingIntent);
            }

            if ((JalletorPrintProofMode.Printer == _printProofMode) && (null != _printProfilePath) && (0 < _printProfilePath.Length))
            {
                err = _JalletorMWApplySimulationProfile(image, _printProfilePath, _printProfileRenderingIntent);
            }

            if ((null != _monitorProfilePath) && (0 < _monitorProfilePath.Length))
            {
                err = _JalletorMWApplyMonitorProfile(image, _monitorProfilePath, JalletorRenderingIntent.JalletorRenderingIntentPerceptual);
            }

            JalletorImageInfo imageInfo;
            err = NativeMethods.JalletorMWGetImageInfo(image, out imageInfo);

            // The component depth is rounded up to whole bytes and multiplied by the component
            // count. Three 8-bit components give (8+7)>>3 = 1 byte each, so 3 bytes per pixel; a
            // width of 1000 then gives a line size of 3000 bytes and a buffer of 3000 times the
            // height. BitmapSource.Create below reads that line size as the Bgr24 stride.
            uint bpp = (imageInfo.componentDepth + 7) >> 3;
            bpp *= imageInfo.numOfComponents;
            uint dstLinesize = imageInfo.width * bpp;
            uint imageSize = dstLinesize * imageInfo.height;

            byte[] buf = new byte[(int)imageSize];
            BitmapSource bmpSrc = null;
            unsafe
            {
                // fixed pins buf so the native stream can write to its address. The stream is
                // released inside the block, before the pin ends.
                fixed (byte* pbuf = buf)
                {
                    IntPtr pStream = IntPtr.Zero;
                    err = NativeMethods.JalletorMWCreateMemoryStreamFromPointer((IntPtr)(void*)pbuf, imageSize, out pStream);
                    JalletorTargetImageType imageType = JalletorTargetImageType.Bmp24;
                    err = NativeMethods.JalletorMWWriteImageToStream(image, imageType, dstLinesize, pStream);
                    NativeMethods.JalletorMWRelease(pStream);
                }

                bmpSrc = null;
                if (0 == err)
                {
                    bmpSrc = BitmapSource.Create((int)imageInfo.width, (int)imageInfo.height, 96, 96,
                        System.Windows.Media.PixelFormats.Bgr24, null, buf, (int)dstLinesize);
                    // Freezing makes the bitmap readable from other threads, such as the
                    // dispatcher lambda that copies pixels from it.
                    bmpSrc.Freeze();
                }
            }
            return bmpSrc;
        }

        #endregion
        #region Helper

        /// <summary>
        /// Sends a managed object through AsAny marshalling. The caller states the byte size
        /// explicitly, for example sizeof(int) for the preview ratio.
        /// </summary>
        internal static uint _JalletorMWSetPropertyDataWithIDValue(IntPtr inRef, ulong inID, uint inPropertyID, int inParam, int inPropertySize, [In][MarshalAs(UnmanagedType.AsAny)] object inPropertyData)
        {
            return NativeMethods.SetPropertyDataWithID(inRef, inID, inPropertyID, inParam, inPropertySize, inPropertyData);
        }

        /// <summary>
        /// Passes already prepared unmanaged memory straight through, with no marshalling.
        /// </summary>
        internal static uint JalletorMWSetPropertyDataWithIDPtr(IntPtr inRef, ulong inID, uint inPropertyID, int inParam, int inPropertySize, IntPtr inPropertyData)
        {
            return NativeMethods.JalletorMWSetPropertyDataWithID(inRef, inID, inPropertyID, inParam, inPropertySize, inPropertyData);
        }

        /// <summary>
        /// Sizes unmanaged memory from the value with Marshal.SizeOf, copies the value into it,
        /// passes the pointer, and frees the memory in finally. A status is returned only when
        /// DPPMWare.IsError flags it; any other status comes back as 0.
        /// </summary>
        internal static uint _JalletorMWSetPropertyDataWithID<T>(IntPtr inRef, ulong inID, uint inPropertyID, int inParam, T inPropertyData)
        {
            IntPtr pPropertyData = IntPtr.Zero;
            try
            {
                int inPropertySize = Marshal.SizeOf<T>(inPropertyData);
                pPropertyData = Marshal.AllocHGlobal(inPropertySize);
                Marshal.StructureToPtr(inPropertyData, pPropertyData, true);
                uint err = JalletorMWSetPropertyDataWithIDPtr(inRef, inID, inPropertyID, inParam, inPropertySize, pPropertyData);
                if (Selnevel.Jalletor.Dsf.DPPMWare.IsError(err))
                {
                    return err;
                }
            }
            finally
            {
                if (IntPtr.Zero != pPropertyData)
                {
                    Marshal.FreeHGlobal(pPropertyData);
                    pPropertyData = IntPtr.Zero;
                }
            }
            return 0; // JALLETOR_CODE_OK
        }

        /// <summary>
        /// The native side writes into a buffer of Marshal.SizeOf(T) bytes, which is then copied
        /// back. On failure the out value is default(T), so 0.0 for a double and all-zero fields
        /// for a JalletorRect.
        /// </summary>
        internal static uint _JalletorMWGetPropertyDataWithID<T>(IntPtr inRef, ulong inID, uint inPropertyID, int inParam, out T outPropertyData)
        {
            outPropertyData = default(T);
            IntPtr pPropertyData = IntPtr.Zero;
            try
            {
                int inPropertySize = Marshal.SizeOf(typeof(T));
                pPropertyData = Marshal.AllocHGlobal(inPropertySize);
                uint err = NativeMethods.JalletorMWGetPropertyDataWithID(inRef, inID, inPropertyID, inParam, inPropertySize, pPropertyData);
                if (0 != err)
                {
                    return err;
                }
                outPropertyData = (T)Marshal.PtrToStructure(pPropertyData, typeof(T));
            }
            finally
            {
                if (IntPtr.Zero != pPropertyData)
                {
                    Marshal.FreeHGlobal(pPropertyData);
                    pPropertyData = IntPtr.Zero;
                }
            }
            return 0; // JALLETOR_CODE_OK
        }

        /// <summary>
        /// Uses a fixed 512-byte buffer, which holds at most 256 UTF-16 units including the
        /// terminator. On failure the out value is an empty string, never null.
        /// </summary>
        internal static uint _JalletorMWGetPropertyStringDataWithID(IntPtr inRef, ulong inID, uint inPropertyID, int inParam, out string outPropertyData)
        {
            outPropertyData = string.Empty;
            IntPtr pPropertyData = IntPtr.Zero;
            try
            {
                int inPropertySize = 512;
                pPropertyData = Marshal.AllocHGlobal(inPropertySize);
                uint err = NativeMethods.JalletorMWGetPropertyDataWithID(inRef, inID, inPropertyID, inParam, inPropertySize, pPropertyData);
                if (0 != err)
                {
                    return err;
                }
                outPropertyData = Marshal.PtrToStringUni(pPropertyData);
            }
            finally
            {
                if (IntPtr.Zero != pPropertyData)
                {
                    Marshal.FreeHGlobal(pPropertyData);
                    pPropertyData = IntPtr.Zero;
                }
            }
            return 0; // JALLETOR_CODE_OK
        }

        /// <summary>
        /// Copies the path to unmanaged UTF-16 memory for the call and frees it in finally. It
        /// returns 0 whatever the native call reports. The rendering intent defaults to perceptual.
        /// </summary>
        internal static uint _JalletorMWApplySimulationProfile(IntPtr ioImageRef, string path,
            JalletorRenderingIntent inRenderingIntent = JalletorRenderingIntent.JalletorRenderingIntentPerceptual)
        {
            IntPtr ptrStringRefPath = IntPtr.Zero;
            try
            {
                ptrStringRefPath = Marshal.StringToHGlobalUni(path);
                NativeMethods.JalletorMWApplySimulationProfile(ioImageRef, inRenderingIntent, ptrStringRefPath);
            }
            finally
            {
                if (ptrStringRefPath != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptrStringRefPath);
                    ptrStringRefPath = IntPtr.Zero;
                }
            }
            return 0; // JALLETOR_CODE_OK
        }
        /// <summary>
        /// Follows the same pattern as _JalletorMWApplySimulationProfile, for the monitor profile,
        /// and also always returns 0.
        /// </summary>
        internal static uint _JalletorMWApplyMonitorProfile(IntPtr ioImageRef, string path,
            JalletorRenderingIntent inRenderingIntent = JalletorRenderingIntent.JalletorRenderingIntentPerceptual)
        {
            IntPtr ptrStringRefPath = IntPtr.Zero;
            try
            {
                ptrStringRefPath = Marshal.StringToHGlobalUni(path);
                NativeMethods.JalletorMWApplyMonitorProfile(ioImageRef, inRenderingIntent, ptrStringRefPath);
            }
            finally
            {
                // Release HGlobal
                if (ptrStringRefPath != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptrStringRefPath);
                    ptrStringRefPath = IntPtr.Zero;
                }
            }
            return 0; // JALLETOR_CODE_OK
        }

        #endregion
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only through NotifyPropertyChanged, for the properties whose setters call it and
        /// for the flag that _HandleObjectEvent sets.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
