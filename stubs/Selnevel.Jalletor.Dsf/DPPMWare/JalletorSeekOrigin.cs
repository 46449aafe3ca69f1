// Stand-in for the RAW engine's (JalletorMWare) stream seek origins (System.IO.SeekOrigin numbering).
namespace Selnevel.Jalletor.Dsf.DPPMWare
{
	public enum JalletorSeekOrigin
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}
}
