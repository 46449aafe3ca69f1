// Stand-in for the engine's batch process (DSFBatchProcess): it reads a batch script
// (DSFBatchScriptFile) and converts each listed image for real with System.Drawing (JPEG, PNG,
// TIFF, BMP in, or the frame of a movie that the script names; the script's file type and size out),
// reporting progress per file. There is no RAW development: a recipe script sent for the batch is only
// checked to exist and kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Selnevel.Jalletor.Dcf.Utility.VPP;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchProcess : IDisposable
	{
		// Error codes of the engine that the stand-in reports.
		private const uint ErrOK = 0;
		private const uint ErrOutOfMemory = 3;
		private const uint ErrCanceled = 5;
		private const uint ErrFileIO = 7;
		private const uint ErrNotSupported = 34;

		/// <summary>(source, destination, error, zero-based index, count, percent of the current file)</summary>
		public event Action<string, string, uint, uint, uint, uint> NotifyBatchCurrentProgress;
		/// <summary>Raised once when the run ends, finished or cancelled.</summary>
		public event Action NotifyBatchCompleted;

		/// <summary>The first error of the run (5 when it was cancelled before an error), 0 if none.</summary>
		public uint Error { get; private set; }

		private readonly DSFBatchScriptFile script;
		private readonly List<string> recipeScriptPathList = new List<string>();
		private volatile bool canceled;
		private IntPtr vppRgbData = IntPtr.Zero;
		private IntPtr vppExifData = IntPtr.Zero;
		private Thread thread;
		private bool disposed;

		private DSFBatchProcess(DSFBatchScriptFile script, uint loadError)
		{
			this.script = script;
			this.Error = loadError;
		}

		/// <summary>
		/// Reads the batch script. A script that cannot be read returns 7; the process is still
		/// made, and runs no file but completes with that error.
		/// </summary>
		public static uint Create(string scriptPath, out DSFBatchProcess process)
		{
			uint err = ErrOK;
			DSFBatchScriptFile script;
			try
			{
				script = DSFBatchScriptFile.Load(scriptPath);
			}
			catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				script = new DSFBatchScriptFile();
				err = ErrFileIO;
			}
			process = new DSFBatchProcess(script, err);
			return err;
		}

		/// <summary>Runs the batch, on a background thread when asynchronous, else before returning.</summary>
		public uint Execute(bool asynchronous)
		{
			if (asynchronous)
			{
				thread = new Thread(Run) { IsBackground = true, Name = "DSFBatchProcess" };
				thread.Start();
			}
			else
			{
				Run();
			}
			return ErrOK;
		}

		/// <summary>
		/// Converts this frame (a movie layer RGB data handle) instead of decoding the source files.
		/// </summary>
		public uint SetRgbData(IntPtr vppRgbData)
		{
			this.vppRgbData = vppRgbData;
			return ErrOK;
		}

		/// <summary>
		/// The Exif data (a movie layer Exif data handle) of the frame set with SetRgbData; the
		/// stand-in writes no Exif information.
		/// </summary>
		public uint SetExifData(IntPtr vppExifData)
		{
			this.vppExifData = vppExifData;
			return ErrOK;
		}

		/// <summary>Stops the run after the file being converted.</summary>
		public void Cancel()
		{
			canceled = true;
		}

		/// <summary>Keeps a recipe script sent for files of the batch; 7 if it does not exist.</summary>
		public uint AdaptFileToRecipeScript(string fileRecipeScriptPath)
		{
			if (!File.Exists(fileRecipeScriptPath))
			{
				return ErrFileIO;
			}
			lock (recipeScriptPathList)
			{
				recipeScriptPathList.Add(fileRecipeScriptPath);
			}
			return ErrOK;
		}

		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			disposed = true;
			canceled = true;
			if (thread != null && thread != Thread.CurrentThread)
			{
				thread.Join(5000);
			}
		}

		private void Run()
		{
			uint count = (uint)script.Files.Count;
			for (int i = 0; i < script.Files.Count; i++)
			{
				if (canceled)
				{
					SetError(ErrCanceled);
					break;
				}
				string source = script.Files[i].Key;
				string destination = script.GetDestinationPath(i);
				Report(source, destination, ErrOK, (uint)i, count, 0);
				uint err = Convert(source, destination, script.Frames[i], script.FileTypes[i] ?? script.FileType);
				SetError(err);
				Report(source, destination, err, (uint)i, count, 100);
			}
			NotifyBatchCompleted?.Invoke();
		}

		private void SetError(uint err)
		{
			if (Error == ErrOK && err != ErrOK)
			{
				Error = err;
			}
		}

		private void Report(string source, string destination, uint err, uint index, uint count, uint percent)
		{
			NotifyBatchCurrentProgress?.Invoke(source, destination, err, index, count, percent);
		}

		private uint Convert(string source, string destination, int? frame, string fileType)
		{
			System.Drawing.Image image;
			if (vppRgbData != IntPtr.Zero)
			{
				// A movie frame set with SetRgbData stands for the source file.
				image = DSFBatchRgbSource.ToBitmap(vppRgbData);
				if (image == null)
				{
					return ErrNotSupported;
				}
			}
			else if (!File.Exists(source))
			{
				return ErrFileIO;
			}
			else if (frame.HasValue)
			{
				// A movie's frame, as the movie layer reads it.
				VPPMovieSource movie = VPPMovieSource.Open(source);
				if (movie == null)
				{
					return ErrNotSupported;
				}
				image = movie.GetFrame(frame.Value);
			}
			else
			{
				try
				{
					image = System.Drawing.Image.FromFile(source);
				}
				catch (OutOfMemoryException)
				{
					// GDI+ reports a file that is not an image it knows as out of memory.
					return ErrNotSupported;
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
				{
					return ErrFileIO;
				}
			}

			try
			{
				using (image)
				using (Bitmap output = Resize(image))
				{
					string folder = Path.GetDirectoryName(destination);
					if (!string.IsNullOrEmpty(folder))
					{
						Directory.CreateDirectory(folder);
					}
					Save(output, destination, fileType);
				}
			}
			catch (OutOfMemoryException)
			{
				return ErrOutOfMemory;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Runtime.InteropServices.ExternalException)
			{
				return ErrFileIO;
			}
			return ErrOK;
		}

		private Bitmap Resize(System.Drawing.Image image)
		{
			int width = image.Width;
			int height = image.Height;
			if (script.Width > 0 && script.Height > 0 && !script.FixedAspect)
			{
				width = script.Width;
				height = script.Height;
			}
			else if (script.Width > 0 && script.Height > 0)
			{
				// The image is fitted into the box, keeping its aspect.
				double scale = Math.Min((double)script.Width / width, (double)script.Height / height);
				width = Math.Max(1, (int)Math.Round(width * scale));
				height = Math.Max(1, (int)Math.Round(height * scale));
			}
			Bitmap output = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(output))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.Clear(Color.White);
				g.DrawImage(image, new Rectangle(0, 0, width, height));
			}
			if (script.Resolution > 0)
			{
				output.SetResolution(script.Resolution, script.Resolution);
			}
			return output;
		}

		private void Save(Bitmap output, string destination, string fileType)
		{
			switch (fileType.ToUpperInvariant())
			{
				case "TIFF":
					output.Save(destination, ImageFormat.Tiff);
					break;
				case "TIFF16":
					DSFBatchTiff16Writer.Write(output, destination);
					break;
				case "PNG":
					output.Save(destination, ImageFormat.Png);
					break;
				case "BMP":
					output.Save(destination, ImageFormat.Bmp);
					break;
				default:
					ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
					using (EncoderParameters parameters = new EncoderParameters(1))
					{
						long quality = script.JpegQuality > 0 ? Math.Min(script.JpegQuality, 100) : 90;
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
						output.Save(destination, codec, parameters);
					}
					break;
			}
		}
	}
}
