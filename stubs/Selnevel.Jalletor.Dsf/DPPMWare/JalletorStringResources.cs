// Stand-in for the RAW engine's (JalletorMWare) string resources. The App names the type only in a using alias.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public static class JalletorStringResources
		{
		}
	}
}
