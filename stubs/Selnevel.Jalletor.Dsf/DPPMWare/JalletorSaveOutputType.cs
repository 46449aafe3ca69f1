// Stand-in for the RAW engine's (JalletorMWare) save output types (the focus stacking tool's script).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSaveOutputType
	{
		DSAVE_OUTPUT_JPEG = 0,
		DSAVE_OUTPUT_TIFF = 1,
		DSAVE_OUTPUT_HEIF = 2,
	}
}
