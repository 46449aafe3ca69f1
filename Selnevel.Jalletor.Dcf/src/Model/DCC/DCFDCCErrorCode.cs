namespace Selnevel.Jalletor.Dcf.Model.DCC
{
	/// <summary>Result codes of the cloud develop (DCC) setup steps.</summary>
	public static class DCFDCCErrorCode
	{
		/// <summary>The step succeeded (other steps' failures are 1u, 2u, 3u...).</summary>
		public const uint Success = 0u;
	}
}
