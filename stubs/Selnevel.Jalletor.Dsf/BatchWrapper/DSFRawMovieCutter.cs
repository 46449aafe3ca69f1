// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW movie cutter.
namespace Selnevel.Jalletor.Dsf.BatchWrapper
{
	public partial class DSFRawMovieCutter
	{
	}
}
