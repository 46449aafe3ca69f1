// Stand-in for the print tool (JalletorPrint.exe, not in this repository) and its printer. Started by the App as
// "/OWNERWND h /PATH script" on the print script (File.n, FocusIndex, PrintMode, profiles and intents), it prints
// the listed images onto one A4 page at 100 dpi: a page image "page<n>.png" in the folder "JalletorPrint" under the
// temp folder ($TMPDIR). The images are laid out in a grid in the script's order, each fitted into its cell; the
// focused one is framed; a pattern print (PrintPattern) puts each file name under its image. The printer's profile
// is the script's print profile when that file exists, else the system's sRGB profile (as a printer without a
// profile of its own prints); the tool writes it back into the script, where the App reads the profiles and
// intents back.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Print;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace JalletorPrint
{
	internal static class Program
	{
		private static readonly Size Page = new Size(827, 1169);
		private const int Margin = 50;
		private const int Padding = 10;
		private const int CaptionHeight = 20;

		private static int Main(string[] args)
		{
			string scriptPath = JALLETORUtility.GetCommandLineValueList(Environment.GetCommandLineArgs(), new[] { "/PATH" }).FirstOrDefault();
			if (scriptPath == null)
			{
				return 2;
			}
			uint result = DSFPrintScript.Create(scriptPath, out DSFPrintScript script);
			if (IsError(result))
			{
				return (int)result;
			}
			using (script)
			{
				script.GetFocusIndex(out int focusIndex);
				script.GetPrintMode(out JalletorPrintMode printMode);
				result = script.GetFilePaths(out string[] files);
				if (IsError(result))
				{
					return (int)result;
				}
				string page = PrintPage(files, focusIndex, printMode == JalletorPrintMode.PrintPattern);
				Console.WriteLine(page);

				script.GetSelectedPrintProfilePath(out string profile);
				if (string.IsNullOrEmpty(profile) || !File.Exists(profile))
				{
					script.SetSelectedPrintProfilePath(SystemRgbProfile());
				}
				return (int)script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.Always);
			}
		}

		/// <summary>Lays the images out on a page image and writes it to the next free page file name.</summary>
		private static string PrintPage(string[] files, int focusIndex, bool withNames)
		{
			int columns = (int)Math.Ceiling(Math.Sqrt(files.Length));
			int rows = (files.Length + columns - 1) / columns;
			var cell = new Size((Page.Width - 2 * Margin) / columns, (Page.Height - 2 * Margin) / rows);
			using (var bitmap = new Bitmap(Page.Width, Page.Height))
			using (Graphics g = Graphics.FromImage(bitmap))
			using (var font = new Font(FontFamily.GenericSansSerif, 9f))
			{
				g.Clear(Color.White);
				for (int i = 0; i < files.Length; i++)
				{
					var area = new Rectangle(Margin + i % columns * cell.Width + Padding, Margin + i / columns * cell.Height + Padding,
						cell.Width - 2 * Padding, cell.Height - 2 * Padding - (withNames ? CaptionHeight : 0));
					try
					{
						using (Image image = Image.FromFile(files[i]))
						{
							float scale = Math.Min((float)area.Width / image.Width, (float)area.Height / image.Height);
							var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
							var placed = new Rectangle(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2, size.Width, size.Height);
							g.DrawImage(image, placed);
							if (i == focusIndex)
							{
								g.DrawRectangle(Pens.Gray, Rectangle.Inflate(placed, 3, 3));
							}
						}
					}
					catch (Exception e) when (e is OutOfMemoryException || e is IOException || e is ArgumentException)
					{
						// Not an image the printer can read: its cell stays blank.
					}
					if (withNames)
					{
						g.DrawString(Path.GetFileName(files[i]), font, Brushes.Black, new RectangleF(area.X, area.Bottom, area.Width, CaptionHeight));
					}
				}
				string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "JalletorPrint")).FullName;
				int number = 1;
				while (File.Exists(Path.Combine(folder, "page" + number + ".png")))
				{
					number++;
				}
				string pagePath = Path.Combine(folder, "page" + number + ".png");
				bitmap.Save(pagePath, System.Drawing.Imaging.ImageFormat.Png);
				return pagePath;
			}
		}

		/// <summary>The system's sRGB profile (srgb*.icc / *.icm under /usr/share/color/icc), or empty when none is installed.</summary>
		private static string SystemRgbProfile()
		{
			const string folder = "/usr/share/color/icc";
			return !Directory.Exists(folder) ? string.Empty : Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories)
				.FirstOrDefault(f => Path.GetFileName(f).StartsWith("srgb", StringComparison.OrdinalIgnoreCase)
					&& (f.EndsWith(".icc", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".icm", StringComparison.OrdinalIgnoreCase))) ?? string.Empty;
		}
	}
}
