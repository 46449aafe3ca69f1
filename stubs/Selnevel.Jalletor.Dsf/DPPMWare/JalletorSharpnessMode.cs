// Stand-in for the RAW engine's (JalletorMWare) sharpness modes.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSharpnessMode
	{
	}
}
