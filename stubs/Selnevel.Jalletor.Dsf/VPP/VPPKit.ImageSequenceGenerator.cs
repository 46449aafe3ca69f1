// Stand-in for the VPPKit movie layer: the image sequence generator. On its own thread it reports
// Ready, then Execute once per frame of the set range with an accessor of that frame (valid during
// the callback), then Completed. A frame that can't be decoded is reported as its Execute with the
// error and no accessor; the run goes on unless the caller cancels it. A cancelled run reports
// Stop, waits for the caller's VPPImageSequenceGenerator_Stop, then reports Completed. A run that
// fails as a whole reports Error, then Completed with that error. A frame type it has no writer for
// (EXR) is reported like a frame that can't be decoded.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private class ImageSequenceGeneratorObject : WorkerObject
		{
			public ControllerObject Controller;
			public MovieObject Movie;
			public VPPUseFileType FileType;
			public ulong InFrame;
			public ulong OutFrame;
			public VPP_IMAGE_SEQUENCE_GENERATOR_CALLBACK Callback;
			public IntPtr CallbackParam;
			public string SoftwareName = string.Empty;

			public void Report(VPPGenerateState state, VPPError error, IntPtr accessor, ulong total, long current)
			{
				this.Callback?.Invoke(state, error, accessor, total, current, this.CallbackParam);
			}

			protected override void Report(VPPGenerateState state, VPPError error, ulong total, long done)
			{
				this.Report(state, error, IntPtr.Zero, total, done);
			}

			protected override ulong Total => this.OutFrame - this.InFrame + 1;

			/// <summary>
			/// Execute once per frame; a frame that can't be decoded is reported with the error and no accessor.
			/// </summary>
			protected override void Work(ulong total, ref long done)
			{
				for (ulong frameNo = this.InFrame; frameNo <= this.OutFrame && !this.IsCanceled; ++frameNo)
				{
					IntPtr accessor;
					Bitmap frame;
					if (this.FileType == VPPUseFileType.Unknown)
					{
						// No writer for this type (EXR): each frame is reported with the error and no accessor.
						this.Report(VPPGenerateState.kVPPGenerateState_Execute, VPPError.kVPPError_NotSupported, IntPtr.Zero, total, ++done);
						continue;
					}
					try
					{
						frame = this.Movie.Source.GetFrame((int)frameNo);
					}
					catch (Exception ex) when (IsDecodeError(ex))
					{
						this.Report(VPPGenerateState.kVPPGenerateState_Execute, VPPError.kVPPError_IOError, IntPtr.Zero, total, ++done);
						continue;
					}
					using (frame)
					{
						var rgb = AddHandle(RGBDataObject.FromBitmap(frame, this.FileType, this.Controller.DevelopFrame((uint)frameNo)));
						accessor = AddHandle(new ImageAccessorObject { RGBData = rgb, FrameNo = frameNo, Source = this.Movie.Source, SoftwareName = this.SoftwareName });
					}
					try
					{
						this.Report(VPPGenerateState.kVPPGenerateState_Execute, VPPError.kVPPError_Ok, accessor, total, ++done);
					}
					finally
					{
						RemoveHandle(accessor);
					}
				}
			}

			protected override bool IsRunError(Exception ex) => IsDecodeError(ex);

			/// <summary>
			/// What GDI+ throws for a frame file that is missing, cut short or not an image.
			/// </summary>
			private static bool IsDecodeError(Exception ex)
			{
				return ex is OutOfMemoryException || ex is ArgumentException || ex is System.IO.IOException || ex is ExternalException;
			}
		}

		public static VPPError VPPController_CreateImageSequenceGeneratorWithImageInfo(IntPtr controller, IntPtr ihlModule, IntPtr imageInfo, out IntPtr imageSequenceGenerator)
		{
			imageSequenceGenerator = IntPtr.Zero;
			var target = GetHandle<ControllerObject>(controller);
			var info = GetHandle<ImageInfoObject>(imageInfo);
			if (target == null || info == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (target.Movie == null)
			{
				return VPPError.kVPPError_InvalidState;
			}
			imageSequenceGenerator = AddHandle(new ImageSequenceGeneratorObject { Controller = target, Movie = target.Movie, FileType = info.FileType });
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPImageSequenceGenerator_SetCallback(IntPtr generator, VPP_IMAGE_SEQUENCE_GENERATOR_CALLBACK callback, IntPtr param)
		{
			var target = GetHandle<ImageSequenceGeneratorObject>(generator);
			if (target == null || callback == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.Callback = callback;
			target.CallbackParam = param;
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPImageSequenceGenerator_ResetCallback(IntPtr generator)
		{
			var target = GetHandle<ImageSequenceGeneratorObject>(generator);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.Callback = null;
			return VPPError.kVPPError_Ok;
		}

		/// <summary>
		/// The range runs from the frame at inTime through the frame at outTime, both included.
		/// </summary>
		public static VPPError VPPImageSequenceGenerator_Setup(IntPtr generator, ref VPPTime inTime, ref VPPTime outTime)
		{
			var target = GetHandle<ImageSequenceGeneratorObject>(generator);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			var source = target.Movie.Source;
			ulong inFrame = source.FrameNoFromTime(inTime);
			ulong outFrame = Math.Min(source.FrameNoFromTime(outTime), (ulong)source.FrameCount - 1);
			if (inFrame > outFrame)
			{
				return VPPError.kVPPError_InvalidArgument;
			}
			target.InFrame = inFrame;
			target.OutFrame = outFrame;
			target.IsSetUp = true;
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPImageSequenceGenerator_Start(IntPtr generator)
		{
			return StartWorker<ImageSequenceGeneratorObject>(generator, "VPPImageSequenceGenerator");
		}

		/// <summary>
		/// A run in progress stops after its current frame; a finished run is left as it is.
		/// </summary>
		public static VPPError VPPImageSequenceGenerator_Cancel(IntPtr generator)
		{
			return CancelWorker<ImageSequenceGeneratorObject>(generator);
		}

		public static VPPError VPPImageSequenceGenerator_Stop(IntPtr generator)
		{
			return StopWorker<ImageSequenceGeneratorObject>(generator);
		}

		public static VPPError VPPImageSequenceGenerator_Release(IntPtr generator)
		{
			return Release<ImageSequenceGeneratorObject>(generator);
		}
	}
}
