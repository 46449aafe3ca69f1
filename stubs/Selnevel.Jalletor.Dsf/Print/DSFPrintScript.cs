// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) print script file.
namespace Selnevel.Jalletor.Dsf.Print
{
	public partial class DSFPrintScript
	{
	}
}
