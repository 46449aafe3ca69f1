// Stand-in for the RAW engine's (JalletorMWare) system-wide property IDs (JalletorMWSetSystemPropertyData).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSystemPropertyID : uint
	{
		DoEvent = 0x00000101,
		/// <summary>The tool runs the middleware's shell (set by the tools at start).</summary>
		DPPID_MWARE_INITIALIZE_FLAG = 0x00000001,
		/// <summary>Whether CR3 (RAW burst) files are handled.</summary>
		E_JALLETOR_KEY_USE_CRW = 0x00000301,
	}
}
