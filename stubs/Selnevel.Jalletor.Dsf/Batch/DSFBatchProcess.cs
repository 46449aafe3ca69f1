// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch process: reads a batch script
// (DSFBatchScript) and converts each file on a worker thread with System.Drawing: the source image
// (or the frame set with SetRgbData), resized to the output size, at the resolution and JPEG quality
// set, saved as JPEG or TIFF. It is not the renderer: the recipe is carried, not developed.
// Stand-in for the engine's batch process (DSFBatchProcess): it reads a batch script
// (DSFBatchScriptFile) and converts each listed image for real with System.Drawing (JPEG, PNG,
// TIFF, BMP in; the script's file type and size out), reporting progress per file. There is no RAW
// development: a recipe script sent for the batch is only checked to exist and kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public partial class DSFBatchProcess : IDisposable
	{
		private const uint NotSupported = (uint)DPPMWare.DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_FILEIO;
		private const uint Canceled = (uint)DPPMWare.DPPMWare.JALLETOR_WARE_ERROR_CODE.M_ERR_CODE_CANCELED;

		private readonly Dictionary<string, string> script = new Dictionary<string, string>();
		private IntPtr rgbData = IntPtr.Zero;
		private IntPtr exifData = IntPtr.Zero;
		private volatile bool canceled = false;
		private Task task = null;

		/// <summary>
		/// The result of the last run: 0, or the code of the first file that failed.
		/// </summary>
		public uint Error { get; private set; } = 0;

		public event Action NotifyBatchCompleted;
		/// <summary>
		/// Per file: source path, destination path, error, file index, file count, percent.
		/// </summary>
		public event Action<string, string, uint, uint, uint, uint> NotifyBatchCurrentProgress;

		private DSFBatchProcess()
		{
		}

		public static uint Create(string scriptPath, out DSFBatchProcess process)
		{
			process = null;
			List<KeyValuePair<string, string>> lines = DSFScriptText.Load(scriptPath);
			if (lines == null)
			{
				return (uint)JalletorMWareErr.OPEN_FILE;
			}
			process = new DSFBatchProcess();
			foreach (var line in lines)
			{
				process.script[line.Key] = line.Value;
			}
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// Converts this frame (a movie layer RGB data handle) instead of decoding the source files.
		/// </summary>
		public uint SetRgbData(IntPtr vppRgbData)
		{
			this.rgbData = vppRgbData;
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// The Exif data (a movie layer Exif data handle) of the frame set with SetRgbData.
		/// </summary>
		public uint SetExifData(IntPtr vppExifData)
		{
			this.exifData = vppExifData;
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// Starts the conversion on a worker thread and returns at once; NotifyBatchCompleted is raised
		/// when it ends. With notifyProgress, NotifyBatchCurrentProgress is raised before and after
		/// each file.
		/// </summary>
		public uint Execute(bool notifyProgress)
		{
			if (this.task != null && !this.task.IsCompleted)
			{
				return (uint)JalletorMWareErr.INCOMPLETE;
			}
			this.canceled = false;
			this.Error = 0;
			this.task = Task.Run(() =>
			{
				try
				{
					this.Run(notifyProgress);
				}
				finally
				{
					this.NotifyBatchCompleted?.Invoke();
				}
			});
			return (uint)JalletorMWareErr.OK;
		}

		public void Cancel()
		{
			this.canceled = true;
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
			this.canceled = true;
			this.script.Clear();
		}

		private void Run(bool notifyProgress)
		{
			uint count = (uint)this.GetNumber("FileCount", 0);
			for (uint i = 0; i < count; i++)
			{
				string prefix = "File" + i.ToString(CultureInfo.InvariantCulture) + ".";
				string src = this.GetText(prefix + "Source");
				string dst = this.GetText(prefix + "Destination");
				if (this.canceled)
				{
					this.Error = this.Error != 0 ? this.Error : Canceled;
					notifyProgress = notifyProgress && this.Report(src, dst, Canceled, i, count, 100);
					return;
				}
				if (notifyProgress)
				{
					this.Report(src, dst, 0, i, count, 0);
				}
				uint err = this.ConvertFile(src, dst, (JalletorImageType)this.GetNumber(prefix + "ImageType", (long)JalletorImageType.Jpeg));
				if (err != 0 && this.Error == 0)
				{
					this.Error = err;
				}
				if (notifyProgress)
				{
					this.Report(src, dst, err, i, count, 100);
				}
			}
		}

		private bool Report(string src, string dst, uint err, uint index, uint count, uint percent)
		{
			this.NotifyBatchCurrentProgress?.Invoke(src, dst, err, index, count, percent);
			return true;
		}

		private uint ConvertFile(string src, string dst, JalletorImageType imageType)
		{
			if (string.IsNullOrEmpty(dst))
			{
				return (uint)JalletorMWareErr.OPEN_FILE;
			}
			string folder = Path.GetDirectoryName(Path.GetFullPath(dst));
			if (!Directory.Exists(folder))
			{
				return (uint)DPPMWare.DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_BATCH_EXPORT;
			}
			Bitmap source = null;
			try
			{
				uint err = this.LoadSource(src, out source);
				if (err != 0)
				{
					return err;
				}
				using (Bitmap output = this.Resize(source))
				{
					float dpi = this.GetNumber("ImageResolution", 0);
					if (dpi > 0)
					{
						output.SetResolution(dpi, dpi);
					}
					return this.Save(output, dst, imageType);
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
				uint err = Convert(source, destination);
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

		private uint Convert(string source, string destination)
		{
			if (!File.Exists(source))
			{
				return ErrFileIO;
			}
			Image image;
			try
			{
				image = Image.FromFile(source);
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
					Save(output, destination);
				}
			}
			catch (OutOfMemoryException)
			{
				return (uint)JalletorMWareErr.OUT_OF_MEMORY;
			}
			finally
			{
				source?.Dispose();
			}
		}

		private uint LoadSource(string src, out Bitmap source)
		{
			source = null;
			if (!File.Exists(src))
			{
				return (uint)DPPMWare.DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_EXPORT_COPYRIGHTERROR;
			}
			try
			{
				using (var image = System.Drawing.Image.FromFile(src))
				{
					source = new Bitmap(image);
				}
				return (uint)JalletorMWareErr.OK;
			}
			catch (Exception)
			{
				return NotSupported;
			}
		}

		/// <summary>
		/// The output size of the script; with the aspect fixed, the image is fitted inside it.
		/// </summary>
		private Bitmap Resize(Bitmap source)
		{
			string text = this.GetText("OutputImageSize");
			int[] size = text.Split(',').Select(s => { int n; return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0; }).ToArray();
			if (size.Length != 2 || size[0] <= 0 || size[1] <= 0)
			{
				return new Bitmap(source);
			}
			int width = size[0];
			int height = size[1];
			if (this.GetNumber("FixedAspect", 0) != 0)
			{
				double scale = Math.Min((double)width / source.Width, (double)height / source.Height);
				width = Math.Max(1, (int)Math.Round(source.Width * scale));
				height = Math.Max(1, (int)Math.Round(source.Height * scale));
			}
			var output = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(output))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(source, 0, 0, width, height);
				return ErrOutOfMemory;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Runtime.InteropServices.ExternalException)
			{
				return ErrFileIO;
			}
			return ErrOK;
		}

		private Bitmap Resize(Image image)
		{
			int width = image.Width;
			int height = image.Height;
			if (script.Width > 0 && script.Height > 0)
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
			return output;
		}

		private uint Save(Bitmap output, string dst, JalletorImageType imageType)
		{
			try
			{
				switch (imageType)
				{
					case JalletorImageType.Jpeg:
						{
							var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
							using (var parameters = new EncoderParameters(1))
							{
								long quality = Math.Max(1, Math.Min(100, this.GetNumber("JpegQuality", 90) * 10));
								parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
								output.Save(dst, codec, parameters);
							}
							return (uint)JalletorMWareErr.OK;
						}
					case JalletorImageType.Tiff:
						output.Save(dst, ImageFormat.Tiff);
						return (uint)JalletorMWareErr.OK;
					case JalletorImageType.Tiff16:
						return DSFBatchTiff16Writer.Write(output, dst);
					default:
						return NotSupported;
				}
			}
			catch (UnauthorizedAccessException)
			{
				return (uint)JalletorMWareErr.NOT_WRITABLE;
			}
			catch (Exception e) when (e is IOException || e is ExternalException)
			{
				return IsDiskFull(dst) ? (uint)JalletorMWareErr.INSUFFICIENT_SPACE : (uint)JalletorMWareErr.NOT_WRITABLE;
			}
		}

		private static bool IsDiskFull(string dst)
		{
			try
			{
				var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(dst)));
				return drive.IsReady && drive.AvailableFreeSpace < 1024 * 1024;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private string GetText(string name)
		{
			string value;
			return this.script.TryGetValue(name, out value) ? value : string.Empty;
		}

		private long GetNumber(string name, long defaultValue)
		{
			long value;
			return long.TryParse(this.GetText(name).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		private void Save(Bitmap output, string destination)
		{
			switch (script.FileType.ToUpperInvariant())
			{
				case "TIFF":
				case "TIFF16":
					output.Save(destination, ImageFormat.Tiff);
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
