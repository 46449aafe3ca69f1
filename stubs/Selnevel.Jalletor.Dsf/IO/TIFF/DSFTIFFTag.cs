// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) TIFF tag numbers. The App names the type only in a using alias.
namespace Selnevel.Jalletor.Dsf.IO.TIFF
{
	public enum DSFTIFFTag : ushort
	{
	}
}
