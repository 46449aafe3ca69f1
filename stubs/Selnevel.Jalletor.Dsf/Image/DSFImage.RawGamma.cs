// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image, its RAW histogram and click adjustments: the
// linear luminance of the file's pixels counted in as many bins as asked (each scaled to the highest, 0..1);
// click white balance and click RGB gamma need the pixels of a readable still image.
using System;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		public uint GetRawHistogram(uint width, out double[] horizontalBars)
		{
			horizontalBars = null;
			if (width == 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			double[] values = ReadLinearLuminance();
			if (values == null || values.Length == 0)
			{
				return DPPMWareErrorCode.FileIO;
			}
			var bars = new double[width];
			foreach (double v in values)
			{
				bars[(int)Math.Min(width - 1, Math.Floor(Math.Max(0.0, v) * width))]++;
			}
			double max = 0;
			foreach (double bar in bars)
			{
				max = Math.Max(max, bar);
			}
			for (int i = 0; i < bars.Length; i++)
			{
				bars[i] = max > 0 ? bars[i] / max : 0;
			}
			horizontalBars = bars;
			return DPPMWareErrorCode.NoError;
		}

		public bool CanClickWhiteBalance()
		{
			return IsImageFile && IsSupportedFile && !IsInvalidImage && !IsMovieFile;
		}

		public bool CanClickRGBGamma()
		{
			return IsImageFile && IsSupportedFile && !IsInvalidImage && !IsMovieFile;
		}
	}
}
