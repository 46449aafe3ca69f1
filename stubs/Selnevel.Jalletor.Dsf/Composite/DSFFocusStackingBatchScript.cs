// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) focus stacking batch script: the source
// images, the stacking settings and the save settings for one stacked image, kept as
// DSFToolScriptValues text for the focus stacking batch.
using System;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 深度合成バッチのスクリプト
	/// </summary>
	public partial class DSFFocusStackingBatchScript : IDisposable
	{
		internal const string Kind = "FocusStackingBatchScript";

		private readonly DSFToolScriptValues values = new DSFToolScriptValues(Kind);

		private DSFFocusStackingBatchScript()
		{
		}

		/// <summary>
		/// 素材画像と合成設定から新しいスクリプトを作る
		/// </summary>
		public static uint Create(DSFImageListManager imageListManager, DSFImage[] images, int complex, int bokeh, int smooth, bool isAutoBrightEnabled, out DSFFocusStackingBatchScript script)
		{
			script = null;
			if (imageListManager == null || images == null || images.Length < 2 || images.Any(i => i == null))
			{
				return ERROR_PARAMETER;
			}
			var result = new DSFFocusStackingBatchScript();
			result.values.SetList("File", images.Select(i => i.FullName));
			result.values.Set("Complex", complex);
			result.values.Set("Bokeh", bokeh);
			result.values.Set("Smooth", smooth);
			result.values.Set("AutoBright", isAutoBrightEnabled);
			script = result;
			return OK;
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition) => values.Save(scriptPath, disposition);

		/// <summary>合成結果の保存先</summary>
		public uint SetSavePath(string path) => string.IsNullOrEmpty(path) ? ERROR_PARAMETER : values.Set("SavePath", path);
		/// <summary>JPEG 画質 (1-10)</summary>
		public uint SetSaveJpegQuality(int quality) => (quality < 1 || 10 < quality) ? ERROR_PARAMETER : values.Set("SaveJpegQuality", quality);
		public uint SetSaveImageResolution(int resolution) => resolution <= 0 ? ERROR_PARAMETER : values.Set("SaveImageResolution", resolution);
		public uint SetSaveWithICCProfile(bool withICCProfile) => values.Set("SaveWithICCProfile", withICCProfile);
		public uint SetSaveOutputType(JalletorSaveOutputType outputType) => values.Set("SaveOutputType", (int)outputType);

		public void Dispose()
		{
			values.Clear();
		}
	}
}
