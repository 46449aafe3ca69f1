// Stand-in for the RAW development engine's RAW burst mode tool process
// (Selnevel.Jalletor.Dsf.RawBurstMode.DSFRBMToolProcess): previews one frame of a burst read by the
// stand-in, keeps the burst's range and representative frame, and writes chosen frames. A frame is
// written as an uncompressed TIFF, several frames as a multi-page TIFF (the stand-in's RAW burst),
// whatever extension the name has.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using Selnevel.Jalletor.Dsf.Common;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.RawBurstMode
{
	public class DSFRBMToolProcess : IDisposable
	{
		/// <summary>Property ID of the image rectangle (the frame's size).</summary>
		private const uint PropertyIDImageRect = 0x30100;

		/// <summary>Recipe item of the burst's range and representative frame.</summary>
		private const uint RecipeItemRawBurstModeInfo = 0x20C40;

		/// <summary>Windows' HRESULT for a full disk.</summary>
		private const int HResultDiskFull = unchecked((int)0x80070070);

		private readonly DSFRawBurstSource burst;
		private readonly int frameIndex;
		private readonly bool isBaseProcess;
		private readonly object saveLock = new object();
		private Bitmap frame;
		private Bitmap preview;
		private Thread saveThread;
		private volatile bool isCancelRequested;
		private bool isDisposed;

		internal DSFRBMToolProcess(DSFRawBurstSource burst, int frameIndex, bool isBaseProcess)
		{
			this.burst = burst;
			this.frameIndex = frameIndex;
			this.isBaseProcess = isBaseProcess;
			EventPreviewReadyProperty = new DSFEventNotify<ulong>();
			EventPreviewPropertyChanged = new DSFEventNotify<ulong>();
			EventPreviewImageChanged = new DSFEventNotify<ulong>();
			EventPreviewReadyImage = new DSFEventNotify<DSFDevelopQuality, bool>();
		}

		/// <summary>Raised when the frame has been read and its properties can be asked for.</summary>
		public DSFEventNotify<ulong> EventPreviewReadyProperty { get; private set; }

		/// <summary>Raised when the burst's range or representative frame changed.</summary>
		public DSFEventNotify<ulong> EventPreviewPropertyChanged { get; private set; }

		/// <summary>Raised when the image to preview changed and a new preview should be asked for.</summary>
		public DSFEventNotify<ulong> EventPreviewImageChanged { get; private set; }

		/// <summary>Raised when a preview asked for with CreatePreviewImage is ready (quality, whether raised off the caller's call).</summary>
		public DSFEventNotify<DSFDevelopQuality, bool> EventPreviewReadyImage { get; private set; }

		/// <summary>Progress of a save: source, destination, result, frames done, frames in all, percent.</summary>
		public event Action<string, string, uint, uint, uint, uint> NotifyBatchCurrentProgress;

		/// <summary>End of a save, with its result (5 when cancelled).</summary>
		public event Action<uint> NotifyBatchCompleted;

		/// <summary>What CreatePreviewImage renders.</summary>
		public DSFPreviewDevelopParam DevelopmentParameter { get; set; }

		internal DSFRawBurstSource BurstSource
		{
			get { return burst; }
		}

		/// <summary>ID the notifications carry: the frame's number in the burst.</summary>
		private ulong ThumbnailID
		{
			get { return (ulong)frameIndex; }
		}

		public bool HasPreview
		{
			get { return preview != null; }
		}

		/// <summary>Size of the last preview made.</summary>
		public Size PreviewSize
		{
			get { return (preview != null) ? preview.Size : Size.Empty; }
		}

		/// <summary>
		/// The burst's frame count, range and representative frame. Setting them marks the burst
		/// as updated and raises EventPreviewPropertyChanged.
		/// </summary>
		public JalletorRawBurstModeInfo RawBurstModeInfo
		{
			get { return burst.Info; }
			set
			{
				JalletorRawBurstModeInfo info = value;
				info.frameCount = (uint)burst.FrameCount;
				burst.Info = info;
				burst.IsUpdated = true;
				EventPreviewPropertyChanged.Raise(ThumbnailID);
			}
		}

		/// <summary>
		/// Reads the frame, then raises EventPreviewReadyProperty and EventPreviewImageChanged.
		/// </summary>
		public uint RequestParseFile()
		{
			if (isDisposed)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			try
			{
				if (frame == null)
				{
					frame = burst.LoadFrame(frameIndex);
				}
			}
			catch (Exception)
			{
				return DPPMWare.JALLETOR_ERROR_FILE_READ;
			}
			EventPreviewReadyProperty.Raise(ThumbnailID);
			EventPreviewImageChanged.Raise(ThumbnailID);
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Reads a rectangle property; the image rectangle (0x30100) is the frame's size.
		/// </summary>
		public uint GetPropertyDataWithID(uint propertyID, out Rectangle rect)
		{
			rect = Rectangle.Empty;
			if (propertyID != PropertyIDImageRect)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			if (frame == null)
			{
				return DPPMWare.JALLETOR_ERROR_NOT_INITIALIZED;
			}
			rect = new Rectangle(Point.Empty, frame.Size);
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Size of the frame fitted into displaySize (kept in proportion, never enlarged) and the ratio used.
		/// </summary>
		public uint GetImageFitRatio(Size displaySize, out Size fitRectSize, out double fitRatio)
		{
			fitRectSize = Size.Empty;
			fitRatio = 0.0;
			if (frame == null || displaySize.Width <= 0 || displaySize.Height <= 0)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			fitRatio = Math.Min(1.0, Math.Min((double)displaySize.Width / frame.Width, (double)displaySize.Height / frame.Height));
			fitRectSize = new Size(
				Math.Max(1, (int)Math.Round(frame.Width * fitRatio)),
				Math.Max(1, (int)Math.Round(frame.Height * fitRatio)));
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Renders the preview DevelopmentParameter asks for: the whole frame at the fitted size,
		/// or the PreviewDisplayRect area of the frame magnified by PreviewImageRatio. A drag is
		/// rendered quickly (nearest pixel), anything else smoothly. Raises EventPreviewReadyImage.
		/// </summary>
		public uint CreatePreviewImage()
		{
			DSFPreviewDevelopParam param = DevelopmentParameter;
			if (isDisposed || frame == null || param == null)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}

			Rectangle displayRect = param.PreviewDisplayRect;
			if (displayRect.Width <= 0 || displayRect.Height <= 0)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}

			RectangleF source;
			if (param.PreviewImageFit)
			{
				source = new RectangleF(PointF.Empty, frame.Size);
			}
			else
			{
				float ratio = (param.PreviewImageRatio > 0f) ? param.PreviewImageRatio : 1f;
				source = new RectangleF(displayRect.X / ratio, displayRect.Y / ratio, displayRect.Width / ratio, displayRect.Height / ratio);
				source.Intersect(new RectangleF(PointF.Empty, frame.Size));
				if (source.Width <= 0f || source.Height <= 0f)
				{
					return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
				}
				displayRect.Size = new Size(
					Math.Max(1, Math.Min(displayRect.Width, (int)Math.Round(source.Width * ratio))),
					Math.Max(1, Math.Min(displayRect.Height, (int)Math.Round(source.Height * ratio))));
			}

			Bitmap rendered = new Bitmap(displayRect.Width, displayRect.Height);
			using (Graphics g = Graphics.FromImage(rendered))
			{
				g.InterpolationMode = (param.PreviewAction == DSFPreviewActionType.Drag)
					? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBicubic;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(frame, new Rectangle(Point.Empty, displayRect.Size), source, GraphicsUnit.Pixel);
			}

			Bitmap old = preview;
			preview = rendered;
			if (old != null)
			{
				old.Dispose();
			}
			EventPreviewReadyImage.Raise(DSFDevelopQuality.DSF_DP_QUALITY_AUTO, false);
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Draws the last preview centred in a control of the given size.
		/// </summary>
		public void DrawToControl(Graphics g, Size size)
		{
			Bitmap image = preview;
			if (image == null)
			{
				return;
			}
			g.DrawImageUnscaled(image, (size.Width - image.Width) / 2, (size.Height - image.Height) / 2);
		}

		/// <summary>
		/// Puts the given recipe items back as shot. For the burst (0x20C40): every frame in range,
		/// the first one representative. Raises EventPreviewPropertyChanged.
		/// </summary>
		public uint RevertRecipeItemsToCaptured(uint[] targetProducts)
		{
			if (targetProducts == null || Array.IndexOf(targetProducts, RecipeItemRawBurstModeInfo) < 0)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			RawBurstModeInfo = burst.CapturedInfo;
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Saves in the background: a frame process its frame, the base process the frames of the
		/// range as one burst. Progress and the result come through NotifyBatchCurrentProgress and
		/// NotifyBatchCompleted; 3 is returned while another save of this process runs.
		/// </summary>
		public uint SaveAsFile(string filePath)
		{
			List<int> frames = new List<int>();
			if (isBaseProcess)
			{
				JalletorRawBurstModeInfo info = burst.Info;
				for (uint i = info.startIndex; i <= info.endIndex; i++)
				{
					frames.Add((int)i);
				}
			}
			else
			{
				frames.Add(frameIndex);
			}
			List<KeyValuePair<string, List<int>>> outputs = new List<KeyValuePair<string, List<int>>>();
			outputs.Add(new KeyValuePair<string, List<int>>(filePath, frames));
			return StartSave(outputs);
		}

		/// <summary>
		/// Saves each frame of the range as a file of its own in the burst's folder, named after the
		/// burst with the frame's number (name_05.CR3), in the background like SaveAsFile.
		/// </summary>
		public uint SaveSeparatelyAsFile()
		{
			JalletorRawBurstModeInfo info = burst.Info;
			string folder = Path.GetDirectoryName(Path.GetFullPath(burst.FilePath));
			string name = Path.GetFileNameWithoutExtension(burst.FilePath);
			string digits = "D" + burst.FrameCount.ToString().Length;
			List<KeyValuePair<string, List<int>>> outputs = new List<KeyValuePair<string, List<int>>>();
			for (uint i = info.startIndex; i <= info.endIndex; i++)
			{
				string path = Path.Combine(folder, name + "_" + (i + 1).ToString(digits) + ".CR3");
				outputs.Add(new KeyValuePair<string, List<int>>(path, new List<int> { (int)i }));
			}
			return StartSave(outputs);
		}

		/// <summary>
		/// Asks a running save to stop before its next frame; what it wrote of an unfinished file is removed.
		/// </summary>
		public uint Cancel()
		{
			isCancelRequested = true;
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		public void Dispose()
		{
			if (isDisposed)
			{
				return;
			}
			isDisposed = true;
			if (preview != null)
			{
				preview.Dispose();
				preview = null;
			}
			if (frame != null)
			{
				frame.Dispose();
				frame = null;
			}
		}

		private uint StartSave(List<KeyValuePair<string, List<int>>> outputs)
		{
			lock (saveLock)
			{
				if (saveThread != null && saveThread.IsAlive)
				{
					return DPPMWare.JALLETOR_ERROR_INTERNAL_BUSY;
				}
				isCancelRequested = false;
				saveThread = new Thread(() => Save(outputs));
				saveThread.IsBackground = true;
				saveThread.Start();
			}
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		private void Save(List<KeyValuePair<string, List<int>>> outputs)
		{
			uint total = 0;
			foreach (KeyValuePair<string, List<int>> output in outputs)
			{
				total += (uint)output.Value.Count;
			}

			uint done = 0;
			uint result = DPPMWare.JALLETOR_ERROR_NONE;
			foreach (KeyValuePair<string, List<int>> output in outputs)
			{
				string destination = output.Key;
				if (File.Exists(destination))
				{
					// A file of that name is there already: it is not overwritten.
					result = DPPMWare.JALLETOR_ERROR_SAME_FILENAME;
					break;
				}

				List<Bitmap> frames = new List<Bitmap>();
				FileStream stream = null;
				bool isCreated = false;
				bool isWritten = false;
				try
				{
					foreach (int index in output.Value)
					{
						if (isCancelRequested)
						{
							result = DPPMWare.JALLETOR_ERROR_CANCELLED;
							break;
						}
						NotifyBatchCurrentProgress?.Invoke(burst.FrameFilePath(index), destination, DPPMWare.JALLETOR_ERROR_NONE,
							done + 1, total, done * 100 / total);
						frames.Add(burst.LoadFrame(index));
						done++;
					}
					if (result == DPPMWare.JALLETOR_ERROR_NONE)
					{
						stream = new FileStream(destination, FileMode.CreateNew, FileAccess.Write);
						isCreated = true;
						DSFTiffWriter.Write(stream, frames);
						stream.Dispose();
						stream = null;
						isWritten = true;
					}
				}
				catch (IOException e)
				{
					result = (e.HResult == HResultDiskFull) ? DPPMWare.JALLETOR_ERROR_DISK_FULL : DPPMWare.JALLETOR_ERROR_FILE_WRITE;
				}
				catch (UnauthorizedAccessException)
				{
					result = DPPMWare.JALLETOR_ERROR_FILE_WRITE;
				}
				catch (Exception)
				{
					result = DPPMWare.JALLETOR_ERROR_FILE_READ;
				}
				finally
				{
					if (stream != null)
					{
						stream.Dispose();
					}
					foreach (Bitmap bitmap in frames)
					{
						bitmap.Dispose();
					}
				}

				if (!isWritten)
				{
					if (isCreated)
					{
						// A file begun but not finished is not left behind.
						TryDelete(destination);
					}
					break;
				}
			}
			NotifyBatchCompleted?.Invoke(result);
		}

		private static void TryDelete(string path)
		{
			try
			{
				File.Delete(path);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
