// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image histograms: counted from the image's
// thumbnail (the stand-in's develop result at list size).
using System;
using System.Drawing;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>
		/// Fills the Y, R, G and B buffers (one entry per level, up to 256) with the thumbnail's
		/// histograms, each scaled so that its highest bin is the height. The stand-in has no
		/// separate modified histogram: both are of the thumbnail.
		/// </summary>
		public uint GetHistogramData(uint width, uint height, byte[] y, byte[] r, byte[] g, byte[] b, bool isModified)
		{
			if (!CreateThumbnail())
			{
				return Utility.DPPMWareErrorCode.FileIO;
			}
			var counts = new uint[4, 256];
			lock (thumbnail)
			{
				for (int py = 0; py < thumbnail.Height; py++)
				{
					for (int px = 0; px < thumbnail.Width; px++)
					{
						Color c = thumbnail.GetPixel(px, py);
						counts[0, (int)Math.Min(255, Math.Round(0.299 * c.R + 0.587 * c.G + 0.114 * c.B))]++;
						counts[1, c.R]++;
						counts[2, c.G]++;
						counts[3, c.B]++;
					}
				}
			}
			byte[][] buffers = { y, r, g, b };
			for (int k = 0; k < 4; k++)
			{
				byte[] buffer = buffers[k];
				if (buffer == null)
				{
					continue;
				}
				uint max = 1;
				for (int i = 0; i < 256; i++)
				{
					max = Math.Max(max, counts[k, i]);
				}
				int bins = Math.Min(256, buffer.Length);
				for (int i = 0; i < bins; i++)
				{
					buffer[i] = (byte)Math.Min(255u, Math.Min(height, 255u) * counts[k, i] / max);
				}
			}
			return Utility.DPPMWareErrorCode.NoError;
		}
	}
}
