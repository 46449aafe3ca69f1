// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) save of a developed image: converts an ordinary image
// file to JPEG, TIFF, PNG or BMP (by the destination's extension) at the size asked.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFSaveImage
	{
		public DSFSaveImage(string filePath, DSFFileType fileType)
		{
			FilePath = filePath;
			FileType = fileType;
		}

		/// <summary>The source file.</summary>
		public string FilePath { get; private set; }

		public DSFFileType FileType { get; private set; }

		/// <summary>
		/// Writes the source image to dstPath, resized to size (the source's size when empty), as JPEG
		/// (with the quality 1-100), TIFF, PNG or BMP by dstPath's extension; the source's Exif is kept where the
		/// graphics library can set it on the new bitmap (GDI+; libgdiplus cannot).
		/// </summary>
		internal uint SaveTo(string dstPath, Size size, int jpegQuality)
		{
			try
			{
				using (var stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var source = System.Drawing.Image.FromStream(stream))
				{
					Size outSize = size.Width > 0 && size.Height > 0 ? size : source.Size;
					using (var output = new Bitmap(outSize.Width, outSize.Height, PixelFormat.Format24bppRgb))
					{
						// a file that names no resolution (a TIFF without its tags) reads as 0 dpi, which no bitmap takes
						if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
						{
							output.SetResolution(source.HorizontalResolution, source.VerticalResolution);
						}
						using (Graphics g = Graphics.FromImage(output))
						{
							g.InterpolationMode = InterpolationMode.HighQualityBicubic;
							g.DrawImage(source, new Rectangle(Point.Empty, outSize));
						}
						foreach (PropertyItem item in source.PropertyItems)
						{
							try
							{
								output.SetPropertyItem(item);
							}
							catch (NotSupportedException)
							{
								// libgdiplus sets no property item on a bitmap made in memory: the file is written without it
							}
						}
						string dir = Path.GetDirectoryName(Path.GetFullPath(dstPath));
						Directory.CreateDirectory(dir);
						ImageFormat format = FormatOf(dstPath);
						if (format.Guid == ImageFormat.Jpeg.Guid)
						{
							ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
							using (var parameters = new EncoderParameters(1))
							{
								parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Max(1, Math.Min(100, jpegQuality)));
								output.Save(dstPath, codec, parameters);
							}
						}
						else
						{
							output.Save(dstPath, format);
						}
					}
				}
				return DPPMWareErrorCode.NoError;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is OutOfMemoryException || e is System.Runtime.InteropServices.ExternalException)
			{
				return DPPMWareErrorCode.FileIO;
			}
		}

		/// <summary>The image format a file name's extension names (JPEG when unknown).</summary>
		internal static ImageFormat FormatOf(string path)
		{
			switch ((Path.GetExtension(path) ?? string.Empty).ToLowerInvariant())
			{
				case ".tif": case ".tiff": return ImageFormat.Tiff;
				case ".png": return ImageFormat.Png;
				case ".bmp": return ImageFormat.Bmp;
				default: return ImageFormat.Jpeg;
			}
		}
	}
}
