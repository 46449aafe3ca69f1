// Stand-in for the RAW engine's (JalletorMWare) system-wide property IDs (JalletorMWSetSystemPropertyData).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSystemPropertyID : uint
	{
		DoEvent = 0x00000101,
	}
}
