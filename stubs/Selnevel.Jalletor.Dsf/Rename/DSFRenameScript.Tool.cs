// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) rename script: what the rename tool (its stand-in,
// stubs/JalletorRenamer) reads of the script the App wrote, and the new names (NewName.n) it adds.
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Rename
{
	public partial class DSFRenameScript
	{
		/// <summary>スクリプトファイルを読み込む</summary>
		public static uint Create(string scriptPath, out DSFRenameScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFRenameScript(loaded), out script);

		/// <summary>リネームするファイル (File.n)</summary>
		public uint GetFilePaths(out string[] paths)
		{
			paths = values.GetList("File").ToArray();
			return paths.Length == 0 ? ERROR_FILE_FORMAT : OK;
		}

		/// <summary>新しいファイル名 (NewName.n、File.n と同じ順)</summary>
		public uint SetNewNames(IEnumerable<string> names) => values.SetList("NewName", names);
	}
}
