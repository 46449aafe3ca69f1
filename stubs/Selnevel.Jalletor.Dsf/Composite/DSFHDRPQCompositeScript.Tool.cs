// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR PQ composite tool script: what the HDR PQ tool
// (its stand-in, stubs/HDRPQCompositeTool) reads of the script the App wrote.
using System.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Composite
{
	public partial class DSFHDRPQCompositeScript
	{
		public uint GetSaveOutputFolder(out string folder)
		{
			folder = (string)root.Attribute("SaveOutputFolder") ?? string.Empty;
			return OK;
		}

		public uint GetSourceFilePaths(out string[] paths)
		{
			paths = Group.Elements("Source").Select(s => s.Value).ToArray();
			return paths.Length == 0 ? ERROR_FILE_FORMAT : OK;
		}
	}
}
