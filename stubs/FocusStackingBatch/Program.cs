// Stand-in for the focus stacking batch (FocusStackingBatch.exe, not in this repository). Started by the App as
// "/MAIN n /PATH script" on the batch script (DSFFocusStackingBatchScript: the source images File.n, the stacking
// settings, the save path and save settings), it stacks the script's group of images through the engine stand-in's
// focus stacking process (DSFFocusStackingToolProcess, the one the focus stacking tool uses) and saves the result at
// the images' size: JPEG, or TIFF (a 16-bit TIFF is written as 8-bit TIFF). The settings become the process's
// radius (2 + strength + edge protection, at least 1 pixel) and feather (50 + 25 x smoothness %); automatic
// brightness is not applied. The save path is a Windows path: its backslashes are folder separators.
using System;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace FocusStackingBatch
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string scriptPath = JALLETORUtility.GetCommandLineValueList(Environment.GetCommandLineArgs(), new[] { "/PATH" }).FirstOrDefault();
			if (scriptPath == null)
			{
				return 2;
			}
			uint result = DSFFocusStackingBatchScript.Create(scriptPath, out DSFFocusStackingBatchScript script);
			if (IsError(result))
			{
				return (int)result;
			}
			using (script)
			{
				script.GetStackingSettings(out int complex, out int bokeh, out int smooth);
				script.GetSaveJpegQuality(out int quality);
				script.GetSaveImageResolution(out int resolution);
				script.GetSaveOutputType(out JalletorSaveOutputType outputType);
				result = script.GetSourceFilePaths(out string[] sources);
				if (IsError(result) || IsError(result = script.GetSavePath(out string savePath)))
				{
					return (int)result;
				}
				savePath = savePath.Replace('\\', Path.DirectorySeparatorChar);
				result = DSFFocusStackingToolProcess.Create(sources, out DSFFocusStackingToolProcess process);
				if (IsError(result))
				{
					Console.Error.WriteLine("{0}: error {1}", savePath, result);
					return (int)result;
				}
				using (process)
				{
					result = process.Stack(Math.Max(1, 2 + complex + bokeh), 50 + 25 * smooth);
					if (!IsError(result))
					{
						result = process.Save(savePath, outputType == JalletorSaveOutputType.Jpeg ? JalletorSaveOutputType.DSAVE_OUTPUT_JPEG : JalletorSaveOutputType.DSAVE_OUTPUT_TIFF,
							process.ImageSize, quality, resolution);
					}
					Console.WriteLine(IsError(result) ? "{0}: error {1}" : "{0}", savePath, result);
					return (int)result;
				}
			}
		}
	}
}
