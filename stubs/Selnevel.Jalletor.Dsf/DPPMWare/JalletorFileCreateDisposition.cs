// Stand-in for the RAW engine's (JalletorMWare) file-open dispositions (Win32 CreateFile numbering).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorFileCreateDisposition
		{
			CreateNew = 1,
			CreateAlways = 2,
			OpenExisting = 3,
			/// <summary>Open, or create when missing.</summary>
			OPEN_ALWAYS = 4,
			Always = CreateAlways,
			/// <summary>Create; fail if the file exists.</summary>
			DFILE_CREATE_NEW = 1,
			/// <summary>Create or overwrite.</summary>
			DFILE_CREATE_ALWAYS = 2,
			DPPFILE_CREATE_ALWAYS = 2,
			JalletorCREATE_NEW = 1,
			JalletorFileCreateDispositionCreateAlways = 2,
			JalletorFcd_CreateAlways = 2,
		}
	}
}
