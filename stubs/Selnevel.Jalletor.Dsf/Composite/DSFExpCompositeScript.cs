// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) multiple exposure composite tool script: the source images and the save and colour
// settings the App hands the tool, kept as DSFToolScriptValues text; the App reads the save settings
// the tool wrote back from the same file.
using System;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 多重露出合成ツールのスクリプト
	/// </summary>
	public partial class DSFExpCompositeScript : DSFCompositeToolScript
	{
		internal const string Kind = "ExpCompositeScript";

		private DSFExpCompositeScript(DSFToolScriptValues values) : base(values)
		{
		}

		/// <summary>
		/// 選択中の画像から新しいスクリプトを作る
		/// </summary>
		public static uint Create(DSFImageListManager imageListManager, out DSFExpCompositeScript script)
		{
			script = null;
			if (imageListManager == null)
			{
				return ERROR_PARAMETER;
			}
			var result = new DSFExpCompositeScript(new DSFToolScriptValues(Kind));
			result.values.SetList("File", imageListManager.SortedOriginalImageList.Where(i => i.Selected && !i.IsMovieFile).Select(i => i.FullName));
			script = result;
			return OK;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		public static uint Create(string scriptPath, out DSFExpCompositeScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFExpCompositeScript(loaded), out script);
	}
}
