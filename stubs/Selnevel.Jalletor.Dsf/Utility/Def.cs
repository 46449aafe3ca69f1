// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) result constant that the App compares calls with:
// OK is the code a call returns when it succeeded (the engine's no-error code).
namespace Selnevel.Jalletor.Dsf.Utility
{
	public static class Def
	{
		/// <summary>成功</summary>
		public const uint OK = DPPMWareErrorCode.NoError;
	}
}
