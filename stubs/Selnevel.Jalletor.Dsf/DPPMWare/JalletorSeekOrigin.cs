// Stand-in for the RAW engine's (JalletorMWare) stream seek origins (System.IO.SeekOrigin numbering).
// Stand-in for the RAW engine's (JalletorMWare) stream seek origins (C stdio numbering).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSeekOrigin
	{
		Begin = 0,
		Current = 1,
		End = 2,
		SEEK_SET = 0,
		SEEK_CUR = 1,
		SEEK_END = 2,
	}
}
