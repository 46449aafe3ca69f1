// Stand-in for the RAW engine framework's (Dfw) result codes, compared as uint with what the engine's calls return:
// 0 (DPPMWareErrorCode.NoError) is success, anything else an error.
namespace Selnevel.Jalletor.Dfw
{
	public enum ResultType : uint
	{
		SUCCESS = 0x00000000,
		UNKNOWN_ERROR = 0xFFFFFFFF,
	}
}
