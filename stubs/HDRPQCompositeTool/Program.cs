// Stand-in for the HDR PQ composite tool (HDRPQCompositeTool.exe, not in this repository). Started by the App
// as "/MAIN n /OWNERWND h /PATH script", it does what the tool's user does to end with a composite to make:
// sets the script's destination, a file in the script's output folder named after the first source in the
// script's output type, and ends. The App reads the destination back and starts HDRPQCompositeBatch on it.
using System;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace HDRPQCompositeTool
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
			uint result = DSFHDRPQCompositeScript.Create(scriptPath, out DSFHDRPQCompositeScript script);
			if (IsError(result))
			{
				return (int)result;
			}
			using (script)
			{
				script.GetSaveOutputFolder(out string folder);
				script.GetSaveOutputType(out JalletorSaveOutputType type);
				script.GetSourceFilePaths(out string[] sources);
				string extension = type == JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_PNG ? ".png"
					: type == JalletorSaveOutputType.JALLETOR_OUTPUTTYPE_JPEG ? ".jpg" : ".tif";
				script.SetDstFilePath(Path.Combine(folder, Path.GetFileNameWithoutExtension(sources[0]) + "_HDRPQ" + extension));
				return (int)script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.Always);
			}
		}
	}
}
