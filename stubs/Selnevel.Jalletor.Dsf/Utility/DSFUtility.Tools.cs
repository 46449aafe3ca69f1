// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) utility class, the rest of what the App calls:
// the tools' work folders, file extensions of the image types, the check for destinations a
// waiting batch will write, print profiles and print plug-ins found on disk, the companion programs
// (movie utility, camera utility, lens registration tool) looked for under the suite's program folder,
// and the picture drawn for an image that cannot be shown.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public static partial class DSFUtility
	{
		/// <summary>Where the suite's companion programs are installed (without a program files folder, as under Mono, below the App's folder).</summary>
		private static string CompanionProgramFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Selnevel", "Jalletor4"); }
		}

		private static string MovieUtilityExePath
		{
			get { return Path.Combine(CompanionProgramFolder, "MovieUtility.exe"); }
		}

		private static string CameraUtilityExePath
		{
			get { return Path.Combine(CompanionProgramFolder, "CameraUtility.exe"); }
		}

		/// <summary>Work folder of the focus stacking batch scripts.</summary>
		public static string GetJALLETOR4FocusStackingBatchTempFolderPath()
		{
			return Path.Combine(GetJALLETOR4TempFolderPath(), "FocusStackingBatch");
		}

		/// <summary>Work folder of the images handed to the photo editor.</summary>
		public static string GetPhotoshopTempFolderPath()
		{
			string path = Path.Combine(GetJALLETOR4TempFolderPath(), "Photoshop");
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>File extension (with the dot) of an image type.</summary>
		public static string GetFileExtension(JalletorImageType imageType)
		{
			switch (imageType)
			{
				case JalletorImageType.Jpeg: return ".JPG";
				case JalletorImageType.Tiff:
				case JalletorImageType.Tiff16:
				case JalletorImageType.DPPIMAGE_TIF_10BIT: return ".TIF";
				case JalletorImageType.HEIF: return ".HIF";
				case JalletorImageType.Dpx: return ".DPX";
				case JalletorImageType.Exr16: return ".EXR";
				case JalletorImageType.DP_IMAGETYPE_ICC: return ".ICC";
				default: return string.Empty;
			}
		}

		/// <summary>The list of destinations that batches waiting to run will write (one path a line).</summary>
		public static string GetExistBatchScriptFile()
		{
			return Path.Combine(GetJALLETOR4TempFolderPath(), "BatchDestination.txt");
		}

		/// <summary>
		/// Whether one of the destinations exists already or is one a waiting batch will write (the
		/// source itself does not count).
		/// </summary>
		public static uint ExistBatchDestFilePath(string srcFilePath, string[] destFilePaths, string existBatchScriptFile, out bool exist)
		{
			exist = false;
			if (destFilePaths == null)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			var pending = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			try
			{
				if (File.Exists(existBatchScriptFile))
				{
					pending.UnionWith(File.ReadAllLines(existBatchScriptFile).Where(l => l.Length > 0));
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			exist = destFilePaths.Any(d => !string.Equals(d, srcFilePath, StringComparison.OrdinalIgnoreCase) && (File.Exists(d) || pending.Contains(d)));
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The ICC profiles (.icc, .icm) of a folder: (full path, name).</summary>
		public static uint EnumPrintProfile(string folder, out List<Tuple<string, string>> items)
		{
			return EnumProfiles(folder, out items);
		}

		/// <summary>The ICC profiles (.icc, .icm) of a folder that CMYK simulation can use: (full path, name).</summary>
		public static uint EnumCMYKProfile(string folder, out List<Tuple<string, string>> items)
		{
			uint result = EnumProfiles(folder, out items);
			// A CMYK profile has the colour space 'CMYK' at offset 16 of its header.
			items = items.Where(t => IsCMYKProfile(t.Item1)).ToList();
			return result;
		}

		private static uint EnumProfiles(string folder, out List<Tuple<string, string>> items)
		{
			items = new List<Tuple<string, string>>();
			if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
			{
				string ext = Path.GetExtension(file).ToLowerInvariant();
				if (ext == ".icc" || ext == ".icm")
				{
					items.Add(Tuple.Create(file, Path.GetFileNameWithoutExtension(file)));
				}
			}
			return DPPMWareErrorCode.NoError;
		}

		private static bool IsCMYKProfile(string path)
		{
			try
			{
				using (var stream = File.OpenRead(path))
				{
					var header = new byte[20];
					return stream.Read(header, 0, 20) == 20 && header[16] == (byte)'C' && header[17] == (byte)'M' && header[18] == (byte)'Y' && header[19] == (byte)'K';
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>The print plug-ins (the DLLs of the PrintPlugin folder): (ID, name), numbered from 1.</summary>
		public static uint EnumPrintPluginInfo(out Tuple<uint, string>[] plugins)
		{
			string folder = Path.Combine(CompanionProgramFolder, "PrintPlugin");
			plugins = Directory.Exists(folder)
				? Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).Select((f, i) => Tuple.Create((uint)(i + 1), Path.GetFileNameWithoutExtension(f))).ToArray()
				: new Tuple<uint, string>[0];
			return DPPMWareErrorCode.NoError;
		}

		public static bool ConfirmEOSMovieUtilityInstalled()
		{
			return File.Exists(MovieUtilityExePath);
		}

		/// <summary>Opens the movie in the movie utility; false when it cannot be started.</summary>
		public static bool StartEOSMovieUtility(string movieFilePath)
		{
			return StartProgram(MovieUtilityExePath, "\"" + movieFilePath + "\"");
		}

		public static bool ConfirmEOSUtilityInstalled()
		{
			return File.Exists(CameraUtilityExePath);
		}

		/// <summary>Starts the camera utility (its owner window is the App's).</summary>
		public static bool StartEOSUtility(IntPtr ownerWindow)
		{
			return StartProgram(CameraUtilityExePath, "/OWNERWND " + ownerWindow.ToInt64());
		}

		/// <summary>The lens registration tool's program (empty when it is not installed).</summary>
		public static string GetEOSLensRegToolExePath()
		{
			string path = Path.Combine(CompanionProgramFolder, "LensRegTool.exe");
			return File.Exists(path) ? path : string.Empty;
		}

		private static bool StartProgram(string exePath, string arguments)
		{
			if (!File.Exists(exePath))
			{
				return false;
			}
			try
			{
				using (Process.Start(new ProcessStartInfo(exePath, arguments) { UseShellExecute = false }))
				{
				}
				return true;
			}
			catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is InvalidOperationException)
			{
				return false;
			}
		}

		/// <summary>
		/// The picture of an image that cannot be shown, at the asked size: a grey frame crossed out
		/// (a darker one in the table view, a lighter one when selected).
		/// </summary>
		public static Bitmap GetInvalidImageEx(Size size, DSFImage image, bool isSelected, bool isTableView)
		{
			int width = Math.Max(1, size.Width);
			int height = Math.Max(1, size.Height);
			var bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (var pen = new Pen(isSelected ? Color.White : Color.Gray, Math.Max(1, Math.Min(width, height) / 32)))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.Clear(isTableView ? Color.FromArgb(48, 48, 48) : Color.FromArgb(80, 80, 80));
				g.DrawRectangle(pen, 0, 0, width - 1, height - 1);
				g.DrawLine(pen, 0, 0, width - 1, height - 1);
				g.DrawLine(pen, width - 1, 0, 0, height - 1);
			}
			return bitmap;
		}
	}
}
