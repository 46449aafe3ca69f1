// Stand-in for the VPPKit movie layer: the controller, which shows a parsed movie in a window,
// plays it frame by frame in real time (position updates and the end of play go to its callback),
// seeks, steps, rotates and zooms, and develops RAW movie frames with the parameters its
// frame-parameter callback fills.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		internal class ControllerObject : IDisposable
		{
			public readonly object SyncRoot = new object();
			public MovieObject Movie;
			public IntPtr Window;
			public VPPRGBColor Background;
			public float Volume;
			public bool Muted;
			public bool LutMode;
			public VPPResize ResizeScale;
			public VPPDisplayColorSpaceMode ColorSpaceMode;
			public VPPViewAssistType ViewAssist = VPPViewAssistType.Type1;
			public bool OverlayDisplayed;
			public VPPOverlayIconInfo OverlayInfo;
			public VPPSize SdrIconSize;
			public VPPVideoOrientation Orientation = VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal;
			public VPPVideoZoom Zoom = VPPVideoZoom.kVPPVideoZoom_Off;
			public Point ZoomCenter;
			public bool IsRaw;
			public VPPSize RawSize;
			public VPPCrmDevelopType RawDevelopType = VPPCrmDevelopType.SDR;
			public VPP_CALLBACK_POINTER_Delegate Callback;
			public IntPtr CallbackParam;
			public VPP_FRAME_PARAM_CALLBACK_POINTER FrameParamCallback;
			public IntPtr FrameParamCallbackParam;
			public ulong FrameNo;
			private Thread playThread;
			private volatile bool stopRequested;

			public void Notify(VPPEvent vppEvent)
			{
				var callback = this.Callback;
				var movie = this.Movie;
				if (callback == null || movie == null)
				{
					return;
				}
				var time = movie.Source.TimeFromFrameNo(this.FrameNo);
				var param = this.CallbackParam;
				callback(ref vppEvent, (uint)time.timeValue, (int)time.timeScale, ref param);
			}

			public void Invalidate()
			{
				try
				{
					var control = Control.FromHandle(this.Window);
					if (control != null && control.IsHandleCreated && !control.IsDisposed)
					{
						control.BeginInvoke((Action)control.Invalidate);
					}
				}
				catch (InvalidOperationException)
				{
				}
			}

			public void Play()
			{
				this.Stop();
				this.stopRequested = false;
				var movie = this.Movie;
				this.playThread = new Thread(() =>
				{
					int frameMilliseconds = Math.Max(1, (int)Math.Round(movie.Source.FrameSeconds * 1000.0));
					while (!this.stopRequested)
					{
						Thread.Sleep(frameMilliseconds);
						if (this.stopRequested)
						{
							break;
						}
						lock (this.SyncRoot)
						{
							this.FrameNo = Math.Min(this.FrameNo + 1, (ulong)movie.Source.FrameCount);
						}
						this.Invalidate();
						if (this.FrameNo >= (ulong)movie.Source.FrameCount)
						{
							this.Notify(VPPEvent.Preview_Complete);
							break;
						}
						this.Notify(VPPEvent.Preview_Update);
					}
				}) { IsBackground = true, Name = "VPPController.Play" };
				this.playThread.Start();
			}

			public void Stop()
			{
				this.stopRequested = true;
				var thread = this.playThread;
				this.playThread = null;
				if (thread != null && thread != Thread.CurrentThread)
				{
					thread.Join(2000);
				}
			}

			/// <summary>
			/// Brightness (1/100 stop) to develop a RAW movie frame with, asked of the frame-parameter
			/// callback; 0 for ordinary movies or without a callback.
			/// </summary>
			public int DevelopFrame(uint frameNo)
			{
				var callback = this.FrameParamCallback;
				if (!this.IsRaw || callback == null)
				{
					return 0;
				}
				var param = new VPPDevelopingParam { structSize = (uint)Marshal.SizeOf(typeof(VPPDevelopingParam)), developType = this.RawDevelopType };
				IntPtr block = Marshal.AllocCoTaskMem((int)param.structSize);
				try
				{
					Marshal.StructureToPtr(param, block, false);
					callback(VPPFrameParamJob.kVPPFrameParamJob_Create, IntPtr.Zero, block, frameNo, 0, this.FrameParamCallbackParam);
					param = (VPPDevelopingParam)Marshal.PtrToStructure(block, typeof(VPPDevelopingParam));
					callback(VPPFrameParamJob.kVPPFrameParamJob_Free, IntPtr.Zero, block, frameNo, 0, this.FrameParamCallbackParam);
				}
				finally
				{
					Marshal.FreeCoTaskMem(block);
				}
				return param.brightness;
			}

			public void Dispose()
			{
				this.Stop();
			}
		}

		private static VPPError WithController(IntPtr controller, Action<ControllerObject> action)
		{
			var target = GetHandle<ControllerObject>(controller);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			action(target);
			return VPPError.kVPPError_Ok;
		}

		private static VPPError WithMovie(IntPtr controller, Action<ControllerObject> action)
		{
			var target = GetHandle<ControllerObject>(controller);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (target.Movie == null)
			{
				return VPPError.kVPPError_InvalidState;
			}
			action(target);
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPFactory_CreateController(IntPtr factory, out IntPtr controller)
		{
			controller = IntPtr.Zero;
			if (GetHandle<FactoryObject>(factory) == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			controller = AddHandle(new ControllerObject());
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPController_Release(IntPtr controller)
		{
			return Release<ControllerObject>(controller);
		}

		public static VPPError VPPController_Init(IntPtr controller, IntPtr movie, IntPtr hwnd, VPPRGBColor bgColor, VPPControlDefaultParam defaultParam)
		{
			var target = GetHandle<ControllerObject>(controller);
			var parsed = GetHandle<MovieObject>(movie);
			if (target == null || parsed == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.Stop();
			lock (target.SyncRoot)
			{
				target.Movie = parsed;
				target.Window = hwnd;
				target.Background = bgColor;
				target.IsRaw = false;
				target.FrameNo = 0;
				target.Zoom = VPPVideoZoom.kVPPVideoZoom_Off;
				var orientation = (VPPVideoOrientation)defaultParam.videoOrientation;
				target.Orientation = orientation == VPPVideoOrientation.kVPPVideoTIFFOrientation_FileOriginal
					? (VPPVideoOrientation)parsed.Source.TiffOrientation : orientation;
				if (!Enum.IsDefined(typeof(VPPVideoOrientation), target.Orientation))
				{
					target.Orientation = VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal;
				}
				target.ResizeScale = VPPResize.kVPPResize_FULL;
			}
			target.Invalidate();
			if (!defaultParam.previewlessMode)
			{
				// The first frame is on screen: report its position, as after any seek.
				ThreadPool.QueueUserWorkItem(_ => target.Notify(VPPEvent.Preview_Update));
			}
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPController_InitWithRawResolution(IntPtr controller, IntPtr movie, IntPtr hwnd, VPPRGBColor bgColor, VPPControlDefaultParam defaultParam, VPPSize rawResolution)
		{
			var error = VPPUtility_CheckSupportCRMDevelopEngineWithResolution(rawResolution);
			if (error != VPPError.kVPPError_Ok)
			{
				return error;
			}
			error = VPPController_Init(controller, movie, hwnd, bgColor, defaultParam);
			if (error == VPPError.kVPPError_Ok)
			{
				var target = GetHandle<ControllerObject>(controller);
				target.IsRaw = true;
				target.RawSize = rawResolution;
			}
			return error;
		}

		public static VPPError VPPController_Term(IntPtr controller)
		{
			return WithController(controller, c =>
			{
				c.Stop();
				lock (c.SyncRoot)
				{
					c.Movie = null;
					c.FrameNo = 0;
				}
				c.Invalidate();
			});
		}

		public static VPPError VPPController_SetCallback(IntPtr controller, VPP_CALLBACK_POINTER_Delegate callback, IntPtr param)
		{
			return WithController(controller, c => { c.Callback = callback; c.CallbackParam = param; });
		}

		public static VPPError VPPController_ResetCallback(IntPtr controller)
		{
			return WithController(controller, c => { c.Callback = null; c.CallbackParam = IntPtr.Zero; });
		}

		public static VPPError VPPController_SetFrameParamCallback(IntPtr controller, VPP_FRAME_PARAM_CALLBACK_POINTER callback, IntPtr param)
		{
			return WithController(controller, c => { c.FrameParamCallback = callback; c.FrameParamCallbackParam = param; });
		}

		public static VPPError VPPController_ResetFrameParamCallback(IntPtr controller)
		{
			return WithController(controller, c => { c.FrameParamCallback = null; c.FrameParamCallbackParam = IntPtr.Zero; });
		}

		public static VPPError VPPController_SetBackgroundColor(IntPtr controller, VPPRGBColor bgColor)
		{
			return WithController(controller, c => { c.Background = bgColor; c.Invalidate(); });
		}

		public static VPPError VPPController_SetVolume(IntPtr controller, float volume)
		{
			if (volume < 0.0f || volume > 1.0f)
			{
				return VPPError.kVPPError_InvalidArgument;
			}
			return WithController(controller, c => c.Volume = volume);
		}

		public static VPPError VPPController_SetMuted(IntPtr controller, bool muted)
		{
			return WithController(controller, c => c.Muted = muted);
		}

		public static VPPError VPPController_SetLutMode(IntPtr controller, bool lutMode)
		{
			return WithController(controller, c => { c.LutMode = lutMode; c.Invalidate(); });
		}

		public static VPPError VPPController_SetResizeScale(IntPtr controller, VPPResize resize)
		{
			return WithController(controller, c => c.ResizeScale = resize);
		}

		public static VPPError VPPController_SetColorSpaceMode(IntPtr controller, VPPDisplayColorSpaceMode mode)
		{
			return WithController(controller, c => c.ColorSpaceMode = mode);
		}

		public static VPPError VPPController_SetViewAssistType(IntPtr controller, VPPViewAssistType viewAssistType)
		{
			return WithController(controller, c => c.ViewAssist = viewAssistType);
		}

		public static VPPError VPPController_SetOverlayDisplayed(IntPtr controller, bool displayed)
		{
			return WithController(controller, c => { c.OverlayDisplayed = displayed; c.Invalidate(); });
		}

		/// <summary>
		/// Keeps the icon layout; the frames here are SDR, so the SDR icon's place is what is drawn.
		/// </summary>
		public static VPPError VPPController_SetOverlayIconImage(IntPtr controller, VPPSize sdrSize, IntPtr sdrBits, VPPSize hdrSize, IntPtr hdrBits, VPPOverlayIconInfo info)
		{
			if (sdrBits == IntPtr.Zero || hdrBits == IntPtr.Zero)
			{
				return VPPError.kVPPError_NullArgument;
			}
			return WithController(controller, c => { c.SdrIconSize = sdrSize; c.OverlayInfo = info; });
		}

		public static VPPError VPPController_SetRawDevelopType(IntPtr controller, VPPCrmDevelopType developType)
		{
			return WithController(controller, c => c.RawDevelopType = developType);
		}

		public static VPPError VPPController_GetRawDevelopType(IntPtr controller, out VPPCrmDevelopType developType)
		{
			var type = VPPCrmDevelopType.Unknown;
			var error = WithController(controller, c => type = c.RawDevelopType);
			developType = type;
			return error;
		}

		public static VPPError VPPController_CheckMovieSupported(IntPtr controller, IntPtr movie)
		{
			if (GetHandle<ControllerObject>(controller) == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			return GetHandle<MovieObject>(movie) != null ? VPPError.kVPPError_Ok : VPPError.kVPPError_NotSupported;
		}

		public static VPPError VPPController_PlayEx(IntPtr controller, VPPCustomPreview customPreview)
		{
			return WithMovie(controller, c =>
			{
				if (c.FrameNo >= (ulong)c.Movie.Source.FrameCount)
				{
					c.FrameNo = 0;
				}
				c.Play();
			});
		}

		public static VPPError VPPController_Pause(IntPtr controller)
		{
			return WithController(controller, c => c.Stop());
		}

		public static VPPError VPPController_GetCurrentPos(IntPtr controller, out VPPTime time)
		{
			var position = new VPPTime();
			var error = WithMovie(controller, c => position = c.Movie.Source.TimeFromFrameNo(c.FrameNo));
			time = position;
			return error;
		}

		private static VPPError Seek(IntPtr controller, Func<ControllerObject, ulong> frameNo)
		{
			var target = GetHandle<ControllerObject>(controller);
			var error = WithMovie(controller, c =>
			{
				lock (c.SyncRoot)
				{
					c.FrameNo = Math.Min(frameNo(c), (ulong)c.Movie.Source.FrameCount);
				}
			});
			if (error == VPPError.kVPPError_Ok)
			{
				target.Invalidate();
				target.Notify(VPPEvent.Preview_Update);
			}
			return error;
		}

		public static VPPError VPPController_SetCurrentPos(IntPtr controller, VPPTime time)
		{
			return Seek(controller, c => c.Movie.Source.FrameNoFromTime(time));
		}

		public static VPPError VPPController_SetBeginPos(IntPtr controller)
		{
			return Seek(controller, c => 0);
		}

		public static VPPError VPPController_StepForward(IntPtr controller)
		{
			return Seek(controller, c => c.FrameNo + 1 < (ulong)c.Movie.Source.FrameCount ? c.FrameNo + 1 : c.FrameNo);
		}

		public static VPPError VPPController_StepBackward(IntPtr controller)
		{
			return Seek(controller, c => c.FrameNo > 0 ? c.FrameNo - 1 : 0);
		}

		private static readonly VPPVideoOrientation[] clockwise =
		{
			VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal,
			VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedClockwise90,
			VPPVideoOrientation.kVPPVideoTIFFOrientation_Rotated180,
			VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedCounterClockwise90,
		};

		private static VPPError Rotate(IntPtr controller, int steps)
		{
			return WithController(controller, c =>
			{
				int index = Math.Max(0, Array.IndexOf(clockwise, c.Orientation));
				c.Orientation = clockwise[(index + steps + 4) % 4];
				c.Invalidate();
			});
		}

		public static VPPError VPPController_RotateClockwise90(IntPtr controller)
		{
			return Rotate(controller, 1);
		}

		public static VPPError VPPController_RotateCounterClockwise90(IntPtr controller)
		{
			return Rotate(controller, -1);
		}

		public static VPPError VPPController_GetRotation(IntPtr controller, out VPPVideoOrientation orientation)
		{
			var current = VPPVideoOrientation.kVPPVideoTIFFOrientation_Normal;
			var error = WithController(controller, c => current = c.Orientation);
			orientation = current;
			return error;
		}

		public static VPPError VPPController_VideoZoom(IntPtr controller, VPPVideoZoom zoom, VPPPoint center)
		{
			return WithController(controller, c => { c.Zoom = zoom; c.ZoomCenter = new Point(center.x, center.y); c.Invalidate(); });
		}

		public static VPPError VPPController_ScrollVideoView(IntPtr controller, VPPPoint location)
		{
			return WithController(controller, c => { c.ZoomCenter = new Point(location.x, location.y); c.Invalidate(); });
		}

		public static VPPError VPPController_ChangeVideoWindow(IntPtr controller, IntPtr hwnd)
		{
			return WithController(controller, c => { c.Window = hwnd; c.Invalidate(); });
		}

		/// <summary>
		/// IntPtr.Zero for the coordinate means the window's own client area, which the repaint
		/// reads each time.
		/// </summary>
		public static VPPError VPPController_ResizeVideoWindow(IntPtr controller, IntPtr coordinate, bool autoResizeScale)
		{
			return WithController(controller, c => c.Invalidate());
		}

		/// <summary>
		/// A new 8-bit RGB data of the frame on screen; the caller releases it with VPPRGBData_Release.
		/// </summary>
		public static VPPError VPPController_GetPreviewImageData(IntPtr controller, out IntPtr rgbData)
		{
			IntPtr result = IntPtr.Zero;
			var error = WithMovie(controller, c =>
			{
				using (var frame = c.Movie.Source.GetFrame((int)c.FrameNo))
				{
					result = AddHandle(RGBDataObject.FromBitmap(frame, VPPUseFileType.JPEG, c.DevelopFrame((uint)c.FrameNo)));
				}
			});
			rgbData = result;
			return error;
		}

		/// <summary>
		/// Draws the frame on screen fitted to the window (or at the zoom ratio around the zoom
		/// centre), turned by the orientation, on the background colour.
		/// </summary>
		public static VPPError VPPController_RepaintVideo(IntPtr controller, IntPtr hdc)
		{
			var target = GetHandle<ControllerObject>(controller);
			if (target == null || hdc == IntPtr.Zero)
			{
				return VPPError.kVPPError_NullArgument;
			}
			try
			{
				using (var g = Graphics.FromHdc(hdc))
				{
					var control = Control.FromHandle(target.Window);
					var area = control != null ? new Rectangle(Point.Empty, control.ClientSize) : Rectangle.Round(g.VisibleClipBounds);
					g.Clear(Color.FromArgb(target.Background.r, target.Background.g, target.Background.b));
					var movie = target.Movie;
					if (movie == null || area.Width <= 0 || area.Height <= 0)
					{
						return VPPError.kVPPError_Ok;
					}
					using (var frame = movie.Source.GetFrame((int)target.FrameNo))
					{
						switch (target.Orientation)
						{
							case VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedClockwise90: frame.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
							case VPPVideoOrientation.kVPPVideoTIFFOrientation_Rotated180: frame.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
							case VPPVideoOrientation.kVPPVideoTIFFOrientation_RotatedCounterClockwise90: frame.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
						}
						double scale = target.Zoom == VPPVideoZoom.kVPPVideoZoom_Off
							? Math.Min((double)area.Width / frame.Width, (double)area.Height / frame.Height)
							: (int)target.Zoom / 100.0;
						var size = new Size((int)(frame.Width * scale), (int)(frame.Height * scale));
						var origin = target.Zoom == VPPVideoZoom.kVPPVideoZoom_Off
							? new Point((area.Width - size.Width) / 2, (area.Height - size.Height) / 2)
							: new Point(area.Width / 2 - (int)(target.ZoomCenter.X * scale), area.Height / 2 - (int)(target.ZoomCenter.Y * scale));
						g.InterpolationMode = InterpolationMode.Bilinear;
						g.DrawImage(frame, new Rectangle(origin, size));
						if (target.OverlayDisplayed && target.SdrIconSize.width > 0)
						{
							var icon = new Rectangle(area.Right - (int)target.OverlayInfo.blankSize.width - (int)target.SdrIconSize.width,
								area.Bottom - (int)target.OverlayInfo.blankSize.height - (int)target.SdrIconSize.height,
								(int)target.SdrIconSize.width, (int)target.SdrIconSize.height);
							g.DrawRectangle(Pens.White, icon);
							g.DrawString("SDR", SystemFonts.DefaultFont, Brushes.White, icon.Location);
						}
					}
				}
			}
			catch (ArgumentException)
			{
				return VPPError.kVPPError_InvalidArgument;
			}
			return VPPError.kVPPError_Ok;
		}
	}
}
