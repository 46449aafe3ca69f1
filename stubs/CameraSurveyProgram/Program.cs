// Stand-in for the camera survey program (not in this repository). The App starts it as "<command> "<xml file>""
// (SendData_JALLETOR4 with the usage counts at close, ChangeAgreementStatus when the terms are agreed to). The
// program would send the file on to the maker; this stand-in sends nothing and keeps the file instead, moved into
// "<local application data>/CameraSurveyProgram/<command>/".
using System;
using System.IO;

namespace CameraSurveyProgram
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length < 2 || !File.Exists(args[1]))
			{
				return 2;
			}
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CameraSurveyProgram", args[0]);
			Directory.CreateDirectory(folder);
			string kept = Path.Combine(folder, Path.GetFileName(args[1]));
			File.Delete(kept);
			File.Move(args[1], kept);
			Console.WriteLine(kept);
			return 0;
		}
	}
}
