// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) composite tool scripts' save settings
// (multiple exposure, HDR, focus stacking): what the tool is to write, kept as DSFToolScriptValues text.
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// 合成ツールスクリプトの保存設定
	/// </summary>
	public abstract class DSFCompositeToolScript : DSFToolScript
	{
		internal DSFCompositeToolScript(DSFToolScriptValues values) : base(values)
		{
		}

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
		public uint GetSaveOutputFolder(out string folder) => values.Get("SaveOutputFolder", out folder);
		/// <summary>素材画像 (File.n)</summary>
		public uint GetSourceFilePaths(out string[] paths)
		{
			paths = values.GetList("File").ToArray();
			return paths.Length == 0 ? ERROR_FILE_FORMAT : OK;
		}
		public virtual uint SetSaveOutputType(JalletorSaveOutputType outputType) => values.Set("SaveOutputType", (int)outputType);
		public uint GetSaveOutputType(out JalletorSaveOutputType outputType)
		{
			uint result = values.Get("SaveOutputType", out int number);
			outputType = (JalletorSaveOutputType)number;
			return result;
		}
		public virtual uint SetSaveImageSizeUnit(JalletorSaveImageSizeUnit unit) => values.Set("SaveImageSizeUnit", (int)unit);
		public uint GetSaveImageSizeUnit(out JalletorSaveImageSizeUnit unit)
		{
			uint result = values.Get("SaveImageSizeUnit", out int number);
			unit = (JalletorSaveImageSizeUnit)number;
			return result;
		}
	}
}
