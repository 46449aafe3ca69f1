// Stand-in for the RAW engine's (JalletorMWare) soft-proof modes. The App writes the JALLETOR_PRINT_PROOF_*
// names into a tool's script and the tool reads the same number back as None/Printer/CMYK.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPrintProofMode
		{
			None = 0,
			JALLETOR_PRINT_PROOF_NOTUSE = None,
			Printer = 1,
			JALLETOR_PRINT_PROOF_PRINTERPROFILE = Printer,
			CMYK = 2,
			JALLETOR_PRINT_PROOF_CMYKSIMULATIONPROFILE = CMYK,
			JALLETOR_SP_NONE = None,
			JALLETOR_SP_PRINTERCOLORS = Printer,
			JALLETOR_SP_CMYK = CMYK,
			DPRINT_PROOF_MODE_NOPROOF = None,
			DPRINT_PROOF_MODE_COLOR = Printer,
			DPRINT_PROOF_MODE_SEPARATE = CMYK,
			JalletorPrintProofModeNone = None,
			JalletorPrintProofModeSoft = Printer,
			JalletorPrintProofModeCMYKSoft = CMYK,
			NoSelect = None,
			PrintProfileMode = Printer,
			CMYKProfileMode = CMYK,
			PrinterProfile = Printer,
			CMYKSimulationProfile = CMYK,
			DPPPRINTPROOF_OFF = None,
			DPPPRINTPROOF_PRINTER = Printer,
			DPPPRINTPROOF_CMYK = CMYK,
			JALLETOR_PROOF_MODE_NONE = None,
			JALLETOR_PROOF_MODE_PRINTER = Printer,
			JALLETOR_PROOF_MODE_CMYK = CMYK,
		}
	}
}
