// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image object: one file of the image list.
// Its movie side is here: a movie is a file with a movie extension (or such a folder) whose content
// is ordinary image frames (see VPPMovieSource); .CRM is a RAW movie. For the RAW burst mode tool an
// image is one frame of a burst read by the stand-in (see DSFRawBurstSource).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.RawBurstMode;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		private static readonly string[] movieExtensions = { ".mov", ".mp4", ".avi", ".mts", ".m2ts", ".crm" };
		private const uint ERR_ARGUMENT = 0x60;
		private const uint ERR_NOT_MOVIE = 0x22;

		private readonly string fullName;
		private VPPMovieSource movieSource;
		private bool movieSourceRead;
		private int propertySyncDepth;
		/// <summary>The rotation the user set, over the one read from the file.</summary>
		private uint? userOrientation;

		internal DSFImage(string fullName) : base(fullName)
		{
			this.fullName = fullName;
		}

		public string GetFullName()
		{
			return this.fullName;
		}

		public bool IsMovieFile
		{
			get { return movieExtensions.Contains(Path.GetExtension(this.fullName.TrimEnd('/', '\\')).ToLowerInvariant()); }
		}

		public bool IsRawMovieFile
		{
			get { return string.Equals(Path.GetExtension(this.fullName.TrimEnd('/', '\\')), ".crm", StringComparison.OrdinalIgnoreCase); }
		}

		/// <summary>
		/// A movie whose frames the movie layer can decode.
		/// </summary>
		public bool IsSupportedSelnevelMovieFile
		{
			get { return this.IsMovieFile && this.MovieSource != null; }
		}

		/// <summary>
		/// The next part of a movie split over several files; a movie here is one file.
		/// </summary>
		public DSFImage NextMovie { get; internal set; }

		public JalletorViewAssistType ViewAssistType { get; internal set; } = JalletorViewAssistType.None;

		public JalletorSelnevelLogType? RawMovieSelnevelLog { get; internal set; } = JalletorSelnevelLogType.NONE;

		public JalletorColorSpace SelnevelLogColorSpace { get; internal set; } = JalletorColorSpace.BT_709;

		/// <summary>
		/// 1 when the image is developed as HDR (PQ), 0 otherwise.
		/// </summary>
		public uint? HDRProcessMode { get; internal set; }

		/// <summary>
		/// Brightness adjustment of the recipe in 1/100 stop, used to develop RAW movie frames.
		/// </summary>
		internal int Brightness { get; set; }

		/// <summary>
		/// Rotation in degrees (0, 90, 180 or 270) from the Exif orientation of the first frame.
		/// </summary>
		public uint Orientation
		{
			get
			{
				if (this.userOrientation.HasValue)
				{
					return this.userOrientation.Value;
				}
				var source = this.MovieSource;
				if (source == null)
				{
					return 0;
				}
				switch (source.TiffOrientation)
				{
					case 6: return 90;
					case 3: return 180;
					case 8: return 270;
					default: return 0;
				}
			}
			set { this.userOrientation = value % 360; }
		}

		/// <summary>
		/// Size of a full frame (Size.Empty when the file cannot be decoded).
		/// </summary>
		public Size GetImageFullSize()
		{
			if (!this.IsMovieFile)
			{
				// A still image: its size as read from the file (DSFProcessObject).
				ParseFileOnce();
				return ImageSize;
			}
			var source = this.MovieSource;
			return source == null ? Size.Empty : new Size(source.Width, source.Height);
		}

		/// <summary>
		/// A movie's whole view is its frame.
		/// </summary>
		internal override Size FullViewSize
		{
			get { return this.IsMovieFile ? GetImageFullSize() : base.FullViewSize; }
		}

		/// <summary>
		/// Property reads between Enter and Leave are answered at once from the file (nested calls
		/// pair up).
		/// </summary>
		public uint EnterGetPropertySyncMode()
		{
			Interlocked.Increment(ref this.propertySyncDepth);
			return Selnevel.Jalletor.Dsf.Utility.DPPMWareErrorCode.NoError;
		}

		public void LeaveGetPropertySyncMode()
		{
			if (Interlocked.Decrement(ref this.propertySyncDepth) < 0)
			{
				Interlocked.Exchange(ref this.propertySyncDepth, 0);
			}
		}

		/// <summary>
		/// Fills the develop parameters of a RAW movie frame (a VPPDevelopingParam block) from this
		/// image's recipe.
		/// </summary>
		public uint CreateRawMovieParam(IntPtr raw, IntPtr processingInfo, uint processingInfoSize, int selectItems)
		{
			if (processingInfo == IntPtr.Zero)
			{
				return ERR_ARGUMENT;
			}
			if (!this.IsRawMovieFile)
			{
				return ERR_NOT_MOVIE;
			}
			var param = (VPPKit.VPPDevelopingParam)Marshal.PtrToStructure(processingInfo, typeof(VPPKit.VPPDevelopingParam));
			param.structSize = (uint)Marshal.SizeOf(typeof(VPPKit.VPPDevelopingParam));
			param.brightness = this.Brightness;
			Marshal.StructureToPtr(param, processingInfo, false);
			return 0;
		}

		/// <summary>
		/// Clears what CreateRawMovieParam filled; the block itself belongs to the caller.
		/// </summary>
		public uint ReleaseRawMovieParam(IntPtr raw, IntPtr processingInfo, uint processingInfoSize, int selectItems)
		{
			if (processingInfo == IntPtr.Zero)
			{
				return ERR_ARGUMENT;
			}
			var param = (VPPKit.VPPDevelopingParam)Marshal.PtrToStructure(processingInfo, typeof(VPPKit.VPPDevelopingParam));
			param.brightness = 0;
			Marshal.StructureToPtr(param, processingInfo, false);
			return 0;
		}

		private VPPMovieSource MovieSource
		{
			get
			{
				if (!this.movieSourceRead)
				{
					this.movieSource = VPPMovieSource.Open(this.fullName);
					this.movieSourceRead = true;
				}
				return this.movieSource;
			}
		}

		/// <summary>The burst this image is a frame of, and which frame.</summary>
		private readonly DSFRawBurstSource rawBurstSource;
		private readonly int rawBurstFrameIndex;

		internal DSFImage(DSFRawBurstSource rawBurstSource, int rawBurstFrameIndex)
			: this(rawBurstSource.FrameFilePath(rawBurstFrameIndex))
		{
			this.rawBurstSource = rawBurstSource;
			this.rawBurstFrameIndex = rawBurstFrameIndex;
		}

		/// <summary>
		/// Makes the RAW burst mode tool's process for this frame; the base process stands for the
		/// whole burst (its range and representative frame) and previews its first frame.
		/// </summary>
		public uint CreateRBMToolProcess(out DSFRBMToolProcess process, bool isBaseProcess)
		{
			process = null;
			if (rawBurstSource == null)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			process = new DSFRBMToolProcess(rawBurstSource, isBaseProcess ? 0 : rawBurstFrameIndex, isBaseProcess);
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// The image list that listed this image.
		/// </summary>
		internal DSFImageListManager Owner { get; set; }

		/// <summary>
		/// Reads the movie side too, then lets the image list report the properties ready.
		/// </summary>
		protected override void OnPropertyReady()
		{
			this.movieSource = VPPMovieSource.Open(this.fullName);
			this.movieSourceRead = true;
			this.Owner?.PropertyReady(this);
		}

		/// <summary>
		/// The image list reports the properties ready again.
		/// </summary>
		protected override void OnPropertyRequestedAgain()
		{
			this.Owner?.PropertyReady(this);
		}
	}
}
