// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) develop process: a file opened on its own, outside
// the image list (its size, Exif and trimming area read from the file; a thumbnail drawn from it).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFDevelopProcess : DSFProcessObject
	{
		private DSFDevelopProcess(string filePath) : base(filePath)
		{
		}

		/// <summary>Opens a file; fails (and gives null) when it is not a readable image.</summary>
		public static uint Create(string filePath, out DSFDevelopProcess process)
		{
			process = null;
			if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
			{
				return DPPMWareErrorCode.FileIO;
			}
			var created = new DSFDevelopProcess(filePath);
			uint err = created.ParseFileOnce();
			process = created;
			return err;
		}

		public string FilePath
		{
			get { return FullName; }
		}

		/// <summary>Whether the file could be read as an image.</summary>
		public bool IsHandleValid
		{
			get { return !IsDisposed && !ImageSize.IsEmpty; }
		}

		/// <summary>The image drawn to fit the size (aspect kept, centered); the caller disposes it.</summary>
		public uint GetRawThumbnail(Size size, out Bitmap thumbnail)
		{
			thumbnail = null;
			if (!IsHandleValid || size.Width <= 0 || size.Height <= 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			try
			{
				using (var stream = new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var image = System.Drawing.Image.FromStream(stream))
				{
					double scale = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
					int w = Math.Max(1, (int)(image.Width * scale));
					int h = Math.Max(1, (int)(image.Height * scale));
					var bitmap = new Bitmap(size.Width, size.Height);
					using (var g = Graphics.FromImage(bitmap))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.DrawImage(image, new Rectangle((size.Width - w) / 2, (size.Height - h) / 2, w, h));
					}
					thumbnail = bitmap;
				}
			}
			catch (Exception e) when (e is ArgumentException || e is IOException || e is OutOfMemoryException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}
	}
}
