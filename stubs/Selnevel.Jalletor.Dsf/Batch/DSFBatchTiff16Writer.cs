// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) 16-bit TIFF output: System.Drawing writes
// only 8-bit TIFF here, so this writes an uncompressed baseline RGB TIFF with 16 bits a sample
// (each 8-bit sample v widened to v * 257).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf.Batch
{
	internal static class DSFBatchTiff16Writer
	{
		public static void Write(Bitmap image, string path)
		{
			int width = image.Width;
			int height = image.Height;
			byte[] pixels = new byte[width * height * 6];
			var rect = new Rectangle(0, 0, width, height);
			BitmapData data = image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try
			{
				byte[] row = new byte[width * 3];
				for (int y = 0; y < height; y++)
				{
					Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
					for (int x = 0; x < width; x++)
					{
						// GDI+ rows are B, G, R; TIFF samples are R, G, B, little-endian 16 bit.
						for (int c = 0; c < 3; c++)
						{
							byte v = row[x * 3 + (2 - c)];
							int at = (y * width + x) * 6 + c * 2;
							pixels[at] = v;
							pixels[at + 1] = v;
						}
					}
				}
			}
			finally
			{
				image.UnlockBits(data);
			}

			const int entryCount = 12;
			int ifdOffset = 8;
			int ifdSize = 2 + entryCount * 12 + 4;
			int bitsOffset = ifdOffset + ifdSize;
			int xResOffset = bitsOffset + 6;
			int yResOffset = xResOffset + 8;
			int pixelOffset = yResOffset + 8;
			uint dpi = (uint)Math.Max(1, Math.Round(image.HorizontalResolution));

			using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			using (var writer = new BinaryWriter(stream))
			{
				writer.Write((byte)'I');
				writer.Write((byte)'I');
				writer.Write((ushort)42);
				writer.Write((uint)ifdOffset);
				writer.Write((ushort)entryCount);
				Entry(writer, 256, 4, 1, (uint)width);
				Entry(writer, 257, 4, 1, (uint)height);
				Entry(writer, 258, 3, 3, (uint)bitsOffset);
				Entry(writer, 259, 3, 1, 1);
				Entry(writer, 262, 3, 1, 2);
				Entry(writer, 273, 4, 1, (uint)pixelOffset);
				Entry(writer, 277, 3, 1, 3);
				Entry(writer, 278, 4, 1, (uint)height);
				Entry(writer, 279, 4, 1, (uint)pixels.Length);
				Entry(writer, 282, 5, 1, (uint)xResOffset);
				Entry(writer, 283, 5, 1, (uint)yResOffset);
				Entry(writer, 296, 3, 1, 2);
				writer.Write((uint)0);
				writer.Write((ushort)16);
				writer.Write((ushort)16);
				writer.Write((ushort)16);
				writer.Write(dpi);
				writer.Write((uint)1);
				writer.Write(dpi);
				writer.Write((uint)1);
				writer.Write(pixels);
			}
		}

		private static void Entry(BinaryWriter writer, ushort tag, ushort type, uint count, uint value)
		{
			writer.Write(tag);
			writer.Write(type);
			writer.Write(count);
			writer.Write(value);
		}
	}
}
