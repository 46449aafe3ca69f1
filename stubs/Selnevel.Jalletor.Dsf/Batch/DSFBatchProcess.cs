// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) batch process: reads a batch script
// (DSFBatchScript) and converts each file on a worker thread with System.Drawing: the source image
// (or the frame set with SetRgbData), resized to the output size, at the resolution and JPEG quality
// set, saved as JPEG or TIFF. It is not the renderer: the recipe is carried, not developed.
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
		}
	}
}
