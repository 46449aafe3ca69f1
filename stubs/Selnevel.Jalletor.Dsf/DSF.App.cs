// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF), the rest of
// what the App calls: system properties read back and as text, the tool palette tab settings kept for
// paste, the monitor profile the thumbnails use, GPU acceleration (none: only its state is
// kept), camera info files (CIP) and file operations (copy, move, rename, recycle) that keep the
// image list in step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
		/// <summary>The recipes copied per tool palette tab (DSFImage.SetupToolPaletteTabSettings).</summary>
		internal static readonly Dictionary<JalletorToolPaletteTabID, DSFRecipe> ToolPaletteTabSettings = new Dictionary<JalletorToolPaletteTabID, DSFRecipe>();

		private string thumbnailMonitorProfilePath = string.Empty;
		private int gpuSuspendCount;
		private string cipFilePath;

		public uint SetSystemPropertyDataString(JalletorSystemPropertyID id, string value)
		{
			return SetSystemPropertyData(id, value ?? string.Empty);
		}

		public uint GetSystemPropertyDataString(JalletorSystemPropertyID id, out string value)
		{
			uint result = GetSystemPropertyData(id, out value);
			value = value ?? string.Empty;
			return result;
		}

		/// <summary>The recipe copied for a tool palette tab.</summary>
		public uint GetToolPaletteTabSettings(JalletorToolPaletteTabID tabID, out DSFRecipe recipe)
		{
			lock (ToolPaletteTabSettings)
			{
				return ToolPaletteTabSettings.TryGetValue(tabID, out recipe) ? DPPMWare.OK : DPPMWare.ERROR_PARAMETER;
			}
		}

		public bool CanPasteToolPaletteTabSettings(JalletorToolPaletteTabID tabID)
		{
			lock (ToolPaletteTabSettings)
			{
				return ToolPaletteTabSettings.ContainsKey(tabID);
			}
		}

		/// <summary>A new monitor profile for the thumbnails: they are made again.</summary>
		public uint ChangeThumbnailMonitorProfile(string monitorProfilePath, DSFImageListManager imageListManager)
		{
			if (string.Equals(thumbnailMonitorProfilePath, monitorProfilePath ?? string.Empty, StringComparison.OrdinalIgnoreCase))
			{
				return DPPMWare.OK;
			}
			thumbnailMonitorProfilePath = monitorProfilePath ?? string.Empty;
			imageListManager?.CallImageChanged(imageListManager.OriginalImageList.Where(i => i.HasThumbnail).Select(i => i.ThumbnailID).ToList());
			return DPPMWare.OK;
		}

		/// <summary>The machine sleeps: GPU work stops until ResumeGPUAcceleration (the stand-in uses none).</summary>
		public uint SuspendGPUAcceleration()
		{
			gpuSuspendCount++;
			return DPPMWare.OK;
		}

		public uint ResumeGPUAcceleration()
		{
			gpuSuspendCount = Math.Max(0, gpuSuspendCount - 1);
			return DPPMWare.OK;
		}

		/// <summary>
		/// Writes the camera info file (CIP) made from downloaded data: the developed file as the
		/// source image's info. Both inputs must exist.
		/// </summary>
		public uint OutputCIPFromDLData(string srcFilePath, string developedFilePath, string dstFilePath)
		{
			if (!File.Exists(srcFilePath) || !File.Exists(developedFilePath) || string.IsNullOrEmpty(dstFilePath))
			{
				return DPPMWare.ERROR_PARAMETER;
			}
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dstFilePath)));
				File.Copy(developedFilePath, dstFilePath, true);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return DPPMWare.ERROR_FILE_IO;
			}
			return DPPMWare.OK;
		}

		/// <summary>Takes a camera info file (CIP) into use; it must exist.</summary>
		public uint SetupCIPFile(string filePath)
		{
			if (!File.Exists(filePath))
			{
				return DPPMWare.ERROR_FILE_IO;
			}
			cipFilePath = filePath;
			return DPPMWare.OK;
		}

		#region file operations (result: 0 done, 1 failed)

		public int CopyFiles(IntPtr hWnd, string[] srcPaths, string dstDir, DSFImageListManager imageListManager)
		{
			return FileOperation(srcPaths, dstDir, false, imageListManager);
		}

		public int MoveFiles(IntPtr hWnd, string[] srcPaths, string dstDir, DSFImageListManager imageListManager)
		{
			return FileOperation(srcPaths, dstDir, true, imageListManager);
		}

		public int RenameFile(IntPtr hWnd, string srcPath, string dstPath, DSFImageListManager imageListManager)
		{
			if (!File.Exists(srcPath) || string.IsNullOrEmpty(dstPath) || File.Exists(dstPath))
			{
				return 1;
			}
			try
			{
				File.Move(srcPath, dstPath);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return 1;
			}
			imageListManager?.ApplyFileChanges(new[] { srcPath }, new[] { dstPath });
			return 0;
		}

		/// <summary>Moves the files into the stand-in's recycle folder (local application data).</summary>
		public int RecycleFiles(IntPtr hWnd, string[] paths, DSFImageListManager imageListManager)
		{
			string recycleFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "RecycleBin", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			var removed = new List<string>();
			int result = 0;
			foreach (string path in paths ?? new string[0])
			{
				try
				{
					Directory.CreateDirectory(recycleFolder);
					File.Move(path, Path.Combine(recycleFolder, Path.GetFileName(path)));
					removed.Add(path);
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
				{
					result = 1;
				}
			}
			imageListManager?.ApplyFileChanges(removed, new string[0]);
			return result;
		}

		private static int FileOperation(string[] srcPaths, string dstDir, bool move, DSFImageListManager imageListManager)
		{
			if (srcPaths == null || string.IsNullOrEmpty(dstDir))
			{
				return 1;
			}
			var removed = new List<string>();
			var added = new List<string>();
			int result = 0;
			foreach (string src in srcPaths)
			{
				string dst = Path.Combine(dstDir, Path.GetFileName(src));
				try
				{
					Directory.CreateDirectory(dstDir);
					if (move)
					{
						File.Move(src, dst);
						removed.Add(src);
					}
					else
					{
						File.Copy(src, dst, false);
					}
					added.Add(dst);
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
				{
					result = 1;
				}
			}
			imageListManager?.ApplyFileChanges(removed, added);
			return result;
		}

		#endregion
	}
}
