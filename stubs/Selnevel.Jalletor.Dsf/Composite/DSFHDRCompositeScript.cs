// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR composite tool script: the source images and the save and colour
// settings the App hands the tool, kept as DSFToolScriptValues text; the App reads the save settings
// the tool wrote back from the same file.
using System;
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// HDR合成ツールのスクリプト
	/// </summary>
	public partial class DSFHDRCompositeScript : IDisposable
	{
		internal const string Kind = "HDRCompositeScript";

		private readonly DSFToolScriptValues values;

		private DSFHDRCompositeScript(DSFToolScriptValues values)
		{
			this.values = values;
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
		public static uint Create(string scriptPath, out DSFHDRCompositeScript script)
		{
			script = null;
			uint result = DSFToolScriptValues.Load(Kind, scriptPath, out DSFToolScriptValues loaded);
			if (result == OK)
			{
				script = new DSFHDRCompositeScript(loaded);
			}
			return result;
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition) => values.Save(scriptPath, disposition);

		/// <summary>JPEG 画質 (1-10)</summary>
		public uint SetSaveJpegQuality(int quality) => (quality < 1 || 10 < quality) ? ERROR_PARAMETER : values.Set("SaveJpegQuality", quality);
		public uint GetSaveJpegQuality(out int quality) => values.Get("SaveJpegQuality", out quality);
		/// <summary>出力解像度 (dpi)</summary>
		public uint SetSaveImageResolution(int resolution) => resolution <= 0 ? ERROR_PARAMETER : values.Set("SaveImageResolution", resolution);
		public uint GetSaveImageResolution(out int resolution) => values.Get("SaveImageResolution", out resolution);
		public uint SetSaveWithICCProfile(bool withICCProfile) => values.Set("SaveWithICCProfile", withICCProfile);
		public uint GetSaveWithICCProfile(out bool withICCProfile) => values.Get("SaveWithICCProfile", out withICCProfile);
		public uint SetSaveWithFixedAspect(bool fixedAspect) => values.Set("SaveWithFixedAspect", fixedAspect);
		public uint GetSaveWithFixedAspect(out bool fixedAspect) => values.Get("SaveWithFixedAspect", out fixedAspect);
		public uint SetSaveOutputFolder(string folder) => values.Set("SaveOutputFolder", folder ?? string.Empty);
		public uint SetSaveOutputType(JalletorSaveOutputType outputType) => values.Set("SaveOutputType", (int)outputType);
		public uint GetSaveOutputType(out JalletorSaveOutputType outputType)
		{
			uint result = values.Get("SaveOutputType", out int number);
			outputType = (JalletorSaveOutputType)number;
			return result;
		}
		public uint SetSaveImageSizeUnit(JalletorSaveImageSizeUnit unit) => values.Set("SaveImageSizeUnit", (int)unit);
		public uint GetSaveImageSizeUnit(out JalletorSaveImageSizeUnit unit)
		{
			uint result = values.Get("SaveImageSizeUnit", out int number);
			unit = (JalletorSaveImageSizeUnit)number;
			return result;
		}
		public uint SetSelectedPrintProfilePath(string path) => values.Set("SelectedPrintProfilePath", path ?? string.Empty);
		public uint SetRenderingIntentOfPrintPrfile(JalletorRenderingIntent intent) => values.Set("RenderingIntentOfPrintProfile", (int)intent);
		public uint SetSelectedCMYKProfilePath(string path) => values.Set("SelectedCMYKProfilePath", path ?? string.Empty);
		public uint SetRenderingIntentOfCMYKPrfile(JalletorRenderingIntent intent) => values.Set("RenderingIntentOfCMYKProfile", (int)intent);
		public uint SetSelectedMonitorProfilePath(string path) => values.Set("SelectedMonitorProfilePath", path ?? string.Empty);
		public uint SetPrintProofMode(JalletorPrintProofMode mode) => values.Set("PrintProofMode", (int)mode);

		public void Dispose()
		{
			values.Clear();
		}
	}
}
