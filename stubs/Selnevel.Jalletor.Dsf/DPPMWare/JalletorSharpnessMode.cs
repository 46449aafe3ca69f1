// Stand-in for the RAW engine's (JalletorMWare) sharpness modes.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorSharpnessMode
		{
		}
	}
}
