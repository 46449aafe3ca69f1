// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) utility class: the members the App uses (files the
// suite lists, its temporary folders, histograms, Exif ID lists).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFUtility
	{
		/// <summary>Whether the suite lists the file: an image or movie it knows by extension.</summary>
		public static bool IsValidFile(string path)
		{
			return !string.IsNullOrEmpty(path) && (DSFProcessObject.HasExtension(path, DSFProcessObject.ImageExtensions) ||
				DSFProcessObject.HasExtension(path, DSFProcessObject.MovieExtensions) || DSFProcessObject.HasExtension(path, DSFProcessObject.RawExtensions));
		}

		/// <summary>The images of the list without the movies.</summary>
		public static List<DSFImage> GetThumbnailListWithoutMovie(DSFImage[] images)
		{
			return (images ?? new DSFImage[0]).Where(i => i != null && !i.IsMovieFile).ToList();
		}

		/// <summary>The Exif IDs of a setting written as comma-separated numbers.</summary>
		public static List<uint> GetSettingsExifIdList(this string setting)
		{
			var list = new List<uint>();
			foreach (string item in (setting ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				uint id;
				if (uint.TryParse(item.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
				{
					list.Add(id);
				}
			}
			return list;
		}

		/// <summary>A histogram as a closed path: bins left to right, heights scaled to the tallest bin.</summary>
		public static GraphicsPath CreateHistogramPath(int height, uint[] histogram)
		{
			var path = new GraphicsPath();
			if (histogram == null || histogram.Length == 0)
			{
				return path;
			}
			double max = Math.Max(1u, histogram.Max());
			var points = new List<PointF> { new PointF(0, height) };
			for (int i = 0; i < histogram.Length; i++)
			{
				points.Add(new PointF(i, (float)(height - histogram[i] / max * height)));
			}
			points.Add(new PointF(histogram.Length - 1, height));
			path.AddPolygon(points.ToArray());
			return path;
		}

		/// <summary>
		/// A histogram already scaled to the graph as a closed path: one value per column, each the bar's
		/// height in pixels from the bottom of a graph the given height (a taller bar is cut at the top).
		/// </summary>
		public static GraphicsPath CreateHistogramPath(float height, byte[] histogram)
		{
			var path = new GraphicsPath();
			if (histogram == null || histogram.Length == 0)
			{
				return path;
			}
			var points = new List<PointF> { new PointF(0, height) };
			for (int i = 0; i < histogram.Length; i++)
			{
				points.Add(new PointF(i, height - Math.Min(height, histogram[i])));
			}
			points.Add(new PointF(histogram.Length - 1, height));
			path.AddPolygon(points.ToArray());
			return path;
		}

		/// <summary>A luminance histogram drawn in white on black, 256 wide and the given height.</summary>
		public static Bitmap CreateYHistogram(uint[] histogram, int height)
		{
			if (histogram == null || height <= 0)
			{
				return null;
			}
			var bitmap = new Bitmap(Math.Max(1, histogram.Length), height);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (GraphicsPath path = CreateHistogramPath(height, histogram))
			{
				g.Clear(Color.Black);
				g.FillPath(Brushes.White, path);
			}
			return bitmap;
		}

		/// <summary>The suite's temporary folder (made if missing).</summary>
		public static string GetJALLETOR4TempFolderPath()
		{
			string path = Path.Combine(Path.GetTempPath(), "Selnevel", "Jalletor4");
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>The file of a custom white balance slot (1-based), in the data folder.</summary>
		public static string GetCustomWhiteBalanceFilePath(uint index)
		{
			return Path.Combine(GetJALLETOR4DataFolderPath(), string.Format(CultureInfo.InvariantCulture, "CustomWB{0}.wbr", index));
		}
	}
}
