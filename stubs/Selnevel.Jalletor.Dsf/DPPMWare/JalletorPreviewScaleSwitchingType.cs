// Stand-in for the RAW engine's (JalletorMWare) preference: which click switches fit and zoom.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPreviewScaleSwitchingType : uint
		{
			DoubleClick = 0,
			SingleClick = 1,
		}
	}
}
