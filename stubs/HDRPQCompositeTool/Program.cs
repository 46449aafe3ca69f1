// Stand-in for the HDR PQ composite tool (HDRPQCompositeTool.exe, not in this repository). Started by the App
// as "/MAIN n /OWNERWND h /PATH script", it does what the tool's user does to end with a composite to make:
// sets the script's destination, a file in the script's output folder named after the first source in the
// script's output type, and ends. The App reads the destination back and starts HDRPQCompositeBatch on it.
using System;
using System.IO;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace HDRPQCompositeTool
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			int path = Array.IndexOf(args, "/PATH");
			if (path < 0 || path + 1 >= args.Length)
			{
				return 2;
			}
			string scriptPath = args[path + 1];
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
