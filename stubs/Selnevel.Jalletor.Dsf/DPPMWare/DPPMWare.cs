// Stand-in for the RAW engine's (DPPMWare) managed helpers over its uint result codes (0 = OK).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public static partial class DPPMWare
	{
		public static bool IsOK(uint err)
		{
			return 0 == err;
		}

		/// <summary>
		/// True only for a plain OK: a code that is not an error needs no message.
		/// </summary>
		public static bool IsOKWithoutException(uint err)
		{
			return (uint)JALLETOR_WARE_ERROR_CODE.ERR_CODE_OK == err;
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
