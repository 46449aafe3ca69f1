// Stand-in for the RAW engine's (JalletorMWare) stream seek origins (C stdio numbering).
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorSeekOrigin
		{
			SEEK_SET = 0,
			SEEK_CUR = 1,
			SEEK_END = 2,
		}
	}
}
