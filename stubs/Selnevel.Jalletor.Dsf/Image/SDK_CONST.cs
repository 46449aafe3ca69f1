// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) SDK result constants: S_OK is the code a call
// returns when it succeeded (the engine's no-error code).
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public static class SDK_CONST
	{
		/// <summary>成功</summary>
		public const uint S_OK = DPPMWareErrorCode.NoError;
	}
}
