// Stand-in for the RAW engine's (JalletorMWare) main window modes.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorExMainMode
		{
			QuickCheck = 0,
			Main = 1,
			Tether = 2,
			SelectEdit = 3,
		}
	}
}
