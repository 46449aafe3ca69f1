// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) rename script: the files to rename (with
// the JPEG of a RAW+JPEG pair when the RAW+JPEG filter joins them), kept as DSFToolScriptValues text.
// The rename tool adds NewName.n for each File.n it renamed; DSFImageListManager.SetRenameResult
// reads them back.
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Rename
{
	/// <summary>
	/// リネームスクリプト
	/// </summary>
	public partial class DSFRenameScript : IDisposable
	{
		internal const string Kind = "RenameScript";

		private readonly DSFToolScriptValues values;

		private DSFRenameScript(DSFToolScriptValues values)
		{
			this.values = values;
		}

		/// <summary>リネームする画像からスクリプトを作る (DSFImageListManager.CreateRenameScript)</summary>
		internal static uint Create(IEnumerable<string> files, out DSFRenameScript script)
		{
			script = new DSFRenameScript(new DSFToolScriptValues(Kind));
			uint result = script.values.SetList("File", files);
			if (result != OK)
			{
				script = null;
			}
			return result;
		}

		/// <summary>スクリプトファイルを読み込む (元のパスと新しい名前の組)</summary>
		internal static uint Load(string scriptPath, out List<KeyValuePair<string, string>> renamed)
		{
			renamed = new List<KeyValuePair<string, string>>();
			uint result = DSFToolScriptValues.Load(Kind, scriptPath, out DSFToolScriptValues loaded);
			if (result != OK)
			{
				return result;
			}
			List<string> files = loaded.GetList("File");
			List<string> newNames = loaded.GetList("NewName");
			for (int i = 0; i < files.Count && i < newNames.Count; i++)
			{
				renamed.Add(new KeyValuePair<string, string>(files[i], newNames[i]));
			}
			return OK;
		}

		/// <summary>スクリプトファイルを書き出す (既存のファイルは置き換える)</summary>
		public uint SaveRenameScriptFile(string scriptPath) => values.Save(scriptPath, DPPMWare.JalletorFileCreateDisposition.CreateAlways);

		public void Dispose()
		{
			values.Clear();
		}
	}
}
