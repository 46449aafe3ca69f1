// Stand-in for the RAW engine's (JalletorMWare) attribute of a folder path given to a thumbnail process.
namespace Selnevel.Jalletor.Dsf
{
	public static partial class DPPMWare
	{
		public enum JalletorPathAttribute
		{
			Tif8 = 1,
			/// <summary>The path is a tool script standing for the image it names.</summary>
			VIRTUAL = 2,
		}
	}
}
