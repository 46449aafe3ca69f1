// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) recipe file script.
namespace Selnevel.Jalletor.Dsf.Recipe
{
	public partial class DSFFileRecipeScript
	{
	}
}
