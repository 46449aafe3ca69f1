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
	}
}
