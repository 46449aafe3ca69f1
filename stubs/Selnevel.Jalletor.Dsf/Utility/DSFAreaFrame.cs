// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) AF point area kinds. The App names the type only in a using alias.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFAreaFrame
	{
	}
}
