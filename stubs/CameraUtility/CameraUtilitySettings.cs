// Stand-in for the camera utility's own settings (CameraUtility.exe): "Key=Value" lines in
// CameraUtility.settings in its data folder (local application data, Jalletor/CameraUtility), written
// with the defaults on first use so that they can be edited: the folder it watches for shots
// (WatchFolder, by default Camera in the data folder) and the file-name rule, a prefix and a running
// number of a fixed number of digits (FileNamePrefix=IMG_, FileNumberDigits=4, NextFileNumber=1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CameraUtility
{
	internal sealed class CameraUtilitySettings
	{
		private static readonly string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalletor", "CameraUtility");
		private static readonly string FilePath = Path.Combine(DataFolder, "CameraUtility.settings");

		public string WatchFolder { get; private set; } = Path.Combine(DataFolder, "Camera");
		public string FileNamePrefix { get; private set; } = "IMG_";
		public int FileNumberDigits { get; private set; } = 4;
		public int NextFileNumber { get; private set; } = 1;

		/// <summary>The name (without extension) the next shot gets.</summary>
		public string NextFileName
		{
			get { return FileNamePrefix + NextFileNumber.ToString("D" + FileNumberDigits); }
		}

		/// <summary>Reads the settings (the defaults for what the file lacks), and writes them back.</summary>
		public static CameraUtilitySettings Load()
		{
			var settings = new CameraUtilitySettings();
			Dictionary<string, string> values = File.Exists(FilePath)
				? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim())
				: new Dictionary<string, string>();
			if (values.TryGetValue("WatchFolder", out string folder) && folder.Length > 0)
			{
				settings.WatchFolder = folder;
			}
			if (values.TryGetValue("FileNamePrefix", out string prefix))
			{
				settings.FileNamePrefix = prefix;
			}
			if (values.TryGetValue("FileNumberDigits", out string digits) && int.TryParse(digits, out int d) && d > 0)
			{
				settings.FileNumberDigits = d;
			}
			if (values.TryGetValue("NextFileNumber", out string number) && int.TryParse(number, out int n) && n >= 0)
			{
				settings.NextFileNumber = n;
			}
			settings.Save();
			return settings;
		}

		/// <summary>
		/// The file in the folder that the next shot is copied to, named by the rule: the running number
		/// moves on past it (and past names already taken there).
		/// </summary>
		public string TakeNextFilePath(string folder, string extension)
		{
			string path;
			do
			{
				path = Path.Combine(folder, NextFileName + extension);
				NextFileNumber++;
			}
			while (File.Exists(path));
			Save();
			return path;
		}

		private void Save()
		{
			Directory.CreateDirectory(DataFolder);
			File.WriteAllLines(FilePath, new[]
			{
				"WatchFolder=" + WatchFolder,
				"FileNamePrefix=" + FileNamePrefix,
				"FileNumberDigits=" + FileNumberDigits,
				"NextFileNumber=" + NextFileNumber,
			});
		}
	}
}
