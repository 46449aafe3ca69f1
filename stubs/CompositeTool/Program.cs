// Stand-in for the multiple exposure composite tool (ExpCompositeTool.exe) and the HDR composite tool
// (HDRCompositeTool.exe), which are not in this repository: one source, built by ExpCompositeTool.csproj and by
// HDRCompositeTool.csproj (HDR_COMPOSITE defined). Started by the App as "/MAIN n /OWNERWND h /PATH script", it
// does what the tool's user does to end with a composite: merges the script's images (File.n) with the HDR PQ
// batch's merge (DSFHDRPQCompositeBatchProcess.Merge) into "<first image>_EXP" / "_HDR" in the script's output
// folder, in the script's output type where System.Drawing can write it (JPEG, 8-bit TIFF, PNG; a 16-bit TIFF, PSD
// or WebP is written as 8-bit TIFF), writes the output type it saved with back into the script, and ends. The App
// then reads the save settings back from the script.
using System;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.HDRPQComposite;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace CompositeTool
{
	internal static class Program
	{
#if HDR_COMPOSITE
		private const string Suffix = "_HDR";
#else
		private const string Suffix = "_EXP";
#endif

		private static int Main(string[] args)
		{
			string scriptPath = JALLETORUtility.GetCommandLineValueList(Environment.GetCommandLineArgs(), new[] { "/PATH" }).FirstOrDefault();
			if (scriptPath == null)
			{
				return 2;
			}
#if HDR_COMPOSITE
			uint result = DSFHDRCompositeScript.Create(scriptPath, out DSFHDRCompositeScript script);
#else
			uint result = DSFExpCompositeScript.Create(scriptPath, out DSFExpCompositeScript script);
#endif
			if (IsError(result))
			{
				return (int)result;
			}
			using (script)
			{
				script.GetSaveOutputType(out JalletorSaveOutputType type);
				script.GetSaveJpegQuality(out int quality);
				result = script.GetSourceFilePaths(out string[] sources);
				if (IsError(result) || IsError(result = script.GetSaveOutputFolder(out string folder)))
				{
					return (int)result;
				}
				string[] extensions;
				switch (type)
				{
					case JalletorSaveOutputType.Jpeg:
						extensions = new[] { ".jpg" };
						break;
					case JalletorSaveOutputType.PngSave:
						extensions = new[] { ".png" };
						break;
					case JalletorSaveOutputType.Tiff8AndJpeg:
					case JalletorSaveOutputType.Tiff16AndJpeg:
						type = JalletorSaveOutputType.Tiff8AndJpeg;
						extensions = new[] { ".tif", ".jpg" };
						break;
					default:
						type = JalletorSaveOutputType.Tif8;
						extensions = new[] { ".tif" };
						break;
				}
				string output = Path.Combine(folder, Path.GetFileNameWithoutExtension(sources[0]) + Suffix);
				foreach (string extension in extensions)
				{
					result = DSFHDRPQCompositeBatchProcess.Merge(sources, output + extension, quality * 10L);
					if (IsError(result))
					{
						Console.Error.WriteLine("{0}: error {1}", output + extension, result);
						return (int)result;
					}
					Console.WriteLine(output + extension);
				}
				script.SetSaveOutputType(type);
				return (int)script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.CreateAlways);
			}
		}
	}
}
