// Stand-in for the RAW development middleware's declarations (DPPMWare): error-code checks.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>
		/// True for a code that needs no error report: OK (0) and a batch item that was cancelled (5).
		/// </summary>
		public static bool IsOKWithoutException(uint err)
		{
			return err == 0u || err == 5u;
		}
	}
}
