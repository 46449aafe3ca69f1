// Stand-in for the rename tool (JalletorRenamer.exe, not in this repository). Started by the App as
// "/OWNERWND h /PATH script" on the rename script (File.n), it gives each file a sequence name in its folder:
// "<folder name>_<nnnn><extension>", numbered from 0001 in the script's order; files of one folder that share a
// name but for the extension (a RAW and its JPEG) share the number, and a number whose name another file already
// has is passed over. It writes the new file names into the script (NewName.n beside File.n; a file that could not
// be renamed keeps its name), where the App reads them back (DSFImageListManager.SetRenameResult).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Rename;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace JalletorRenamer
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string scriptPath = JALLETORUtility.GetCommandLineValueList(Environment.GetCommandLineArgs(), new[] { "/PATH" }).FirstOrDefault();
			if (scriptPath == null)
			{
				return 2;
			}
			uint result = DSFRenameScript.Create(scriptPath, out DSFRenameScript script);
			if (IsError(result))
			{
				return (int)result;
			}
			using (script)
			{
				result = script.GetFilePaths(out string[] files);
				if (IsError(result))
				{
					return (int)result;
				}
				var newNames = new List<string>();
				var numbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
				var nextNumber = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
				foreach (string file in files)
				{
					string folder = Path.GetDirectoryName(file);
					string stem = Path.Combine(folder, Path.GetFileNameWithoutExtension(file));
					string newName = Path.GetFileName(file);
					if (File.Exists(file))
					{
						if (!numbers.TryGetValue(stem, out int number))
						{
							nextNumber.TryGetValue(folder, out number);
							number++;
						}
						string target;
						while (File.Exists(target = Path.Combine(folder, string.Format("{0}_{1:D4}{2}", Path.GetFileName(folder), number, Path.GetExtension(file))))
							&& !string.Equals(target, file, StringComparison.OrdinalIgnoreCase))
						{
							number++;
						}
						try
						{
							if (!string.Equals(target, file, StringComparison.OrdinalIgnoreCase))
							{
								File.Move(file, target);
							}
							newName = Path.GetFileName(target);
							numbers[stem] = number;
							nextNumber[folder] = Math.Max(number, nextNumber.TryGetValue(folder, out int last) ? last : 0);
						}
						catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
						{
							Console.Error.WriteLine("{0}: {1}", file, e.Message);
						}
					}
					Console.WriteLine("{0} -> {1}", file, newName);
					newNames.Add(newName);
				}
				result = script.SetNewNames(newNames);
				return (int)(IsError(result) ? result : script.SaveRenameScriptFile(scriptPath));
			}
		}
	}
}
