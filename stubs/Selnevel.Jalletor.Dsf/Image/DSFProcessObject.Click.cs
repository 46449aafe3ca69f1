// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) click adjustments: the colour of the image where the
// user clicked (a 3x3 average of the file's pixels) turned into a recipe: click white balance (the colour
// temperature that makes the clicked colour neutral, McCamy's estimate from its chromaticity) or the
// tone curve's click points (RGB curve; the set point brings the clicked brightness to 18% grey).
using System;
using System.Drawing;
using System.IO;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		/// <summary>The tone curve settings (JalletorRGBGammaInfo), its exposure (double) as the tone palette reads them.</summary>
		private const uint RGBGammaInfoPropertyID = 132096u;
		private const uint RGBGammaExposurePropertyID = 132112u;
		/// <summary>The white balance value of click white balance, as the basic palette sets it.</summary>
		private const uint ClickWhiteBalanceValue = uint.MaxValue;

		/// <summary>
		/// A recipe with click white balance and the colour temperature (2000-10000 K, in steps of 10)
		/// under which the clicked colour is neutral.
		/// </summary>
		public uint GetClickWhiteBalanceRecipe(Point clickPoint, bool isPreview, out DSFRecipe recipe)
		{
			recipe = null;
			double r, g, b;
			uint ret = ReadClickColor(clickPoint, isPreview, out r, out g, out b);
			if (DPPMWare.IsError(ret))
			{
				return ret;
			}
			double x = 0.4124 * r + 0.3576 * g + 0.1805 * b;
			double y = 0.2126 * r + 0.7152 * g + 0.0722 * b;
			double z = 0.0193 * r + 0.1192 * g + 0.9505 * b;
			double sum = x + y + z;
			if (sum <= 0)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			double cx = x / sum, cy = y / sum;
			double n = (cx - 0.3320) / (0.1858 - cy);
			double cct = 449.0 * n * n * n + 3525.0 * n * n + 6823.3 * n + 5520.33;
			cct = Math.Max(2000.0, Math.Min(10000.0, Math.Round(cct / 10.0, MidpointRounding.AwayFromZero) * 10.0));
			DSFRecipe.Create(out recipe);
			recipe.PropertyData[DSFConst.kEdsPropID_WhiteBalance] = ClickWhiteBalanceValue;
			recipe.PropertyData[DSFConst.kEdsPropID_ColorTemperature] = cct;
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>
		/// A recipe with the tone curve set by a click: the grey point clicks (Gamma_WB, BalanceSetPoint)
		/// turn the curve to RGB; the set point (Gamma_Set) also sets the exposure (-1 to +1) that brings
		/// the clicked brightness to 18% grey.
		/// </summary>
		public uint GetClickRGBGammaRecipe(DSFClickType clickType, Point clickPoint, bool isPreview, out DSFRecipe recipe)
		{
			recipe = null;
			if (clickType != DSFClickType.Gamma_WB && clickType != DSFClickType.BalanceSetPoint && clickType != DSFClickType.Gamma_Set)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			double r, g, b;
			uint ret = ReadClickColor(clickPoint, isPreview, out r, out g, out b);
			if (DPPMWare.IsError(ret))
			{
				return ret;
			}
			JalletorRGBGammaInfo info;
			GetPropertyDataWithID(RGBGammaInfoPropertyID, out info);
			info.isY = false;
			DSFRecipe.Create(out recipe);
			recipe.PropertyData[RGBGammaInfoPropertyID] = info;
			if (clickType == DSFClickType.Gamma_Set)
			{
				double luminance = Math.Max(1.0 / 4096.0, 0.2126 * r + 0.7152 * g + 0.0722 * b);
				double exposure = Math.Max(-1.0, Math.Min(1.0, Math.Log(0.18 / luminance, 2.0)));
				recipe.PropertyData[RGBGammaExposurePropertyID] = Math.Round(exposure, 2, MidpointRounding.AwayFromZero);
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The point in the file's pixels of a click (a preview's pixels when isPreview).</summary>
		internal virtual Point ClickPointToImage(Point clickPoint, bool isPreview)
		{
			return clickPoint;
		}

		/// <summary>A movie's current frame as the movie layer handed it over (DSFImage.SetVppRgbData); null for a still.</summary>
		internal Bitmap VppFrame { get; set; }

		/// <summary>The linear RGB (0..1) of the file (a movie: its current frame) around the clicked point (3x3 average).</summary>
		private uint ReadClickColor(Point clickPoint, bool isPreview, out double r, out double g, out double b)
		{
			r = g = b = 0;
			Bitmap frame;
			lock (this)
			{
				frame = VppFrame == null ? null : new Bitmap(VppFrame);
			}
			if (frame == null && (!IsSupportedFile || !File.Exists(FullName)))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			Point point = ClickPointToImage(clickPoint, isPreview);
			try
			{
				using (var stream = frame == null ? new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite) : null)
				using (var image = frame ?? new Bitmap(stream))
				{
					if (point.X < 0 || point.Y < 0 || point.X >= image.Width || point.Y >= image.Height)
					{
						return DPPMWareErrorCode.InvalidParameter;
					}
					int count = 0;
					for (int y = Math.Max(0, point.Y - 1); y <= Math.Min(image.Height - 1, point.Y + 1); y++)
					{
						for (int x = Math.Max(0, point.X - 1); x <= Math.Min(image.Width - 1, point.X + 1); x++)
						{
							Color c = image.GetPixel(x, y);
							r += LinearChannel(c.R);
							g += LinearChannel(c.G);
							b += LinearChannel(c.B);
							count++;
						}
					}
					r /= count;
					g /= count;
					b /= count;
					return DPPMWareErrorCode.NoError;
				}
			}
			catch (Exception e) when (e is ArgumentException || e is IOException || e is OutOfMemoryException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
		}
	}
}
