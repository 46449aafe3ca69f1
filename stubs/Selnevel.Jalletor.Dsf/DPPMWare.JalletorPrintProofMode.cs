// Stand-in for the development middleware's JalletorPrintProofMode enum.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>ソフトプルーフのモード</summary>
		public enum JalletorPrintProofMode
		{
			DPRINT_PROOF_MODE_NOPROOF = 0,
			DPRINT_PROOF_MODE_COLOR = 1,
			DPRINT_PROOF_MODE_SEPARATE = 2,
		}
	}
}
