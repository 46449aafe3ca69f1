// Stand-in part of the RAW development engine: writes frames as an uncompressed multi-page TIFF
// (the container the stand-in uses for RAW bursts, since libgdiplus cannot add pages to a TIFF).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dsf.RawBurstMode
{
	internal static class DSFTiffWriter
	{
		private const ushort TypeShort = 3;
		private const ushort TypeLong = 4;
		private const int EntryCount = 10;

		/// <summary>
		/// Writes the frames, in order, as the pages of one little-endian baseline TIFF (8-bit RGB, one strip a page).
		/// </summary>
		public static void Write(System.IO.Stream stream, IList<Bitmap> frames)
		{
			BinaryWriter w = new BinaryWriter(stream);
			w.Write((byte)'I');
			w.Write((byte)'I');
			w.Write((ushort)42);
			w.Write((uint)8);

			long position = 8;
			for (int f = 0; f < frames.Count; f++)
			{
				Bitmap frame = frames[f];
				int width = frame.Width;
				int height = frame.Height;
				int dataLength = width * height * 3;
				long bitsPerSamplePosition = position + 2 + EntryCount * 12 + 4;
				long dataPosition = bitsPerSamplePosition + 6;
				long end = dataPosition + dataLength;
				// IFDs start on a word boundary.
				long next = (f + 1 < frames.Count) ? end + (end % 2) : 0;

				w.Write((ushort)EntryCount);
				WriteEntry(w, 254, TypeLong, 1, 0);                              // NewSubfileType
				WriteEntry(w, 256, TypeLong, 1, (uint)width);                    // ImageWidth
				WriteEntry(w, 257, TypeLong, 1, (uint)height);                   // ImageLength
				WriteEntry(w, 258, TypeShort, 3, (uint)bitsPerSamplePosition);   // BitsPerSample
				WriteEntry(w, 259, TypeShort, 1, 1);                             // Compression: none
				WriteEntry(w, 262, TypeShort, 1, 2);                             // Photometric: RGB
				WriteEntry(w, 273, TypeLong, 1, (uint)dataPosition);             // StripOffsets
				WriteEntry(w, 277, TypeShort, 1, 3);                             // SamplesPerPixel
				WriteEntry(w, 278, TypeLong, 1, (uint)height);                   // RowsPerStrip
				WriteEntry(w, 279, TypeLong, 1, (uint)dataLength);               // StripByteCounts
				w.Write((uint)next);
				w.Write((ushort)8);
				w.Write((ushort)8);
				w.Write((ushort)8);
				WritePixels(w, frame);
				if (next != 0 && (end % 2) != 0)
				{
					w.Write((byte)0);
				}
				position = next;
			}
			w.Flush();
		}

		private static void WriteEntry(BinaryWriter w, ushort tag, ushort type, uint count, uint value)
		{
			w.Write(tag);
			w.Write(type);
			w.Write(count);
			if (type == TypeShort && count == 1)
			{
				w.Write((ushort)value);
				w.Write((ushort)0);
			}
			else
			{
				w.Write(value);
			}
		}

		private static void WritePixels(BinaryWriter w, Bitmap frame)
		{
			Rectangle rect = new Rectangle(Point.Empty, frame.Size);
			BitmapData data = frame.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try
			{
				byte[] row = new byte[data.Stride];
				byte[] rgb = new byte[frame.Width * 3];
				for (int y = 0; y < frame.Height; y++)
				{
					Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
					// GDI+ keeps 24-bit pixels as B, G, R.
					for (int x = 0; x < frame.Width; x++)
					{
						rgb[x * 3] = row[x * 3 + 2];
						rgb[x * 3 + 1] = row[x * 3 + 1];
						rgb[x * 3 + 2] = row[x * 3];
					}
					w.Write(rgb);
				}
			}
			finally
			{
				frame.UnlockBits(data);
			}
		}
	}
}
