using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// L プリンター (プラグインの印刷方法のうち、印刷メニューに並べないもの) のユーティリティ
	/// </summary>
	public static class DAPLPrinterUtility
	{
		/// <summary>
		/// 印刷方法が L プリンターの印刷か
		/// </summary>
		/// <param name="printMode">印刷方法 (プラグインの ID)</param>
		/// <returns>L プリンターのビットが立っているとき true</returns>
		public static bool IsLPrinter(uint printMode)
		{
			uint lpMode = (uint)JALLETOR_PRINT_MODE.DPPPRN_LP_MODE;
			return (printMode & lpMode) == lpMode;
		}
	}
}
