// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR composite tool script: the source images and the save and colour
// settings the App hands the tool, kept as DSFToolScriptValues text; the App reads the save settings
// the tool wrote back from the same file.
using System;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// HDR合成ツールのスクリプト
	/// </summary>
	public partial class DSFHDRCompositeScript : DSFCompositeToolScript
	{
		internal const string Kind = "HDRCompositeScript";

		private DSFHDRCompositeScript(DSFToolScriptValues values) : base(values)
		{
		}

		/// <summary>
		/// 素材画像から新しいスクリプトを作る
		/// </summary>
		public static uint Create(DSFImage[] images, out DSFHDRCompositeScript script)
		{
			script = null;
			if (images == null || images.Length == 0 || images.Any(i => i == null))
			{
				return ERROR_PARAMETER;
			}
			var result = new DSFHDRCompositeScript(new DSFToolScriptValues(Kind));
			result.values.SetList("File", images.Select(i => i.FullName));
			script = result;
			return OK;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		public static uint Create(string scriptPath, out DSFHDRCompositeScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFHDRCompositeScript(loaded), out script);
	}
}
