// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) print script: what the print tool (its stand-in,
// stubs/JalletorPrint) reads of the script the App wrote.
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Print
{
	public partial class DSFPrintScript
	{
		/// <summary>印刷する画像 (File.n)</summary>
		public uint GetFilePaths(out string[] paths)
		{
			paths = values.GetList("File").ToArray();
			return paths.Length == 0 ? ERROR_FILE_FORMAT : OK;
		}

		/// <summary>フォーカス画像の位置 (-1: なし)</summary>
		public uint GetFocusIndex(out int index) => values.Get("FocusIndex", out index);

		public uint GetPrintMode(out JalletorPrintMode printMode)
		{
			uint result = values.Get("PrintMode", out int number);
			printMode = (JalletorPrintMode)number;
			return result;
		}
	}
}
