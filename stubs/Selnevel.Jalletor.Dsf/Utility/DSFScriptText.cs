// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) script file encoding: a script is kept as
// UTF-8 text, one "Name=Value" line per setting (a line break in a value written as %0A, %0D, and % as %25), so
// that the program that reads it gets back what the writer set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Utility
{
	internal static class DSFScriptText
	{
		public static uint Save(IEnumerable<KeyValuePair<string, string>> values, string path, JalletorFileCreateDisposition disposition)
		{
			if (string.IsNullOrEmpty(path))
			{
				return (uint)JalletorMWareErr.OPEN_FILE;
			}
			if (disposition == JalletorFileCreateDisposition.CreateNew && File.Exists(path))
			{
				return (uint)JalletorMWareErr.EXIST_FILE;
			}
			var text = new StringBuilder();
			foreach (var pair in values)
			{
				text.Append(pair.Key).Append('=').Append(Escape(pair.Value)).Append('\n');
			}
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
				File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
			}
			catch (UnauthorizedAccessException)
			{
				return (uint)JalletorMWareErr.NOT_WRITABLE;
			}
			catch (IOException)
			{
				return (uint)JalletorMWareErr.OPEN_FILE;
			}
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// Reads a script; null when the file can't be read. Blank lines and lines starting with '#'
		/// are skipped.
		/// </summary>
		public static List<KeyValuePair<string, string>> Load(string path)
		{
			string[] lines;
			try
			{
				lines = File.ReadAllLines(path, Encoding.UTF8);
			}
			catch (Exception)
			{
				return null;
			}
			var values = new List<KeyValuePair<string, string>>();
			foreach (string line in lines)
			{
				string trimmed = line.TrimEnd('\r');
				int index = trimmed.IndexOf('=');
				if (trimmed.Length == 0 || trimmed[0] == '#' || index <= 0)
				{
					continue;
				}
				values.Add(new KeyValuePair<string, string>(trimmed.Substring(0, index).Trim(), Unescape(trimmed.Substring(index + 1))));
			}
			return values;
		}

		private static string Escape(string value)
		{
			return (value ?? string.Empty).Replace("%", "%25").Replace("\r", "%0D").Replace("\n", "%0A");
		}

		private static string Unescape(string value)
		{
			return value.Replace("%0A", "\n").Replace("%0D", "\r").Replace("%25", "%");
		}
	}
}
