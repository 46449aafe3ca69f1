// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW movie cutter: writes the frames between the
// movie's IN and OUT points (its RAW movie info property; the whole movie when unset) as a new movie,
// a folder of PNG frames at the destination path (the form the movie stand-in reads back). It runs on a
// worker thread and reports progress and completion from there.
using System.Drawing.Imaging;
using System.IO;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.BatchWrapper
{
	public partial class DSFRawMovieCutter : DSFBatchWrapperProcess
	{
		private readonly DSFImage image;
		private readonly string destPath;

		private DSFRawMovieCutter(DSFImage image, string destPath)
		{
			this.image = image;
			this.destPath = destPath;
		}

		/// <summary>A cutter of the image's movie to destPath; null when the image is not a movie.</summary>
		public static DSFRawMovieCutter Create(JalletorMWBatchWrapperType type, DSFImage image, string destPath)
		{
			if (image == null || !image.IsMovieFile || string.IsNullOrEmpty(destPath))
			{
				return null;
			}
			return new DSFRawMovieCutter(image, destPath);
		}

		protected override uint CheckCanRun()
		{
			if (File.Exists(destPath) || Directory.Exists(destPath))
			{
				return DPPMWareErrorCode.FileIO;
			}
			return DPPMWareErrorCode.NoError;
		}

		protected override uint Run()
		{
			VPPMovieSource source = VPPMovieSource.Open(image.GetFullName());
			if (source == null)
			{
				return DPPMWareErrorCode.FileIO;
			}
			int first = 0;
			int last = source.FrameCount - 1;
			JalletorRawMovieInfo info;
			if (!IsError(image.GetPropertyDataWithID((uint)DSFPropertyId.RawMovieInfo, out info)) && info.pointIN <= info.pointOUT)
			{
				first = (int)System.Math.Min(info.pointIN, (uint)last);
				last = (int)System.Math.Min(info.pointOUT, (uint)last);
			}
			Directory.CreateDirectory(destPath);
			int count = last - first + 1;
			for (int i = 0; i < count; i++)
			{
				if (CancelRequested)
				{
					Directory.Delete(destPath, true);
					return CancelledError;
				}
				using (var frame = source.GetFrame(first + i))
				{
					frame.Save(Path.Combine(destPath, string.Format("frame{0:D6}.png", i)), ImageFormat.Png);
				}
				ReportProgress((uint)((i + 1) * 100 / count));
			}
			return DPPMWareErrorCode.NoError;
		}
	}
}
