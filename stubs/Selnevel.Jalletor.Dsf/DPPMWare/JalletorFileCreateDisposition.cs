// Stand-in for the RAW engine's (JalletorMWare) file-open dispositions (Win32 CreateFile numbering).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorFileCreateDisposition
	{
		/// <summary>Create the file, replacing one that exists.</summary>
		JalletorFileCreateDispositionCreateAlways = 2,
		OpenExisting = 3,
	}
}
