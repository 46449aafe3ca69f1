// Stand-in for the VPPKit movie decoder: a movie here is its frames, either a folder of ordinary
// images (JPEG, PNG, TIFF, BMP, GIF; in name order) or one multi-frame image file (multi-page TIFF,
// animated GIF), whatever its extension. Its sound is an optional 16-bit PCM WAV beside it
// ("<name>.wav" for track 0, "<name>_1.wav", "<name>_2.wav", ... for further tracks). Frames run at
// the GIF's own frame delay, otherwise at 30 frames per second.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	internal class VPPMovieSource
	{
		private static readonly string[] frameExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".tif", ".tiff", ".gif" };
		private const int DefaultFramesPerSecond = 30;
		private const int ExifOrientationTag = 0x0112;
		private const int GifFrameDelayTag = 0x5100;

		private readonly object imageLock = new object();
		private Image multiFrameImage;
		private FrameDimension frameDimension;
		private string[] framePaths;

		public string Path { get; private set; }
		public int FrameCount { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		/// <summary>Time units per second.</summary>
		public uint TimeScale { get; private set; }
		/// <summary>Length of one frame in time units.</summary>
		public long FrameDuration { get; private set; }
		/// <summary>EXIF orientation of the first frame (1 when it has none).</summary>
		public uint TiffOrientation { get; private set; } = 1;
		public List<VPPWaveSource> AudioTracks { get; private set; } = new List<VPPWaveSource>();

		/// <summary>
		/// Returns null when the path holds no decodable frame.
		/// </summary>
		public static VPPMovieSource Open(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			var source = new VPPMovieSource { Path = path };
			try
			{
				if (Directory.Exists(path))
				{
					source.framePaths = Directory.GetFiles(path)
						.Where(f => frameExtensions.Contains(System.IO.Path.GetExtension(f).ToLowerInvariant()))
						.OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
					if (source.framePaths.Length == 0)
					{
						return null;
					}
					source.FrameCount = source.framePaths.Length;
					using (var first = Image.FromFile(source.framePaths[0]))
					{
						source.ReadFirstFrame(first);
					}
				}
				else if (File.Exists(path))
				{
					var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
					var dimension = image.FrameDimensionsList.Any(g => g == FrameDimension.Time.Guid) ? FrameDimension.Time : FrameDimension.Page;
					source.multiFrameImage = image;
					source.frameDimension = dimension;
					source.FrameCount = Math.Max(1, image.GetFrameCount(dimension));
					source.ReadFirstFrame(image);
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}
			source.FindAudioTracks();
			return source;
		}

		private void ReadFirstFrame(Image image)
		{
			this.Width = image.Width;
			this.Height = image.Height;
			this.TimeScale = DefaultFramesPerSecond;
			this.FrameDuration = 1;
			if (image.PropertyIdList.Contains(ExifOrientationTag))
			{
				var value = image.GetPropertyItem(ExifOrientationTag).Value;
				if (value != null && value.Length >= 2)
				{
					this.TiffOrientation = BitConverter.ToUInt16(value, 0);
				}
			}
			if (image.PropertyIdList.Contains(GifFrameDelayTag))
			{
				// Delays are in 1/100 s, one 4-byte value per frame.
				var value = image.GetPropertyItem(GifFrameDelayTag).Value;
				if (value != null && value.Length >= 4 && BitConverter.ToInt32(value, 0) > 0)
				{
					this.TimeScale = 100;
					this.FrameDuration = BitConverter.ToInt32(value, 0);
				}
			}
		}

		private void FindAudioTracks()
		{
			string basePath = this.Path.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
			basePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(basePath) ?? string.Empty, System.IO.Path.GetFileNameWithoutExtension(basePath));
			var track = VPPWaveSource.Open(basePath + ".wav");
			for (int index = 1; track != null; ++index)
			{
				this.AudioTracks.Add(track);
				track = VPPWaveSource.Open(basePath + "_" + index + ".wav");
			}
		}

		/// <summary>
		/// A new 24-bit bitmap of one frame (index clamped to the movie); the caller disposes it.
		/// </summary>
		public Bitmap GetFrame(int index)
		{
			index = Math.Max(0, Math.Min(index, this.FrameCount - 1));
			if (this.framePaths != null)
			{
				using (var image = Image.FromFile(this.framePaths[index]))
				{
					return To24bpp(image);
				}
			}
			lock (this.imageLock)
			{
				this.multiFrameImage.SelectActiveFrame(this.frameDimension, index);
				return To24bpp(this.multiFrameImage);
			}
		}

		private Bitmap To24bpp(Image image)
		{
			var bitmap = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
			using (var g = Graphics.FromImage(bitmap))
			{
				g.DrawImage(image, new Rectangle(0, 0, this.Width, this.Height));
			}
			return bitmap;
		}

		public VPPKit.VPPTime TimeFromFrameNo(ulong frameNo)
		{
			return new VPPKit.VPPTime { timeValue = (long)frameNo * this.FrameDuration, timeScale = this.TimeScale };
		}

		/// <summary>
		/// The frame showing at the given time, rounded down and limited to the frame count.
		/// </summary>
		public ulong FrameNoFromTime(VPPKit.VPPTime time)
		{
			if (time.timeScale == 0 || time.timeValue <= 0)
			{
				return 0;
			}
			decimal frames = (decimal)time.timeValue * this.TimeScale / ((decimal)time.timeScale * this.FrameDuration);
			return (ulong)Math.Min((decimal)this.FrameCount, Math.Floor(frames));
		}

		/// <summary>
		/// Seconds from the start of the movie to the given time.
		/// </summary>
		public static double Seconds(VPPKit.VPPTime time)
		{
			return time.timeScale == 0 ? 0.0 : (double)time.timeValue / time.timeScale;
		}

		public double FrameSeconds
		{
			get { return (double)this.FrameDuration / this.TimeScale; }
		}
	}
}
