// Stand-in part of the RAW development engine: what it reads as one RAW burst. A burst is either
// the pages of one multi-page image file (TIFF) or a numbered sequence of image files
// (name_001.jpg, name_002.jpg, ...); any file System.Drawing reads is a frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.RawBurstMode
{
	internal class DSFRawBurstSource
	{
		/// <summary>Where each frame is: the file and its page.</summary>
		private readonly List<KeyValuePair<string, int>> frames;

		private DSFRawBurstSource(string filePath, List<KeyValuePair<string, int>> frames)
		{
			FilePath = filePath;
			this.frames = frames;
			CapturedInfo = new JalletorRawBurstModeInfo
			{
				frameCount = (uint)frames.Count,
				currentIndex = 0,
				startIndex = 0,
				endIndex = (uint)(frames.Count - 1),
			};
			Info = CapturedInfo;
		}

		/// <summary>The file the burst was opened from.</summary>
		public string FilePath { get; private set; }

		public int FrameCount
		{
			get { return frames.Count; }
		}

		/// <summary>Range and representative frame as shot: every frame, the first one representative.</summary>
		public JalletorRawBurstModeInfo CapturedInfo { get; private set; }

		/// <summary>Range and representative frame as now set.</summary>
		public JalletorRawBurstModeInfo Info { get; set; }

		/// <summary>True once Info has been written by a caller.</summary>
		public bool IsUpdated { get; set; }

		/// <summary>The script the burst was opened from, if any; a script written back keeps its settings.</summary>
		public DSFRBMToolScript Script { get; set; }

		/// <summary>
		/// Opens the burst that filePath belongs to.
		/// </summary>
		public static DSFRawBurstSource Open(string filePath)
		{
			int pageCount;
			using (System.Drawing.Image image = System.Drawing.Image.FromFile(filePath))
			{
				pageCount = PageCount(image);
			}

			List<KeyValuePair<string, int>> frames = new List<KeyValuePair<string, int>>();
			if (pageCount > 1)
			{
				for (int i = 0; i < pageCount; i++)
				{
					frames.Add(new KeyValuePair<string, int>(filePath, i));
				}
			}
			else
			{
				foreach (string path in NumberedSequence(filePath))
				{
					frames.Add(new KeyValuePair<string, int>(path, 0));
				}
			}
			return new DSFRawBurstSource(filePath, frames);
		}

		/// <summary>
		/// Reads one frame as a new bitmap.
		/// </summary>
		public Bitmap LoadFrame(int index)
		{
			KeyValuePair<string, int> frame = frames[index];
			using (System.Drawing.Image image = System.Drawing.Image.FromFile(frame.Key))
			{
				if (frame.Value > 0)
				{
					image.SelectActiveFrame(FrameDimension.Page, frame.Value);
				}
				return new Bitmap(image);
			}
		}

		/// <summary>
		/// The file a frame comes from.
		/// </summary>
		public string FrameFilePath(int index)
		{
			return frames[index].Key;
		}

		/// <summary>The pages of an image (a multi-page TIFF has more than one).</summary>
		internal static int PageCount(System.Drawing.Image image)
		{
			foreach (Guid dimension in image.FrameDimensionsList)
			{
				if (dimension == FrameDimension.Page.Guid)
				{
					return image.GetFrameCount(FrameDimension.Page);
				}
			}
			return 1;
		}

		/// <summary>
		/// The files numbered like filePath in its folder (same name before the number, same
		/// extension), in number order; filePath alone when it carries no number.
		/// </summary>
		private static List<string> NumberedSequence(string filePath)
		{
			string fullPath = Path.GetFullPath(filePath);
			Match match = Regex.Match(Path.GetFileNameWithoutExtension(fullPath), @"^(.*?)(\d+)$");
			if (!match.Success)
			{
				return new List<string> { filePath };
			}

			string prefix = match.Groups[1].Value;
			string extension = Path.GetExtension(fullPath);
			Regex member = new Regex("^" + Regex.Escape(prefix) + @"(\d+)$");
			return Directory.GetFiles(Path.GetDirectoryName(fullPath))
				.Where(p => string.Equals(Path.GetExtension(p), extension, StringComparison.OrdinalIgnoreCase))
				.Select(p => new { Path = p, Match = member.Match(Path.GetFileNameWithoutExtension(p)) })
				.Where(p => p.Match.Success)
				.OrderBy(p => decimal.Parse(p.Match.Groups[1].Value, CultureInfo.InvariantCulture))
				.Select(p => p.Path)
				.ToList();
		}
	}
}
