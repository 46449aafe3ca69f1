// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) stream object: a file stream opened with
// the engine's disposition and access codes, or a memory stream over a native buffer that it owns,
// written from native memory, all results as uint (0 = OK).
using System;
using System.IO;
using System.Runtime.InteropServices;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Stream
{
	public partial class DSFStream : IDisposable
	{
		private const uint ERR_OK = 0;
		private const uint ERR_OPEN = 0x22;
		private const uint ERR_IO = 0x29;
		private const uint ERR_NOT_OPEN = 0x60;

		private string filePath;
		private FileMode mode;
		private FileAccess access;
		private System.IO.Stream stream;
		private IntPtr buffer = IntPtr.Zero;

		/// <summary>
		/// The native buffer of a memory stream (IntPtr.Zero for a file stream).
		/// </summary>
		public IntPtr Pointer
		{
			get { return this.buffer; }
		}

		/// <summary>
		/// A memory stream holding a copy of length bytes at data; null when the memory can't be had.
		/// </summary>
		public static DSFStream CreateMemoryStreamWithData(IntPtr data, uint length)
		{
			var ret = CreateEmptyMemoryStream(length);
			if (ret != null && length > 0)
			{
				var bytes = new byte[length];
				Marshal.Copy(data, bytes, 0, bytes.Length);
				Marshal.Copy(bytes, 0, ret.buffer, bytes.Length);
			}
			return ret;
		}

		/// <summary>
		/// A memory stream over a zeroed buffer of size bytes, open and positioned at its start.
		/// </summary>
		public static DSFStream CreateEmptyMemoryStream(uint size)
		{
			var ret = new DSFStream();
			try
			{
				ret.buffer = Marshal.AllocHGlobal((int)Math.Max(1u, size));
			}
			catch (OutOfMemoryException)
			{
				return null;
			}
			var zero = new byte[size];
			Marshal.Copy(zero, 0, ret.buffer, zero.Length);
			unsafe
			{
				ret.stream = new UnmanagedMemoryStream((byte*)ret.buffer, size, size, FileAccess.ReadWrite);
			}
			return ret;
		}

		public static DSFStream CreateFileStream(string filePath, JalletorFileCreateDisposition disposition, JalletorAccess access)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				return null;
			}
			var ret = new DSFStream();
			ret.filePath = filePath;
			switch (disposition)
			{
				case JalletorFileCreateDisposition.CreateNew:
					ret.mode = FileMode.CreateNew;
					break;
				case JalletorFileCreateDisposition.CreateAlways:
					ret.mode = FileMode.Create;
					break;
				default:
					ret.mode = FileMode.Open;
					break;
			}
			ret.access = (access == JalletorAccess.Write) ? FileAccess.ReadWrite : FileAccess.Read;
			return ret;
		}

		public uint Open()
		{
			try
			{
				this.stream = new FileStream(this.filePath, this.mode, this.access, FileShare.Read);
				return ERR_OK;
			}
			catch
			{
				return ERR_OPEN;
			}
		}

		public uint Write(uint length, IntPtr data, out uint actualLength)
		{
			actualLength = 0;
			if (this.stream == null)
			{
				return ERR_NOT_OPEN;
			}
			try
			{
				var buffer = new byte[length];
				if (length > 0)
				{
					Marshal.Copy(data, buffer, 0, (int)length);
				}
				this.stream.Write(buffer, 0, buffer.Length);
				actualLength = length;
				return ERR_OK;
			}
			catch
			{
				return ERR_IO;
			}
		}

		public uint Seek(int offset, JalletorSeekOrigin origin)
		{
			if (this.stream == null)
			{
				return ERR_NOT_OPEN;
			}
			try
			{
				var seekOrigin = origin == JalletorSeekOrigin.SEEK_SET ? SeekOrigin.Begin
					: origin == JalletorSeekOrigin.SEEK_END ? SeekOrigin.End : SeekOrigin.Current;
				this.stream.Seek(offset, seekOrigin);
				return ERR_OK;
			}
			catch
			{
				return ERR_IO;
			}
		}

		public void Close()
		{
			if (this.stream != null)
			{
				this.stream.Close();
				this.stream = null;
			}
		}

		public void Dispose()
		{
			this.Close();
			if (this.buffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.buffer);
				this.buffer = IntPtr.Zero;
			}
		}
	}
}
