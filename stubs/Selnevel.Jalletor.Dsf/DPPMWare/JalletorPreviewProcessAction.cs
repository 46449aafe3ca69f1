// Stand-in for the RAW engine's (JalletorMWare) preview request actions.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPreviewProcessAction
		{
			ReProcess = 0,
		}
	}
}
