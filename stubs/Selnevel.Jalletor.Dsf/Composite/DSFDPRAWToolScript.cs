// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) Dual Pixel RAW tool script: the selected
// images and the colour settings the App hands the tool, kept as DSFToolScriptValues text. The tool
// adds the files it wrote (ResultFile.n) for DSFImageListManager.SetDPRAWToolResult.
using System;
using System.Collections.Generic;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// デュアルピクセルRAWツールのスクリプト
	/// </summary>
	public partial class DSFDPRAWToolScript : DSFToolScript
	{
		internal const string Kind = "DPRAWToolScript";

		private DSFDPRAWToolScript(DSFToolScriptValues values) : base(values)
		{
		}

		/// <summary>
		/// 選択中の画像から新しいスクリプトを作る
		/// </summary>
		public static uint Create(DSFImageListManager imageListManager, out DSFDPRAWToolScript script)
		{
			script = null;
			if (imageListManager == null)
			{
				return ERROR_PARAMETER;
			}
			var files = imageListManager.SortedOriginalImageList.Where(i => i.Selected).Select(i => i.FullName).ToList();
			if (files.Count == 0)
			{
				return ERROR_PARAMETER;
			}
			var result = new DSFDPRAWToolScript(new DSFToolScriptValues(Kind));
			result.values.SetList("File", files);
			script = result;
			return OK;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		public static uint Create(string scriptPath, out DSFDPRAWToolScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFDPRAWToolScript(loaded), out script);

		public uint SetIsTooltipEnabled(bool enabled) => values.Set("IsTooltipEnabled", enabled);

		/// <summary>ツールが書き出したファイル</summary>
		internal List<string> GetResultFiles() => values.GetList("ResultFile");
	}
}
