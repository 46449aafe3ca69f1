// Stand-in for the RAW engine's (JalletorMWare) on/off state of a recipe property.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorState
		{
			Disable = 0,
			Enable = 1,
		}
	}
}
