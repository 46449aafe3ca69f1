// Stand-in for the RAW engine's (JalletorMWare) event codes, passed as the uint inEvent of its
// object event handler and batch progress callback.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorEvent : uint
		{
			ProgressStart = 1,
			ProgressEnd = 2,
			PropertyChanged = 0x10,
			ImageChanged = 0x11,
			DirectDraw = 0x12,
		}
	}
}
