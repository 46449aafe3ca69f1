// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) neural image processing tool script: the
// selected still images that exist on disk and the path the result goes to, kept as
// DSFToolScriptValues text.
using System;
using System.IO;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 拡張DLツールのスクリプト
	/// </summary>
	public partial class DSFExtensionDLToolScript : IDisposable
	{
		internal const string Kind = "ExtensionDLToolScript";

		private readonly DSFToolScriptValues values;

		private DSFExtensionDLToolScript(DSFToolScriptValues values)
		{
			this.values = values;
		}

		/// <summary>
		/// 選択画像から新しいスクリプトを作る。使える画像 (ディスク上の静止画) が無ければ
		/// ファイル数 0 のスクリプトとエラーを返す。
		/// </summary>
		public static uint Create(DSFImageListManager imageListManager, DSFImage[] images, out DSFExtensionDLToolScript script)
		{
			script = null;
			if (imageListManager == null || images == null)
			{
				return ERROR_PARAMETER;
			}
			script = new DSFExtensionDLToolScript(new DSFToolScriptValues(Kind));
			var files = images.Where(i => i != null && !i.IsMovieFile && File.Exists(i.FullName)).Select(i => i.FullName).ToList();
			script.values.SetList("File", files);
			return files.Count == 0 ? ERROR_IMAGE : OK;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		public static uint Create(string scriptPath, out DSFExtensionDLToolScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFExtensionDLToolScript(loaded), out script);

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition) => values.Save(scriptPath, disposition);

		/// <summary>スクリプトに入った画像の数</summary>
		public uint GetSelectFileCount(out int count)
		{
			count = values.GetList("File").Count;
			return OK;
		}

		/// <summary>結果の保存先</summary>
		public uint SetSavePath(string path) => string.IsNullOrEmpty(path) ? ERROR_PARAMETER : values.Set("SavePath", path);
		public uint GetSavePath(out string path) => values.Get("SavePath", out path);

		public void Dispose()
		{
			values.Clear();
		}
	}
}
