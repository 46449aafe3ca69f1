// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tool script storage: the settings and file
// lists of a tool script (DSFDPRAWToolScript, DSFExpCompositeScript, DSFHDRCompositeScript, ...) as
// "Key=Value" lines of UTF-8 text after a header line naming the script kind. A list is kept under
// Key.0, Key.1, ... The App writes the file before it starts the tool and reads it back afterwards.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// ツールスクリプトの設定値 (キー=値)
	/// </summary>
	internal sealed class DSFToolScriptValues
	{
		private readonly string header;
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		internal DSFToolScriptValues(string kind)
		{
			header = "JALLETOR " + kind + " 1";
		}

		/// <summary>スクリプトファイルを読み込み、読めたらその値でスクリプトを作る</summary>
		internal static uint Load<T>(string kind, string scriptPath, Func<DSFToolScriptValues, T> create, out T script) where T : class
		{
			script = null;
			uint result = Load(kind, scriptPath, out DSFToolScriptValues loaded);
			if (result == OK)
			{
				script = create(loaded);
			}
			return result;
		}

		/// <summary>スクリプトファイルを読み込む</summary>
		internal static uint Load(string kind, string scriptPath, out DSFToolScriptValues script)
		{
			script = null;
			if (string.IsNullOrEmpty(scriptPath) || !File.Exists(scriptPath))
			{
				return ERROR_FILE_IO;
			}
			string[] lines;
			try
			{
				lines = File.ReadAllLines(scriptPath, Encoding.UTF8);
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			var result = new DSFToolScriptValues(kind);
			if (lines.Length == 0 || lines[0] != result.header)
			{
				return ERROR_FILE_FORMAT;
			}
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i].Length == 0)
				{
					continue;
				}
				int separator = lines[i].IndexOf('=');
				if (separator <= 0)
				{
					return ERROR_FILE_FORMAT;
				}
				result.values[lines[i].Substring(0, separator)] = lines[i].Substring(separator + 1);
			}
			script = result;
			return OK;
		}

		/// <summary>スクリプトファイルを書き出す</summary>
		internal uint Save(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			if (string.IsNullOrEmpty(scriptPath))
			{
				return ERROR_PARAMETER;
			}
			if (disposition == JalletorFileCreateDisposition.CreateNew && File.Exists(scriptPath))
			{
				return ERROR_FILE_EXISTS;
			}
			var text = new StringBuilder();
			text.Append(header).Append('\n');
			foreach (KeyValuePair<string, string> pair in values)
			{
				text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
			}
			try
			{
				string folder = Path.GetDirectoryName(Path.GetFullPath(scriptPath));
				Directory.CreateDirectory(folder);
				File.WriteAllText(scriptPath, text.ToString(), new UTF8Encoding(false));
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			return OK;
		}

		internal void Clear()
		{
			values.Clear();
		}

		internal uint Set(string key, string value)
		{
			if (value == null || value.IndexOf('\n') >= 0 || value.IndexOf('\r') >= 0)
			{
				return ERROR_PARAMETER;
			}
			values[key] = value;
			return OK;
		}

		internal uint Set(string key, int value)
		{
			return Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		internal uint Set(string key, bool value)
		{
			return Set(key, value ? 1 : 0);
		}

		internal uint Get(string key, out string value)
		{
			return values.TryGetValue(key, out value) ? OK : ERROR_PARAMETER;
		}

		internal uint Get(string key, out int value)
		{
			value = 0;
			if (!values.TryGetValue(key, out string text))
			{
				return ERROR_PARAMETER;
			}
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? OK : ERROR_FILE_FORMAT;
		}

		internal uint Get(string key, out bool value)
		{
			uint result = Get(key, out int number);
			value = number != 0;
			return result;
		}

		/// <summary>値の一覧 (Key.0, Key.1, ...) を置き換える</summary>
		internal uint SetList(string key, IEnumerable<string> items)
		{
			foreach (string old in values.Keys.Where(k => k.StartsWith(key + ".", StringComparison.Ordinal)).ToList())
			{
				values.Remove(old);
			}
			int n = 0;
			foreach (string item in items)
			{
				uint result = Set(key + "." + n.ToString(CultureInfo.InvariantCulture), item ?? string.Empty);
				if (result != OK)
				{
					return result;
				}
				n++;
			}
			return OK;
		}

		/// <summary>値の一覧 (Key.0, Key.1, ...)</summary>
		internal List<string> GetList(string key)
		{
			var items = new List<string>();
			for (int n = 0; values.TryGetValue(key + "." + n.ToString(CultureInfo.InvariantCulture), out string item); n++)
			{
				items.Add(item);
			}
			return items;
		}
	}
}
