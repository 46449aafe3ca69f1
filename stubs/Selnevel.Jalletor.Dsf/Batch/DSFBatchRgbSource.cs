// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) reading of a movie layer frame given to a
// batch (DSFBatchProcess.SetRgbData): the frame's RGB buffer (8 or 16 bits a channel, RGB or BGR
// order) copied into a 24-bit bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Selnevel.Jalletor.Dcf.Utility.VPP;

namespace Selnevel.Jalletor.Dsf.Batch
{
	internal static class DSFBatchRgbSource
	{
		/// <summary>
		/// The frame as a bitmap; null when the handle is not a readable RGB frame.
		/// </summary>
		public static Bitmap ToBitmap(IntPtr vppRgbData)
		{
			uint width, height, bits, bytesPerRow;
			IntPtr bytes;
			VPPKit.VPPRGBOrder order;
			if (VPPKit.VPPRGBData_GetWidth(vppRgbData, out width) != 0
				|| VPPKit.VPPRGBData_GetHeight(vppRgbData, out height) != 0
				|| VPPKit.VPPRGBData_GetBitsPerChannel(vppRgbData, out bits) != 0
				|| VPPKit.VPPRGBData_GetBytesPerRow(vppRgbData, out bytesPerRow) != 0
				|| VPPKit.VPPRGBData_GetImageBytes(vppRgbData, out bytes) != 0
				|| VPPKit.VPPRGBData_GetRGBOrder(vppRgbData, out order) != 0
				|| width == 0 || height == 0 || bytes == IntPtr.Zero || (bits != 8 && bits != 16))
			{
				return null;
			}
			int step = (int)bits / 8;
			var bitmap = new Bitmap((int)width, (int)height, PixelFormat.Format24bppRgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, (int)width, (int)height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			try
			{
				var row = new byte[bytesPerRow];
				var outRow = new byte[width * 3];
				for (int y = 0; y < height; y++)
				{
					Marshal.Copy(bytes + (int)(y * bytesPerRow), row, 0, row.Length);
					for (int x = 0; x < width; x++)
					{
						for (int c = 0; c < 3; c++)
						{
							// The bitmap's rows are B, G, R; the high byte of a 16-bit sample is its 8-bit value.
							int channel = order == VPPKit.VPPRGBOrder.kVPPRGBOrder_RGB ? 2 - c : c;
							outRow[x * 3 + c] = row[(x * 3 + channel) * step + step - 1];
						}
					}
					Marshal.Copy(outRow, 0, data.Scan0 + y * data.Stride, outRow.Length);
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
			return bitmap;
		}
	}
}
