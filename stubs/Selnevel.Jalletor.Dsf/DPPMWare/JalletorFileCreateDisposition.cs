// Stand-in for the RAW development middleware's file creation modes (DPPMWare).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorFileCreateDisposition
	{
		/// <summary>Create the file, replacing one that exists.</summary>
		JalletorFileCreateDispositionCreateAlways = 2,
	}
}
