// Stand-in for the RAW engine's (JalletorMWare) Auto Lighting Optimizer strengths.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorAutoLightingOptimizer
		{
			Standard = 0,
			Strong = 1,
			Low = 2,
		}
	}
}
