// Stand-in for the VPPKit movie layer: the DPX frame writer. It turns one RGB frame into the bytes
// of a SMPTE 268M (V2.0) DPX file: 2048 bytes of headers (big-endian; unused fields all ones as the
// format asks), then 10-bit RGB packed into 32-bit words (method A).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private class DPXFrameDataGeneratorObject
		{
			public string Creator;
		}

		private class FrameFileDataObject : IDisposable
		{
			public IntPtr Bytes;
			public ulong Length;

			public void Dispose()
			{
				if (this.Bytes != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.Bytes);
					this.Bytes = IntPtr.Zero;
				}
			}
		}

		private const int DpxHeaderSize = 2048;

		public static VPPError VPPImageSequenceGenerator_CreateDPXFrameDataGenerator(IntPtr generator, string productName, out IntPtr dpxFrameDataGenerator)
		{
			dpxFrameDataGenerator = IntPtr.Zero;
			var target = GetHandle<ImageSequenceGeneratorObject>(generator);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			target.SoftwareName = productName ?? string.Empty;
			dpxFrameDataGenerator = AddHandle(new DPXFrameDataGeneratorObject { Creator = productName ?? string.Empty });
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPDPXFrameDataGenerator_Release(IntPtr dpxFrameDataGenerator)
		{
			return Release<DPXFrameDataGeneratorObject>(dpxFrameDataGenerator);
		}

		/// <summary>
		/// The DPX file bytes of one frame; position is its frame position in the sequence.
		/// </summary>
		public static VPPError VPPDPXFrameDataGenerator_CreateFrameFileData(IntPtr dpxFrameDataGenerator, IntPtr rgbData, IntPtr frameMetadata, string fileName, uint position, out IntPtr frameFileData)
		{
			frameFileData = IntPtr.Zero;
			var generator = GetHandle<DPXFrameDataGeneratorObject>(dpxFrameDataGenerator);
			var rgb = GetHandle<RGBDataObject>(rgbData);
			if (generator == null || rgb == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			var metadata = GetHandle<FrameMetadataObject>(frameMetadata);
			long imageBytes = 4L * rgb.Width * rgb.Height;
			var buffer = new byte[DpxHeaderSize + imageBytes];
			for (int i = 0; i < DpxHeaderSize; ++i)
			{
				buffer[i] = 0xFF;
			}
			// File information header
			PutUInt32(buffer, 0, 0x53445058);                 // "SDPX"
			PutUInt32(buffer, 4, DpxHeaderSize);
			PutString(buffer, 8, 8, "V2.0");
			PutUInt32(buffer, 16, (uint)buffer.Length);
			PutUInt32(buffer, 20, 1);                          // new frame
			PutUInt32(buffer, 24, 1664);                       // generic header size
			PutUInt32(buffer, 28, 384);                        // industry header size
			PutUInt32(buffer, 32, 0);                          // no user data
			PutString(buffer, 36, 100, fileName ?? string.Empty);
			PutString(buffer, 136, 24, DateTime.Now.ToString("yyyy:MM:dd:HH:mm:ss"));
			PutString(buffer, 160, 100, generator.Creator);
			PutString(buffer, 260, 200, string.Empty);
			PutString(buffer, 460, 200, string.Empty);
			// Image information header: one RGB element
			PutUInt16(buffer, 768, 0);                         // left to right, top to bottom
			PutUInt16(buffer, 770, 1);
			PutUInt32(buffer, 772, rgb.Width);
			PutUInt32(buffer, 776, rgb.Height);
			PutUInt32(buffer, 780, 0);                         // unsigned
			PutUInt32(buffer, 784, 0);
			PutFloat(buffer, 788, 0.0f);
			PutUInt32(buffer, 792, 1023);
			PutFloat(buffer, 796, 2.048f);
			buffer[800] = 50;                                  // RGB
			buffer[801] = 6;                                   // ITU-R 709-4 transfer
			buffer[802] = 6;                                   // ITU-R 709-4 colorimetry
			buffer[803] = 10;                                  // bits per component
			PutUInt16(buffer, 804, 1);                         // filled to 32 bits, method A
			PutUInt16(buffer, 806, 0);                         // no encoding
			PutUInt32(buffer, 808, DpxHeaderSize);
			PutUInt32(buffer, 812, 0);
			PutUInt32(buffer, 816, 0);
			PutString(buffer, 820, 32, "RGB");
			// Image source header: source file
			PutString(buffer, 1432, 100, metadata != null ? Path.GetFileName(metadata.SourcePath) : string.Empty);
			// Film industry header: frame position and rate
			PutUInt32(buffer, 1712, position);
			if (metadata != null)
			{
				PutFloat(buffer, 1724, (float)metadata.FramesPerSecond);
				PutFloat(buffer, 1940, (float)metadata.FramesPerSecond);
			}
			// Image data
			int offset = DpxHeaderSize;
			for (uint y = 0; y < rgb.Height; ++y)
			{
				for (uint x = 0; x < rgb.Width; ++x)
				{
					uint r = (uint)Math.Round(rgb.Level(x, y, 2) * 1023.0);
					uint g = (uint)Math.Round(rgb.Level(x, y, 1) * 1023.0);
					uint b = (uint)Math.Round(rgb.Level(x, y, 0) * 1023.0);
					PutUInt32(buffer, offset, (r << 22) | (g << 12) | (b << 2));
					offset += 4;
				}
			}
			var data = new FrameFileDataObject { Length = (ulong)buffer.Length, Bytes = Marshal.AllocHGlobal(buffer.Length) };
			Marshal.Copy(buffer, 0, data.Bytes, buffer.Length);
			frameFileData = AddHandle(data);
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPFrameFileData_GetData(IntPtr frameFileData, out IntPtr bytes, out ulong length)
		{
			bytes = IntPtr.Zero;
			length = 0;
			var data = GetHandle<FrameFileDataObject>(frameFileData);
			if (data == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			bytes = data.Bytes;
			length = data.Length;
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPFrameFileData_Release(IntPtr frameFileData)
		{
			return Release<FrameFileDataObject>(frameFileData);
		}

		private static void PutUInt32(byte[] buffer, int offset, uint value)
		{
			buffer[offset] = (byte)(value >> 24);
			buffer[offset + 1] = (byte)(value >> 16);
			buffer[offset + 2] = (byte)(value >> 8);
			buffer[offset + 3] = (byte)value;
		}

		private static void PutUInt16(byte[] buffer, int offset, ushort value)
		{
			buffer[offset] = (byte)(value >> 8);
			buffer[offset + 1] = (byte)value;
		}

		private static void PutFloat(byte[] buffer, int offset, float value)
		{
			PutUInt32(buffer, offset, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
		}

		private static void PutString(byte[] buffer, int offset, int size, string value)
		{
			Array.Clear(buffer, offset, size);
			var bytes = Encoding.ASCII.GetBytes(value);
			Array.Copy(bytes, 0, buffer, offset, Math.Min(bytes.Length, size - 1));
		}
	}
}
