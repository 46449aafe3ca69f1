// Stand-in for the RAW engine's (JalletorMWare) movie view-assist types recorded with an image.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorViewAssistType
		{
			None = 0,
			Type1 = 1,
			Type2 = 2,
			Type3 = 3,
		}
	}
}
