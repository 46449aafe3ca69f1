// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image as the RAW movie tool uses it: the movie's
// current frame handed over from the movie layer (what click white balance samples), the size a saved
// frame will take, and the result script the tool hands back to the App.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>
		/// Takes a copy of the movie layer's frame (VPPKit RGB data, BGR rows, 8 or 16 bits a channel)
		/// as the image's pixels until the next frame comes.
		/// </summary>
		public uint SetVppRgbData(IntPtr rgbData)
		{
			uint width, height, bits, bytesPerRow;
			IntPtr bytes;
			if (VPPKit.VPPRGBData_GetWidth(rgbData, out width) != 0 || VPPKit.VPPRGBData_GetHeight(rgbData, out height) != 0
				|| VPPKit.VPPRGBData_GetBitsPerChannel(rgbData, out bits) != 0 || VPPKit.VPPRGBData_GetBytesPerRow(rgbData, out bytesPerRow) != 0
				|| VPPKit.VPPRGBData_GetImageBytes(rgbData, out bytes) != 0 || width == 0 || height == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			int step = (int)bits / 8;
			var frame = new Bitmap((int)width, (int)height, PixelFormat.Format24bppRgb);
			var data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			var src = new byte[bytesPerRow];
			var dst = new byte[frame.Width * 3];
			for (int y = 0; y < frame.Height; y++)
			{
				Marshal.Copy(bytes + (int)(y * bytesPerRow), src, 0, src.Length);
				for (int i = 0; i < dst.Length; i++)
				{
					// 16-bit channels are little-endian: the high byte is the second.
					dst[i] = src[i * step + step - 1];
				}
				Marshal.Copy(dst, 0, data.Scan0 + y * data.Stride, dst.Length);
			}
			frame.UnlockBits(data);
			lock (this)
			{
				VppFrame?.Dispose();
				VppFrame = frame;
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// The bytes one frame takes when saved as type at size (the image's size when empty):
		/// uncompressed for TIFF (3 or 6 bytes a pixel) and DPX (4 bytes), a tenth of 3 bytes a
		/// pixel for JPEG and HEIF, plus a header.
		/// </summary>
		public uint EstimateFileSize(JalletorImageType type, Size size, out ulong fileSize)
		{
			fileSize = 0;
			if (size.IsEmpty)
			{
				size = ImageCropArea.Size;
			}
			if (size.Width <= 0 || size.Height <= 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			ulong pixels = (ulong)size.Width * (ulong)size.Height;
			switch (type)
			{
				case JalletorImageType.Tiff: fileSize = pixels * 3; break;
				case JalletorImageType.Tiff16: fileSize = pixels * 6; break;
				case JalletorImageType.Dpx: fileSize = pixels * 4; break;
				case JalletorImageType.Exr16: fileSize = pixels * 6; break;
				default: fileSize = pixels * 3 / 10; break;
			}
			fileSize += 64 * 1024;
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// A new result script for the movie: its path, and its recipe when withRecipe.
		/// </summary>
		public uint CreateRawMovieToolResultScript(bool withRecipe, out DSFRawMovieToolScript script)
		{
			DSFRecipe recipe = null;
			if (withRecipe)
			{
				GetRecipe(out recipe);
			}
			script = DSFRawMovieToolScript.CreateResult(GetFullName(), recipe);
			return DPPMWareErrorCode.NoError;
		}
	}
}
