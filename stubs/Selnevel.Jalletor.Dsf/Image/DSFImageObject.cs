// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) developable still image object; it also holds an
// RGB image in memory, 16 bits a channel (three channels, in the order the source gave), made from a
// raw RGB buffer, resized and written back to a stream as a raw RGB buffer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Stream;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageObject : DSFProcessObject
	{
		public DSFImageObject()
		{
		}

		internal DSFImageObject(string fullName) : base(fullName)
		{
		}

		/// <summary>The objects handed out by handle (JalletorImage), held weakly.</summary>
		private static readonly Dictionary<IntPtr, WeakReference<DSFImageObject>> handles = new Dictionary<IntPtr, WeakReference<DSFImageObject>>();
		private static long lastHandle;
		private IntPtr handle;

		/// <summary>The engine's handle of the image: a number that FromHandle turns back into this object.</summary>
		public IntPtr JalletorImage
		{
			get
			{
				lock (handles)
				{
					if (handle == IntPtr.Zero)
					{
						handle = new IntPtr(++lastHandle);
						handles[handle] = new WeakReference<DSFImageObject>(this);
					}
					return handle;
				}
			}
		}

		/// <summary>A disposed object's handle no longer names it.</summary>
		public override void Dispose()
		{
			lock (handles)
			{
				if (handle != IntPtr.Zero)
				{
					handles.Remove(handle);
				}
			}
			base.Dispose();
		}

		/// <summary>The object of a handle from JalletorImage; null for an unknown or collected one.</summary>
		internal static DSFImageObject FromHandle(IntPtr jalletorImage)
		{
			lock (handles)
			{
				WeakReference<DSFImageObject> reference;
				DSFImageObject image;
				return handles.TryGetValue(jalletorImage, out reference) && reference.TryGetTarget(out image) ? image : null;
			}
		}

		private ushort[] samples;
		private Size size;

		private DSFImageObject(Size size)
		{
			this.size = size;
			this.samples = new ushort[size.Width * size.Height * 3];
		}

		/// <summary>
		/// An image from a raw RGB buffer (8 or 16 bits a channel, rows bytesPerRow apart) in the
		/// stream's memory; null when the buffer does not hold the size.
		/// </summary>
		public static DSFImageObject Create(JalletorTargetImageType imageType, DSFStream stream, Size size, uint bytesPerRow)
		{
			if (imageType != JalletorTargetImageType.RawRgb || stream == null || stream.Pointer == IntPtr.Zero || size.Width <= 0 || size.Height <= 0)
			{
				return null;
			}
			int bytesPerSample = (int)bytesPerRow / (size.Width * 3);
			if (bytesPerSample != 1 && bytesPerSample != 2)
			{
				return null;
			}
			var image = new DSFImageObject(size);
			var row = new byte[bytesPerRow];
			for (int y = 0; y < size.Height; y++)
			{
				Marshal.Copy(stream.Pointer + (int)(y * bytesPerRow), row, 0, row.Length);
				for (int i = 0; i < size.Width * 3; i++)
				{
					image.samples[y * size.Width * 3 + i] = bytesPerSample == 2
						? (ushort)(row[i * 2] | (row[i * 2 + 1] << 8))
						: (ushort)(row[i] * 257);
				}
			}
			return image;
		}

		/// <summary>
		/// A copy of the image at the new size.
		/// </summary>
		public DSFImageObject Resize(Size newSize, JalletorScalingMethod method)
		{
			if (newSize.Width <= 0 || newSize.Height <= 0)
			{
				return null;
			}
			var resized = new DSFImageObject(newSize);
			for (int y = 0; y < newSize.Height; y++)
			{
				int sy = Math.Min(this.size.Height - 1, (int)((y + 0.5) * this.size.Height / newSize.Height));
				for (int x = 0; x < newSize.Width; x++)
				{
					int sx = Math.Min(this.size.Width - 1, (int)((x + 0.5) * this.size.Width / newSize.Width));
					Array.Copy(this.samples, (sy * this.size.Width + sx) * 3, resized.samples, (y * newSize.Width + x) * 3, 3);
				}
			}
			return resized;
		}

		/// <summary>
		/// Writes the image as raw RGB, 16 bits a channel, rows pitch bytes apart, from the start of
		/// the stream's memory.
		/// </summary>
		public uint WriteToStream(JalletorTargetImageType imageType, uint pitch, DSFStream stream)
		{
			if (imageType != JalletorTargetImageType.RawRgb || stream == null || stream.Pointer == IntPtr.Zero || pitch < this.size.Width * 6)
			{
				return (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_INTERNAL;
			}
			var row = new byte[this.size.Width * 6];
			for (int y = 0; y < this.size.Height; y++)
			{
				for (int i = 0; i < this.size.Width * 3; i++)
				{
					ushort value = this.samples[y * this.size.Width * 3 + i];
					row[i * 2] = (byte)(value & 0xFF);
					row[i * 2 + 1] = (byte)(value >> 8);
				}
				Marshal.Copy(row, 0, stream.Pointer + (int)(y * pitch), row.Length);
			}
			return 0;
		}
	}
}
