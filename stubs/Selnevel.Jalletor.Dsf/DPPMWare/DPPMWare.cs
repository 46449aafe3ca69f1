// Stand-in for the RAW engine's (DPPMWare) managed helpers over its uint result codes (0 = OK).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public static partial class DPPMWare
	{
		public static bool IsOK(uint err)
		{
			return 0 == err;
		}

		public static bool IsError(uint err)
		{
			return 0 != err;
		}

		/// <summary>
		/// True for a code that needs no error report: OK (0) and a batch item that was cancelled (5).
		/// </summary>
		public static bool IsOKWithoutException(uint err)
		{
			return err == 0u || err == 5u;
		}
	}
}
