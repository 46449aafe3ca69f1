// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) display RAW gamma of an image: the brightness range of
// the file's pixels (black point, mid point and white point at the 1st, 50th and 99th percentile of linear
// luminance) in EV relative to 18% grey, and the luminance histogram behind it.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		/// <summary>The longest side the pixels are sampled at.</summary>
		private const int GammaSampleSize = 256;
		/// <summary>The darkest luminance counted (so that black has a finite EV).</summary>
		private const double MinLuminance = 1.0 / 4096.0;

		/// <summary>The linear luminance (0..1) of the file's pixels, sampled; null when the file cannot be read.</summary>
		internal double[] ReadLinearLuminance()
		{
			if (!IsImageFile || !File.Exists(FullName))
			{
				return null;
			}
			try
			{
				using (var stream = new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var image = System.Drawing.Image.FromStream(stream))
				{
					double scale = Math.Min(1.0, (double)GammaSampleSize / Math.Max(image.Width, image.Height));
					int w = Math.Max(1, (int)(image.Width * scale));
					int h = Math.Max(1, (int)(image.Height * scale));
					using (var sample = new Bitmap(image, w, h))
					{
						var values = new double[w * h];
						for (int y = 0; y < h; y++)
						{
							for (int x = 0; x < w; x++)
							{
								Color c = sample.GetPixel(x, y);
								values[y * w + x] = 0.2126 * LinearChannel(c.R) + 0.7152 * LinearChannel(c.G) + 0.0722 * LinearChannel(c.B);
							}
						}
						return values;
					}
				}
			}
			catch (Exception e) when (e is ArgumentException || e is IOException || e is OutOfMemoryException || e is UnauthorizedAccessException)
			{
				return null;
			}
		}

		private static double LinearChannel(byte value)
		{
			double v = value / 255.0;
			return v <= 0.04045 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
		}

		private static double ToEV(double luminance)
		{
			return Math.Log(Math.Max(MinLuminance, luminance) / 0.18, 2.0);
		}

		/// <summary>The black, mid and white points of the image in EV (read from the file whatever syncMode).</summary>
		public uint GetDispRawGammaInfo(bool syncMode, out JalletorDispRawGammaInfo info)
		{
			info = new JalletorDispRawGammaInfo();
			double[] values = ReadLinearLuminance();
			if (values == null || values.Length == 0)
			{
				return DPPMWareErrorCode.FileIO;
			}
			double[] sorted = values.OrderBy(v => v).ToArray();
			Func<double, double> percentile = p => sorted[(int)Math.Min(sorted.Length - 1, Math.Round(p * (sorted.Length - 1)))];
			info.inputRangeMinEV = ToEV(percentile(0.01));
			info.midPointEV = ToEV(percentile(0.5));
			info.inputRangeMaxEV = ToEV(percentile(0.99));
			// Points the user set (SetRawGammaValue) win over the ones read from the pixels.
			info.inputRangeMinEV = GetRecipeValue<double>(RawGammaInputRangeMinName) ?? info.inputRangeMinEV;
			info.midPointEV = GetRecipeValue<double>(RawGammaMidPointName) ?? info.midPointEV;
			info.inputRangeMaxEV = GetRecipeValue<double>(RawGammaInputRangeMaxName) ?? info.inputRangeMaxEV;
			return DPPMWareErrorCode.NoError;
		}
	}
}
