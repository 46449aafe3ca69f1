// Stand-in for the development middleware's JalletorSystemPropertyID enum.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DPPMWare
	{
		/// <summary>システムプロパティの ID</summary>
		public enum JalletorSystemPropertyID
		{
			DPPID_MWARE_INITIALIZE_FLAG = 1,
		}
	}
}
