// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) stream object: a file stream opened with
// the engine's disposition and access codes, written from native memory, all results as uint
// (0 = OK).
using System;
using System.IO;
using System.Runtime.InteropServices;
using Selnevel.Jalletor.Dsf.DPPMWare;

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
		}
	}
}
