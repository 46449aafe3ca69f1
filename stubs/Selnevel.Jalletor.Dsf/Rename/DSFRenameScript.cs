// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) rename script file.
namespace Selnevel.Jalletor.Dsf.Rename
{
	public partial class DSFRenameScript
	{
	}
}
