// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) focus stacking batch script: what the focus stacking
// batch (its stand-in, stubs/FocusStackingBatch) reads of the script the App wrote.
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	public partial class DSFFocusStackingBatchScript
	{
		private DSFFocusStackingBatchScript(DSFToolScriptValues loaded)
		{
			values = loaded;
		}

		/// <summary>スクリプトファイルを読み込む</summary>
		public static uint Create(string scriptPath, out DSFFocusStackingBatchScript script) => DSFToolScriptValues.Load(Kind, scriptPath, loaded => new DSFFocusStackingBatchScript(loaded), out script);

		/// <summary>素材画像 (File.n)</summary>
		public uint GetSourceFilePaths(out string[] paths)
		{
			paths = values.GetList("File").ToArray();
			return paths.Length < 2 ? ERROR_FILE_FORMAT : OK;
		}

		/// <summary>合成の強さ (0-3)、縁部保護 (-2-2)、滑らかさ (-2-2)</summary>
		public uint GetStackingSettings(out int complex, out int bokeh, out int smooth)
		{
			bokeh = 0;
			smooth = 0;
			uint result = values.Get("Complex", out complex);
			if (result == OK)
			{
				result = values.Get("Bokeh", out bokeh);
			}
			if (result == OK)
			{
				result = values.Get("Smooth", out smooth);
			}
			return result;
		}

		public uint GetSavePath(out string path) => values.Get("SavePath", out path);
		public uint GetSaveJpegQuality(out int quality) => values.Get("SaveJpegQuality", out quality);
		public uint GetSaveImageResolution(out int resolution) => values.Get("SaveImageResolution", out resolution);

		public uint GetSaveOutputType(out JalletorSaveOutputType outputType)
		{
			uint result = values.Get("SaveOutputType", out int number);
			outputType = (JalletorSaveOutputType)number;
			return result;
		}
	}
}
