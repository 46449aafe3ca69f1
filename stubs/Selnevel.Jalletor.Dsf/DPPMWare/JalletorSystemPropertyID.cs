// Stand-in for the RAW engine's (JalletorMWare) system-wide property IDs (JalletorMWSetSystemPropertyData).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSystemPropertyID : uint
	{
		EDS_SPROP_PROXY_EXCEDIR = 0x00000201,
		EDS_SPROP_PROXY_THREADNUM = 0x00000202,
		DoEvent = 0x00000101,
		/// <summary>The tool runs the middleware's shell (set by the tools at start).</summary>
		DPPID_MWARE_INITIALIZE_FLAG = 0x00000001,
	}
}
