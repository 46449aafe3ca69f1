// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) folder tree.
namespace Selnevel.Jalletor.Dsf.Folder
{
	public partial class DSFFolderTreeManager
	{
	}
}
