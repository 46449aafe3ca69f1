// Stand-in for the VPPKit movie layer: the WAV file stream exporter. It cuts the samples of one
// sound track between two movie times (the OUT frame included) and streams a WAV file to its
// callback on its own thread: Ready (no data), FirstCall with the 44-byte header written at the
// start of the file, Execute chunks of samples appended after it, then Completed. A cancelled
// run reports Stop, waits for the caller's VPPWavFileStreamExporter_Stop, then reports Completed.
// A sound track that can't be read reports Error, then Completed with that error.
// whence: 0 = from the current position, 1 = from the start, 2 = from the end.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private const int WhenceCurrent = 0;
		private const int WhenceBegin = 1;
		private const int ChunkSize = 64 * 1024;

		/// <summary>One chunk of exported bytes, valid during the callback.</summary>
		private class DataObject : IDisposable
		{
			public IntPtr Bytes;
			public uint Length;

			public static IntPtr Create(byte[] bytes, int count)
			{
				var data = new DataObject { Length = (uint)count, Bytes = Marshal.AllocHGlobal(Math.Max(1, count)) };
				if (count > 0)
				{
					Marshal.Copy(bytes, 0, data.Bytes, count);
				}
				return AddHandle(data);
			}

			public void Dispose()
			{
				if (this.Bytes != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.Bytes);
					this.Bytes = IntPtr.Zero;
				}
			}
		}

		private class WavFileStreamExporterObject : WorkerObject
		{
			public ControllerObject Controller;
			public VPPMovieSource Source;
			public VPPWaveSource Track;
			public long StartByte;
			public long DataLength;
			public VPP_FILE_STREAM_EXPORTER_CALLBACK Callback;
			public IntPtr CallbackParam;

			private void Report(VPPGenerateState state, VPPError error, byte[] bytes, int count, int whence, ulong total, long done)
			{
				IntPtr data = DataObject.Create(bytes, count);
				try
				{
					this.Callback?.Invoke(state, error, data, whence, 0, total, done, this.CallbackParam);
				}
				finally
				{
					RemoveHandle(data);
				}
			}

			protected override void Report(VPPGenerateState state, VPPError error, ulong total, long done)
			{
				this.Report(state, error, new byte[0], 0, WhenceCurrent, total, done);
			}

			protected override ulong Total => (ulong)(44 + this.DataLength);

			/// <summary>
			/// FirstCall with the WAV header, then Execute chunks of samples.
			/// </summary>
			protected override void Work(ulong total, ref long done)
			{
				var header = this.Track.CreateHeader((uint)this.DataLength);
				done += header.Length;
				this.Report(VPPGenerateState.kVPPGenerateState_FirstCall, VPPError.kVPPError_Ok, header, header.Length, WhenceBegin, total, done);
				using (var stream = File.OpenRead(this.Track.Path))
				{
					stream.Position = this.Track.DataOffset + this.StartByte;
					var chunk = new byte[ChunkSize];
					long left = this.DataLength;
					while (left > 0 && !this.IsCanceled)
					{
						int count = stream.Read(chunk, 0, (int)Math.Min(left, chunk.Length));
						if (count <= 0)
						{
							throw new IOException("The sound track ended early.");
						}
						left -= count;
						done += count;
						this.Report(VPPGenerateState.kVPPGenerateState_Execute, VPPError.kVPPError_Ok, chunk, count, WhenceCurrent, total, done);
					}
				}
			}

			protected override bool IsRunError(Exception ex) => ex is IOException;
		}

		public static VPPError VPPController_CreateWavFileStreamExporterSpecifyTrack(IntPtr controller, out IntPtr exporter, uint audioTrackIndex)
		{
			exporter = IntPtr.Zero;
			var target = GetHandle<ControllerObject>(controller);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (target.Movie == null)
			{
				return VPPError.kVPPError_InvalidState;
			}
			var source = target.Movie.Source;
			if (audioTrackIndex >= source.AudioTracks.Count)
			{
				return VPPError.kVPPError_OutOfRange;
			}
			exporter = AddHandle(new WavFileStreamExporterObject { Controller = target, Source = source, Track = source.AudioTracks[(int)audioTrackIndex] });
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPWavFileStreamExporter_SetCallback(IntPtr exporter, VPP_FILE_STREAM_EXPORTER_CALLBACK callback, IntPtr param)
		{
			var target = GetHandle<WavFileStreamExporterObject>(exporter);
			if (target == null || callback == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.Callback = callback;
			target.CallbackParam = param;
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPWavFileStreamExporter_ResetCallback(IntPtr exporter)
		{
			var target = GetHandle<WavFileStreamExporterObject>(exporter);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.Callback = null;
			return VPPError.kVPPError_Ok;
		}

		/// <summary>
		/// Sets the range from inTime to the end of the frame at outTime; predictiveDataSize is the
		/// size of the whole WAV file to be written.
		/// </summary>
		public static VPPError VPPWavFileStreamExporter_Setup(IntPtr exporter, ref VPPTime inTime, ref VPPTime outTime, out ulong predictiveDataSize)
		{
			predictiveDataSize = 0;
			var target = GetHandle<WavFileStreamExporterObject>(exporter);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			double start = VPPMovieSource.Seconds(inTime);
			double end = VPPMovieSource.Seconds(outTime) + target.Source.FrameSeconds;
			if (end <= start)
			{
				return VPPError.kVPPError_InvalidArgument;
			}
			target.StartByte = target.Track.ByteOffsetOf(start);
			target.DataLength = target.Track.ByteOffsetOf(end) - target.StartByte;
			target.IsSetUp = true;
			predictiveDataSize = (ulong)(44 + target.DataLength);
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPWavFileStreamExporter_Start(IntPtr exporter)
		{
			return StartWorker<WavFileStreamExporterObject>(exporter, "VPPWavFileStreamExporter");
		}

		public static VPPError VPPWavFileStreamExporter_Cancel(IntPtr exporter)
		{
			return CancelWorker<WavFileStreamExporterObject>(exporter);
		}

		public static VPPError VPPWavFileStreamExporter_Stop(IntPtr exporter)
		{
			return StopWorker<WavFileStreamExporterObject>(exporter);
		}

		public static VPPError VPPWavFileStreamExporter_Release(IntPtr exporter)
		{
			return Release<WavFileStreamExporterObject>(exporter);
		}

		public static VPPError VPPData_GetDataBytes(IntPtr data, out IntPtr bytes)
		{
			bytes = IntPtr.Zero;
			var target = GetHandle<DataObject>(data);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			bytes = target.Bytes;
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPData_GetDataLength(IntPtr data, out uint length)
		{
			length = 0;
			var target = GetHandle<DataObject>(data);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			length = target.Length;
			return VPPError.kVPPError_Ok;
		}
	}
}
