// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) folder node.
namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolder
	{
	}
}
