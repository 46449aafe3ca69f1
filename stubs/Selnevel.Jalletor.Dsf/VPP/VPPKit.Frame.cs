// Stand-in for the VPPKit movie layer: frames as RGB buffers (BGR order, 8 or 16 bits per
// channel by the output file type), their image info, Exif data and frame metadata, the still
// image generator of the current frame and the accessor handed to the sequence callback.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private class ImageInfoObject
		{
			public VPPUseFileType FileType;

			public uint BitsPerChannel
			{
				get { return (this.FileType == VPPUseFileType.TIFF_16bit || this.FileType == VPPUseFileType.DPX) ? 16u : 8u; }
			}
		}

		/// <summary>An RGB frame in unmanaged memory, rows without padding.</summary>
		internal class RGBDataObject : IDisposable
		{
			public IntPtr Bytes;
			public uint Width;
			public uint Height;
			public uint BitsPerChannel;
			public VPPUseFileType FileType;

			public uint BytesPerRow { get { return this.Width * 3 * (this.BitsPerChannel / 8); } }
			public uint Length { get { return this.BytesPerRow * this.Height; } }

			public static RGBDataObject FromBitmap(Bitmap bitmap, VPPUseFileType fileType, int brightness)
			{
				var info = new ImageInfoObject { FileType = fileType };
				var rgb = new RGBDataObject { Width = (uint)bitmap.Width, Height = (uint)bitmap.Height, BitsPerChannel = info.BitsPerChannel, FileType = fileType };
				rgb.Bytes = Marshal.AllocHGlobal((int)Math.Max(1, rgb.Length));
				// brightness is in 1/100 stop: each full stop doubles the linear level.
				double gain = Math.Pow(2.0, brightness / 100.0);
				var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				try
				{
					var row = new byte[bitmap.Width * 3];
					var outRow = new byte[rgb.BytesPerRow];
					for (int y = 0; y < bitmap.Height; ++y)
					{
						Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
						for (int i = 0; i < row.Length; ++i)
						{
							double level = Math.Min(1.0, row[i] / 255.0 * gain);
							if (rgb.BitsPerChannel == 16)
							{
								ushort value = (ushort)Math.Round(level * 65535.0);
								outRow[i * 2] = (byte)(value & 0xFF);
								outRow[i * 2 + 1] = (byte)(value >> 8);
							}
							else
							{
								outRow[i] = (byte)Math.Round(level * 255.0);
							}
						}
						Marshal.Copy(outRow, 0, rgb.Bytes + (int)(y * rgb.BytesPerRow), outRow.Length);
					}
				}
				finally
				{
					bitmap.UnlockBits(data);
				}
				return rgb;
			}

			/// <summary>The level of one channel (0 B, 1 G, 2 R) scaled to 0..1.</summary>
			public double Level(uint x, uint y, int channel)
			{
				int offset = (int)(y * this.BytesPerRow + x * 3 * (this.BitsPerChannel / 8)) + channel * (int)(this.BitsPerChannel / 8);
				if (this.BitsPerChannel == 16)
				{
					return (ushort)Marshal.ReadInt16(this.Bytes + offset) / 65535.0;
				}
				return Marshal.ReadByte(this.Bytes + offset) / 255.0;
			}

			public void Dispose()
			{
				if (this.Bytes != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.Bytes);
					this.Bytes = IntPtr.Zero;
				}
			}
		}

		/// <summary>The Exif items written with a frame saved as a still.</summary>
		internal class ExifDataObject
		{
			public string Software;
			public uint Width;
			public uint Height;
			public uint Orientation;
			public DateTime DateTime;
		}

		/// <summary>Where a frame sits in its movie.</summary>
		internal class FrameMetadataObject
		{
			public ulong FrameNo;
			public VPPTime Time;
			public double FramesPerSecond;
			public string SourcePath;
		}

		/// <summary>One generated frame as the sequence callback sees it.</summary>
		private class ImageAccessorObject : IDisposable
		{
			public IntPtr RGBData;
			public ulong FrameNo;
			public VPPMovieSource Source;
			public string SoftwareName;

			public void Dispose()
			{
				RemoveHandle(this.RGBData);
			}
		}

		/// <summary>Makes stills of the frame a controller is showing.</summary>
		private class ImageGeneratorObject : IDisposable
		{
			public ControllerObject Controller;
			public VPPUseFileType FileType;
			public ulong FrameNo;
			public IntPtr RGBData;

			public void Dispose()
			{
				RemoveHandle(this.RGBData);
			}
		}

		private static IntPtr CreateExifData(VPPMovieSource source, string softwareName)
		{
			return AddHandle(new ExifDataObject
			{
				Software = softwareName,
				Width = (uint)source.Width,
				Height = (uint)source.Height,
				Orientation = source.TiffOrientation,
				DateTime = System.IO.File.GetLastWriteTime(source.Path),
			});
		}

		public static VPPError VPPFactory_CreateImageInfo(IntPtr factory, VPPUseFileType fileType, out IntPtr imageInfo)
		{
			imageInfo = IntPtr.Zero;
			if (GetHandle<FactoryObject>(factory) == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			imageInfo = AddHandle(new ImageInfoObject { FileType = fileType });
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPImageInfo_Release(IntPtr imageInfo)
		{
			return Release<ImageInfoObject>(imageInfo);
		}

		#region RGB data

		private static int GetRGB<T>(IntPtr rgbData, out T result, Func<RGBDataObject, T> read)
		{
			result = default(T);
			var rgb = GetHandle<RGBDataObject>(rgbData);
			if (rgb == null)
			{
				return (int)VPPError.kVPPError_NullArgument;
			}
			result = read(rgb);
			return (int)VPPError.kVPPError_Ok;
		}

		public static int VPPRGBData_GetWidth(IntPtr rgbData, out uint width) => GetRGB(rgbData, out width, r => r.Width);
		public static int VPPRGBData_GetHeight(IntPtr rgbData, out uint height) => GetRGB(rgbData, out height, r => r.Height);
		public static int VPPRGBData_GetChannelCount(IntPtr rgbData, out uint count) => GetRGB(rgbData, out count, r => 3u);
		public static int VPPRGBData_GetBitsPerChannel(IntPtr rgbData, out uint bits) => GetRGB(rgbData, out bits, r => r.BitsPerChannel);
		public static int VPPRGBData_GetRGBOrder(IntPtr rgbData, out VPPRGBOrder order) => GetRGB(rgbData, out order, r => VPPRGBOrder.kVPPRGBOrder_BGR);
		public static int VPPRGBData_GetImageBytes(IntPtr rgbData, out IntPtr bytes) => GetRGB(rgbData, out bytes, r => r.Bytes);
		public static int VPPRGBData_GetImageLength(IntPtr rgbData, out uint length) => GetRGB(rgbData, out length, r => r.Length);
		public static int VPPRGBData_GetBytesPerRow(IntPtr rgbData, out uint bytesPerRow) => GetRGB(rgbData, out bytesPerRow, r => r.BytesPerRow);
		public static int VPPRGBData_GetColorPrimaries(IntPtr rgbData, out VPPColorPrimaries primaries) => GetRGB(rgbData, out primaries, r => VPPColorPrimaries.kVPPColorPrimaries_BT709);
		public static int VPPRGBData_GetGamma(IntPtr rgbData, out VPPGamma gamma) => GetRGB(rgbData, out gamma, r => VPPGamma.kVPPGamma_BT709);

		/// <summary>
		/// A new image info of the frame's file type, released by the caller.
		/// </summary>
		public static int VPPRGBData_GetImageInfo(IntPtr rgbData, out IntPtr imageInfo)
		{
			return GetRGB(rgbData, out imageInfo, r => AddHandle(new ImageInfoObject { FileType = r.FileType }));
		}

		public static VPPError VPPRGBData_Release(IntPtr rgbData)
		{
			return Release<RGBDataObject>(rgbData);
		}

		/// <summary>
		/// Copies a BGR buffer (rows without padding, channel depth from the image info) into a new
		/// RGB data.
		/// </summary>
		public static int VPPImageGenerator_CreateRGBData(uint width, uint height, IntPtr bgrArray, IntPtr imageInfo, out IntPtr rgbData)
		{
			rgbData = IntPtr.Zero;
			var info = GetHandle<ImageInfoObject>(imageInfo);
			if (info == null || bgrArray == IntPtr.Zero)
			{
				return (int)VPPError.kVPPError_NullArgument;
			}
			if (width == 0 || height == 0)
			{
				return (int)VPPError.kVPPError_InvalidArgument;
			}
			var rgb = new RGBDataObject { Width = width, Height = height, BitsPerChannel = info.BitsPerChannel, FileType = info.FileType };
			var buffer = new byte[rgb.Length];
			Marshal.Copy(bgrArray, buffer, 0, buffer.Length);
			rgb.Bytes = Marshal.AllocHGlobal(buffer.Length);
			Marshal.Copy(buffer, 0, rgb.Bytes, buffer.Length);
			rgbData = AddHandle(rgb);
			return (int)VPPError.kVPPError_Ok;
		}

		#endregion

		#region Exif data, frame metadata, image accessor

		public static VPPError VPPImageAccessor_VPPIHLExifDataEx_Release(IntPtr exifData)
		{
			return Release<ExifDataObject>(exifData);
		}

		public static VPPError VPPImageGenerator_VPPIHLExifDataEx_Release(IntPtr exifData)
		{
			return Release<ExifDataObject>(exifData);
		}

		public static VPPError VPPFrameMetaData_Release(IntPtr frameMetadata)
		{
			return Release<FrameMetadataObject>(frameMetadata);
		}

		/// <summary>
		/// The frame's RGB data, owned by the accessor (valid during the callback).
		/// </summary>
		public static VPPError VPPImageAccessor_GetRGBData(IntPtr imageAccessor, out IntPtr rgbData)
		{
			rgbData = IntPtr.Zero;
			var accessor = GetHandle<ImageAccessorObject>(imageAccessor);
			if (accessor == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			rgbData = accessor.RGBData;
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPImageAccessor_CreateFrameMetaData(IntPtr imageAccessor, out IntPtr frameMetadata)
		{
			frameMetadata = IntPtr.Zero;
			var accessor = GetHandle<ImageAccessorObject>(imageAccessor);
			if (accessor == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			frameMetadata = AddHandle(new FrameMetadataObject
			{
				FrameNo = accessor.FrameNo,
				Time = accessor.Source.TimeFromFrameNo(accessor.FrameNo),
				FramesPerSecond = 1.0 / accessor.Source.FrameSeconds,
				SourcePath = accessor.Source.Path,
			});
			return VPPError.kVPPError_Ok;
		}

		/// <summary>
		/// A new Exif data of the frame (released by the caller); IntPtr.Zero on a bad handle.
		/// </summary>
		public static IntPtr VPPImageAccessor_CreateExifDataEx(IntPtr imageAccessor)
		{
			var accessor = GetHandle<ImageAccessorObject>(imageAccessor);
			if (accessor == null)
			{
				return IntPtr.Zero;
			}
			return CreateExifData(accessor.Source, accessor.SoftwareName);
		}

		#endregion

		#region image generator (still of the current frame)

		public static VPPError VPPController_CreateImageGeneratorWithImageInfo(IntPtr controller, IntPtr ihlModule, IntPtr imageInfo, out IntPtr imageGenerator)
		{
			imageGenerator = IntPtr.Zero;
			var target = GetHandle<ControllerObject>(controller);
			var info = GetHandle<ImageInfoObject>(imageInfo);
			if (target == null || info == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (target.Movie == null)
			{
				return VPPError.kVPPError_InvalidState;
			}
			imageGenerator = AddHandle(new ImageGeneratorObject { Controller = target, FileType = info.FileType, FrameNo = target.FrameNo });
			return VPPError.kVPPError_Ok;
		}

		/// <summary>
		/// The frame the controller showed when the generator was made, developed as that file type.
		/// </summary>
		public static VPPError VPPImageGenerator_GetFrameImageData(IntPtr imageGenerator, out IntPtr rgbData)
		{
			rgbData = IntPtr.Zero;
			var generator = GetHandle<ImageGeneratorObject>(imageGenerator);
			if (generator == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (generator.RGBData == IntPtr.Zero)
			{
				var controller = generator.Controller;
				using (var frame = controller.Movie.Source.GetFrame((int)Math.Min(generator.FrameNo, (ulong)Math.Max(0, controller.Movie.Source.FrameCount - 1))))
				{
					generator.RGBData = AddHandle(RGBDataObject.FromBitmap(frame, generator.FileType, controller.DevelopFrame((uint)generator.FrameNo)));
				}
			}
			rgbData = generator.RGBData;
			return VPPError.kVPPError_Ok;
		}

		public static IntPtr VPPImageGenerator_CreateExifDataExWithSoftwareName(IntPtr imageGenerator, string softwareName)
		{
			var generator = GetHandle<ImageGeneratorObject>(imageGenerator);
			if (generator == null || generator.Controller.Movie == null)
			{
				return IntPtr.Zero;
			}
			return CreateExifData(generator.Controller.Movie.Source, softwareName);
		}

		public static VPPError VPPImageGenerator_Release(IntPtr imageGenerator)
		{
			return Release<ImageGeneratorObject>(imageGenerator);
		}

		#endregion
	}
}
