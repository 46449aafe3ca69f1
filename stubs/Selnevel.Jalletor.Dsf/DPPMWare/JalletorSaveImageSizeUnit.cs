// Stand-in for the RAW engine's (JalletorMWare) units of a save's output size.
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSaveImageSizeUnit
	{
		Percentage = 0,
	}
}
